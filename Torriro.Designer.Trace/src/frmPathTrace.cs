/*
 * Hosts the path-trace editing window. One form instance, made through the static factory methods,
 * wraps a TraceViewer canvas and keeps the design size fields, layer list, menus and captions in
 * step with it. The constructors set up the viewer from designer defaults, then refresh the layer
 * panel, object count and size fields. The asset overload also loads a project, optionally in
 * cut-art mode, and reads a package license ID. On closing, the form saves menu flags, may prompt
 * to save and cancel the close, then logs usage in the background and disposes the viewer. Layer
 * rows are found by control name, so the names lblLayer{n}, msLayer{n}, lblLayerInfo1{n} and
 * lblLayerInfo2{n} tie the layout code to the designer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.UI;
using Torriro.Common.Project.RenderEngine;
using Torriro.CutEngine.Business;
using Torriro.Designer.Business;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using System.Diagnostics;
using Torriro.Designer.Trace.Panels;
using Torriro.Common.Project.DesignEngine;

namespace Torriro.Designer.Trace
{
    public partial class frmPathTrace : frmWizBaseForm
    {
        #region Fields
        private TracePanel currentPanel;
        private ucTracePropertiesBase loadedPanel;
        private ucTracePropertiesBase loadedPropPanel;
        /// <summary>
        /// Caches of panels keyed by TracePanel. Both dictionaries are created in the constructor
        /// before the first ChangeState and ChangeProperty calls.
        /// </summary>
        private Dictionary<TracePanel, ucTracePropertiesBase> panelCache;
        private Dictionary<TracePanel, ucTracePropertiesBase> propPanelCache;
        private bool fromDesigner;
        /// <summary>
        /// True only while UpdateDesignSizeFields writes the width and height fields, and cleared
        /// once both values are set.
        /// </summary>
        private bool isLoading;
        private int lastLoadIndex;
        /// <summary>
        /// Mirrors DesignerGlobals.InCreatorMode as read in SetPowerUserVisibility.
        /// </summary>
        private bool powerUser;
        private string currentFileName;
        private Guid currentDesignID;
        /// <summary>
        /// Zero for a new form and for non-package assets. For a package file it holds that
        /// package's license ID.
        /// </summary>
        private int currentPackageID;
        private TraceForceMode currentUIMode;
        /// <summary>
        /// Usage details sent to the cloud log when the form closes. Its LocationOfEntry comes from
        /// LaunchSource.
        /// </summary>
        private TraceLogDetails logDetails;
        private TracePanel currentPropPanel = TracePanel.PropertiesDesign;
        private PathFile pathFile = new PathFile();
        /// <summary>
        /// Chooses whether layer labels count from the top row (row 1 reads "1") or from the
        /// bottom. The constructor sets it from the default layer direction.
        /// </summary>
        private bool isTopDown = true;

        /// <summary>
        /// Components and controls below are created by InitializeComponent. Several layer controls
        /// are later looked up by name in pnlLayerControls rather than through these fields.
        /// </summary>
        private IContainer components;
        private WizButton btnNav3;
        private WizButton btnNav2;
        private WizButton btnNav1;
        private WizPanel pnlMain;
        private WizPanel pnlTraceViewer;
        private TraceViewer traceViewer;
        private Panel panel1;
        private Label lblZoomStatus;
        private Label lblStatus;
        private Label lblNumObjects;
        private Label lblXPos;
        private Label lblYPos;
        private WizPanel pnlOptions;
        private WizButton btnSendToCMC;
        private WizButton btnDeleteElement;
        private WizButton btnUndo;
        private WizButton btnAddTapeMeasure;
        private WizGroupBox pnlBackground;
        private WizGroupBox pnlZoom;
        private WizButton btnZoomRect;
        private WizButton btnZoonIn;
        private WizButton btnZoonOut;
        private WizButton btnZoomHome;
        private ProjectZoomView traceZoomView;
        private WizGroupBox pnlLayer;
        private WizMainMenu menuMain;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem loadToolStripMenuItem;
        private ToolStripMenuItem clearDesignToolStripMenuItem;
        private WizUpDown2 edDesignHeight;
        private Label lblHeight;
        private WizUpDown2 edDesignWidth;
        private Label lblWidth;
        private ToolStripMenuItem clearImageToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem convertArcsToSplinesToolStripMenuItem;
        private ToolStripMenuItem breakAllIntersectionsToolStripMenuItem;
        private ToolStripMenuItem tangifyAllCircuitsToolStripMenuItem;
        private ToolStripMenuItem autoJoinSegmentsToolStripMenuItem;
        private ToolStripMenuItem explodeAllToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem undoToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem showStartPointsToolStripMenuItem;
        private ToolStripMenuItem showCutOrderNumbersToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem manualToolStripMenuItem;
        private WizButton toggleViewFront;
        private WizPanel pnlLayers;
        private Panel pnlLayerControls;
        private Label lblLayerInfo16;
        private WizMatSample msLayer1;
        private Label lblLayerInfo15;
        private WizMatSample msLayer2;
        private Label lblLayerInfo19;
        private Label lblLayerInfo14;
        private Label lblLayerInfo18;
        private WizMatSample msLayer3;
        private Label lblLayerInfo17;
        private Label lblLayerInfo13;
        private WizMatSample msLayer7;
        private WizMatSample msLayer8;
        private WizMatSample msLayer4;
        private WizMatSample msLayer9;
        private Label lblLayerInfo12;
        private Label lblLayer7;
        private WizMatSample msLayer5;
        private Label lblLayer8;
        private Label lblLayerInfo11;
        private Label lblLayer9;
        private WizMatSample msLayer6;
        private Label lblLayerInfo29;
        private Label lblLayer1;
        private Label lblLayerInfo28;
        private Label lblLayer2;
        private Label lblLayerInfo27;
        private Label lblLayer3;
        private Label lblLayer4;
        private Label lblLayer5;
        private Label lblLayer6;
        private Label lblLayerInfo26;
        private Label lblLayerInfo25;
        private Label lblLayerInfo24;
        private Label lblLayerInfo23;
        private Label lblLayerInfo22;
        private Label lblLayerInfo21;
        private Panel pnlGap;
        private ToolStripMenuItem showRulersToolStripMenuItem;
        private ToolStripMenuItem redoToolStripMenuItem;
        private ToolStripMenuItem continuousDrawingToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolTip toolTip1;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private WizButton btnBackToDesigner;
        private WizButton btnNav5;
        private ToolStripMenuItem letterMatToolStripMenuItem;
        private ToolStripMenuItem clearCurrentLMXToolStripMenuItem;
        private ToolStripMenuItem loadLetterMatFileToolStripMenuItem;
        private ToolStripMenuItem saveLMXFileToolStripMenuItem;
        private ToolStripMenuItem setLMXPropertiesToolStripMenuItem;
        private WizButton toggleDynamicOutsides;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripMenuItem showControlPointsToolStripMenuItem;
        private ToolStripMenuItem autoAlignCircuitsToolStripMenuItem;
        private ToolStripMenuItem selectNoneToolStripMenuItem;
        private WizButton btnNav4;
        private WizButton btnDesignSizeSwap;
        private WizButton btnExplodeAll;
        private WizButton btnAutoJoinSegments;
        private ToolStripMenuItem sendToCMCToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem addTapeMeasureToolStripMenuItem;
        private ToolStripMenuItem clearAllToolStripMenuItem;
        private ToolStripMenuItem flipDesignToolStripMenuItem;
        private ToolStripMenuItem verticalToolStripMenuItem;
        private ToolStripMenuItem horizontalToolStripMenuItem;
        private WizButton btnRemoveLayer;
        private WizButton btnAddLayer;
        private Label lblDesignBounds;
        private ToolStripMenuItem addLettersToDesignToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private WizButton btnSave;
        private WizPanel pnlMode;
        private Label lblModeDetails;
        private WizLinkLabel lblMode;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem creatorModeToolStripMenuItem;
        private ToolStripMenuItem letterMatModeToolStripMenuItem;
        private ToolStripMenuItem ornamentModeToolStripMenuItem;
        private ToolStripMenuItem cutArtModeToolStripMenuItem;
        private ToolStripMenuItem standardModeToolStripMenuItem;
        private ToolStripMenuItem setOrnamentBaselineToolStripMenuItem;
        private WizCaptionLabel lblDesignName;
        private ToolStripMenuItem frameshopHelpToolStripMenuItem;
        private ToolStripMenuItem torriroKnowledgeBaseToolStripMenuItem;
        private ToolStripMenuItem torriroWebToolStripMenuItem;
        private WizButton toggleShowTangents;
        private ToolStripMenuItem changeMarginsToolStripMenuItem;
        private ToolStripMenuItem setHorizontalBaselineToolStripMenuItem;
        private ToolStripMenuItem cornerOrnamentModeToolStripMenuItem;
        #endregion

        #region Properties
        /// <summary>
        /// Write-only. The value is stored in the log details, and a value of "Cut" suppresses the
        /// usage log when the form closes. It can only be set after construction, because
        /// logDetails is created in the constructor.
        /// </summary>
        public string LaunchSource
        {
            set { logDetails.LocationOfEntry = value; }
        }
        #endregion

        #region Construction
        /// <summary>
        /// The one live form. Each CreateSingleton call closes the previous instance before
        /// replacing this reference.
        /// </summary>
        private static frmPathTrace singleton = null;

        /// <summary>
        /// Creates a new instance of <see cref="frmPathTrace()">frmPathTrace</see>, ensuring that one and only one
        /// instance of this form exists at any given time.
        /// </summary>
        /// <returns>The singleton instance of <see cref="frmPathTrace()">frmPathTrace</see>.</returns>
        public static frmPathTrace CreateSingleton()
        {
            // Closing first runs the old form's FormClosing handler, so a pending save prompt is
            // shown before the new form is built.
            CloseSingleton();
            singleton = new frmPathTrace();
            return singleton;
        }

        /// <summary>
        /// Creates a singleton instance of <see cref="frmPathTrace">frmPathTrace</see> and loads a design based on the
        /// parameters supplied. Ensures only one instance of the form exists at any given time.
        /// </summary>
        /// <param name="project">The AssetRec record of the project to be loaded.</param>
        /// <param name="cutArtMode">True if the form is opened in cut art mode.</param>
        /// <returns>The singleton instance of <see cref="frmPathTrace">frmPathTrace</see>.</returns>
        public static frmPathTrace CreateSingleton(AssetRec project, bool cutArtMode)
        {
            CloseSingleton();
            // The asset constructor runs the full parameterless setup before loading the asset.
            singleton = new frmPathTrace(project, cutArtMode);
            return singleton;
        }

        /// <summary>
        /// Kills the singleton instance of <see cref="frmPathTrace">frmPathTrace</see>.
        /// </summary>
        private static void CloseSingleton()
        {
            if (singleton != null)
            {
                singleton.Close();
                singleton = null;
            }
        }

        private frmPathTrace()
        {
            // Controls must exist before captions are loaded and before the viewer is configured
            // below.
            InitializeComponent();
            LoadCaptions();

            // Created early so that LaunchSource and FormClosed always have an object to use.
            logDetails = new TraceLogDetails();

            var spooler = ControllerGlobals.Spooler;

            traceViewer.SPI = 1d;

            // Links the zoom view to the viewer it controls.
            traceZoomView.Editor = traceViewer;

            // Viewer defaults come from designer settings. The first reveal entry becomes the
            // offset distance, and the move step follows the current unit-of-measure increment.
            traceViewer.OffsetDistance = DesignerGlobals.Defaults.Reveals[0];
            traceViewer.TangifyThreshold = DesignerGlobals.Defaults.TangentThreshold;
            traceViewer.BorderPadding = DesignerGlobals.Defaults.TraceMargin;
            traceViewer.MoveIncrement = CoreGlobals.CurrentUnitOfMeasureIncrement;

            SetMetricUpDownIncrements(this);

            panelCache = new Dictionary<TracePanel, ucTracePropertiesBase>();
            propPanelCache = new Dictionary<TracePanel, ucTracePropertiesBase>();

            // Starts with the trace-and-draw panel and the design properties panel shown.
            ChangeState(TracePanel.TraceAndDraw);
            ChangeProperty(TracePanel.PropertiesDesign);

            // A new form starts with no file, design or package.
            currentFileName = string.Empty;
            currentDesignID = Guid.Empty;
            currentPackageID = 0;

            // isTopDown is set before SetLayersVisible because SetLayerNumbers reads it to order
            // the layer labels.
            isTopDown = DesignerGlobals.Defaults.LayerDir == LayerDirection.TopDown;
            SetLayersVisible();
            UpdateObjectCount();

            // Resets the canvas to the default start mat size and copies that size into the width
            // and height fields.
            SetDesignSize();
            HighlightCurrentLayer();
            SetMenuFlags();
            SetPowerUserVisibility();
            // Starts with no forced UI mode. The asset constructor later sets currentUIMode for
            // cut-art loads.
            SetUIMode(TraceForceMode.None);
        }

        /// <summary>
        /// The chained this() call runs first, so all default setup is done before the asset is
        /// handled.
        /// </summary>
        private frmPathTrace(AssetRec asset, bool cutArtMode) : this()
        {
            // With a null asset the form stays in its default, empty state.
            if (asset == null)
                return;
            
			// Cut-art mode also marks the form as opened from the designer, and the mode panel is
			// refreshed to match.
			currentUIMode = cutArtMode ? TraceForceMode.CutArt : TraceForceMode.None;

			fromDesigner = cutArtMode;
            ShowModePanel();

			// Cleared before LoadAsset so no earlier cut-art name carries into this load.
			DesignerGlobals.ConvertedCutArtName = string.Empty;

			LoadAsset(asset);
			if (cutArtMode)
            {
                // In cut-art mode DynamicOutsides is switched on, then switched back off if it was
                // off before. The property therefore ends at its previous value.
                var oldVal = traceViewer.DynamicOutsides;
                traceViewer.DynamicOutsides = true;
                if (!oldVal)
                    traceViewer.DynamicOutsides = false;
            }

            // Reselects the trace-and-draw panel after loading and puts the viewer in letter trace
            // mode.
            ChangeState(TracePanel.TraceAndDraw);
            traceViewer.TraceMode = TraceMode.Letter;

            // For package files the package is loaded only to read its license ID into
            // currentPackageID.
            if (asset.IsPackageFile())
            {
                var name = asset.GetPackageFileName();
                var package = new ContentPackage();
                package.Load(name, PackageLoadType.BoardAndStoryboards, "<package-password>", true);
                currentPackageID = package.LicenseId;
            }

            // After loading, the active panel and the size fields are refreshed and every loaded
            // layer is made visible. The layer list is then rebuilt, so with 4 total layers, rows
            // 1 to 4 appear.
            loadedPanel.UpdatePanel();
            UpdateDesignSizeFields();
            this.traceViewer.VisibleLayers = this.traceViewer.TotalLayers;
            SetLayersVisible();
		}
		#endregion

		#region Controls events
		private void frmPathTrace_Load(object sender, EventArgs e)
        {
            // Refreshes the mode panel once the form loads. The asset constructor also calls it.
            ShowModePanel();
        }
        private void frmPathTrace_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Menu flags are saved before the save prompt, so they are stored even when the close
            // is then canceled.
            SaveMenuFlags();
            if (traceViewer.NeedSave)
            {
                // A false result from PromptForSave cancels the close and keeps the form open.
                if (!PromptForSave())
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void frmPathTrace_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Usage is logged on a thread-pool task that is not awaited, unless the launch source
            // was "Cut". The log XML is built inside that task.
            if (logDetails.LocationOfEntry != "Cut")
                Task.Run(() => Torriro.Common.Core.CloudTools.LiveLogger(Torriro.Common.Core.CloudTools.EventTypes.Usage_Tool_Path_Trace, 1, logDetails.BuildXMLForLog(), Torriro.Common.Core.CoreGlobals.ApplicationVersionFull));
            // The viewer is disposed explicitly after the log task is started.
            traceViewer.Dispose();
        }

        private void frmPathTrace_Resize(object sender, EventArgs e)
        {
        }

        //This Method will only handle the painting function of layer that is selected currently
        private void pnlLayerControls_Paint(object sender, PaintEventArgs e)
        {
            // CurrentLayer is zero-based while the sample controls are numbered from 1, so layer 0
            // maps to msLayer1.
            var selIndex = traceViewer.CurrentLayer + 1;
            // A name with no matching control yields null, and nothing is drawn. The band spans
            // the panel's full width, starts 5 pixels below the sample's top and is 11 pixels
            // shorter. For example, a sample at Top 40 with Height 30 gets a band 19 pixels tall
            // from y 45.
            var currentLayer = pnlLayerControls.Controls[$"msLayer{selIndex}"] as WizMatSample;

            //First, always draw the highlighted layer rect
            if (currentLayer != null)
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(64, 64, 192)), new Rectangle(0, currentLayer.Top + 5, pnlLayerControls.Width, currentLayer.Height - 11));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Base handling runs first, then the form adds its shortcuts. F1 opens help, F6 or
            // Ctrl+E toggles between drawing and editing, and Ctrl+P pastes. P or E without Ctrl
            // does nothing here.
            base.OnKeyDown(e);

            switch (e.KeyCode)
            {
                case Keys.F1:
                    {
                        HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(55000));
                        break;
                    }
                case Keys.F6:
                    {
                        ToggleDrawEdit();
                        break;
                    }
                case Keys.P:
                    {
                        if (e.Control)
                        {
                            // The paste point is the cursor's current screen position, converted
                            // to the viewer's client coordinates and then to design space, so the shapes
                            // land under the mouse pointer.
                            PasteCorelDrawClipboard(traceViewer.ScreenToWorld(traceViewer.PointToClient(Cursor.Position)));
                        }
                        break;
                    }
                case Keys.E:
                    {
                        if (e.Control)
                            ToggleDrawEdit();
                        break;
                    }
            }
        }

        #endregion
        /// <summary>
        /// This subroutine causes the Design Width/Height fields to match the trace viewer's design size.
        /// </summary>
        private void UpdateDesignSizeFields()
        {
            // isLoading is raised while both fields are written and cleared afterwards, marking
            // these as programmatic changes for any code that checks the flag.
            isLoading = true;
            edDesignWidth.Value = traceViewer.DesignSize.Width;
            edDesignHeight.Value = traceViewer.DesignSize.Height;
            isLoading = false;
        }

        /// <summary>
        /// This subroutine displays captions of the form in a localized language.
        /// </summary>
        private void LoadCaptions()
        {
            // Each caption is replaced with a localized string looked up by numeric ID.
            lblDesignName.Text = Localization.GetLocaleString(16122);
            this.Text = Localization.GetLocaleString(22003);
            btnNav4.Text = Localization.GetLocaleString(22098);
            btnNav5.Text = Localization.GetLocaleString(20168);
            btnNav3.Text = Localization.GetLocaleString(22028);
            btnNav2.Text = Localization.GetLocaleString(22029);
            btnNav1.Text = Localization.GetLocaleString(22030);
            toggleViewFront.ToggleOffText = Localization.GetLocaleString(539);
            toggleViewFront.ToggleOnText = Localization.GetLocaleString(527);
            toggleDynamicOutsides.ToggleOffText = Localization.GetLocaleString(5054);
            toggleDynamicOutsides.ToggleOnText = Localization.GetLocaleString(5053);
            lblStatus.Text = Localization.GetLocaleString(15550);
            lblNumObjects.Text = Localization.GetLocaleString(17611);
            pnlOptions.Caption = Localization.GetLocaleString(522) + ":";
            lblDesignBounds.Text = Localization.GetLocaleString(22158);
            lblHeight.Text = Localization.GetLocaleString(1051);
            lblWidth.Text = Localization.GetLocaleString(1154);
            btnDesignSizeSwap.Text = Localization.GetLocaleString(520);
            pnlLayers.Caption = Localization.GetLocaleString(508);
            editToolStripMenuItem.Text = Localization.GetLocaleString(505);
            fileToolStripMenuItem.Text = Localization.GetLocaleString(13000);
            letterMatToolStripMenuItem.Text = Localization.GetLocaleString(22218);
            clearCurrentLMXToolStripMenuItem.Text = Localization.GetLocaleString(22073);
            loadLetterMatFileToolStripMenuItem.Text = Localization.GetLocaleString(22151);
            addLettersToDesignToolStripMenuItem.Text = Localization.GetLocaleString(18254);
            saveLMXFileToolStripMenuItem.Text = Localization.GetLocaleString(22075);
            setLMXPropertiesToolStripMenuItem.Text = Localization.GetLocaleString(22076);
            setOrnamentBaselineToolStripMenuItem.Text = Localization.GetLocaleString(22226);
            setHorizontalBaselineToolStripMenuItem.Text = Localization.GetLocaleString(22239);
            loadToolStripMenuItem.Text = Localization.GetLocaleString(1591);
            exitToolStripMenuItem.Text = Localization.GetLocaleString(1697);
            clearAllToolStripMenuItem.Text = Localization.GetLocaleString(1483);
            clearDesignToolStripMenuItem.Text = Localization.GetLocaleString(22017);
            clearImageToolStripMenuItem.Text = Localization.GetLocaleString(15250);
            convertArcsToSplinesToolStripMenuItem.Text = Localization.GetLocaleString(22018);
            breakAllIntersectionsToolStripMenuItem.Text = Localization.GetLocaleString(22019);
            tangifyAllCircuitsToolStripMenuItem.Text = Localization.GetLocaleString(22020);
            autoJoinSegmentsToolStripMenuItem.Text = Localization.GetLocaleString(22153);
            explodeAllToolStripMenuItem.Text = Localization.GetLocaleString(22021);
            flipDesignToolStripMenuItem.Text = Localization.GetLocaleString(22143);
            cutToolStripMenuItem.Text = Localization.GetLocaleString(504);
            copyToolStripMenuItem.Text = Localization.GetLocaleString(1614);
            pasteToolStripMenuItem.Text = Localization.GetLocaleString(1615);
            selectAllToolStripMenuItem.Text = Localization.GetLocaleString(15563);
            selectNoneToolStripMenuItem.Text = Localization.GetLocaleString(1732);
            undoToolStripMenuItem.Text = Localization.GetLocaleString(22023);
            redoToolStripMenuItem.Text = Localization.GetLocaleString(20204);
            viewToolStripMenuItem.Text = Localization.GetLocaleString(512);
            continuousDrawingToolStripMenuItem.Text = Localization.GetLocaleString(22027);
            autoAlignCircuitsToolStripMenuItem.Text = Localization.GetLocaleString(22084);
            showStartPointsToolStripMenuItem.Text = Localization.GetLocaleString(22026);
            showRulersToolStripMenuItem.Text = Localization.GetLocaleString(22025);
            showCutOrderNumbersToolStripMenuItem.Text = Localization.GetLocaleString(22024);
            showControlPointsToolStripMenuItem.Text = Localization.GetLocaleString(22157);
            creatorModeToolStripMenuItem.Text = Localization.GetLocaleString(22218);
            standardModeToolStripMenuItem.Text = Localization.GetLocaleString(1132);
            letterMatModeToolStripMenuItem.Text = Localization.GetLocaleString(20168);
            ornamentModeToolStripMenuItem.Text = Localization.GetLocaleString(2264);
            cornerOrnamentModeToolStripMenuItem.Text = Localization.GetLocaleString(22240);
            helpToolStripMenuItem.Text = Localization.GetLocaleString(1863);
            manualToolStripMenuItem.Text = Localization.GetLocaleString(3043);
            frameshopHelpToolStripMenuItem.Text = Localization.GetLocaleString(18924);
            torriroWebToolStripMenuItem.Text = Localization.GetLocaleString(1999);
            torriroKnowledgeBaseToolStripMenuItem.Text = Localization.GetLocaleString(18748);
            sendToCMCToolStripMenuItem.Text = Localization.GetLocaleString(16562);
            addTapeMeasureToolStripMenuItem.Text = Localization.GetLocaleString(16905);
            changeMarginsToolStripMenuItem.Text = Localization.GetLocaleString(17614);
            btnAddLayer.Text = Localization.GetLocaleString(2218);
            btnRemoveLayer.Text = Localization.GetLocaleString(11044);
            toolTip1.SetToolTip(btnSendToCMC, Localization.GetLocaleString(1323));
            toolTip1.SetToolTip(btnSave, Localization.GetLocaleString(2227));
            toolTip1.SetToolTip(btnUndo, Localization.GetLocaleString(1325));
            toolTip1.SetToolTip(btnAddTapeMeasure, Localization.GetLocaleString(1326));
            toolTip1.SetToolTip(btnDeleteElement, Localization.GetLocaleString(1327));
            toolTip1.SetToolTip(btnAutoJoinSegments, Localization.GetLocaleString(22153));
            toolTip1.SetToolTip(btnExplodeAll, Localization.GetLocaleString(22021));
            toolTip1.SetToolTip(btnZoomRect, Localization.GetLocaleString(10557));
            toolTip1.SetToolTip(btnZoonIn, Localization.GetLocaleString(10558));
            toolTip1.SetToolTip(btnZoonOut, Localization.GetLocaleString(10559));
            toolTip1.SetToolTip(btnZoomHome, Localization.GetLocaleString(10560));
            toolTip1.SetToolTip(toggleViewFront, Localization.GetLocaleString(22082));
            toolTip1.SetToolTip(toggleDynamicOutsides, Localization.GetLocaleString(1328));
            btnBackToDesigner.Text = Localization.GetLocaleString(22071);
            // Placed last, after the menu captions are set, 16 pixels to the right of the menu's
            // right edge.
            lblDesignName.Left = menuMain.Right + 16;
        }

        /// <summary>
        /// This subroutine sets whether should the layers, the number of tool bars to be displayed, be visible or not.
        /// </summary>
        private void SetLayersVisible()
        {
            // Labels and counts are refreshed first. Then all nine rows are walked, showing rows
            // up to VisibleLayers and hiding the rest. With 3 visible layers, rows 1 to 3 show and
            // rows 4 to 9 hide.
            SetLayerNumbers();

            SetLayerInfo();

            {
                for (int i = 1; i <= 9; i++)
                {
                    // A name with no matching control yields null and is skipped, so a missing row
                    // control does not stop the loop.
                    var c = pnlLayerControls.Controls[$"lblLayer{i.ToString()}"];
                    var visFlag = i <= traceViewer.VisibleLayers;
                    if (c != null)
                        c.Visible = visFlag;

                    c = pnlLayerControls.Controls[$"msLayer{i.ToString()}"];
                    if (c != null)
                        c.Visible = visFlag;

                    // The info labels carry a 1 or 2 before the row number, so row 3 uses
                    // lblLayerInfo13 and lblLayerInfo23.
                    c = pnlLayerControls.Controls[$"lblLayerInfo1{i.ToString()}"];
                    if (c != null)
                        c.Visible = visFlag;

                    c = pnlLayerControls.Controls[$"lblLayerInfo2{i.ToString()}"];
                    if (c != null)
                        c.Visible = visFlag;
                }
            }
        }

        /// <summary>
        /// This function displays the quantity of objects for each layer.
        /// </summary>
        private void SetLayerInfo()
        {
            {
                // Only visible rows are updated. Circuit counts are requested with zero-based
                // layer indexes, so row 1 reports layer 0.
                for (int i = 1; i <= traceViewer.VisibleLayers; i++)
                {
                    var counter = traceViewer.GetCircuitCountByLayer(i - 1, true);
                    if (pnlLayerControls.Controls[($"lblLayerInfo1{i.ToString()}")] is Label lbl1)
                    {
                        lbl1.Text = $"{Localization.GetLocaleString(22049)}: {counter}";
                    }
                    if (pnlLayerControls.Controls[$"lblLayerInfo2{i.ToString()}"] is Label lbl2)
                    {
                        // The second info line is blanked for each visible row.
                        lbl2.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// This subroutine sets the layer numbers.
        /// </summary>
        private void SetLayerNumbers()
        {
            {
                // Top-down numbering labels rows 1 to n in order; otherwise the labels count down.
                // With 3 visible layers, rows 1, 2 and 3 read 3, 2 and 1.
                for (int i = 1; i <= traceViewer.VisibleLayers; i++)
                {
                    if (pnlLayerControls.Controls[$"lblLayer{i.ToString()}"] is Label lblLayer)
                    {
                        lblLayer.Text = isTopDown ? i.ToString() : (traceViewer.VisibleLayers - i + 1).ToString();
                    }
                }
            }
        }

        /// <summary>
        /// This subroutine sets the size of the design canvas.
        /// </summary>
        private void SetDesignSize()
        {
            // Uses the default start mat width and height, then copies them into the size fields
            // under the isLoading guard.
            traceViewer.DesignSize = new SizeF(DesignerGlobals.Defaults.StartMatWidth, DesignerGlobals.Defaults.StartMatHeight);
            UpdateDesignSizeFields();
        }

        /// <summary>
        /// This subroutine makes the power user buttons visible.
        /// </summary>
        private void SetPowerUserVisibility()
        {
            // Creator mode decides whether the letter mat menu, the fifth navigation button and
            // the creator mode menu item are shown.
            powerUser = DesignerGlobals.InCreatorMode;

            letterMatToolStripMenuItem.Visible = powerUser;
            btnNav5.Visible = powerUser;
            creatorModeToolStripMenuItem.Visible = powerUser;
        }
    }
}
