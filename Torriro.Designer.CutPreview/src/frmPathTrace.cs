/*
 * Hosts a path-tracing editor window built around a TraceViewer, with a zoom view, size editors,
 * menus and a fixed panel of nine layer rows. The static factories close any form already held in
 * the singleton field before building a new one, so the old form's closing handler runs first. The
 * default constructor builds the controls, copies drawing parameters from global defaults into the
 * viewer, creates the panel caches and then brings layers, size, menus and mode in line with the
 * viewer. The asset constructor runs all of that first, then loads the asset and switches the
 * viewer to cut-art tracing. Layer rows are found by control name and are shown or hidden to match
 * the viewer's visible layer count.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;

using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.UI;
using Torriro.Common.Project.DesignEngine.PictureFraming;

using Torriro.CutEngine.Business;
using Torriro.CutEngine.UI;

using Torriro.Designer.Business;
using Torriro.Designer.Editor;
using Torriro.Designer.CutPreview;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.Project.DesignEngine;

using Torriro.RM.UI;
using CameraCapture;
using Torriro.Common.UI.Frame;
using Torriro.Common.Controls.Gallery;
using Torriro.CameraCapture.Business;
using System.Drawing.Imaging;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Controls;
using Torriro.Common;

namespace Torriro.Designer.CutPreview
{
    public partial class frmPathTrace : frmWizBaseForm
    {
        /// <summary>
        /// The one instance the factories hand out; it is replaced on each CreateSingleton call and
        /// cleared by CloseSingleton.
        /// </summary>
        static private frmPathTrace singleton;
        /// <summary>
        /// Closes and clears the previous instance before constructing, so the old form's
        /// FormClosing and FormClosed handlers run before the new form exists.
        /// </summary>
        static public frmPathTrace CreateSingleton()
        {
            CloseSingleton();
            frmPathTrace.singleton = new frmPathTrace();
            return frmPathTrace.singleton;
        }
        
        /// <summary>
        /// Same replace-then-create order as the parameterless factory, but the new form loads the
        /// given asset; a null asset yields a blank form, because that constructor returns right
        /// after the default setup.
        /// </summary>
        static public frmPathTrace CreateSingleton( AssetRec project,bool cutArtMode )
        {
            CloseSingleton();
            frmPathTrace.singleton = new frmPathTrace(project, cutArtMode);
            return frmPathTrace.singleton;
        }

        /// <summary>
        /// Does nothing when no instance is held; otherwise it calls Close and then drops the
        /// reference.
        /// </summary>
        static private void CloseSingleton()
        {
            if (frmPathTrace.singleton != null)
            {
                frmPathTrace.singleton.Close();
                frmPathTrace.singleton = null;
            }
        }
        #region Properties and Globals

        TracePanel currentPanel;
        ucTracePropertiesBase loadedPanel = null;
        /// <summary>
        /// Starts at PropertiesDesign, the same value the constructor passes to ChangeProperty.
        /// </summary>
        TracePanel currentPropPanel = TracePanel.PropertiesDesign;
        ucTracePropertiesBase loadedPropPanel = null;
        /// <summary>
        /// Both caches stay null until the constructor creates them, which happens before the first
        /// ChangeState and ChangeProperty calls.
        /// </summary>
        Dictionary<TracePanel, ucTracePropertiesBase> panelCache = null;
        Dictionary<TracePanel, ucTracePropertiesBase> propPanelCache = null;
        PathFile pathFile = new PathFile();
        /// <summary>
        /// Set to true only by the asset constructor, and only when cutArtMode is true.
        /// </summary>
        bool fromDesigner = false;
        /// <summary>
        /// True only while UpdateDesignSizeFields writes the width and height editors.
        /// </summary>
        bool isLoading = false;
        int lastLoadIndex = 0;
        /// <summary>
        /// Copied from DesignerGlobals.InCreatorMode by SetPowerUserVisibility and used there to
        /// show or hide the creator-only controls.
        /// </summary>
        bool powerUser = false; 
        /// <summary>
        /// Chooses the layer numbering in SetLayerNumbers: top-down counts 1..n from the first row,
        /// otherwise the rows count down from n.
        /// </summary>
        bool isTopDown = true;
        string currentFileName = "";
        Guid currentDesignID = Guid.Empty;
        int currentPackageID = 0;
        /// <summary>
        /// The asset constructor sets this from its cutArtMode flag; the default constructor leaves
        /// it at None.
        /// </summary>
        TraceForceMode currentUIMode = TraceForceMode.None;
        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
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
        /// <summary>
        /// Each layer row has four controls looked up by name: lblLayer{i}, msLayer{i},
        /// lblLayerInfo1{i} and lblLayerInfo2{i}, for i from 1 to 9. For example, row 3 uses
        /// lblLayer3, msLayer3, lblLayerInfo13 and lblLayerInfo23, which is why these fields run
        /// from 11 to 19 and from 21 to 29.
        /// </summary>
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
        #endregion

        #region Constructors and Form Event Handlers

        frmPathTrace()
        {
            InitializeComponent();
            // Captions are set right after InitializeComponent, because LoadCaptions positions
            // lblDesignName relative to menuMain's laid-out right edge.
            LoadCaptions();

            Spooler spooler = ControllerGlobals.Spooler;
            traceViewer.SPI = 1;
            
            // Binds the zoom view to the trace viewer so both work on the same drawing.
            traceZoomView.Editor = traceViewer;

            // The offset distance comes from the first entry of the default reveals list.
            traceViewer.OffsetDistance = DesignerGlobals.Defaults.Reveals[0];
            traceViewer.TangifyThreshold = DesignerGlobals.Defaults.TangentThreshold;
            traceViewer.MoveIncrement = CoreGlobals.CurrentUnitOfMeasureIncrement;
            frmWizBaseForm.SetMetricUpDownIncrements(this);

            // The caches must exist before ChangeState and ChangeProperty run on the next two
            // lines.
            panelCache = new Dictionary<TracePanel, ucTracePropertiesBase>();
            propPanelCache = new Dictionary<TracePanel, ucTracePropertiesBase>();
            ChangeState(TracePanel.TraceAndDraw);
            ChangeProperty(TracePanel.PropertiesDesign);

            currentFileName = string.Empty;
            currentDesignID = Guid.Empty;
            currentPackageID = 0;
            // isTopDown has to be set before SetLayersVisible, because SetLayerNumbers reads it
            // when it numbers the rows.
            isTopDown = DesignerGlobals.Defaults.LayerDir == LayerDirection.TopDown;
            SetLayersVisible();
            UpdateObjectCount();
            // Replaces the viewer's design size with the default start mat size and refreshes the
            // width and height editors to match.
            SetDesignSize();
            HighlightCurrentLayer();

            SetMenuFlags();
            SetPowerUserVisibility();
            SetUIMode(TraceForceMode.None);
        }

        /// <summary>
        /// Chains to the default constructor, so all viewer, layer and menu setup is done before
        /// the asset is examined.
        /// </summary>
        frmPathTrace( AssetRec asset, bool cutArtMode) : this()
        {
            if (asset == null) return;

            // Stores TraceForceMode value 1 when cutArtMode is true and 0 when it is false.
            currentUIMode = (TraceForceMode)(cutArtMode ? 1 : 0);

            fromDesigner = cutArtMode;
            // ShowModePanel runs here and again in the Load handler, which fires later when the
            // form is first shown.
            ShowModePanel();
            // The converted cut-art name is cleared globally before LoadAsset runs.
            DesignerGlobals.ConvertedCutArtName = string.Empty;
            LoadAsset(asset);
            if ( cutArtMode )
            {
                // DynamicOutsides is set to true and, if it was false before, set back to false,
                // so the property ends with its earlier value; only the sequence of setter calls
                // differs.
                bool prevDynamicOutsides = traceViewer.DynamicOutsides;
                traceViewer.DynamicOutsides = true;
                if ( ! prevDynamicOutsides )
                {
                    traceViewer.DynamicOutsides = false;
                }
            }
            // ChangeState is called again after the load, and cut-art trace mode is applied to
            // every non-null asset whatever the value of cutArtMode.
            ChangeState(TracePanel.TraceAndDraw);
            traceViewer.TraceMode = TraceMode.CutArt;
            // For package files, the slice package is loaded from the asset's package file name
            // only so that its LicenseId can be kept in currentPackageID; other assets keep the 0
            // set by the default constructor.
            if ( asset.IsPackageFile() )
            {
                string theFilename = asset.GetPackageFileName();
                ContentPackage slicePackage = new ContentPackage();
                slicePackage.Load( theFilename, PackageLoadType.Slice, "wizsup", true );
                currentPackageID = slicePackage.LicenseId;
            }
            // loadedPanel starts as null, so it must be non-null after the ChangeState call above,
            // or this call fails.
            loadedPanel.UpdatePanel();
            UpdateDesignSizeFields();

            // Makes every layer of the loaded design visible and then rebuilds the layer rows to
            // match.
            traceViewer.VisibleLayers = traceViewer.TotalLayers;
            SetLayersVisible();
        }

        private void frmPathTrace_Load(object sender, EventArgs e)
        {
            ShowModePanel();
        }

        /// <summary>
        /// SaveMenuFlags runs before the save prompt, so the menu flags are stored even when the
        /// close is cancelled. The close is cancelled only when the viewer reports unsaved changes
        /// and PromptForSave returns false.
        /// </summary>
        private void frmPathTrace_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveMenuFlags();

            if (traceViewer.NeedSave && !PromptForSave())
            {
                e.Cancel = true;
            }
       }

        /// <summary>
        /// The viewer is disposed only after the close has gone through, so a cancelled close
        /// leaves it usable.
        /// </summary>
        private void frmPathTrace_FormClosed(object sender, FormClosedEventArgs e)
        {
            traceViewer.Dispose();
        }

        private void frmPathTrace_Resize(object sender, EventArgs e)
        {
 
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The base handler runs first; the shortcuts below then act whatever it did.
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                case Keys.P:
                    // Ctrl+P pastes at the mouse: the screen cursor position is turned into the
                    // trace viewer's client coordinates and then into world coordinates.
                    if (e.Control) PasteCorelDrawClipboard(traceViewer.ScreenToWorld((PointF)traceViewer.PointToClient(Cursor.Position)));
                    break;
                case Keys.E:
                    // Ctrl+E and F6 both call ToggleDrawEdit; a plain E with no Ctrl is ignored
                    // here.
                    if (e.Control) ToggleDrawEdit();
                    break;
                case Keys.F6:
                    ToggleDrawEdit();
                    break;
                case Keys.F1:
                    // F1 opens the help console with a localized topic string and the full
                    // application version.
                    HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(55000), UIUtil.ApplicationVersionFull);
                    break;
                default:
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Copies the viewer's design size into the two editors, with isLoading raised only for the
        /// time those two writes take.
        /// </summary>
        private void UpdateDesignSizeFields()
        {
            isLoading = true;
            edDesignWidth.Value = traceViewer.DesignSize.Width;
            edDesignHeight.Value = traceViewer.DesignSize.Height;
            isLoading = false;
        }

        #region UI Misc

        void LoadCaptions()
        {
            lblDesignName.Text = "(unsaved design)";
            this.Text = Localization.GetLocaleString(22003);
            btnNav4.Text = Localization.GetLocaleString(22098);
            btnNav5.Text = Localization.GetLocaleString(20168);
            btnNav3.Text = Localization.GetLocaleString(22028);
            btnNav2.Text = Localization.GetLocaleString(22029);
            btnNav1.Text = Localization.GetLocaleString(22030);

            // Both toggle buttons share the same localized ON and OFF strings.
            toggleViewFront.ToggleOffText = Localization.GetLocaleString(5054); // "OFF";
            toggleViewFront.ToggleOnText = Localization.GetLocaleString(5053); // "ON";

            toggleDynamicOutsides.ToggleOffText = Localization.GetLocaleString(5054); // "OFF";
            toggleDynamicOutsides.ToggleOnText = Localization.GetLocaleString(5053); // "ON";

            lblStatus.Text = Localization.GetLocaleString(15550);
            lblNumObjects.Text = Localization.GetLocaleString(17611);

            pnlOptions.Caption = Localization.GetLocaleString(522) + ":";
            lblDesignBounds.Text = Localization.GetLocaleString(22158);
            lblHeight.Text = Localization.GetLocaleString(1051);
            lblWidth.Text = Localization.GetLocaleString(1154);
            btnDesignSizeSwap.Text = Localization.GetLocaleString(520); // "Swap";

            pnlLayers.Caption = Localization.GetLocaleString(508); // "Layers:";

            editToolStripMenuItem.Text = Localization.GetLocaleString( 505); // "Edit..."
            fileToolStripMenuItem.Text = Localization.GetLocaleString(13000); // "File..."

            letterMatToolStripMenuItem.Text = Localization.GetLocaleString(22218); // "Letter Mat..."
            clearCurrentLMXToolStripMenuItem.Text = Localization.GetLocaleString(22073); // "Clear LMX"
            loadLetterMatFileToolStripMenuItem.Text = Localization.GetLocaleString(22151); // "Load LMX"
            addLettersToDesignToolStripMenuItem.Text = Localization.GetLocaleString(18254); // "Replace Design Outlines"
            saveLMXFileToolStripMenuItem.Text = Localization.GetLocaleString(22075); // "Save LMX"
            setLMXPropertiesToolStripMenuItem.Text = Localization.GetLocaleString(22076); // "Set LMX Properties"
            setOrnamentBaselineToolStripMenuItem.Text = Localization.GetLocaleString(22226); // "Set Ornament Baseline"

            loadToolStripMenuItem.Text = Localization.GetLocaleString(1591); // "&Load"
            exitToolStripMenuItem.Text = Localization.GetLocaleString(1697); // "E&xit"

            clearAllToolStripMenuItem.Text = Localization.GetLocaleString(1483); // "Clear all"
            clearDesignToolStripMenuItem.Text = Localization.GetLocaleString(22017); // "Clear Design"
            clearImageToolStripMenuItem.Text = Localization.GetLocaleString(15250); // "Clear underlay"
            convertArcsToSplinesToolStripMenuItem.Text = Localization.GetLocaleString(22018); // "Convert all arcs to splines"
            breakAllIntersectionsToolStripMenuItem.Text = Localization.GetLocaleString(22019); // "Break at all intersections"
            tangifyAllCircuitsToolStripMenuItem.Text = Localization.GetLocaleString(22020); // "Make all circuits tangent"
            autoJoinSegmentsToolStripMenuItem.Text = Localization.GetLocaleString(22153); // "Auto join segments"
            explodeAllToolStripMenuItem.Text = Localization.GetLocaleString(22021); // "Explode all"
            flipDesignToolStripMenuItem.Text = Localization.GetLocaleString(22143); // "Flip design"
            sendToCMCToolStripMenuItem.Text = Localization.GetLocaleString(16562); // "Send tp CMC"

            cutToolStripMenuItem.Text = Localization.GetLocaleString(504); // "Cut"
            copyToolStripMenuItem.Text = Localization.GetLocaleString(1614); // "Copy"
            pasteToolStripMenuItem.Text = Localization.GetLocaleString(1615); // "Paste"
            selectAllToolStripMenuItem.Text = Localization.GetLocaleString(15563); // "Select all"
            selectNoneToolStripMenuItem.Text = Localization.GetLocaleString(1732); // "Select none"
            undoToolStripMenuItem.Text = Localization.GetLocaleString(22023); // "Undo"
            redoToolStripMenuItem.Text = Localization.GetLocaleString(20204); // "Redo"

            viewToolStripMenuItem.Text = Localization.GetLocaleString(512); // "View"
            continuousDrawingToolStripMenuItem.Text = Localization.GetLocaleString(22027); // "Continuous drawing"
            autoAlignCircuitsToolStripMenuItem.Text = Localization.GetLocaleString(22084); // "Auto-Align Circuits"
            showStartPointsToolStripMenuItem.Text = Localization.GetLocaleString(22026); // "Show start points"
            showRulersToolStripMenuItem.Text = Localization.GetLocaleString(22025); // "Show rulers"
            showCutOrderNumbersToolStripMenuItem.Text = Localization.GetLocaleString(22024); // "Show cut order numbers"
            showControlPointsToolStripMenuItem.Text = Localization.GetLocaleString(22157); // "Show control points"

            creatorModeToolStripMenuItem.Text = Localization.GetLocaleString(22218);
            standardModeToolStripMenuItem.Text = Localization.GetLocaleString(1132); // "Standard mode"
            letterMatModeToolStripMenuItem.Text = Localization.GetLocaleString(20168); // "Letter/Mat mode"
            ornamentModeToolStripMenuItem.Text = Localization.GetLocaleString(2264); // "Ornament"  

            helpToolStripMenuItem.Text = Localization.GetLocaleString(1863); // "&Help"
            manualToolStripMenuItem.Text = Localization.GetLocaleString(3043); // "Manual"
            frameshopHelpToolStripMenuItem.Text = Localization.GetLocaleString(18924); // "Frameshop help"
            torriroWebToolStripMenuItem.Text = Localization.GetLocaleString(1999);
            torriroKnowledgeBaseToolStripMenuItem.Text = Localization.GetLocaleString(18748);

            addTapeMeasureToolStripMenuItem.Text = Localization.GetLocaleString(16905); ; // "Add tape measure"
            btnAddLayer.Text = Localization.GetLocaleString(2218); // "Add";
            btnRemoveLayer.Text = Localization.GetLocaleString(11044); // "Remove";

            toolTip1.SetToolTip(btnSendToCMC, Localization.GetLocaleString(1323));
            toolTip1.SetToolTip(btnSave, Localization.GetLocaleString(2227));
            toolTip1.SetToolTip(btnUndo, Localization.GetLocaleString(1325)); // "Undo last operation",
            toolTip1.SetToolTip(btnAddTapeMeasure, Localization.GetLocaleString(1326)); // "Add tape measure",
            toolTip1.SetToolTip(btnDeleteElement, Localization.GetLocaleString(1327)); // "Delete element",
            toolTip1.SetToolTip(btnAutoJoinSegments, Localization.GetLocaleString(22153)); //"Auto-join segments"
            toolTip1.SetToolTip(btnExplodeAll, Localization.GetLocaleString(22021)); // "Explode all"

            toolTip1.SetToolTip(btnZoomRect, Localization.GetLocaleString(10557));
            toolTip1.SetToolTip(btnZoonIn, Localization.GetLocaleString(10558));
            toolTip1.SetToolTip(btnZoonOut, Localization.GetLocaleString(10559));
            toolTip1.SetToolTip(btnZoomHome, Localization.GetLocaleString(10560));

            toolTip1.SetToolTip(toggleViewFront, Localization.GetLocaleString(22082)); // "Flip View"
            toolTip1.SetToolTip(toggleDynamicOutsides, Localization.GetLocaleString(1328)); // "Dynamic Outside Offset"

            btnBackToDesigner.Text = Localization.GetLocaleString(22071);
            // Places the design-name caption 16 pixels to the right of the menu bar's right edge,
            // so it depends on the menu's width after its items have their captions.
            lblDesignName.Left = menuMain.Right + 16;
        }
        #endregion

        /// <summary>
        /// Draws a band behind the current layer's row. CurrentLayer is zero-based and row names
        /// are one-based, so CurrentLayer 2 picks msLayer3. The band runs the panel's full width,
        /// starts 5 pixels below the sample's top and is 11 pixels shorter than the sample. If no
        /// control carries that name, nothing is drawn.
        /// </summary>
        private void pnlLayerControls_Paint(object sender, PaintEventArgs e)
        {
            WizMatSample sample = (pnlLayerControls.Controls["msLayer" + (traceViewer.CurrentLayer + 1).ToString()]) as WizMatSample;
            if ( sample != null )
            {
                e.Graphics.FillRectangle( new SolidBrush( Color.FromArgb( 64, 64, 192 ) ), new Rectangle( 0, sample.Top + 5, pnlLayerControls.Width, sample.Height - 11 ) );
            }
        }

        /// <summary>
        /// Rows 1 to 9 are shown when their index is at most VisibleLayers and hidden otherwise;
        /// with VisibleLayers 4, rows 1 to 4 show and 5 to 9 hide. Any count above 9 shows all nine
        /// rows. Controls that are missing are skipped.
        /// </summary>
        private void SetLayersVisible()
        {
            // Text is refreshed before visibility changes, and only for rows up to VisibleLayers;
            // hidden rows keep whatever text they had.
            SetLayerNumbers();
            SetLayerInfo();

            Control c;
            bool b;
            for (int i = 1; i <= 9; i++)
            {
                b = i <= traceViewer.VisibleLayers;
                c = pnlLayerControls.Controls["lblLayer" + i.ToString()];
                if (c != null) c.Visible = b;
                c = pnlLayerControls.Controls["msLayer" + i.ToString()];
                if (c != null) c.Visible = b;
                c = pnlLayerControls.Controls["lblLayerInfo1" + i.ToString()];
                if (c != null) c.Visible = b;
                c = pnlLayerControls.Controls["lblLayerInfo2" + i.ToString()];
                if (c != null) c.Visible = b;
            }
        }

        private void SetLayerInfo()
        {
            // Row i reports the circuit count of zero-based layer i - 1, so row 1 shows layer 0,
            // and the loop stops at VisibleLayers.
            for (int i = 1; i <= traceViewer.VisibleLayers; i++)
            {
                int totalObjects = traceViewer.GetCircuitCountByLayer(i - 1, true);

                Label label1 = (pnlLayerControls.Controls["lblLayerInfo1" + i.ToString()]) as Label;
                if ( label1 != null ) label1.Text = Localization.GetLocaleString(22049)
                    + ": " + totalObjects.ToString();

                Label label2 = (pnlLayerControls.Controls["lblLayerInfo2" + i.ToString()]) as Label;
                // The second info label of each visible row is always emptied.
                if ( label2 != null )label2.Text = "";
            }
        }

        private void SetLayerNumbers()
        {
            for (int i = 1; i <= traceViewer.VisibleLayers; i++)
            {
                Label label = (pnlLayerControls.Controls["lblLayer" + i.ToString()]) as Label;
                // Top-down numbering shows i. Otherwise the numbers are reversed: with
                // VisibleLayers 4, rows 1 to 4 read 4, 3, 2 and 1.
                if ( label != null ) label.Text = (isTopDown ? i : traceViewer.VisibleLayers - i + 1).ToString();
            }
        }

        private void SetDesignSize()
        {
            // Ignores the viewer's current size and applies the default start mat width and
            // height, then pushes them into the editors.
            traceViewer.DesignSize = new SizeF( DesignerGlobals.Defaults.StartMatWidth, DesignerGlobals.Defaults.StartMatHeight );
            UpdateDesignSizeFields();
        }

        private void SetPowerUserVisibility()
        {
            // Creator mode alone decides the power-user flag; the letter-mat menu, the fifth nav
            // button and the creator-mode menu item are shown only when it is on.
            powerUser = DesignerGlobals.InCreatorMode;
            letterMatToolStripMenuItem.Visible = powerUser;
            btnNav5.Visible = powerUser;
            creatorModeToolStripMenuItem.Visible = powerUser;
        }
    }
}
