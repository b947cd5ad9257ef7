using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using Torriro.Common;
using Torriro.Common.UI;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Products;
using Torriro.Designer.Business;
using Torriro.CutEngine.Business;
using Torriro.Designer.UI;
using Torriro.CameraCapture.Business;
using Torriro.Common.Business;
using Torriro.Common.BusinessUI;
using Microsoft.Win32;
using Torriro.Designer.Browse;
using Torriro.Common.Controls;
using Torriro.CutEngine.UI;
using Torriro.CutEngine;
using Torriro.Common.Project.RenderEngine;


namespace Torriro.Designer.CutPreview
{
    public partial class frmCutPreview : frmWizBaseForm
    {
        /// <summary>
        /// Holds the one preview form that is currently open. Each CreateSingleton overload closes
        /// and drops the previous one before building a new form. The form's own FormClosing
        /// handler also disposes it and clears this field.
        /// </summary>
        private static frmCutPreview singleton;

        /// <summary>
        /// Builds a form for a single asset with the Setup tab left selected. The returned form is
        /// not shown here, so the caller must display it. Any earlier form is closed first, so at
        /// most one form is held at a time.
        /// </summary>
        public static frmCutPreview CreateSingleton(AssetRec asset)
        {
            CloseSingleton();

            singleton = new frmCutPreview(asset, false);

            return singleton;
        }
        /// <summary>
        /// Same as the single-asset overload. The flag additionally switches the tab control to the
        /// queue page before the form appears.
        /// </summary>
        public static frmCutPreview CreateSingleton(AssetRec asset, bool showRecentTabOnStart)
        {
            CloseSingleton();

            singleton = new frmCutPreview(asset, showRecentTabOnStart);

            return singleton;
        }
        /// <summary>
        /// Builds a form whose layout holds every asset in the list. Each asset replaces whatever
        /// form was held before.
        /// </summary>
        public static frmCutPreview CreateSingleton(AssetList projects)
        {
            CloseSingleton();

            singleton = new frmCutPreview(projects);

            return singleton;
        }
        /// <summary>
        /// Builds a form around an existing nesting layout. The private constructor marks it as
        /// coming from nesting, so Load clears previous cuts instead of adding them.
        /// </summary>
        public static frmCutPreview CreateSingleton(NestingLayout nestLayout)
        {
            CloseSingleton();

            singleton = new frmCutPreview(nestLayout);

            return singleton;
        }

        /// <summary>
        /// Close runs the old form's FormClosing teardown. Nulling the field here means the next
        /// assignment never sees the old form, whether or not that handler ran.
        /// </summary>
        private static void CloseSingleton()
        {
            if (singleton != null)
            {
                singleton.Close();
                singleton = null;
            }
        }

        /// <summary>
        /// Converter created from the connected hardware in SetupSpooler. Its progress goes to the
        /// same handler as the spooler's cut progress, and ReleaseSpooler unhooks it and sets it to
        /// null.
        /// </summary>
        private CMCConvert convert;
        private CMCSpooler spooler;
        /// <summary>
        /// The global controller and its left zone. Every constructor replaces the zone's Layout,
        /// and the sheet viewer is bound to that same zone.
        /// </summary>
        private CMCRec cmc;
        private Zone zone;

        private float openingDepth = -1.0f;

        private float vGrooveDepth = 0.0F;
        private float vGrooveThickness = 0.0F;
        private bool[] using45;
        private bool[] using52;

        private bool isLoading = false;
        private bool isScrolling;
        private bool fromNesting;
        /// <summary>
        /// Read from the layer direction default in Load. When false, the vertical scroll bar
        /// starts at its far end.
        /// </summary>
        private bool isTopDown = true;
        private bool isMouseUp = true;
        private bool enterKeyDown;
        private OutsideCutMode lastOutsideMode = OutsideCutMode.Off;

        /// <summary>
        /// Set by frmCutPrep's Cancel and Continue buttons. The cancel flag is also set when this
        /// form closes, so a close is recorded as a cancel of the prep step.
        /// </summary>
        private bool isCutPrepCanceled = false;
        private bool isCutPrepOKed = false;

        /// <summary>
        /// Taken from the targeting default when the form is constructed.
        /// </summary>
        private bool useRegistration = false;
        private TargetingData registration = null;

        private System.Windows.Forms.Timer flexCutTimer;
        /// <summary>
        /// Started in SetupSpooler and stopped first thing in ReleaseSpooler.
        /// </summary>
        private System.Windows.Forms.Timer powerCheckTimer;
        /// <summary>
        /// Started in the base constructor and stopped at the end of FormClosing.
        /// </summary>
        private System.Windows.Forms.Timer refreshPreviewTimer;

        /// <summary>
        /// sheetViewer_LayerChangeMade only sets this flag instead of redrawing on every edit.
        /// </summary>
        private bool needRefreshPreview = false; // to allow throttling of updates
        private bool refreshingPreview = false; // to allow throttling of updates

        private PushToCutForm formPTC;
        private frmCutPrep formCutPrep;
        private frmTargeting formTargeting;

        public LaunchFormEventHandler LaunchForm;

        private BackgroundWorker alignWorker;

        private bool isOriginChanging;
        private bool ReRun;

        private Torriro.Common.Controls.WizPanel pnlMain;
        private System.Windows.Forms.Label lblCurrentMat;
        private System.Windows.Forms.Label lblPlaceThe;
        private System.Windows.Forms.Label lblCurrentLayer;
        private System.Windows.Forms.Label lblWarning;
        private Torriro.Common.Controls.WizButton btnZoomHome;
        private Torriro.Common.Controls.WizButton btnZoonOut;
        private Torriro.Common.Controls.WizButton btnZoonIn;
        private Torriro.Common.Controls.WizTextBox txtYPosition;
        private Torriro.Common.Controls.WizTextBox txtXPosition;
        private Torriro.Common.Controls.WizButton btnCut;
        private Torriro.Common.Controls.WizUpDown2 edCurrentLayer;
        private System.Windows.Forms.Label lblMat;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ProgressBar pbCutProgress;
        private Torriro.Common.Controls.WizButton btnNesting;
        private Torriro.Common.Controls.WizButton btnTrace;
        private System.Windows.Forms.ToolTip toolTip;
        private Torriro.Common.Controls.WizPanel pnlOptions;
        private Torriro.Common.Controls.WizButton btnPower;
        private Torriro.Common.Controls.WizButton btnReset;
        private Torriro.Common.Controls.WizButton btnLicense;
        private Torriro.Common.Controls.WizButton btnBladeDepth;
        private Torriro.Common.Controls.WizButton btnConfigs;
        private Torriro.Common.Controls.WizGroupBox pnlZoom;
        private Torriro.Common.Project.RenderEngine.ProjectZoomView projectZoomView;
        private Torriro.Common.Controls.WizGroupBox pnlMDToggles;
        private Torriro.Common.Controls.WizButton toggleCutOutside;
        private Torriro.Common.Controls.WizButton toggleRotate90;
        private Torriro.Common.Controls.WizButton toggleCutFront;
        private System.Windows.Forms.Panel panel1;
        private Torriro.Common.Controls.WizButton btnCutSpeed;
        private System.Windows.Forms.Label lblSKU6;
        private System.Windows.Forms.Label lblSKU5;
        private System.Windows.Forms.Label lblSKU4;
        private System.Windows.Forms.Label lblSKU3;
        private System.Windows.Forms.Label lblSKU2;
        private System.Windows.Forms.Label lblSKU1;
        private System.Windows.Forms.Label lblThickness6;
        private System.Windows.Forms.Label lblThickness5;
        private System.Windows.Forms.Label lblThickness4;
        private System.Windows.Forms.Label lblThickness3;
        private System.Windows.Forms.Label lblThickness2;
        private System.Windows.Forms.Label lblThickness1;
        private System.Windows.Forms.Label lblLayer6;
        private System.Windows.Forms.Label lblLayer5;
        private System.Windows.Forms.Label lblLayer4;
        private System.Windows.Forms.Label lblLayer3;
        private System.Windows.Forms.Label lblLayer2;
        private System.Windows.Forms.Label lblLayer1;
        private Torriro.Common.Controls.WizMatSample msLayer6;
        private Torriro.Common.Controls.WizMatSample msLayer5;
        private Torriro.Common.Controls.WizMatSample msLayer4;
        private Torriro.Common.Controls.WizMatSample msLayer3;
        private Torriro.Common.Controls.WizMatSample msLayer2;
        private Torriro.Common.Controls.WizMatSample msLayer1;
        private System.Windows.Forms.Label lblSheetCount;
        private Torriro.Common.Controls.WizUpDown2 edSpacing;
        private System.Windows.Forms.Label lblSpacing;
        private Torriro.Common.Controls.WizButton btnSwap;
        private Torriro.Common.Controls.WizUpDown2 edBoardHeight;
        private Torriro.Common.Controls.WizUpDown2 edBoardWidth;
        private System.Windows.Forms.Label lblOutsideHeight;
        private System.Windows.Forms.Label lblOutsideWidth;
        private Torriro.Common.Controls.WizUpDown2 edNumMats;
        private System.Windows.Forms.Label lblNumberOfMats;
        private Torriro.Common.Controls.WizGroupBox gbPosition;
        private Torriro.Common.Controls.WizUpDown2 edYOrigin;
        private Torriro.Common.Controls.WizButton btnOriginLeft;
        private Torriro.Common.Controls.WizButton btnOriginDown;
        private Torriro.Common.Controls.WizButton btnOriginUp;
        private Torriro.Common.Controls.WizUpDown2 edXOrigin;
        private Torriro.Common.Controls.WizButton btnOriginRight;
        private System.Windows.Forms.Label lblYOrigin;
        private System.Windows.Forms.Label lblXOrigin;
        private Torriro.Common.Controls.WizButton btnOriginZero;
        private System.Windows.Forms.CheckBox cbAutoOffset;
        private Torriro.Common.Controls.WizButton toggleShowPlungeOrder;
        private System.Windows.Forms.Label lblDesignSize;
        private System.Windows.Forms.Panel pnlLayerControls;
        private Torriro.Common.Controls.WizPanel pnlLayers;
        private System.Windows.Forms.Label lblDesignLayers;
        private Torriro.Common.Controls.WizTab tabSetup;
        private System.Windows.Forms.TabPage tabPageSetup;
        private System.Windows.Forms.TabPage tabPageQueue;
        private Torriro.Common.Controls.WizButton btnZoomRect;
        private Torriro.Common.Controls.WizButton toggleShowMoves;
        private System.Windows.Forms.TabPage tabPageInfo;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.TextBox txtNotes;
        private Torriro.Common.Controls.WizUpDown2 edSheetCount;
        private Torriro.Common.Controls.WizButton btnClearPreviousCuts;
        private Torriro.Common.Controls.WizButton toggleContinuousLayer;
        private Torriro.Common.Controls.WizButton toggleStackedMats;
        private Torriro.Common.Controls.WizMainMenu menuMain;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frameshopHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem torriroWebToolStripMenuItem;
        private Torriro.Common.Controls.WizPanel wizPanel1;
        private Torriro.Common.Controls.WizPanel pnlStatusContainer;
        private System.Windows.Forms.Panel pnlBoxLayer;
        private System.Windows.Forms.Label lblConfig;
        private Torriro.Common.Controls.WizUpDown2 edThickness2;
        private Torriro.Common.Controls.WizUpDown2 edThickness1;
        private Torriro.Common.Controls.WizUpDown2 edThickness3;
        private Torriro.Common.Controls.WizUpDown2 edThickness4;
        private Torriro.Common.Controls.WizUpDown2 edThickness5;
        private Torriro.Common.Controls.WizUpDown2 edThickness6;
        private Torriro.Common.Controls.WizButton toggleShowCurrentLayerOnly;
        private Torriro.Common.Controls.WizPanel pnlAbortContainer;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblAbortPending;
        private Torriro.Common.Controls.WizButton btnAbortPending;
        private System.Windows.Forms.Timer timerAbortPending;
        private System.Windows.Forms.ProgressBar pbAbortPending;
        private Torriro.Common.Controls.WizComboBox cbOutsideCut;
        private Torriro.Common.Controls.WizButton btnAdvanced;
        private Torriro.Common.Controls.WizButton btnSheetSizes;
        private System.Windows.Forms.Label lblMatFace;
        private Torriro.Common.Controls.WizUpDown2 edDepth;
        private System.Windows.Forms.Label lblThickness;
        private Torriro.Common.Controls.WizMatSample msCurLayer;
        private System.Windows.Forms.ContextMenuStrip cmsQuickDepth;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.Panel pnlPlaceShort;
        private System.Windows.Forms.Panel pnlPlaceLong;
        private System.Windows.Forms.Label lblCurrentMatLong;
        private System.Windows.Forms.Label lblPlaceTheLong;
        private System.Windows.Forms.Label lblMatFaceLong;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Torriro.Common.Controls.WizGroupBox gbSeperator2;
        private System.Windows.Forms.Label label3;
        private Torriro.Common.Controls.WizGroupBox gbSeperator;
        private Torriro.Common.Controls.WizButton toggleOutside90;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rotate90DegreesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutFromFrontToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stackedMatsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem continuousLayerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem showMovesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showPlungeOrderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hideOtherLayersToolStripMenuItem;
        private Torriro.CutEngine.UI.NestViewer sheetViewer;
        private System.Windows.Forms.ToolStripMenuItem cutFrontUsageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuFrontSwitch;
        private System.Windows.Forms.ToolStripMenuItem mnuFrontAlways;
        private System.Windows.Forms.ToolStripMenuItem mnuFrontNever;
        private Torriro.CutEngine.UI.KineticAssetListControl queueListProjects;
        private System.Windows.Forms.ToolStripMenuItem cutOutsideToolStripMenuItem;
        private Torriro.Common.Controls.WizButton togglePreviousCuts;
        private System.Windows.Forms.ToolStripMenuItem hidePreviousCutsToolStripMenuItem;
        private Torriro.CutEngine.UI.KineticAssetListControl queueListRecent;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStripMenuItem torriroKnowledgeBaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualToolStripMenuItem;
        private System.Windows.Forms.Panel pnlSizeShort;
        private System.Windows.Forms.Label lblSizeNeededShortLabel;
        private System.Windows.Forms.Label lblSizeNeededShort;
        private System.Windows.Forms.Label lblSizeNeeded;
        private System.Windows.Forms.Label lblSizeNeededLabel;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveLayoutToolStripMenuItem;
        private System.Windows.Forms.Label lblCMCState;
        private System.Windows.Forms.Label lblStackParkedMsg;
        private System.Windows.Forms.Label lblStackParkedMsgShort;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem clampBarToolStripMenuItem;

        /// <summary>
        /// Shared base for the three public-facing constructors, which chain to it before setting
        /// up the layout. InitializeComponent has to run first, because every later line touches
        /// its controls. The form and the sheet viewer are both pointed at the controller's left
        /// zone, so the Layout that a chained constructor assigns afterwards is the one the viewer
        /// draws.
        /// </summary>
        private frmCutPreview() :
            base()
        {
            InitializeComponent();

            // initializes all of the WizUpDown controls to the correct number of decimal digits based on UOM settings
            SetMetricUpDownIncrements(this);

            // Raises the zoom group above the controls it overlaps in the z-order.
            pnlZoom.BringToFront();

            openingDepth = -1.0f;

            cmc = ControllerGlobals.CMC;
            zone = ControllerGlobals.CMC.LeftZone;
            this.sheetViewer.Zone = ControllerGlobals.CMC.LeftZone;
            useRegistration = DesignerGlobals.Defaults.UseTargeting;
            // Starts the throttled preview refresh before Load has run. A layer change flagged
            // through needRefreshPreview is therefore picked up as soon as the timer ticks.
            StartRefreshPreviewTimer();
        }
        /// <summary>
        /// Starts from an empty nesting layout, which discards anything the left zone held. A null
        /// asset leaves the layout empty. Otherwise the project is placed at the origin with index
        /// 0.
        /// </summary>
        private frmCutPreview(AssetRec asset, bool showRecentTabOnStart) :
            this()
        {
            zone.Layout = new NestingLayout();

            if (asset != null)
            {
                AssetFactory.AddProjectToLayout(asset, zone.Layout, new PointF(0.0f, 0.0f), 0);
            }

            if (showRecentTabOnStart)
            {
                this.tabSetup.SelectTab(tabPageQueue);
            }


        }
        /// <summary>
        /// Every asset is added at the same point (0, 0), and an empty list gives an empty layout.
        /// Unlike the single-asset constructor, this one converts the finished layout to the
        /// current unit of measure after all assets are added.
        /// </summary>
        private frmCutPreview(AssetList assets) :
            this()
        {

            zone.Layout = new NestingLayout();

            foreach (AssetRec asset in assets)
            {
                AssetFactory.AddProjectToLayout(asset, zone.Layout, new PointF(0.0f, 0.0f), 0);
            }

            // Marks the form as coming from nesting only when the list is exactly one saved nest
            // layout. Two nest layouts, or a nest layout mixed with projects, leave the flag
            // false.
            if (assets.Count == 1 && assets[0].AssetTypeID == Torriro.Common.Core.Types.Project.NestLayout.guid)
            {
                fromNesting = true;
            }

            zone.Layout.ConvertToCurrentUOM();
        }
        /// <summary>
        /// The given layout is assigned directly, with no unit conversion. The flag makes Load
        /// clear previous cuts rather than add them.
        /// </summary>
        private frmCutPreview(NestingLayout nestLayout) :
            this()
        {
            this.fromNesting = true;
            this.zone.Layout = nestLayout;
        }
        /// <summary>
        /// Runs the setup steps in dependency order. SetupSpooler must come before the
        /// hardware-flavor checks and GetBoardSize, because they read the spooler it assigns. The
        /// depth editor is then shaped to the hardware, and the saved settings, recent cuts and
        /// target layout are loaded. An immediate DoRefreshPreview draws the first view before the
        /// scroll bar, depth value and event hooks are set. These hooks are removed again in
        /// FormClosing.
        /// </summary>
        private void frmCutPreview_Load(object sender, EventArgs e)
        {
            projectZoomView.Editor = sheetViewer;
            this.isTopDown = (DesignerGlobals.Defaults.LayerDir == LayerDirection.TopDown);

            SetupSpooler();

            InitConfigs();
            InitZoneState();

            btnSheetSizes.PopupMenu = EditorUtil.BuildSizesMenu(new System.EventHandler(this.SheetSize_Changed), Torriro.Designer.Editor.SizeType.Sheet);

            if (this.spooler.HardwareFlavor == WizHardwareFlavor.ZCut)
            {
                // ZCut hardware caps the depth editor at the controller's maximum dial depth.
                edDepth.MaximumValue = ControllerGlobals.MaxZ1DialDepth;
            }
            else if (spooler.HardwareFlavor == WizHardwareFlavor.Production1Z500)
            {
                // Production1Z500 hardware takes fractional depths using the unit-of-measure
                // increments. The editor is widened by 12 pixels to fit the extra digits.
                edDepth.IntegerOnly = false;
                edDepth.Increment = CoreGlobals.CurrentUOMConfigIncrement;
                edDepth.AltIncrement = CoreGlobals.CurrentUOMConfigIncrement;
                edDepth.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;
                edDepth.Width = edDepth.Width + 12;
            }
            this.sheetViewer.BoardSize = spooler.GetBoardSize();

            LoadCaptions();

            SetupCMCEnvironment();

            pnlAbortContainer.SendToBack();

            LoadSettings();

            LoadRecentCuts();

            LoadDepthMenu();

            LoadTargetLayout();

            EnforceAutoOffset();

            UpdateSheetSize();


            // A layout coming from nesting starts with no previous cuts on the left zone. Any
            // other layout has the previously cut layers added back so they show in the preview.
            if (!fromNesting)
            {
                cmc.AddPreviousCutLayers(ControllerGlobals.CMC.LeftZone);
            }
            else
            {
                cmc.ClearPreviousCuts(ControllerGlobals.CMC.LeftZone);
            }

            DoRefreshPreview();

            SetLayersVisible();
            this.edDepth.Value = GetLayerDepth();

            // With bottom-up layers, the scroll bar is moved to Maximum - 1, so the view starts at
            // the opposite end from the top-down case.
            if (vScrollBar1.Visible && !isTopDown)
            {      
                vScrollBar1.Value = vScrollBar1.Maximum - 1;
            }

            sheetViewer.LayerNeedsUpdate += new EventHandler(sheetViewer_LayerChangeMade);

            queueListProjects.SaveAs += new System.EventHandler(KAL_SaveAsMenuStrip);
            queueListRecent.SaveAs += new System.EventHandler(KAL_SaveAsMenuStrip);
            // The second argument is true only when the zone has a current layer, that is, when
            // CurrentLayerIndex is not -1.
            EnableControls(true, zone.CurrentLayerIndex != -1, true);
            SetCurrentSizeNeeded(GetTiledBounds());
        }

        /// <summary>
        /// Replaces the open form's layout with a single asset placed at the origin. Only the
        /// target layout is reloaded and a refresh requested. The other Load steps, such as
        /// previous cuts and sheet size, are not repeated.
        /// </summary>
        public void UpdateLayoutFromCommandLine(AssetRec asset)
        {
            this.zone.Layout = new NestingLayout();

            AssetFactory.AddProjectToLayout(asset, zone.Layout, new PointF(0.0f, 0.0f), 0);
            this.LoadTargetLayout();
            this.RefreshPreview();
        }

        /// <summary>
        /// Save As handler shared by the project and recent queue lists. The sender must be a
        /// ToolStripItem, and the event args must be KineticAssetListEventArgs carrying the saved
        /// asset and its list item. Cancelling the file dialog returns before anything is written.
        /// </summary>
        private void KAL_SaveAsMenuStrip(object sender, EventArgs e)
        {
            ToolStripItem menuItem = sender as ToolStripItem;
            if (menuItem == null) { return; }

            AssetRec saveAsset = (e as KineticAssetListEventArgs).SavedItem;
            if (menuItem == null) { return; }

            KineticAssetListItem kalItem = (e as KineticAssetListEventArgs).KALItem;

            string path = string.Empty;
            using (frmSaveAsset save = new frmSaveAsset(null, saveAsset.AssetTypeID, null))
            {
                if (save.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                path = save.AssetFileName;
            }

            bool isTProjectRec = saveAsset is TProjectRec;
            bool isTBoxProjectRec = saveAsset is TBoxProjectRec;
            bool isPathProjectRec = saveAsset is PathProjectRec;

            AssetRec aRec = saveAsset;
            // A queue item that is not itself a design, box or path project is resolved to the
            // project behind it. If that resolution fails, or yields another type, nothing is
            // saved.
            if (!isTProjectRec && !isTBoxProjectRec && !isPathProjectRec)
            {
                aRec = AssetFactory.ResolveProjectFromAsset(saveAsset);
                if (aRec == null) { return; }

                isTProjectRec = aRec is TProjectRec;
                isTBoxProjectRec = aRec is TBoxProjectRec;
                isPathProjectRec = aRec is PathProjectRec;
            }

            if (!isTProjectRec && !isTBoxProjectRec && !isPathProjectRec) { return; }

            aRec.FilePath = path;
            // Inside a known repository, the record stores a repository id and a path relative to
            // it. For example, directory D:\Lib and chosen file D:\Lib\sub\a.wzx give the stored
            // path \sub\a.wzx. The file itself is still written to the full chosen path.
            RepositoryRec repoRec = RepositoryRec.FindRepositoryByPath(aRec.FilePath);
            if (repoRec != null)
            {
                aRec.RepositoryID = repoRec.Id;
                aRec.FilePath = aRec.FilePath.Replace(repoRec.DirectoryPath, string.Empty);
            }

            if (isTProjectRec)
            {
                // Materials are saved before the WZX export, and the asset record is saved after
                // the file is written.
                TProjectRec tproj = aRec as TProjectRec;
                tproj.SaveMaterials();
                ProjectExport.SaveWZX(tproj.Design, tproj.PictureList, tproj.Frames, tproj.Mats, path, (Guid)tproj.ID);
                ((AssetRec)tproj).SaveAsset();
            }
            else if (isTBoxProjectRec)
            {
                ProjectExport.SaveWBX(aRec as TBoxProjectRec, path);
                ((AssetRec)(aRec as TBoxProjectRec)).SaveAsset();
            }
            else if (isPathProjectRec)
            {
                PathProjectRec pProj = aRec as PathProjectRec;
                // A path project is written as its raw path text, with no export format.
                System.IO.File.WriteAllText(path, pProj.PathData);
                ((AssetRec)(pProj)).SaveAsset();
            }
            // Removes every " *" from the list item's text once the save completes.
            kalItem.Text = kalItem.Text.Replace(" *", "");
        }

        /// <summary>
        /// Only flags the preview for the refresh timer instead of redrawing on every change.
        /// </summary>
        private void sheetViewer_LayerChangeMade(object sender, EventArgs e)
        {
            needRefreshPreview = true;

            // to update the queue quantities 
            if (e is KeyEventArgs && (e as KeyEventArgs).KeyCode == Keys.Delete)
            {
                UpdateQueueQuantities();
            }

        }

        /// <summary>
        /// Delegates to the controller globals for this form's zone. Load uses it to seed the depth
        /// editor.
        /// </summary>
        private float GetLayerDepth()
        {
            return ControllerGlobals.GetLayerDepth(zone);
        }

        /// <summary>
        /// While a cut is running, the user must confirm. Yes resets the spooler and continues. No
        /// cancels the close and returns before any teardown, so the form stays fully wired.
        /// </summary>
        private void frmCutPreview_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (spooler.IsCutting)
            {
                if (MessageBox.Show(Localization.GetLocaleString(18498), Localization.GetLocaleString(17442), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    spooler.Reset();
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Recorded as a cancel so the prep step sees the form going away.
            isCutPrepCanceled = true;

            // On Finesse hardware that has power, the head LED is switched off before the spooler
            // is released.
            if (spooler.HardwareFlavor == WizHardwareFlavor.Finesse && spooler.HasPower())
            {
                spooler.SetZ1Z2HeadLed(LEDPattern.Solid, LEDColor.Off);
            }

            // Settings are saved before the spooler is released and the zone is cleared.
            SaveSettingsToDefaults();

            ReleaseSpooler();

            sheetViewer.LayerNeedsUpdate -= sheetViewer_LayerChangeMade;
            queueListProjects.SaveAs -= KAL_SaveAsMenuStrip;
            queueListRecent.SaveAs -= KAL_SaveAsMenuStrip;

            // ReleaseSpooler has already cleared this form's zone. The controller's left zone is
            // cleared again here explicitly before the queue entries and tiles are removed.
            ControllerGlobals.CMC.LeftZone.ClearZone();

            RemoveProjectFromQueue();

            RemoveTiles();

            refreshPreviewTimer.Stop();

            // Disposes whatever form the static field holds and clears it, so the next
            // CreateSingleton starts from nothing.
            if (singleton != null)
            {
                singleton.Dispose();
                singleton = null;
            }
        }

        /// <summary>
        /// Resets every layer on every sheet to a tile count of 1 and the zone's sheet quantity to
        /// 1. Tiling and multiples therefore do not stay on the shared left zone after the form
        /// closes.
        /// </summary>
        private void RemoveTiles()
        {
            this.sheetViewer.NestLayout.Sheets.ForEach(s =>
            {
                foreach (var layer in s)
                {
                    layer.TileCount = 1;
                }
            });

            zone.State.SheetQuantity = 1;
        }

        /// <summary>
        /// Hooks this form to the global controller and spooler, sets the controller to Idle and
        /// starts it. Every subscription made here is undone in ReleaseSpooler. A handler added
        /// here without a matching removal there would stay attached to the global objects after
        /// the form is gone.
        /// </summary>
        private void SetupSpooler()
        {
            cmc = ControllerGlobals.CMC;
            cmc.StateChanged += cmc_StateChanged;
            cmc.ZoneCutComplete += cmc_ZoneCutComplete;
            cmc.ZoneToolSetup += cmc_ZoneToolSetup;
            cmc.ZoneBoundsCheck += cmc_ZoneBoundsCheck;

            cmc.UpdateStatus(Torriro.Common.Core.Types.CMC.CMCStatus.Idle.instance);
            cmc.StartController();
            spooler = ControllerGlobals.Spooler;
            spooler.ChangeCartridge += ChangeCartridge;
            spooler.ChangeBlade += ChangeBlade;
            spooler.PauseCutting += PauseCutting;
            spooler.ResumeCutting += ResumeCutting;
            spooler.StatusMessage += DisplayCutStatus;
            spooler.CutProgress += UpdateCutProgress;
            spooler.ButtonPush += ButtonPush;
            spooler.AbortPending += AbortPending;
            spooler.WaypointReached += spooler_WaypointReached;
            spooler.ShowSpoolerMessage += spooler_ShowSpoolerMessage;

            // The cut prep dialog is created for every hardware flavor except Production1Z500. On
            // that hardware formCutPrep stays null.
            if (ControllerGlobals.Spooler.HardwareFlavor != WizHardwareFlavor.Production1Z500)
            {
                // create/setup 
                formCutPrep = new frmCutPrep();
                formCutPrep.ContinueClicked += formCutPrep_ContinueClicked;
                formCutPrep.CancelClicked += formCutPrep_CancelClicked;
            }

            
                // The power check timer is started for every hardware flavor.
                StartPowerCheckTimer();
            

            spooler.UpdateBoardLEDs();

            // The converter is created from the connected hardware. Its progress feeds the same
            // handler as the spooler's cut progress.
            convert = spooler.CreateConvertFromHW();
            convert.ConvertProgress += UpdateCutProgress;
        }

        /// <summary>
        /// Reverses SetupSpooler. It stops the power timer, unhooks the spooler, converter and
        /// controller events, stops the controller and reports it Offline. The zone is cleared
        /// unless the caller passes false, and the cut prep dialog is disposed when one was
        /// created.
        /// </summary>
        private void ReleaseSpooler(bool clearZone = true)
        {
            powerCheckTimer.Stop();

            spooler.ChangeCartridge -= ChangeCartridge;
            spooler.ChangeBlade -= ChangeBlade;
            spooler.PauseCutting -= PauseCutting;
            spooler.ResumeCutting -= ResumeCutting;
            spooler.StatusMessage -= DisplayCutStatus;
            spooler.CutProgress -= UpdateCutProgress;
            spooler.ButtonPush -= ButtonPush;

            spooler.AbortPending -= AbortPending;
            spooler.WaypointReached -= spooler_WaypointReached;
            spooler.ShowSpoolerMessage -= spooler_ShowSpoolerMessage;

            if (convert != null)
            {
                convert.ConvertProgress -= UpdateCutProgress;
                convert = null;
            }

            cmc.StateChanged -= cmc_StateChanged;
            cmc.ZoneCutComplete -= cmc_ZoneCutComplete;
            cmc.ZoneToolSetup -= cmc_ZoneToolSetup;
            cmc.ZoneBoundsCheck -= cmc_ZoneBoundsCheck;
            cmc.StopController();

            cmc.UpdateStatus(Torriro.Common.Core.Types.CMC.CMCStatus.Offline.instance);

            if (clearZone)
            {
                zone.ClearZone();
            }

            if (formCutPrep != null)
            {
                formCutPrep.ContinueClicked -= formCutPrep_ContinueClicked;
                formCutPrep.CancelClicked -= formCutPrep_CancelClicked;
                formCutPrep.Dispose();
                formCutPrep = null;
            }
        }

        /// <summary>
        /// Forwards the index of the waypoint the spooler reached to the sheet viewer.
        /// </summary>
        private void spooler_WaypointReached(object sender, IntEventArgs e)
        {
            sheetViewer.WaypointIndex = e.Value;
        }

        /// <summary>
        /// The spooler passes the message box contents as a string array, and a null or empty array
        /// gives DialogResult.None. A length of 1 is just the text, and 2 adds a caption. A length
        /// of 4 adds the buttons and icon as integer strings cast to the enums, so "1" and "64"
        /// give OKCancel with Information. Lengths 3 and 5 or more also return None.
        /// </summary>
        private DialogResult spooler_ShowSpoolerMessage(object sender, StringEventArgs e)
        {
            if (e == null || e.Value == null || e.Value.Length == 0)
            {
                return DialogResult.None;
            }

            return this.InvokeIfRequired<DialogResult>(() =>
            {
                switch (e.Value.Length)
                {
                    case 1:
                        return MessageBox.Show(formCutPrep, e.Value[0]);
                    case 2:
                        return MessageBox.Show(formCutPrep, e.Value[0], e.Value[1]);
                    case 4:
                        return MessageBox.Show(formCutPrep, e.Value[0], e.Value[1], (MessageBoxButtons)e.Value[2].ToInt(), (MessageBoxIcon)e.Value[3].ToInt());
                    default:
                        return DialogResult.None;

                }
            });
        }

        /// <summary>
        /// Relays the prep dialog's Cancel button into this form's flag.
        /// </summary>
        private void formCutPrep_CancelClicked(object sender, EventArgs e)
        {
            isCutPrepCanceled = true;
        }

        /// <summary>
        /// Relays the prep dialog's Continue button into this form's flag.
        /// </summary>
        private void formCutPrep_ContinueClicked(object sender, EventArgs e)
        {
            isCutPrepOKed = true;
        }


    }
}
