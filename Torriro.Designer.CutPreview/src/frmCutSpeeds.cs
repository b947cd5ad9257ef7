/*
 * Shows a dialog where the user sets a speed percentage for each cutting tool and picks
 * dense-material options. The constructor fills the controls in a fixed order: localized captions,
 * then the nine percentages from the CutSpeeds section of configs.dat, then the dense checkboxes
 * and trackbar from its arguments, then the row layout. The layout hides tools that are not
 * licensed and packs the rest together. OK writes the nine percentages back to configs.dat and
 * closes with DialogResult.OK. The dense settings are not saved here; the caller reads them
 * through four properties. The constructor and the two CheckedChanged handlers share the isLoading
 * flag, which keeps their checkbox changes from feeding back into each other.
 */
namespace Torriro.Designer.CutPreview
{
    using System.Windows.Forms;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;

    using Torriro.CutEngine.Business;
    using Torriro.Common;
    using Torriro.Common.Core;
    using Torriro.Common.Project.DesignEngine;
    using Torriro.Common.Project.DesignEngine.PictureFraming;

    /// <summary>
    /// A modal dialog built on frmWizBaseForm. The caller passes the current dense settings in,
    /// shows the form, and after DialogResult.OK reads the chosen values back from the public
    /// properties.
    /// </summary>
    public class frmCutSpeeds : Common.UI.frmWizBaseForm
    {
        private System.ComponentModel.IContainer components;
		private Common.Controls.WizPanel wizPanel1;
		private Common.Controls.WizUpDown2 edDeepPercentage;
		private Label lblDeep;
        private Common.Controls.WizUpDown2 edIntricatePercentage;
        private Label lblIntricate;
        private Common.Controls.WizUpDown2 edPenPercentage;
        private Label lblPen;
        private Common.Controls.WizUpDown2 edNinetyPercentage;
        private Label lblNinety;
        private Common.Controls.WizUpDown2 edDebossPercentage;
        private Label lblDeboss;
        private Common.Controls.WizUpDown2 edNormalPercentage;
        private Label lblNormal;
        private Common.Controls.WizButton btnCancel;
        private Common.Controls.WizButton btnOK;
		private Common.Controls.WizUpDown2 edVinylPercentage;
		private Label lblVinyl;
		private PictureBox pbVinyl;
		private PictureBox pbDeep;
		private PictureBox pbIntricate;
		private PictureBox pbPen;
		private PictureBox pbNinety;
		private PictureBox pbDeboss;
		private PictureBox pbNormal;
        private Common.Controls.WizGroupBox gbSpeedPercentage;
        /// <summary>
        /// Used once, to set the trackbar in LoadDenseOptions. ExtraDenseSpeedPercent reads the
        /// trackbar, not this field, so edits made after loading never reach it.
        /// </summary>
        private int extraDenseSpeedPercent;
        /// <summary>
        /// This and the next two flags are starting values only. LoadDenseOptions copies them into
        /// the checkboxes, and after that only the checkboxes change.
        /// </summary>
        private bool denseMaterial;
        private bool extraDenseMaterial;
        private Common.Controls.WizGroupBox gbDense;
        private bool ignoreDenseMaterial;
        private Label lblSpeedPercentage;
        private Common.Controls.WizCheckBox cbExtraDenseMaterial;
        private Label lblNinetyDegreeSpeed;
        private TrackBar tbSpeedPercentage;
        /// <summary>
        /// A re-entry guard. While it is true, cbDenseMaterial_CheckedChanged returns at once.
        /// cbExtraDenseMaterial_CheckedChanged sets it around its own checkbox changes.
        /// </summary>
        private bool isLoading;
        private Common.Controls.WizCheckBox cbDenseMaterial;
        private PictureBox pbCrease;
        private Common.Controls.WizUpDown2 edCreasePercentage;
        private Label lblCrease;
        private PictureBox pbFront;
        private Common.Controls.WizUpDown2 edFrontPercentage;
        private Label lblFront;
        private Common.Controls.WizCheckBox cbLessDense;

        /// <summary>
        /// This is the vertical distance, in pixels, between visible speed rows.
        /// </summary>
        private const int rowHeight = 31;

        /// <summary>
        /// Contructor.
        /// </summary>
        public frmCutSpeeds(bool denseMaterial, bool extraDenseMaterial, bool ignoreDenseMatieral, int extraDenseSpeedPercent)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            
            // These arguments are only stored here. They take effect when LoadDenseOptions runs
            // below.
            this.denseMaterial = denseMaterial;
            this.extraDenseMaterial = extraDenseMaterial;
            this.extraDenseSpeedPercent = extraDenseSpeedPercent;
            this.ignoreDenseMaterial = ignoreDenseMatieral;

            // isLoading stays true while the controls are filled in, so the CheckedChanged
            // handlers do not uncheck one dense option because another was set first. It must be
            // cleared only after all four load steps have run.
            this.isLoading = true;

            LoadCaptions();
            LoadPercentages();
            LoadDenseOptions();
            // This runs after LoadDenseOptions, so the enabled states it sets for the extra-dense
            // checkbox and the trackbar are the ones that remain.
            ShowCartridges();

            this.isLoading = false;
        }

		/// <summary>
		/// When extra dense is checked this is also true, because
		/// cbExtraDenseMaterial_CheckedChanged forces the dense checkbox on.
		/// </summary>
		public bool DenseMaterial
        {
            get
            {
                return this.cbDenseMaterial.Checked;
            }
        }

        public bool ExtraDenseMaterial
        {
            get
            {
                return this.cbExtraDenseMaterial.Checked;
            }
        }

        /// <summary>
        /// These four properties read the current control state, so the caller should read them
        /// after the dialog closes with OK. They are not saved to the configuration file here.
        /// </summary>
        public int ExtraDenseSpeedPercent
        {
            get
            {
                return this.tbSpeedPercentage.Value;
            }
        }

        public bool IgnoreDenseMaterial
        {
            get
            {
                return this.cbLessDense.Checked;
            }
        }

        /// <summary>
        /// Each caption comes from Localization.GetLocaleString by numeric id. The tool labels get
        /// a trailing colon added here, so the localized strings hold the bare names.
        /// </summary>
        private void LoadCaptions()
        {
            //wizPanel captions
            wizPanel1.Caption = Localization.GetLocaleString(1962); //Set Speed Percentages

            //Generic form captions
            this.btnCancel.Text = Localization.GetLocaleString(Localization.iCancel);    //Cancel
            this.btnOK.Text = Localization.GetLocaleString(Localization.iOK);        //OK

            //gbSpeedPercentage
            this.gbSpeedPercentage.Text = Localization.GetLocaleString(1939); //Speed Percentage:

            //Cartridge captions
            this.lblNormal.Text = Localization.GetLocaleString(290) + ":";   //Normal
            this.lblDeep.Text = Localization.GetLocaleString(264) + ":";     //Deep
            this.lblFront.Text = Localization.GetLocaleString(265) + ":";    //Front
            this.lblIntricate.Text = Localization.GetLocaleString(263) + ":";//Intricate
            this.lblNinety.Text = Localization.GetLocaleString(261) + ":";   //Ninety
            this.lblDeboss.Text = Localization.GetLocaleString(1750) + ":";  //Deboss
            this.lblPen.Text = Localization.GetLocaleString(260) + ":";      //Pen
            this.lblVinyl.Text = Localization.GetLocaleString(17334) + ":";   //Vinyl
            this.lblCrease.Text = Localization.GetLocaleString(22057) + ":";  //Crease

            //Form caption
            this.Text = Localization.GetLocaleString(1961);//Cut Speeds

            //DenseMaterial
            this.cbDenseMaterial.Text = Localization.GetLocaleString(1910);  //Dense Material

            //ExtraDenseMaterial
            this.cbExtraDenseMaterial.Text = Localization.GetLocaleString(1911);
        }

        /// <summary>
        /// Opens the same configs.dat path that SavePercentages writes, so the two paths must be
        /// changed together. Each value goes to the up-down for its tool, whether or not that
        /// tool's row is shown later.
        /// </summary>
        private void LoadPercentages()
        {
            // Any missing key falls back to 100 percent, which is full speed.
            IniFile cfgFile = new IniFile(Localization.GetWizPath() + @"\Configs\configs.dat");

            this.edNormalPercentage.Value = cfgFile.GetInt("CutSpeeds", "NormalSpeedPercent", 100);
            this.edFrontPercentage.Value = cfgFile.GetInt("CutSpeeds", "FrontSpeedPercent", 100);
            this.edDebossPercentage.Value = cfgFile.GetInt("CutSpeeds", "DebossSpeedPercent", 100);
            this.edNinetyPercentage.Value = cfgFile.GetInt("CutSpeeds", "NinetySpeedPercent", 100);
            this.edPenPercentage.Value = cfgFile.GetInt("CutSpeeds", "PenSpeedPercent", 100);
            this.edIntricatePercentage.Value = cfgFile.GetInt("CutSpeeds", "IntricateSpeedPercent", 100);
            this.edDeepPercentage.Value = cfgFile.GetInt("CutSpeeds", "DeepSpeedPercent", 100);
            this.edVinylPercentage.Value = cfgFile.GetInt("CutSpeeds", "VinylSpeedPercent", 100);
            this.edCreasePercentage.Value = cfgFile.GetInt("CutSpeeds", "CreaseSpeedPercent", 100);
        }

        /// <summary>
        /// This is called only from OK, so Cancel leaves the configuration file as it was. All nine
        /// values are written, including those for hidden tools, which keep their loaded values.
        /// </summary>
        private void SavePercentages()
        {
            //Save the cutter speed percentages.
            IniFile cfgFile = new IniFile(Localization.GetWizPath() + @"\Configs\configs.dat");

            // Each value is written as text from the up-down's Value. A whole number such as 75 is
            // written as "75", which GetInt in LoadPercentages reads back.
            cfgFile.WriteString("CutSpeeds", "NormalSpeedPercent", edNormalPercentage.Value.ToString());
            cfgFile.WriteString("CutSpeeds", "FrontSpeedPercent", edFrontPercentage.Value.ToString());
            cfgFile.WriteString("CutSpeeds", "DebossSpeedPercent", edDebossPercentage.Value.ToString());
            cfgFile.WriteString("CutSpeeds", "NinetySpeedPercent", edNinetyPercentage.Value.ToString());
            cfgFile.WriteString("CutSpeeds", "PenSpeedPercent", edPenPercentage.Value.ToString());
            cfgFile.WriteString("CutSpeeds", "IntricateSpeedPercent", edIntricatePercentage.Value.ToString());
            cfgFile.WriteString("CutSpeeds", "DeepSpeedPercent", edDeepPercentage.Value.ToString());
            cfgFile.WriteString("CutSpeeds", "VinylSpeedPercent", edVinylPercentage.Value.ToString());
            cfgFile.WriteString("CutSpeeds", "CreaseSpeedPercent", edCreasePercentage.Value.ToString());
        }

        /// <summary>
        /// The dense checkbox is set before the extra-dense one. If extraDenseMaterial is true,
        /// that change runs cbExtraDenseMaterial_CheckedChanged, which checks and disables
        /// cbDenseMaterial and enables the trackbar and its two labels. If it is false, the
        /// checkbox keeps its unchecked default, the handler does not run, and the labels keep
        /// their designer Enabled=false.
        /// </summary>
        private void LoadDenseOptions()
        {
            this.cbDenseMaterial.Checked = denseMaterial;
            this.cbExtraDenseMaterial.Checked = extraDenseMaterial;
            this.cbLessDense.Checked = ignoreDenseMaterial;

            // This must fall between the trackbar's 10 and 100 limits, or TrackBar throws
            // ArgumentOutOfRangeException. The label is set by hand because the Scroll event does
            // not fire on programmatic changes.
            this.tbSpeedPercentage.Value = extraDenseSpeedPercent;
            // For example, an extraDenseSpeedPercent of 70 shows "70%".
            this.lblSpeedPercentage.Text = this.tbSpeedPercentage.Value.ToString() + "%";
        }

        /// <summary>
        /// Stacks the visible speed rows from the Normal row's top down, in call order, and then
        /// shows or hides the dense group for the hardware flavor.
        /// </summary>
        private void ShowCartridges()
        {
            // Start out at the top
            int y = this.edNormalPercentage.Top;

            // Update rows. Each one is hidden if the tool is not licensed.
            UpdateSpeedRow(ToolType.piTangKnife, this.lblNormal, this.edNormalPercentage, this.pbNormal, ref y);
            // The call order fixes the on-screen order: Normal, Deep, Front, Intricate, Ninety,
            // Deboss, Pen, Vinyl, Crease. This matches the designer positions, which step by 31
            // from 23.
            UpdateSpeedRow(ToolType.piPointedKnife, this.lblDeep, this.edDeepPercentage, this.pbDeep, ref y);
            UpdateSpeedRow(ToolType.piSurfaceKnife, this.lblFront, this.edFrontPercentage, this.pbFront, ref y);
            UpdateSpeedRow(ToolType.piFillet, this.lblIntricate, this.edIntricatePercentage, this.pbIntricate, ref y);
            UpdateSpeedRow(ToolType.piNinetyDegreeKnife, this.lblNinety, this.edNinetyPercentage, this.pbNinety, ref y);
            UpdateSpeedRow(ToolType.piDeboss, this.lblDeboss, this.edDebossPercentage, this.pbDeboss, ref y);   
            UpdateSpeedRow(ToolType.piPlasmaPen, this.lblPen, this.edPenPercentage, this.pbPen, ref y);
            UpdateSpeedRow(ToolType.piVinyl, this.lblVinyl, this.edVinylPercentage, this.pbVinyl, ref y);
            UpdateSpeedRow(ToolType.piCrease, this.lblCrease, this.edCreasePercentage, this.pbCrease, ref y);

            // Configure dense stuff
            if (ControllerGlobals.Spooler.HardwareFlavor == Common.Core.WizHardwareFlavor.Reflex || ControllerGlobals.Spooler.HardwareFlavor == Common.Core.WizHardwareFlavor.ReflexOnyx)
            {
                // On Reflex and ReflexOnyx the dense group is hidden, and the form shrinks to 342
                // pixels wide. The speed group is then centered: (342 - 224) / 2 = 59 for its
                // Left.
                this.gbDense.Visible = false;
                this.Width = 342;
                this.gbSpeedPercentage.Left = (this.Width - this.gbSpeedPercentage.Width) / 2;
            }
            else
            {
                // Every other flavor shows the dense group. Its checkboxes stay as
                // LoadDenseOptions left them, except for the enabled states below.
                this.gbDense.Visible = true;

                // Both the extra-dense option and its ninety-degree speed slider depend on the
                // ninety-degree knife being licensed.
                bool canBeUsed = CMCTool.IsToolLicensed(ToolType.piNinetyDegreeKnife);

                this.cbExtraDenseMaterial.Enabled = canBeUsed;
                this.tbSpeedPercentage.Enabled = canBeUsed;
            }
        }

        /// <summary>
        /// y is the running top shared by all nine calls from ShowCartridges. It enters as the row
        /// position for this tool and leaves as the position for the next visible row.
        /// </summary>
        private void UpdateSpeedRow(ToolType tool, Label label, Common.Controls.WizUpDown2 upDown, PictureBox pictureBox, ref int y)
        {
            bool isLaseJet = ControllerGlobals.Spooler.HardwareFlavor == Common.Core.WizHardwareFlavor.Reflex || ControllerGlobals.Spooler.HardwareFlavor == Common.Core.WizHardwareFlavor.ReflexOnyx;
            bool isReflexPlus = ControllerGlobals.Spooler.HardwareFlavor == Common.Core.WizHardwareFlavor.ReflexPlus;
            // A tool's row shows only if it is licensed. On Reflex and ReflexOnyx only the Deboss
            // row can show, and on ReflexPlus the first clause never applies, so there the tang
            // knife row follows the same rule as every other tool. For example, on ReflexOnyx with
            // every tool licensed, only the Deboss row is shown.
            bool shouldShow = CMCTool.IsToolLicensed(tool) &&
                ((!isReflexPlus && tool == ToolType.piTangKnife) ||
                (isLaseJet && tool == ToolType.piDeboss) ||
                !isLaseJet);
            // The label, up-down and icon always share one visibility, so a hidden row leaves none
            // of its parts on screen.
            label.Visible = shouldShow;
            upDown.Visible = shouldShow;
            pictureBox.Visible = shouldShow;
            if (shouldShow)
            {
                // The label sits 2 pixels below the box top and the icon 3 pixels below it, so
                // their text and image line up with the box. The rows keep this offset wherever
                // they move.
                upDown.Top = y;
                label.Top = y + 2;
                pictureBox.Top = y + 3;
                // Only visible rows advance y, so hidden rows leave no gaps. For example, with
                // three of nine tools licensed, the rows sit at Top, Top+31 and Top+62.
                y += rowHeight;
            }
        }

        /// <summary>
        /// Only the speed percentages are saved here. The dense settings reach the caller through
        /// the public properties after the dialog closes.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            this.SavePercentages();
            // btnOK's DialogResult is None in the designer, so the result is set here after the
            // save.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Closes without writing anything, so configs.dat keeps the values loaded at open. The
        /// dense properties still report whatever the checkboxes show, so the caller should check
        /// DialogResult first.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Handles keys that reach the form's KeyDown event. Other keys are left unhandled.
        /// </summary>
        private void frmCutSpeeds_KeyDown(object sender, KeyEventArgs e)
        {
            // Return acts as OK, including the save, and Escape acts as Cancel.
            if (e.KeyCode == Keys.Return)
            {
                // The click handlers are called directly with the form as sender. Neither handler
                // reads its arguments, so this behaves the same as a button click.
                this.btnOK_Click(sender, new EventArgs());
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.btnCancel_Click(sender, new EventArgs());
            }
        }

        /// <summary>
        /// All nine up-downs are wired to this ValueChanged handler, so sender tells which tool's
        /// box changed. The limits come from that box's own MinimumValue and MaximumValue, which
        /// the designer sets to 1 and 100.
        /// </summary>
        private void PercentageChange(object sender, System.EventArgs e)
        {
            Common.Controls.WizUpDown2 updown = sender as Common.Controls.WizUpDown2;
            int value = Framework.ToInt(updown.Value);
            // A typed value can fall outside the 1 to 100 range. The user is warned and the value
            // is snapped to the nearest limit. Setting Value here raises ValueChanged again, but
            // the value is then in range.
            if (value < updown.MinimumValue || value > updown.MaximumValue)
            {
				MessageBox.Show(Localization.GetLocaleString(1963), Localization.GetLocaleString(1961),
					MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // For example, a typed 150 becomes 100 and a typed 0 becomes 1, each after one
                // warning message.
                if (value < updown.MinimumValue)
                {
                    updown.Value = updown.MinimumValue;
                }
                else
                {
                    updown.Value = updown.MaximumValue;
                }
            }
        }

        /// <summary>
        /// Keeps the label in step while the user drags. For example, moving the thumb to 30 shows
        /// "30%".
        /// </summary>
        private void tbSpeedPercentage_Scroll(object sender, EventArgs e)
        {
            this.lblSpeedPercentage.Text = this.tbSpeedPercentage.Value.ToString() + "%";
        }

        /// <summary>
        /// Keeps the dense controls consistent with the extra-dense checkbox each time it changes,
        /// whether the change comes from the user or from LoadDenseOptions.
        /// </summary>
        private void cbExtraDenseMaterial_CheckedChanged(object sender, EventArgs e)
        {
            // isLoading is set here so that the change to cbDenseMaterial below does not trigger
            // the "less dense" handling in cbDenseMaterial_CheckedChanged. This method clears
            // cbLessDense itself instead.
            isLoading = true;

            // Unchecking extra dense does not uncheck dense. It only makes the dense checkbox
            // editable again through the Enabled line below.
            if (this.cbExtraDenseMaterial.Checked)
            {
                // Extra dense implies dense. cbDenseMaterial is locked on while extra dense stays
                // checked.
                this.cbDenseMaterial.Checked = true;
                this.cbLessDense.Checked = false;
            }

            // The dense checkbox is disabled while extra dense is checked, so the user cannot
            // leave extra dense on with dense off.
            this.cbDenseMaterial.Enabled = !this.cbExtraDenseMaterial.Checked;
            this.lblNinetyDegreeSpeed.Enabled = this.cbExtraDenseMaterial.Checked;
            this.lblSpeedPercentage.Enabled = this.cbExtraDenseMaterial.Checked;
            // This can enable the trackbar even when the ninety-degree knife is not licensed,
            // because only the extra-dense checkbox was disabled in ShowCartridges.
            this.tbSpeedPercentage.Enabled = this.cbExtraDenseMaterial.Checked;

            isLoading = false;
        }

        /// <summary>
        /// Shared by cbDenseMaterial and cbLessDense, so the branch below is chosen by sender.
        /// Control.Visible reads false while the form or gbDense is hidden. The handler therefore
        /// does nothing before the form is shown and nothing on Reflex or ReflexOnyx, where gbDense
        /// is hidden.
        /// </summary>
        private void cbDenseMaterial_CheckedChanged(object sender, EventArgs e)
        {
            // This returns while another handler is setting checkboxes, and also while the control
            // is hidden. Without the isLoading check, each assignment below would fire this
            // handler again.
            if (isLoading || !this.cbLessDense.Visible)
                return;

            isLoading = true;
            // cbLessDense and cbDenseMaterial share this handler. Checking "less dense" clears
            // both dense options, and checking either dense option clears "less dense", so the two
            // sides never stay checked together.
            if (sender == cbLessDense)
            {
                // Unchecking "less dense" leaves both dense options as they are.
                if (this.cbLessDense.Checked)
                {
                    this.cbDenseMaterial.Checked = false;
                    this.cbExtraDenseMaterial.Checked = false;
                }
            }
            else if (this.cbDenseMaterial.Checked || this.cbExtraDenseMaterial.Checked)
            {
                this.cbLessDense.Checked = false;
            }
            isLoading = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCutSpeeds));
            this.wizPanel1 = new Torriro.Common.Controls.WizPanel();
            this.gbDense = new Torriro.Common.Controls.WizGroupBox();
            this.cbLessDense = new Torriro.Common.Controls.WizCheckBox(this.components);
            this.lblSpeedPercentage = new System.Windows.Forms.Label();
            this.cbExtraDenseMaterial = new Torriro.Common.Controls.WizCheckBox(this.components);
            this.lblNinetyDegreeSpeed = new System.Windows.Forms.Label();
            this.tbSpeedPercentage = new System.Windows.Forms.TrackBar();
            this.cbDenseMaterial = new Torriro.Common.Controls.WizCheckBox(this.components);
            this.gbSpeedPercentage = new Torriro.Common.Controls.WizGroupBox();
            this.pbFront = new System.Windows.Forms.PictureBox();
            this.edFrontPercentage = new Torriro.Common.Controls.WizUpDown2();
            this.lblFront = new System.Windows.Forms.Label();
            this.pbCrease = new System.Windows.Forms.PictureBox();
            this.edCreasePercentage = new Torriro.Common.Controls.WizUpDown2();
            this.lblCrease = new System.Windows.Forms.Label();
            this.lblNormal = new System.Windows.Forms.Label();
            this.edNormalPercentage = new Torriro.Common.Controls.WizUpDown2();
            this.pbVinyl = new System.Windows.Forms.PictureBox();
            this.lblDeboss = new System.Windows.Forms.Label();
            this.pbDeep = new System.Windows.Forms.PictureBox();
            this.edDebossPercentage = new Torriro.Common.Controls.WizUpDown2();
            this.pbIntricate = new System.Windows.Forms.PictureBox();
            this.lblNinety = new System.Windows.Forms.Label();
            this.pbPen = new System.Windows.Forms.PictureBox();
            this.edNinetyPercentage = new Torriro.Common.Controls.WizUpDown2();
            this.pbNinety = new System.Windows.Forms.PictureBox();
            this.lblPen = new System.Windows.Forms.Label();
            this.pbDeboss = new System.Windows.Forms.PictureBox();
            this.edPenPercentage = new Torriro.Common.Controls.WizUpDown2();
            this.pbNormal = new System.Windows.Forms.PictureBox();
            this.lblIntricate = new System.Windows.Forms.Label();
            this.edVinylPercentage = new Torriro.Common.Controls.WizUpDown2();
            this.edIntricatePercentage = new Torriro.Common.Controls.WizUpDown2();
            this.lblVinyl = new System.Windows.Forms.Label();
            this.lblDeep = new System.Windows.Forms.Label();
            this.edDeepPercentage = new Torriro.Common.Controls.WizUpDown2();
            this.btnCancel = new Torriro.Common.Controls.WizButton();
            this.btnOK = new Torriro.Common.Controls.WizButton();
            this.wizPanel1.SuspendLayout();
            this.gbDense.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSpeedPercentage)).BeginInit();
            this.gbSpeedPercentage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFront)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCrease)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVinyl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIntricate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNinety)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeboss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNormal)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSysClose
            // 
            this.btnSysClose.Location = new System.Drawing.Point(453, 6);
            // 
            // btnSysMin
            // 
            this.btnSysMin.Location = new System.Drawing.Point(969, 6);
            // 
            // btnSysMax
            // 
            this.btnSysMax.Location = new System.Drawing.Point(964, 6);
            // 
            // btnSysHelp
            // 
            this.btnSysHelp.Location = new System.Drawing.Point(904, 6);
            // 
            // wizPanel1
            // 
            this.wizPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.wizPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(213)), ((int)(210)), ((int)(206)));
            this.wizPanel1.Caption = "Set Current Cut Speeds";
            this.wizPanel1.Controls.Add(this.gbDense);
            this.wizPanel1.Controls.Add(this.gbSpeedPercentage);
            this.wizPanel1.Controls.Add(this.btnCancel);
            this.wizPanel1.Controls.Add(this.btnOK);
            this.wizPanel1.Location = new System.Drawing.Point(4, 36);
            this.wizPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.wizPanel1.Name = "wizPanel1";
            this.wizPanel1.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.wizPanel1.PanelType = Torriro.Common.Controls.WizPanelType.Gradient;
            this.wizPanel1.Radius = 10;
            this.wizPanel1.Size = new System.Drawing.Size(506, 399);
            this.wizPanel1.TabIndex = 9;
            // 
            // gbDense
            // 
            this.gbDense.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.gbDense.BackColor = System.Drawing.Color.FromArgb(((int)(213)), ((int)(210)), ((int)(206)));
            this.gbDense.Controls.Add(this.cbLessDense);
            this.gbDense.Controls.Add(this.lblSpeedPercentage);
            this.gbDense.Controls.Add(this.cbExtraDenseMaterial);
            this.gbDense.Controls.Add(this.lblNinetyDegreeSpeed);
            this.gbDense.Controls.Add(this.tbSpeedPercentage);
            this.gbDense.Controls.Add(this.cbDenseMaterial);
            this.gbDense.ForeColor = System.Drawing.Color.Black;
            this.gbDense.Location = new System.Drawing.Point(238, 22);
            this.gbDense.Name = "gbDense";
            this.gbDense.Size = new System.Drawing.Size(260, 170);
            this.gbDense.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.Flat;
            this.gbDense.TabIndex = 2;
            this.gbDense.TabStop = false;
            this.gbDense.Text = "Speed Reduction:";
            // 
            // cbLessDense
            // 
            this.cbLessDense.AutoSize = true;
            this.cbLessDense.Location = new System.Drawing.Point(14, 139);
            this.cbLessDense.Name = "cbLessDense";
            this.cbLessDense.Size = new System.Drawing.Size(141, 20);
            this.cbLessDense.TabIndex = 3;
            this.cbLessDense.Text = "No automatic speed reduction for depth \nof 16 and above";
            this.cbLessDense.UseVisualStyleBackColor = true;
            this.cbLessDense.CheckedChanged += new System.EventHandler(this.cbDenseMaterial_CheckedChanged);
            // 
            // lblSpeedPercentage
            // 
            this.lblSpeedPercentage.AutoSize = true;
            this.lblSpeedPercentage.Enabled = false;
            this.lblSpeedPercentage.Location = new System.Drawing.Point(26, 107);
            this.lblSpeedPercentage.Name = "lblSpeedPercentage";
            this.lblSpeedPercentage.Size = new System.Drawing.Size(33, 16);
            this.lblSpeedPercentage.TabIndex = 230;
            this.lblSpeedPercentage.Text = "50%";
            // 
            // cbExtraDenseMaterial
            // 
            this.cbExtraDenseMaterial.AutoSize = true;
            this.cbExtraDenseMaterial.Location = new System.Drawing.Point(14, 55);
            this.cbExtraDenseMaterial.Name = "cbExtraDenseMaterial";
            this.cbExtraDenseMaterial.Size = new System.Drawing.Size(144, 20);
            this.cbExtraDenseMaterial.TabIndex = 1;
            this.cbExtraDenseMaterial.Text = "Extra Dense Material";
            this.cbExtraDenseMaterial.UseVisualStyleBackColor = true;
            this.cbExtraDenseMaterial.CheckedChanged += new System.EventHandler(this.cbExtraDenseMaterial_CheckedChanged);
            // 
            // lblNinetyDegreeSpeed
            // 
            this.lblNinetyDegreeSpeed.AutoSize = true;
            this.lblNinetyDegreeSpeed.Enabled = false;
            this.lblNinetyDegreeSpeed.Location = new System.Drawing.Point(26, 87);
            this.lblNinetyDegreeSpeed.Name = "lblNinetyDegreeSpeed";
            this.lblNinetyDegreeSpeed.Size = new System.Drawing.Size(67, 16);
            this.lblNinetyDegreeSpeed.TabIndex = 229;
            this.lblNinetyDegreeSpeed.Text = "90º Speed";
            // 
            // tbSpeedPercentage
            // 
            this.tbSpeedPercentage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSpeedPercentage.Enabled = false;
            this.tbSpeedPercentage.Location = new System.Drawing.Point(58, 95);
            this.tbSpeedPercentage.Maximum = 100;
            this.tbSpeedPercentage.Minimum = 10;
            this.tbSpeedPercentage.Name = "tbSpeedPercentage";
            this.tbSpeedPercentage.Size = new System.Drawing.Size(196, 45);
            this.tbSpeedPercentage.TabIndex = 2;
            this.tbSpeedPercentage.TickFrequency = 10;
            this.tbSpeedPercentage.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.tbSpeedPercentage.Value = 50;
            this.tbSpeedPercentage.Scroll += new System.EventHandler(this.tbSpeedPercentage_Scroll);
            // 
            // cbDenseMaterial
            // 
            this.cbDenseMaterial.AutoSize = true;
            this.cbDenseMaterial.Location = new System.Drawing.Point(14, 26);
            this.cbDenseMaterial.Name = "cbDenseMaterial";
            this.cbDenseMaterial.Size = new System.Drawing.Size(111, 20);
            this.cbDenseMaterial.TabIndex = 0;
            this.cbDenseMaterial.Text = "Dense Material";
            this.cbDenseMaterial.UseVisualStyleBackColor = true;
            this.cbDenseMaterial.CheckedChanged += new System.EventHandler(this.cbDenseMaterial_CheckedChanged);
            // 
            // gbSpeedPercentage
            // 
            this.gbSpeedPercentage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.gbSpeedPercentage.BackColor = System.Drawing.Color.FromArgb(((int)(213)), ((int)(210)), ((int)(206)));
            this.gbSpeedPercentage.Controls.Add(this.pbFront);
            this.gbSpeedPercentage.Controls.Add(this.edFrontPercentage);
            this.gbSpeedPercentage.Controls.Add(this.lblFront);
            this.gbSpeedPercentage.Controls.Add(this.pbCrease);
            this.gbSpeedPercentage.Controls.Add(this.edCreasePercentage);
            this.gbSpeedPercentage.Controls.Add(this.lblCrease);
            this.gbSpeedPercentage.Controls.Add(this.lblNormal);
            this.gbSpeedPercentage.Controls.Add(this.edNormalPercentage);
            this.gbSpeedPercentage.Controls.Add(this.pbVinyl);
            this.gbSpeedPercentage.Controls.Add(this.lblDeboss);
            this.gbSpeedPercentage.Controls.Add(this.pbDeep);
            this.gbSpeedPercentage.Controls.Add(this.edDebossPercentage);
            this.gbSpeedPercentage.Controls.Add(this.pbIntricate);
            this.gbSpeedPercentage.Controls.Add(this.lblNinety);
            this.gbSpeedPercentage.Controls.Add(this.pbPen);
            this.gbSpeedPercentage.Controls.Add(this.edNinetyPercentage);
            this.gbSpeedPercentage.Controls.Add(this.pbNinety);
            this.gbSpeedPercentage.Controls.Add(this.lblPen);
            this.gbSpeedPercentage.Controls.Add(this.pbDeboss);
            this.gbSpeedPercentage.Controls.Add(this.edPenPercentage);
            this.gbSpeedPercentage.Controls.Add(this.pbNormal);
            this.gbSpeedPercentage.Controls.Add(this.lblIntricate);
            this.gbSpeedPercentage.Controls.Add(this.edVinylPercentage);
            this.gbSpeedPercentage.Controls.Add(this.edIntricatePercentage);
            this.gbSpeedPercentage.Controls.Add(this.lblVinyl);
            this.gbSpeedPercentage.Controls.Add(this.lblDeep);
            this.gbSpeedPercentage.Controls.Add(this.edDeepPercentage);
            this.gbSpeedPercentage.ForeColor = System.Drawing.Color.Black;
            this.gbSpeedPercentage.Location = new System.Drawing.Point(8, 22);
            this.gbSpeedPercentage.Name = "gbSpeedPercentage";
            this.gbSpeedPercentage.Size = new System.Drawing.Size(224, 294);
            this.gbSpeedPercentage.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.Flat;
            this.gbSpeedPercentage.TabIndex = 221;
            this.gbSpeedPercentage.TabStop = false;
            this.gbSpeedPercentage.Text = "Speed Percentage:";
            // 
            // pbFront
            // 
            this.pbFront.Image = global::Torriro.Designer.CutPreview.Properties.Resources.Configs45F_small;
            this.pbFront.Location = new System.Drawing.Point(185, 87);
            this.pbFront.Name = "pbFront";
            this.pbFront.Size = new System.Drawing.Size(20, 20);
            this.pbFront.TabIndex = 49;
            this.pbFront.TabStop = false;
            // 
            // edFrontPercentage
            // 
            this.edFrontPercentage.AltIncrement = 0.01F;
            this.edFrontPercentage.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edFrontPercentage.ButtonsOnly = false;
            this.edFrontPercentage.ButtonsUseParentFont = false;
            this.edFrontPercentage.ButtonWidth = 18;
            this.edFrontPercentage.CtrlIncrement = 1F;
            this.edFrontPercentage.Increment = 1F;
            this.edFrontPercentage.IntegerOnly = true;
            this.edFrontPercentage.Location = new System.Drawing.Point(93, 85);
            this.edFrontPercentage.Margin = new System.Windows.Forms.Padding(4);
            this.edFrontPercentage.MaximumValue = 100F;
            this.edFrontPercentage.MinimumValue = 1F;
            this.edFrontPercentage.Name = "edFrontPercentage";
            this.edFrontPercentage.ReadOnly = false;
            this.edFrontPercentage.SelectionLength = 0;
            this.edFrontPercentage.Size = new System.Drawing.Size(84, 23);
            this.edFrontPercentage.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Flat;
            this.edFrontPercentage.TabIndex = 2;
            this.edFrontPercentage.Value = 1F;
            this.edFrontPercentage.ValueString = "1";
            this.edFrontPercentage.ValueChanged += new System.EventHandler(this.PercentageChange);
            // 
            // lblFront
            // 
            this.lblFront.AutoSize = true;
            this.lblFront.Location = new System.Drawing.Point(14, 87);
            this.lblFront.Name = "lblFront";
            this.lblFront.Size = new System.Drawing.Size(42, 16);
            this.lblFront.TabIndex = 48;
            this.lblFront.Text = "Front:";
            // 
            // pbCrease
            // 
            this.pbCrease.Image = global::Torriro.Designer.CutPreview.Properties.Resources.ConfigsSpur_small;
            this.pbCrease.Location = new System.Drawing.Point(185, 273);
            this.pbCrease.Name = "pbCrease";
            this.pbCrease.Size = new System.Drawing.Size(20, 20);
            this.pbCrease.TabIndex = 46;
            this.pbCrease.TabStop = false;
            // 
            // edCreasePercentage
            // 
            this.edCreasePercentage.AltIncrement = 0.01F;
            this.edCreasePercentage.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edCreasePercentage.ButtonsOnly = false;
            this.edCreasePercentage.ButtonsUseParentFont = false;
            this.edCreasePercentage.ButtonWidth = 18;
            this.edCreasePercentage.CtrlIncrement = 1F;
            this.edCreasePercentage.Increment = 1F;
            this.edCreasePercentage.IntegerOnly = true;
            this.edCreasePercentage.Location = new System.Drawing.Point(93, 271);
            this.edCreasePercentage.Margin = new System.Windows.Forms.Padding(4);
            this.edCreasePercentage.MaximumValue = 100F;
            this.edCreasePercentage.MinimumValue = 1F;
            this.edCreasePercentage.Name = "edCreasePercentage";
            this.edCreasePercentage.ReadOnly = false;
            this.edCreasePercentage.SelectionLength = 0;
            this.edCreasePercentage.Size = new System.Drawing.Size(84, 23);
            this.edCreasePercentage.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Flat;
            this.edCreasePercentage.TabIndex = 8;
            this.edCreasePercentage.Value = 1F;
            this.edCreasePercentage.ValueString = "1";
            this.edCreasePercentage.ValueChanged += new System.EventHandler(this.PercentageChange);
            // 
            // lblCrease
            // 
            this.lblCrease.AutoSize = true;
            this.lblCrease.Location = new System.Drawing.Point(14, 273);
            this.lblCrease.Name = "lblCrease";
            this.lblCrease.Size = new System.Drawing.Size(52, 16);
            this.lblCrease.TabIndex = 45;
            this.lblCrease.Text = "Crease:";
            // 
            // lblNormal
            // 
            this.lblNormal.AutoSize = true;
            this.lblNormal.Location = new System.Drawing.Point(14, 25);
            this.lblNormal.Name = "lblNormal";
            this.lblNormal.Size = new System.Drawing.Size(53, 16);
            this.lblNormal.TabIndex = 0;
            this.lblNormal.Text = "Normal:";
            // 
            // edNormalPercentage
            // 
            this.edNormalPercentage.AltIncrement = 0.01F;
            this.edNormalPercentage.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edNormalPercentage.ButtonsOnly = false;
            this.edNormalPercentage.ButtonsUseParentFont = false;
            this.edNormalPercentage.ButtonWidth = 18;
            this.edNormalPercentage.CtrlIncrement = 1F;
            this.edNormalPercentage.Increment = 1F;
            this.edNormalPercentage.IntegerOnly = true;
            this.edNormalPercentage.Location = new System.Drawing.Point(93, 23);
            this.edNormalPercentage.Margin = new System.Windows.Forms.Padding(4);
            this.edNormalPercentage.MaximumValue = 100F;
            this.edNormalPercentage.MinimumValue = 1F;
            this.edNormalPercentage.Name = "edNormalPercentage";
            this.edNormalPercentage.ReadOnly = false;
            this.edNormalPercentage.SelectionLength = 0;
            this.edNormalPercentage.Size = new System.Drawing.Size(84, 23);
            this.edNormalPercentage.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Flat;
            this.edNormalPercentage.TabIndex = 0;
            this.edNormalPercentage.Value = 1F;
            this.edNormalPercentage.ValueString = "1";
            this.edNormalPercentage.ValueChanged += new System.EventHandler(this.PercentageChange);
            // 
            // pbVinyl
            // 
            this.pbVinyl.Image = global::Torriro.Designer.CutPreview.Properties.Resources.ConfigsVinyl_small;
            this.pbVinyl.Location = new System.Drawing.Point(185, 242);
            this.pbVinyl.Name = "pbVinyl";
            this.pbVinyl.Size = new System.Drawing.Size(20, 20);
            this.pbVinyl.TabIndex = 43;
            this.pbVinyl.TabStop = false;
            // 
            // lblDeboss
            // 
            this.lblDeboss.AutoSize = true;
            this.lblDeboss.Location = new System.Drawing.Point(14, 180);
            this.lblDeboss.Name = "lblDeboss";
            this.lblDeboss.Size = new System.Drawing.Size(53, 16);
            this.lblDeboss.TabIndex = 2;
            this.lblDeboss.Text = "Deboss:";
            // 
            // pbDeep
            // 
            this.pbDeep.Image = global::Torriro.Designer.CutPreview.Properties.Resources.Configs45Plus_small;
            this.pbDeep.Location = new System.Drawing.Point(185, 57);
            this.pbDeep.Name = "pbDeep";
            this.pbDeep.Size = new System.Drawing.Size(20, 20);
            this.pbDeep.TabIndex = 42;
            this.pbDeep.TabStop = false;
            // 
            // edDebossPercentage
            // 
            this.edDebossPercentage.AltIncrement = 0.01F;
            this.edDebossPercentage.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edDebossPercentage.ButtonsOnly = false;
            this.edDebossPercentage.ButtonsUseParentFont = false;
            this.edDebossPercentage.ButtonWidth = 18;
            this.edDebossPercentage.CtrlIncrement = 1F;
            this.edDebossPercentage.Increment = 1F;
            this.edDebossPercentage.IntegerOnly = true;
            this.edDebossPercentage.Location = new System.Drawing.Point(93, 178);
            this.edDebossPercentage.Margin = new System.Windows.Forms.Padding(4);
            this.edDebossPercentage.MaximumValue = 100F;
            this.edDebossPercentage.MinimumValue = 1F;
            this.edDebossPercentage.Name = "edDebossPercentage";
            this.edDebossPercentage.ReadOnly = false;
            this.edDebossPercentage.SelectionLength = 0;
            this.edDebossPercentage.Size = new System.Drawing.Size(84, 23);
            this.edDebossPercentage.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Flat;
            this.edDebossPercentage.TabIndex = 5;
            this.edDebossPercentage.Value = 1F;
            this.edDebossPercentage.ValueString = "1";
            this.edDebossPercentage.ValueChanged += new System.EventHandler(this.PercentageChange);
            // 
            // pbIntricate
            // 
            this.pbIntricate.Image = global::Torriro.Designer.CutPreview.Properties.Resources.Configs52_small;
            this.pbIntricate.Location = new System.Drawing.Point(185, 119);
            this.pbIntricate.Name = "pbIntricate";
            this.pbIntricate.Size = new System.Drawing.Size(20, 20);
            this.pbIntricate.TabIndex = 41;
            this.pbIntricate.TabStop = false;
            // 
            // lblNinety
            // 
            this.lblNinety.AutoSize = true;
            this.lblNinety.Location = new System.Drawing.Point(14, 149);
            this.lblNinety.Name = "lblNinety";
            this.lblNinety.Size = new System.Drawing.Size(47, 16);
            this.lblNinety.TabIndex = 4;
            this.lblNinety.Text = "Ninety:";
            // 
            // pbPen
            // 
            this.pbPen.Image = global::Torriro.Designer.CutPreview.Properties.Resources.ConfigsPen_small;
            this.pbPen.Location = new System.Drawing.Point(185, 212);
            this.pbPen.Name = "pbPen";
            this.pbPen.Size = new System.Drawing.Size(20, 20);
            this.pbPen.TabIndex = 40;
            this.pbPen.TabStop = false;
            // 
            // edNinetyPercentage
            // 
            this.edNinetyPercentage.AltIncrement = 0.01F;
            this.edNinetyPercentage.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edNinetyPercentage.ButtonsOnly = false;
            this.edNinetyPercentage.ButtonsUseParentFont = false;
            this.edNinetyPercentage.ButtonWidth = 18;
            this.edNinetyPercentage.CtrlIncrement = 1F;
            this.edNinetyPercentage.Increment = 1F;
            this.edNinetyPercentage.IntegerOnly = true;
            this.edNinetyPercentage.Location = new System.Drawing.Point(93, 147);
            this.edNinetyPercentage.Margin = new System.Windows.Forms.Padding(4);
            this.edNinetyPercentage.MaximumValue = 100F;
            this.edNinetyPercentage.MinimumValue = 1F;
            this.edNinetyPercentage.Name = "edNinetyPercentage";
            this.edNinetyPercentage.ReadOnly = false;
            this.edNinetyPercentage.SelectionLength = 0;
            this.edNinetyPercentage.Size = new System.Drawing.Size(84, 23);
            this.edNinetyPercentage.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Flat;
            this.edNinetyPercentage.TabIndex = 4;
            this.edNinetyPercentage.Value = 1F;
            this.edNinetyPercentage.ValueString = "1";
            this.edNinetyPercentage.ValueChanged += new System.EventHandler(this.PercentageChange);
            // 
            // pbNinety
            // 
            this.pbNinety.Image = global::Torriro.Designer.CutPreview.Properties.Resources.Configs90_small;
            this.pbNinety.Location = new System.Drawing.Point(185, 150);
            this.pbNinety.Name = "pbNinety";
            this.pbNinety.Size = new System.Drawing.Size(20, 20);
            this.pbNinety.TabIndex = 39;
            this.pbNinety.TabStop = false;
            // 
            // lblPen
            // 
            this.lblPen.AutoSize = true;
            this.lblPen.Location = new System.Drawing.Point(14, 211);
            this.lblPen.Name = "lblPen";
            this.lblPen.Size = new System.Drawing.Size(33, 16);
            this.lblPen.TabIndex = 6;
            this.lblPen.Text = "Pen:";
            // 
            // pbDeboss
            // 
            this.pbDeboss.Image = global::Torriro.Designer.CutPreview.Properties.Resources.ConfigsDeboss_small;
            this.pbDeboss.Location = new System.Drawing.Point(185, 181);
            this.pbDeboss.Name = "pbDeboss";
            this.pbDeboss.Size = new System.Drawing.Size(20, 20);
            this.pbDeboss.TabIndex = 38;
            this.pbDeboss.TabStop = false;
            // 
            // edPenPercentage
            // 
            this.edPenPercentage.AltIncrement = 0.01F;
            this.edPenPercentage.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edPenPercentage.ButtonsOnly = false;
            this.edPenPercentage.ButtonsUseParentFont = false;
            this.edPenPercentage.ButtonWidth = 18;
            this.edPenPercentage.CtrlIncrement = 1F;
            this.edPenPercentage.Increment = 1F;
            this.edPenPercentage.IntegerOnly = true;
            this.edPenPercentage.Location = new System.Drawing.Point(93, 209);
            this.edPenPercentage.Margin = new System.Windows.Forms.Padding(4);
            this.edPenPercentage.MaximumValue = 100F;
            this.edPenPercentage.MinimumValue = 1F;
            this.edPenPercentage.Name = "edPenPercentage";
            this.edPenPercentage.ReadOnly = false;
            this.edPenPercentage.SelectionLength = 0;
            this.edPenPercentage.Size = new System.Drawing.Size(84, 23);
            this.edPenPercentage.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Flat;
            this.edPenPercentage.TabIndex = 6;
            this.edPenPercentage.Value = 1F;
            this.edPenPercentage.ValueString = "1";
            this.edPenPercentage.ValueChanged += new System.EventHandler(this.PercentageChange);
            // 
            // pbNormal
            // 
            this.pbNormal.Image = global::Torriro.Designer.CutPreview.Properties.Resources.Configs45_small;
            this.pbNormal.Location = new System.Drawing.Point(185, 26);
            this.pbNormal.Name = "pbNormal";
            this.pbNormal.Size = new System.Drawing.Size(20, 20);
            this.pbNormal.TabIndex = 37;
            this.pbNormal.TabStop = false;
            // 
            // lblIntricate
            // 
            this.lblIntricate.AutoSize = true;
            this.lblIntricate.Location = new System.Drawing.Point(14, 118);
            this.lblIntricate.Name = "lblIntricate";
            this.lblIntricate.Size = new System.Drawing.Size(59, 16);
            this.lblIntricate.TabIndex = 8;
            this.lblIntricate.Text = "Intricate:";
            // 
            // edVinylPercentage
            // 
            this.edVinylPercentage.AltIncrement = 0.01F;
            this.edVinylPercentage.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edVinylPercentage.ButtonsOnly = false;
            this.edVinylPercentage.ButtonsUseParentFont = false;
            this.edVinylPercentage.ButtonWidth = 18;
            this.edVinylPercentage.CtrlIncrement = 1F;
            this.edVinylPercentage.Increment = 1F;
            this.edVinylPercentage.IntegerOnly = true;
            this.edVinylPercentage.Location = new System.Drawing.Point(93, 240);
            this.edVinylPercentage.Margin = new System.Windows.Forms.Padding(4);
            this.edVinylPercentage.MaximumValue = 100F;
            this.edVinylPercentage.MinimumValue = 1F;
            this.edVinylPercentage.Name = "edVinylPercentage";
            this.edVinylPercentage.ReadOnly = false;
            this.edVinylPercentage.SelectionLength = 0;
            this.edVinylPercentage.Size = new System.Drawing.Size(84, 23);
            this.edVinylPercentage.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Flat;
            this.edVinylPercentage.TabIndex = 7;
            this.edVinylPercentage.Value = 1F;
            this.edVinylPercentage.ValueString = "1";
            this.edVinylPercentage.ValueChanged += new System.EventHandler(this.PercentageChange);
            // 
            // edIntricatePercentage
            // 
            this.edIntricatePercentage.AltIncrement = 0.01F;
            this.edIntricatePercentage.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edIntricatePercentage.ButtonsOnly = false;
            this.edIntricatePercentage.ButtonsUseParentFont = false;
            this.edIntricatePercentage.ButtonWidth = 18;
            this.edIntricatePercentage.CtrlIncrement = 1F;
            this.edIntricatePercentage.Increment = 1F;
            this.edIntricatePercentage.IntegerOnly = true;
            this.edIntricatePercentage.Location = new System.Drawing.Point(93, 116);
            this.edIntricatePercentage.Margin = new System.Windows.Forms.Padding(4);
            this.edIntricatePercentage.MaximumValue = 100F;
            this.edIntricatePercentage.MinimumValue = 1F;
            this.edIntricatePercentage.Name = "edIntricatePercentage";
            this.edIntricatePercentage.ReadOnly = false;
            this.edIntricatePercentage.SelectionLength = 0;
            this.edIntricatePercentage.Size = new System.Drawing.Size(84, 23);
            this.edIntricatePercentage.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Flat;
            this.edIntricatePercentage.TabIndex = 3;
            this.edIntricatePercentage.Value = 1F;
            this.edIntricatePercentage.ValueString = "1";
            this.edIntricatePercentage.ValueChanged += new System.EventHandler(this.PercentageChange);
            // 
            // lblVinyl
            // 
            this.lblVinyl.AutoSize = true;
            this.lblVinyl.Location = new System.Drawing.Point(14, 242);
            this.lblVinyl.Name = "lblVinyl";
            this.lblVinyl.Size = new System.Drawing.Size(39, 16);
            this.lblVinyl.TabIndex = 20;
            this.lblVinyl.Text = "Vinyl:";
            // 
            // lblDeep
            // 
            this.lblDeep.AutoSize = true;
            this.lblDeep.Location = new System.Drawing.Point(14, 56);
            this.lblDeep.Name = "lblDeep";
            this.lblDeep.Size = new System.Drawing.Size(41, 16);
            this.lblDeep.TabIndex = 10;
            this.lblDeep.Text = "Deep:";
            // 
            // edDeepPercentage
            // 
            this.edDeepPercentage.AltIncrement = 0.01F;
            this.edDeepPercentage.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edDeepPercentage.ButtonsOnly = false;
            this.edDeepPercentage.ButtonsUseParentFont = false;
            this.edDeepPercentage.ButtonWidth = 18;
            this.edDeepPercentage.CtrlIncrement = 1F;
            this.edDeepPercentage.Increment = 1F;
            this.edDeepPercentage.IntegerOnly = true;
            this.edDeepPercentage.Location = new System.Drawing.Point(93, 54);
            this.edDeepPercentage.Margin = new System.Windows.Forms.Padding(4);
            this.edDeepPercentage.MaximumValue = 100F;
            this.edDeepPercentage.MinimumValue = 1F;
            this.edDeepPercentage.Name = "edDeepPercentage";
            this.edDeepPercentage.ReadOnly = false;
            this.edDeepPercentage.SelectionLength = 0;
            this.edDeepPercentage.Size = new System.Drawing.Size(84, 23);
            this.edDeepPercentage.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Flat;
            this.edDeepPercentage.TabIndex = 1;
            this.edDeepPercentage.Value = 1F;
            this.edDeepPercentage.ValueString = "1";
            this.edDeepPercentage.ValueChanged += new System.EventHandler(this.PercentageChange);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BtnGlyph = null;
            this.btnCancel.BtnImage = null;
            this.btnCancel.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Checked = false;
            this.btnCancel.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FillColor = System.Drawing.Color.White;
            this.btnCancel.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnCancel.GlyphOffsetX = 0;
            this.btnCancel.GlyphOffsetY = 0;
            this.btnCancel.HoverColor = System.Drawing.Color.Blue;
            this.btnCancel.LabelOffsetX = 0;
            this.btnCancel.LabelOffsetY = 0;
            this.btnCancel.Location = new System.Drawing.Point(260, 356);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NumGlyphs = 1;
            this.btnCancel.PopupControl = null;
            this.btnCancel.PopupMenu = null;
            this.btnCancel.ShowCornerHighlight = false;
            this.btnCancel.SideTabCaption = "";
            this.btnCancel.Size = new System.Drawing.Size(129, 28);
            this.btnCancel.SplitPopupButton = false;
            this.btnCancel.SuppressPopupGlyph = false;
            this.btnCancel.TabDown = false;
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ToggleOffText = "Off";
            this.btnCancel.ToggleOnText = "On";
            this.btnCancel.Type = Torriro.Common.Controls.WizButtonType.Button;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BtnGlyph = null;
            this.btnOK.BtnImage = null;
            this.btnOK.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK.Checked = false;
            this.btnOK.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.FillColor = System.Drawing.Color.FromArgb(((int)(75)), ((int)(185)), ((int)(88)));
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnOK.GlyphOffsetX = 0;
            this.btnOK.GlyphOffsetY = 0;
            this.btnOK.HoverColor = System.Drawing.Color.Blue;
            this.btnOK.LabelOffsetX = 0;
            this.btnOK.LabelOffsetY = 0;
            this.btnOK.Location = new System.Drawing.Point(117, 356);
            this.btnOK.Name = "btnOK";
            this.btnOK.NumGlyphs = 1;
            this.btnOK.PopupControl = null;
            this.btnOK.PopupMenu = null;
            this.btnOK.ShowCornerHighlight = false;
            this.btnOK.SideTabCaption = "";
            this.btnOK.Size = new System.Drawing.Size(129, 28);
            this.btnOK.SplitPopupButton = false;
            this.btnOK.SuppressPopupGlyph = false;
            this.btnOK.TabDown = false;
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.ToggleOffText = "Off";
            this.btnOK.ToggleOnText = "On";
            this.btnOK.Type = Torriro.Common.Controls.WizButtonType.Button;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmCutSpeeds
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(514, 439);
            this.Controls.Add(this.wizPanel1);
            this.IsResizable = false;
            this.IsShort = true;
            this.Name = "frmCutSpeeds";
            this.Padding = new System.Windows.Forms.Padding(9, 37, 9, 9);
            this.Text = "Cut Speeds";
            this.UseStatus = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCutSpeeds_KeyDown);
            this.Controls.SetChildIndex(this.btnSysHelp, 0);
            this.Controls.SetChildIndex(this.btnSysClose, 0);
            this.Controls.SetChildIndex(this.btnSysMin, 0);
            this.Controls.SetChildIndex(this.btnSysMax, 0);
            this.Controls.SetChildIndex(this.wizPanel1, 0);
            this.wizPanel1.ResumeLayout(false);
            this.gbDense.ResumeLayout(false);
            this.gbDense.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSpeedPercentage)).EndInit();
            this.gbSpeedPercentage.ResumeLayout(false);
            this.gbSpeedPercentage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFront)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCrease)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVinyl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIntricate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNinety)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDeboss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNormal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
