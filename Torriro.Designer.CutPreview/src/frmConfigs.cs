/*
 * Builds a configuration-editing form for the cutter. The constructor first records the hardware
 * flavour, layer index and cut direction. It then creates the controls, reads tool licences,
 * prepares the config data and fills in localized captions. Form support loads the user config
 * file, runs a config check and applies per-flavour adjustments; it is all released again when the
 * form closes. A design project is kept only to drive the optional troubleshooting panel, whose
 * pictures and captions depend on whether the current layer contains line entities.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.UI;
using Torriro.CutEngine.Business;
using Torriro.Designer.Business;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Designer.CutPreview
{
    public partial class frmConfigs : frmWizBaseForm
    {
        /// <summary>
        /// Chains to the main constructor with no design, no mat thicknesses, layer index -1 and
        /// back cutting, so no layer is selected and no thickness is looked at; the troubleshooting
        /// button stays hidden.
        /// </summary>
        public frmConfigs() : this(null, null, -1, false)
        {
            btnTroubleshooting.Visible = false;
        }

        /// <summary>
        /// A value of -1 means no layer is selected. It guards the thickness lookup in
        /// InitializeFormSupport and is the layer passed to design.ContainsEntities when
        /// troubleshooting is initialised.
        /// </summary>
        private int currentLayerIdx = -1;

        /// <summary>
        /// Set in InitializeTroubleshooting from the current layer's contents; true picks the
        /// Swoop/Flare pictures and one pair of fine-rotation captions, false picks Bump/Feather
        /// and the other pair.
        /// </summary>
        private bool opHasLines = true;

        /// <summary>
        /// Field initializers run before this body, so currentLayerIdx is -1 until it is
        /// overwritten here. matThickness is indexed by currentLayerIdx and may be null.
        /// </summary>
        public frmConfigs(DesignProject design, double[] matThickness, int currentLayerIdx, bool cutFromFront)
        {
            // The layer index, cut direction and flavour flags must be set before
            // InitializeFormSupport, which reads all of them to choose flavour adjustments and to
            // work out alwaysDeep.
            this.currentLayerIdx = currentLayerIdx;
            this.cutFromFront = cutFromFront;
            // The three flavour flags compare one HardwareFlavor value against different
            // constants, so at most one of them is true. CMC8000 and CMC8x4 share isCMC8000, and
            // CMC8000XL alone sets isCMC8000Plus.
            isFlexMode = ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.CMCFlex;
            isCMC8000 = ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.CMC8000
                || ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.CMC8x4;
            isCMC8000Plus = ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.CMC8000XL;

            // InitializeComponent must come before every later call, because those calls write to
            // designer controls that are null until it runs.
            InitializeComponent();
            InitializeContentFlags();
            InitializeFormSupport(matThickness);
            LoadCaptions();
            LoadResetMenuItems();
            SetValueIncrements();
            // Runs last and stores the design; a null design hides the troubleshooting button.
            SetupTroubleshooting(design);

            bool isOk = true;
            btnOverride.Visible = !isOk;
            btnOk.Enabled = isOk;
        }
        private bool loading = false;
        private bool changed = false;

        private bool isFlexMode = false;
        private bool isCMC8000 = false;
        private bool isCMC8000Plus = false;

        private bool CoreRotationChanged = false;
        private bool RotFileChanged = false;
        private bool isTroubleshooting = false;

        #region Form support

        /// <summary>
        /// Releases the data built by InitializeFormSupport once the window has closed.
        /// </summary>
        private void frmConfigs_FormClosed(object sender, FormClosedEventArgs e)
        {
            DisposeFormSupport();
        }

        /// <summary>
        /// Initialise configuration data and file locations
        /// </summary>
        private void InitializeFormSupport(double[] matThickness)
        {
            // Holds nine bevel type entries.
            bevelTypeIndex = new int[9];
            clickRegions = new ConfigImageRegionsList();

            // The change log file sits in the Configs folder under the Wiz path.
            changeLog = new ChangeLog(Localization.GetWizPath() + @"\Configs\ConfigChanges.log");
            // Only one flavour adjustment runs, chosen in the order Flex, CMC8000 (including
            // CMC8x4) and then CMC8000XL. Any other flavour gets none.
            if (isFlexMode)
            {
                AdjustFlexConfigs();
            }
            else if (isCMC8000)
            {
                AdjustCMC8000Configs();
            }
            else if (isCMC8000Plus)
            {
                AdjustCMC8000PlusConfigs();
            }

            // True when the spooler setting forbids front cutting.
            alwaysNormal = ControllerGlobals.Spooler.Settings.CutFrontUsage == CutFromFrontUsage.Never;
            // Short-circuiting keeps a -1 index or a null array from being indexed. For example,
            // with layer 1 and thicknesses {0.06, 0.12}, 0.12 > 0.1 gives true; with layer 0 the
            // result is false unless in Flex mode, which forces true on its own.
            alwaysDeep = isFlexMode || (currentLayerIdx > -1 && matThickness != null && matThickness[currentLayerIdx] > 0.1);

            string configErrors;
            // The spooler's BIM target is used only while a device is attached; otherwise null is
            // passed, so the check runs without a target.
            BimType? spoolerBimTarget = ControllerGlobals.Spooler.IsDeviceAttached ? ControllerGlobals.Spooler.BimTarget : (BimType?)null;
            ConfigUtil.CheckConfigs(spoolerBimTarget, out configErrors);
            // Non-empty error text is both shown to the user and logged. Loading then carries on
            // either way, so a failed check does not stop the form from opening.
            if (configErrors != string.Empty)
            {
                MessageBox.Show(configErrors, Localization.GetLocaleString(1018));
                CoreGlobals.LogMessage(configErrors);
            }
            // The user configs are loaded from configs.dat under the "Default" name after the
            // check has run; the label set at the end of this method shows the resulting name.
            userConfigs = new ConvertConfig();
            userConfigs.Load(Localization.GetWizPath() + @"\Configs\configs.dat", "Default");

            // Starts the form on the tool, bevel and field held in DesignerGlobals.
            SetToolAndBevel(DesignerGlobals.CurrentConfigTool, DesignerGlobals.CurrentConfigBevel,
                            DesignerGlobals.CurrentConfigField);

            // Factory values are displayed only while the global factory-edit flag is set.
            if (DesignerGlobals.EditFactoryConfigs)
            {
                DisplayFactoryConfigs();
            }

            // Both file dialogs open in the configs folder under the Wiz path.
            openFileDialog.InitialDirectory = Localization.GetWizPath() + @"\configs";
            saveFileDialog.InitialDirectory = Localization.GetWizPath() + @"\configs";
            // The form always starts with troubleshooting switched off, whatever state it had
            // before.
            Troubleshooting = false;

            lblConfigFileName.Text = userConfigs.name;
        }

        /// <summary>
        /// Dispose form support
        /// </summary>
        private void DisposeFormSupport()
        {
            // Clears the references created in InitializeFormSupport and disposes the click
            // regions, then forces a garbage collection. Any handler that runs afterwards would
            // find userConfigs, changeLog and bevelTypeIndex null.
            bevelTypeIndex = null;
            clickRegions.Dispose();
            changeLog = null;
            userConfigs = null;
            GC.Collect();
        }
        
        private ConfigType cfgType;

        private ConvertConfig userConfigs;
        /// <summary>
        /// Null when the form is opened without a project. InitializeTroubleshooting calls
        /// design.ContainsEntities, so it depends on a non-null design; the button that leads to
        /// troubleshooting is shown only in that case.
        /// </summary>
        private DesignProject design;
        private int[] bevelTypeIndex;
        private ConfigImageRegionsList clickRegions;
        private ChangeLog changeLog;
        private Control initFocusField;

        /// <summary>
        /// alwaysNormal and alwaysDeep are derived in InitializeFormSupport. cutFromFront comes
        /// straight from the constructor argument.
        /// </summary>
        private bool alwaysNormal = false;
        private bool alwaysDeep = false;
        private bool cutFromFront = false;

        #endregion

        #region Controls

        /// <summary>
        /// Designer-created controls; each is null until InitializeComponent runs in the
        /// constructor.
        /// </summary>
        private IContainer components;
        private WizMainMenu menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem saveConfigsToolStripMenuItem;
        private ToolStripMenuItem loadConfigsToolStripMenuItem;
        private ToolStripMenuItem resetConfigsToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem editFactoryConfigsToolStripMenuItem;
        private ToolStripMenuItem closeToolStripMenuItem;
        private WizPanel pnlMain;
        private WizButton btnNavNinety;
        private WizButton btnNavIntricate;
        private WizButton btnNavDeep;
        private WizButton btnNavNormal;
        private WizButton btnNavPen;
        private WizButton btnNavDeboss;
        private WizGroupBox gbToolConfigs;
        private WizGroupBox gbUserConfigs;
        private WizGroupBox gbFactoryConfigs;
        private PictureBox pbAdjust;
        private Label lblViewFromFrontSide;
        private WizGroupBox gbTroubleshooting;
        private WizButton btnTroubleshooting;
        private PictureBox pbOpeningAdjustment;
        private PictureBox pbHomeAdjustment;
        private PictureBox pbIncRotation;
        private PictureBox pbDecRotation;
        private PictureBox pbTool;
        private WizTab wtUserConfigs;
        private TabPage tpToolValues;
        private TabPage tpDebossPenValues;
        private WizUpDown2 edInsideOvalRotation;
        private Label lblInsideOvalRotation;
        private WizUpDown2 edOutsideOvalRotation;
        private Label lblOutsideOvalRotation;
        private WizUpDown2 edInsideRotation;
        private Label lblInsideRotation;
        private WizUpDown2 edOutsideRotation;
        private Label lblOutsideRotation;
        private WizUpDown2 edVGrooveWidth;
        private Label lblVGrooveWidth;
        private WizUpDown2 edOpeningAdjustment;
        private Label lblOpeningAdjustment;
        private WizUpDown2 edInteriorOvercut;
        private Label lblInteriorOvercut;
        private WizUpDown2 edInteriorBackup;
        private Label lblInteriorBackup;
        private WizUpDown2 edExteriorOvercut;
        private Label lblExteriorOvercut;
        private WizUpDown2 edExteriorBackup;
        private Label lblExteriorBackup;
        private WizComboBox cbBevelType;
        private Label lblCurrentBevelType;
        private WizUpDown2 edPlungeCount;
        private Label lblPlungeCount;
        private WizUpDown2 edDepthBias;
        private Label lblDepthBias;
        private WizUpDown2 edVerticalHome;
        private Label lblVerticalHome;
        private WizUpDown2 edHorizontalHome;
        private Label lblHorizontalHome;
        private WizUpDown2 edFactoryStepsPerUnit;
        private Label lblFactoryStepsPerUnit;
        private WizCheckBox cbUnplunge;
        private WizUpDown2 edOvershoot;
        private Label lblOvershoot;
        private WizUpDown2 edCornerPause;
        private Label lblCornerPause;
        private WizUpDown2 edDepthSetting;
        private Label lblDepthSetting;
        private WizUpDown2 edDBOpeningAdjustment;
        private Label lblDBOpeningAdjustment;
        private WizUpDown2 edVerticalAdjustment;
        private Label lblVerticalAdjustment;
        private WizUpDown2 edHorizontalAdjustment;
        private Label lblHorizontalAdjustment;
        private WizComboBox cbDebossCartridge;
        private Label lblCartridge;
        private WizTab wtFactoryConfigs;
        private TabPage tpFactoryToolValues;
        private TabPage tpFactoryDebossPenValues;
        private WizUpDown2 edFactoryRotation;
        private Label lblFactoryRotation;
        private WizUpDown2 edFactoryHeadAdjustment;
        private Label lblFactoryHeadAdjustment;
        private WizUpDown2 edFactoryOvercut;
        private Label lblFactoryOvercut;
        private WizUpDown2 edFactoryBackup;
        private Label lblFactoryBackup;
        private WizUpDown2 edFactoryOvershoot;
        private Label lblFactoryOvershoot;
        private WizUpDown2 edFactoryOpeningAdjustment;
        private Label lblFactoryOpeningAdjustment;
        private WizUpDown2 edFactoryYAdjustment;
        private Label lblFactoryYAdjustment;
        private WizUpDown2 edFactoryXAdjustment;
        private Label lblFactoryXAdjustment;
        private Label lblActualOpeningWidth;
        private WizUpDown2 edActualOpeningWidth;
        private Label lblActualOpeningHeight;
        private WizUpDown2 edActualOpeningHeight;
        private Label lblActualBottomBorder;
        private WizUpDown2 edActualBottomBorder;
        private Label lblActualRightBorder;
        private WizUpDown2 edActualRightBorder;
        private WizButton btnCalcOpeningAdj;
        private WizButton btnCalcHomeAdj;
        private WizButton btnIncRotCourse;
        private WizButton btnIncRotFine;
        private WizButton btnDecRotFine;
        private WizButton btnDecRotCourse;
        private WizButton btnOk;
        private WizButton btnCancel;
        private Label lblTSInfo;
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;
        private Label lblConfigFileName;
        private WizButton btnInstallPen;
        private WizButton btnNavVinyl;
        private WizButton btnCCAT;
        private PictureBox pbInteriorOvercut;
        private PictureBox pbInteriorBackup;
        private PictureBox pbExteriorOvercut;
        private PictureBox pbExteriorBackup;
        private PictureBox pbOvershoot;
        private WizButton btnDiag;
        private WizButton btnNavCrease;
        private TabPage tpCreaseValues;
        private WizUpDown2 edCreaseRotation;
        private Label lblCreaseRotation;
        private WizUpDown2 edCreaseDepth;
        private Label lblCreaseDepthBias;
        private WizUpDown2 edCreaseOpAdj;
        private Label lblCreaseOpAdj;
        private WizUpDown2 edCreaseOvercut;
        private Label lblCreaseOvercut;
        private WizUpDown2 edCreaseBackup;
        private Label lblCreaseBackup;
        private WizComboBox cbCreaseCartridge;
        private Label lblCreaseCartridge;
        private WizButton btnOverride;
        private Label lblFlexStackAdj;
        private WizUpDown2 edFlexStackAdj;
        private Label lblDepthOffset;
        private WizUpDown2 edFlexDepthOffset;
        private WizUpDown2 edFactoryEdgeBias;
        private Label lblFactoryEdgeBias;
        private GroupBox gbAdjustVGRotation;
        private RadioButton rbAdjustRotationBoth;
        private RadioButton rbAdjustRotationInside;
        private Label lblAdjustVGRotation;
        private RadioButton rbAdjustRotationOutside;
        private PictureBox pbOvercut;
        private PictureBox pbBackup;
        private ToolStripMenuItem resetUsingLocalDataToolStripMenuItem;
        private ToolStripMenuItem loadFactoryConfigsToolStripMenuItem;
        private WizButton btnNav45Front;

        #endregion

        #region Content support

        /// <summary>
        /// All tool flags start false and are filled by InitializeContentFlags, one per tool type.
        /// </summary>
        private bool Ena_Deep = false;
        private bool Ena_Intricate = false;
        private bool Ena_Ninety = false;
        private bool Ena_Deboss = false;
        private bool Ena_Pen = false;
        private bool Ena_Vinyl = false;
        private bool Ena_Crease = false;
        private bool Ena_Front = false;

        /// <summary>
        /// Reads which tools are licensed.
        /// </summary>
        private void InitializeContentFlags()
        {
            // Each flag mirrors CMCTool.IsToolLicensed for its tool type. Note that Ena_Pen
            // reflects the PrecisionKnife licence and Ena_Front reflects FrontCut.
            Ena_Deep = CMCTool.IsToolLicensed(ToolType.DeepCut);
            Ena_Intricate = CMCTool.IsToolLicensed(ToolType.Intricate);
            Ena_Ninety = CMCTool.IsToolLicensed(ToolType.NinetyDegree);
            Ena_Deboss = CMCTool.IsToolLicensed(ToolType.Deboss);
            Ena_Pen = CMCTool.IsToolLicensed(ToolType.PrecisionKnife);
            Ena_Vinyl = CMCTool.IsToolLicensed(ToolType.VinylKnife);
            Ena_Crease = CMCTool.IsToolLicensed(ToolType.Crease);
            Ena_Front = CMCTool.IsToolLicensed(ToolType.FrontCut);
        }

        private void SetupTroubleshooting(DesignProject design)
        {
            this.design = design;
            // The troubleshooting entry is offered only when a design project was supplied.
            btnTroubleshooting.Visible = (design != null);
        }

        private void InitializeTroubleshooting()
        {
            // Makes the measurement labels transparent over the home and opening adjustment
            // pictures they sit on.
            UIUtil.MakeLabelTransparent(lblActualRightBorder, pbHomeAdjustment);
            UIUtil.MakeLabelTransparent(lblActualBottomBorder, pbHomeAdjustment);
            UIUtil.MakeLabelTransparent(lblActualOpeningWidth, pbOpeningAdjustment);
            UIUtil.MakeLabelTransparent(lblActualOpeningHeight, pbOpeningAdjustment);

            // Checks only the current layer, and only for Line entities.
            opHasLines = design.ContainsEntities(currentLayerIdx, new[] { CircuitEntityType.Line });
            if (opHasLines)
            {
                // The picture pair and the fine-rotation button captions are switched together.
                // The arrow text places ">" after the increase caption and "<" before the decrease
                // caption, for both branches.
                pbIncRotation.Image = Designer.CutPreview.Properties.Resources.Swoop;
                pbDecRotation.Image = Designer.CutPreview.Properties.Resources.Flare;
                btnIncRotFine.Text = Localization.GetLocaleString(1942) + "  >";
                btnDecRotFine.Text = "<  " + Localization.GetLocaleString(1943);
            }
            else
            {
                pbIncRotation.Image = Designer.CutPreview.Properties.Resources.Bump;
                pbDecRotation.Image = Designer.CutPreview.Properties.Resources.Feather;
                btnIncRotFine.Text = Localization.GetLocaleString(1940) + "  >";
                btnDecRotFine.Text = "<  " + Localization.GetLocaleString(1941);
            }

            // These two pictures do not depend on line content and are set the same way in every
            // case.
            pbHomeAdjustment.Image = Designer.CutPreview.Properties.Resources.Alignment;
            pbOpeningAdjustment.Image = Designer.CutPreview.Properties.Resources.Size;
        }

        /// <summary>
        /// Loads captions from language datafile to controls.
        /// </summary>
        private void LoadCaptions()
        {
            //Menu Items:
            Text = Localization.GetLocaleString(1252);

            // Every caption comes from a numbered localized string. Some numbers are reused across
            // controls, so editing one string changes several controls.
            fileToolStripMenuItem.Text = Localization.GetLocaleString(5000);

            // "File" menu
            saveConfigsToolStripMenuItem.Text = Localization.GetLocaleString(1920);
            loadConfigsToolStripMenuItem.Text = Localization.GetLocaleString(1921);
            resetConfigsToolStripMenuItem.Text = Localization.GetLocaleString(1922);
            editFactoryConfigsToolStripMenuItem.Text = Localization.GetLocaleString(4022);

            closeToolStripMenuItem.Text = Localization.GetLocaleString(1723);

            //Nav bar buttons:
            btnNavNormal.Text = Localization.GetLocaleString(290);
            btnNavDeep.Text = Localization.GetLocaleString(264);
            btnNav45Front.Text = Localization.GetLocaleString(265);
            btnNavIntricate.Text = Localization.GetLocaleString(263);
            btnNavNinety.Text = Localization.GetLocaleString(261);
            btnNavDeboss.Text = Localization.GetLocaleString(1750);
            btnNavPen.Text = Localization.GetLocaleString(260);
            btnNavVinyl.Text = Localization.GetLocaleString(17334);
            btnNavCrease.Text = Localization.GetLocaleString(22057);

            btnCCAT.Text = Localization.GetLocaleString(18679);

            //Tool layout:
            gbToolConfigs.Text = Localization.GetLocaleString(1958);
            // Labels get a trailing colon added to the localized text; menu items, group boxes,
            // buttons and the check box use the string as is.
            lblHorizontalHome.Text = Localization.GetLocaleString(1053) + ":";
            lblVerticalHome.Text = Localization.GetLocaleString(1149) + ":";
            lblDepthBias.Text = Localization.GetLocaleString(1423) + ":";
            lblPlungeCount.Text = Localization.GetLocaleString(550) + ":";

            //User Config Values:
            gbUserConfigs.Text = Localization.GetLocaleString(1851);
            lblCurrentBevelType.Text = Localization.GetLocaleString(1249) + ":";
            lblExteriorBackup.Text = Localization.GetLocaleString(1041) + ":";
            lblExteriorOvercut.Text = Localization.GetLocaleString(1042) + ":";
            lblInteriorBackup.Text = Localization.GetLocaleString(1055) + ":";
            lblInteriorOvercut.Text = Localization.GetLocaleString(1056) + ":";
            lblOpeningAdjustment.Text = Localization.GetLocaleString(1083) + ":";
            lblVGrooveWidth.Text = Localization.GetLocaleString(1152) + ":";
            lblInsideRotation.Text = Localization.GetLocaleString(1367) + ":";
            lblInsideOvalRotation.Text = Localization.GetLocaleString(1960) + ":";

            //Deboss and Pen Values:
            lblCartridge.Text = Localization.GetLocaleString(1757) + ":";
            lblHorizontalAdjustment.Text = Localization.GetLocaleString(1752) + ":";
            lblVerticalAdjustment.Text = Localization.GetLocaleString(1753) + ":";
            // Reuses string 1083, the same text as the tool opening adjustment label.
            lblDBOpeningAdjustment.Text = Localization.GetLocaleString(1083) + ":";
            lblDepthSetting.Text = Localization.GetLocaleString(1754) + ":";
            lblCornerPause.Text = Localization.GetLocaleString(1755) + ":";
            lblOvershoot.Text = Localization.GetLocaleString(1852) + ":";
            cbUnplunge.Text = Localization.GetLocaleString(1756);
            btnInstallPen.Text = Localization.GetLocaleString(1890);

            // The crease tab reuses the cartridge string and the factory backup, overcut and
            // rotation strings, plus the shared opening adjustment and depth setting strings.
            lblCreaseCartridge.Text = Localization.GetLocaleString(1757) + ":";
            lblCreaseBackup.Text = Localization.GetLocaleString(1241) + ":";
            lblCreaseOvercut.Text = Localization.GetLocaleString(1242) + ":";
            lblCreaseOpAdj.Text = Localization.GetLocaleString(1083) + ":";
            lblCreaseDepthBias.Text = Localization.GetLocaleString(1754) + ":";
            lblCreaseRotation.Text = Localization.GetLocaleString(1115) + ":";

            // Factory Values
            gbFactoryConfigs.Text = Localization.GetLocaleString(1850);
            lblFactoryStepsPerUnit.Text = Localization.GetLocaleString(1240) + ":";
            lblFactoryBackup.Text = Localization.GetLocaleString(1241) + ":";
            lblFactoryOvercut.Text = Localization.GetLocaleString(1242) + ":";
            lblFactoryHeadAdjustment.Text = Localization.GetLocaleString(1243) + ":";
            lblFactoryRotation.Text = Localization.GetLocaleString(1115) + ":";
            lblFactoryXAdjustment.Text = Localization.GetLocaleString(1923) + ":";
            lblFactoryYAdjustment.Text = Localization.GetLocaleString(1924) + ":";
            lblFactoryOpeningAdjustment.Text = Localization.GetLocaleString(1925) + ":";
            lblFactoryOvershoot.Text = Localization.GetLocaleString(1852) + ":";
            // The load-factory-configs menu item is captioned here with the factory values, rather
            // than with the other File menu items.
            loadFactoryConfigsToolStripMenuItem.Text = Localization.GetLocaleString(19203);

            //Other form items:
            lblViewFromFrontSide.Text = Localization.GetLocaleString(1866);
            btnOverride.Text = Localization.GetLocaleString(15113);
            btnTroubleshooting.Text = Localization.GetLocaleString(1954);
            // OK and Cancel use Localization's own constants instead of literal string numbers.
            btnOk.Text = Localization.GetLocaleString(Localization.iOK);
            btnCancel.Text = Localization.GetLocaleString(Localization.iCancel);
            lblAdjustVGRotation.Text = Localization.GetLocaleString(2255);
            rbAdjustRotationOutside.Text = Localization.GetLocaleString(1257);
            rbAdjustRotationInside.Text = Localization.GetLocaleString(2256);
            rbAdjustRotationBoth.Text = Localization.GetLocaleString(1646);
            //troubleshooting section
            gbTroubleshooting.Text = Localization.GetLocaleString(1954);
            btnCalcHomeAdj.Text = Localization.GetLocaleString(1949);
            btnCalcOpeningAdj.Text = Localization.GetLocaleString(1953);
            lblActualRightBorder.Text = Localization.GetLocaleString(1955) + ":";
            lblActualBottomBorder.Text = Localization.GetLocaleString(1956) + ":";
            lblActualOpeningWidth.Text = Localization.GetLocaleString(1951) + ":";
            lblActualOpeningHeight.Text = Localization.GetLocaleString(1952) + ":";
            // The info label's text is shown without a colon.
            lblTSInfo.Text = Localization.GetLocaleString(1957);
        }
        #endregion

    }



}
