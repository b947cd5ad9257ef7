/*
 * Runs a step-by-step pen setup dialog for the cutter reached through the shared spooler. Each OK
 * press first checks the spooler is still enabled, then advances a SetupState, sends the matching
 * spooler command and updates the instruction text. On load the dialog requires an attached device
 * with AC power. If the device is not powered up, it shows the cut prep form and runs a background
 * worker that spins until that form's Continue or Cancel handler sets a flag; the worker's
 * completion then powers up or resets and closes. The pen speed percentage is read from the
 * CutSpeeds section of configs.dat and written back there before each pen run.
 */
using System;
using System.Windows.Forms;
using Torriro.CutEngine.Business;
using Torriro.Common.UI;
using Torriro.CutEngine.UI;
using System.ComponentModel;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Controls;
using System.Drawing;
using Torriro.Common.Core;
using System.Threading.Tasks;
using Torriro.Common;

namespace Torriro.Designer.CutPreview
{
    public partial class frmPenSetup : frmWizBaseForm
    {
        private ConvertConfig configs;

        private CMCSpooler spooler;
        /// <summary>
        /// Starts at the enum's default zero value; btnOK_Click increments it before switching, so
        /// each press moves one value along and the cases are met in enum order.
        /// </summary>
        private SetupState state;

        // Cut Prep (i.e. Align) handling
        private frmCutPrep formCutPrep = new frmCutPrep();
        private BackgroundWorker alignWorker;
        /// <summary>
        /// Set by the cut prep form's Continue and Cancel handlers and polled by the worker thread;
        /// together they decide whether the completion handler powers up or closes.
        /// </summary>
        private bool isCutPrepCanceled = false;
        private bool isCutPrepOKed = false;

        public frmPenSetup(ConvertConfig configs)
        {
            InitializeComponent();
            LoadCaptions();
            spooler = ControllerGlobals.Spooler;
            this.configs = configs;
            // Centres OK in the panel: (418 - 127) / 2 gives an X of 145 with the designer sizes.
            btnOK.Location = new System.Drawing.Point((pnlInstructions.Width - btnOK.Width) / 2, btnOK.Location.Y);


            IniFile iniFile = new IniFile(Localization.GetWizPath() + @"\Configs\configs.dat");
            // Falls back to 100 when the key is missing; the up-down control limits the value to 1
            // through 100.
            edPenPercentage.Value = iniFile.GetInt("CutSpeeds", "PenSpeedPercent", 100);
        }

        private void LoadCaptions()
        {
            this.Text = Localization.GetLocaleString(1890);//"Pen Setup";
            this.pnlInstructions.Caption = Localization.GetLocaleString(1891);//"Instructions";
            this.lblInstructions.Text = Localization.GetLocaleString(1892);//"Click 'Lower' to place pen down.";

            this.btnDrawAgain.Text = Localization.GetLocaleString(1897);//"Draw Again";
            this.btnOK.Text = Localization.GetLocaleString(Localization.iOK); //"OK";

            lblPen.Text = Localization.GetLocaleString(1847) + " %:";
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Checked on every press, so a cutter lost partway through closes the dialog before
            // any further command is sent.
            if (!spooler.IsEnabled())
            {
                MessageBox.Show(Localization.GetLocaleString(21057));//The cutter is no longer available.
                Close();
                return;
            }

            // Incremented before the switch, so the first press lands on the value after the
            // default.
            state += 1;

            switch (state)
            {
                case SetupState.LowerPen:
                    spooler.LowerPen();
                    lblInstructions.Text = Localization.GetLocaleString(1893);//"Click 'Raise' to raise the pen."
                    break;
                case SetupState.RaisePen:
                    spooler.RaisePen();
                    lblInstructions.Text = Localization.GetLocaleString(1894);//"Click 'Draw' to send the pen to its corners and cross patterns."
                    break;
                case SetupState.RunPen:
                    // Disabled during the run so that Return or Space, which go through the
                    // Enabled check in KeyDown, cannot start a second run.
                    btnOK.Enabled = false;
                    spooler.CurrentTool = ToolType.Object;
                    IniFile iniFile = new IniFile(Localization.GetWizPath() + @"\Configs\configs.dat");
                    // The chosen speed is stored before RunPen so the saved value matches the run
                    // about to start.
                    iniFile.WriteString("CutSpeeds", "PenSpeedPercent", edPenPercentage.Value.ToString());
                    if (spooler.RunPen())
                    {
                        btnOK.Enabled = true;

                        // Moves OK to the left of Draw Again with a 14 pixel gap: 216 - 127 - 14
                        // gives 75, the designer's original X.
                        btnOK.Location = new System.Drawing.Point(btnDrawAgain.Location.X - btnOK.Width - 14, btnOK.Location.Y);
                        btnDrawAgain.Visible = true;

                        lblInstructions.Text = Localization.GetLocaleString(1895);//"All set! If you feel the pen is lifting too much or catching then you can ave it draw again."
                    }
                    else MessageBox.Show(Localization.GetLocaleString(17385));
                    break;
                case SetupState.SetDepth:
                    // Restores the centred OK position now that Draw Again is hidden again.
                    btnOK.Location = new System.Drawing.Point((pnlInstructions.Width - btnOK.Width) / 2, btnOK.Location.Y);
                    btnDrawAgain.Visible = false;

                    lblInstructions.Text = Localization.GetLocaleString(1896);//"When you click OK the machine will return to the start position, then the cut will begin."
                    btnOK.Text = Localization.GetLocaleString(1373);//"Cut"
                    break;
                case SetupState.Done:
                    Close();
                    break;
            }
        }

        private void frmPenSetup_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // Resets the spooler before closing so that Escape abandons the sequence at
                    // whatever step it has reached.
                    spooler.Reset();
                    Close();
                    break;
                case Keys.Return:
                case Keys.Space:
                    // Routes the keys through the same handler as a click, so they advance the
                    // state only when the button itself would accept a click.
                    if (btnOK.Enabled) btnOK_Click(btnOK, new EventArgs());
                    break;
            }
        }

        private void btnDrawAgain_Click(object sender, EventArgs e)
        {
            btnOK.Enabled = false;
            btnDrawAgain.Enabled = false;
            // Saves the speed again, because the user may have changed it since the last run.
            IniFile iniFile = new IniFile(Localization.GetWizPath() + @"\Configs\configs.dat");
            iniFile.WriteString("CutSpeeds", "PenSpeedPercent", edPenPercentage.Value.ToString());
            spooler.RunPen();
            btnDrawAgain.Enabled = true;
            btnOK.Enabled = true;
        }

        private void frmPenSetup_Load(object sender, EventArgs e)
        {
            // Keeps the cut prep form hidden unless the unpowered path below shows it.
            formCutPrep.Visible = false;

            if (!spooler.IsDeviceAttached)
            {
                MessageBox.Show(Localization.GetLocaleString(1992), Localization.GetLocaleString(1993), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }

            if (!spooler.HasACPower())
            {
                MessageBox.Show(Localization.GetLocaleString(24), Localization.GetLocaleString(1993), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }
            
            // A device that is not powered up takes the alignment path, which shows cut prep and
            // then either powers up or closes this dialog.
            if (!spooler.HasPower())
            {
                formCutPrep.ContinueClicked += formCutPrep_ContinueClicked;
                formCutPrep.CancelClicked += formCutPrep_CancelClicked;

                // Posted, so the prompt opens once this dialog's modal loop runs: Mono disables the
                // windows already open when that loop starts, and a prompt shown here took no clicks.
                BeginInvoke((Action)DoAlignmentCheck);
                return;
            }
            // Reached only when no cut prep is needed; on the alignment path, TopMost is set after
            // cut prep completes.
            TopMost = true;
        }

        #region Alignment Check
        private void DoAlignmentCheck()
        {
            CheckAlignmentModal();
            // Runs Application.DoEvents on a task and blocks the UI thread until that task
            // finishes.
            Task blockOnAlign = new Task(Application.DoEvents);     // see if we can simply block
            blockOnAlign.Start();
            Task.WaitAll(new Task[] { blockOnAlign });              // block
        }

        private void CheckAlignmentModal()
        {
            // Disposes any earlier worker so that a repeated check leaves only one worker with
            // these handlers attached.
            if (alignWorker != null)
            {
                alignWorker.Dispose();
                alignWorker = null;
            }

            if (formCutPrep != null)
            {
                formCutPrep.InitAlignOnly();
                formCutPrep.Show();
                formCutPrep.Focus();

                // Disables this dialog while cut prep is shown so that input goes to the prep
                // form; the completion handler enables it again.
                Enabled = false;
            }

            // Setup backgroud worker
            alignWorker = new BackgroundWorker();
            alignWorker.DoWork += Make_Sure_We_Are_Aligned;
            alignWorker.RunWorkerCompleted += Back_From_Make_Sure_We_Are_Aligned;

            alignWorker.RunWorkerAsync();
        }

        void Back_From_Make_Sure_We_Are_Aligned(object sender, RunWorkerCompletedEventArgs e)
        {
            // A Continue click leads to power-up; a Cancel click leaves isCutPrepOKed false, so
            // the spooler is reset and the dialog closes.
            if (isCutPrepOKed)
            {
                spooler.PowerUp(configs);

                if (formCutPrep != null)
                    formCutPrep.Hide();

                // For clamps, make sure clamps are on, but LED's
                if (CMCRec.UsesClampLEDs(spooler.HardwareFlavor))
                {
                    // The head LED breathes green once the machine has homed and yellow before
                    // that.
                    spooler.SetZ1Z2HeadLed(
                        LEDPattern.Breathe,
                        spooler.HasHomed
                            ? LEDColor.Green
                            : LEDColor.Yellow);

                    spooler.SetZ1Z2ClampLEDs(
                        LEDColor.Green,
                        LEDPattern.Breathe);
                }
                TopMost = true;// Bring this form on top of cut prep after its done
            }
            else
            {
                spooler.Reset();
                Close();
            }
            // Both flags are cleared here so that a later alignment check starts from a clean
            // state.
            isCutPrepCanceled = false;
            isCutPrepOKed = false;

            // Enable UI
            Enabled = true;
        }

        private void Make_Sure_We_Are_Aligned(object sender, DoWorkEventArgs e)
        {
            // Cleared at the start so that a click left over from an earlier check cannot end this
            // loop at once.
            isCutPrepOKed = false;
            isCutPrepCanceled = false;
            // Spins until Continue sets isCutPrepOKed or Cancel sets isCutPrepCanceled; after a
            // break, isCutPrepOKed is still false.
            while (!isCutPrepOKed)
            {
                if (isCutPrepCanceled) break;
                Application.DoEvents();
            }
        }

        void formCutPrep_CancelClicked(object sender, EventArgs e)
        {
            isCutPrepCanceled = true;
        }

        void formCutPrep_ContinueClicked(object sender, EventArgs e)
        {
            isCutPrepOKed = true;
        }
        #endregion Alignment Check

        private void frmPenSetup_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }

    }
}
