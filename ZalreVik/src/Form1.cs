/*
 * Runs a borderless installer window whose step panels are stacked in one area of the form.
 * ChangePanel records the state being left and the state entered, runs that state's setup, and
 * brings the matching panel to the front. The Start step reads registry data through SetupTests
 * and enables the install button only when an install is needed. The progress step runs the
 * bundled client installer, waits, writes a registry value and moves to Finished. The constructor
 * loads captions, and Form1_Load must create setup before the first ChangePanel, because InitStart
 * and InitProgress both read it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Torriro.Common;

namespace ZalreVik
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Created in Form1_Load and null before it; InitStart, InitProgress and
        /// btnProgressQuit_Click all dereference it.
        /// </summary>
        private SetupTests setup;
        /// <summary>
        /// Computed by InitProgress on entry to ClientUpdate or Progress, and read by
        /// btnProgressNext_Click to decide whether the client installer runs.
        /// </summary>
        private bool needClientInstall;
        /// <summary>
        /// Left at the enum default (Start) until the first ChangePanel, so Form1_Load opens the
        /// start panel.
        /// </summary>
        private InstallerState currentState;
        private InstallerState previousState;

        /// <summary>
        /// Applied by the hover handlers below, which put the text back to normalColor on mouse
        /// leave.
        /// </summary>
        private Color hoverColor = Color.Blue;
        private Color normalColor = Color.White;

        public Form1()
        {
            InitializeComponent();
            // Must follow InitializeComponent because it writes into the controls that call
            // creates, replacing their designer text with locale strings.
            LoadCaptions();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            setup = new SetupTests();
            lblInstallerVersion.Text = InstallerUtil.VersionString(
                new Version(Application.ProductVersion));
            ChangePanel(currentState);
        }

        /// <summary>
        /// Each caption is looked up by a numeric index through InstallerUtil.GetLocaleString, and
        /// two of them get a trailing colon.
        /// </summary>
        private void LoadCaptions()
        {
            lblContactUs.Text = InstallerUtil.GetLocaleString(28);
            lblReleaseNotes.Text = InstallerUtil.GetLocaleString(20);
            lblAdvanced.Text = InstallerUtil.GetLocaleString(25);
            btnAdminClient.Text = InstallerUtil.GetLocaleString(32);
            btnAdminDriver.Text = InstallerUtil.GetLocaleString(31);
            lblProgressCaption.Text = InstallerUtil.GetLocaleString(41);
            btnProgressNext.Text = InstallerUtil.GetLocaleString(43);
            btnFinish.Text = InstallerUtil.GetLocaleString(47);
            lblFinishedMsg.Text = InstallerUtil.GetLocaleString(46);
            lblFSVersionCaption.Text = InstallerUtil.GetLocaleString(23) + ":";
            lblFSCaption.Text = InstallerUtil.GetLocaleString(21);
            lblPathCaption.Text = InstallerUtil.GetLocaleString(24) + ":";
            btnInstallClient.Text = InstallerUtil.GetLocaleString(27);
            lblProgressMsg.Text = InstallerUtil.GetLocaleString(42);
            btnProgressCancel.Text = InstallerUtil.GetLocaleString(39);
            lblStartMsg.Text = InstallerUtil.GetLocaleString(26);
            btnInstallDriverDone.Text = InstallerUtil.GetLocaleString(31);
            lblCompleteDriversMsg.Text = InstallerUtil.GetLocaleString(44);
            lblEmail.Text = InstallerUtil.GetLocaleString(53);
        }

        private void InitStart()
        {
            // Defaults used when no registry keys exist: the install button stays enabled, and the
            // path label shows a locale string instead of a folder.
            bool needInstall = true;
            bool foundKeys = false;
            setup.ReadFrameshopRegistryData();
            if (setup.HasFrameshopRegKeys)
            {
                Version installerVer = InstallerUtil.Version(Application.ProductVersion);
                foundKeys = setup.FoundExecutables;
                // An install is needed when the executables are missing or
                // IsHigherVersion(installer version, installed exe version) is true; otherwise the
                // button is greyed out and disabled.
                needInstall = !foundKeys || InstallerUtil.IsHigherVersion(installerVer, setup.FrameshopExeVersion);
            }

            btnInstallClient.Enabled = needInstall;
            btnInstallClient.BackColor = needInstall ? Color.FromArgb(75, 145, 88) : Color.Silver;
            lblStartMsg.Text = needInstall ? InstallerUtil.GetLocaleString(1) : InstallerUtil.GetLocaleString(2);
            lblPath.Text = foundKeys ? setup.EnterpriseDir : InstallerUtil.GetLocaleString(3);
            // The version label is left empty unless executables were found.
            lblFSVersion.Text = foundKeys ? InstallerUtil.VersionString(setup.FrameshopExeVersion) : string.Empty;
        }

        private void InitProgress()
        {
            // Uses the same rule as InitStart without checking HasFrameshopRegKeys, and is
            // recomputed on every entry to the progress panel.
            needClientInstall = (!setup.FoundExecutables) || InstallerUtil.IsHigherVersion(InstallerUtil.Version(Application.ProductVersion), setup.FrameshopExeVersion);
        }

        //Allows the entire form to become draggable (since we hid the title bar)
        protected override void WndProc(ref Message m)
        {
            // The base class computes the hit test first; any hit on the client area is then
            // reported as caption, so dragging anywhere on the bare form moves the title-less
            // window.
            if (m.Msg == Win32Api.WM_NCHITTEST)
            {
                base.WndProc(ref m);
                if ((int)m.Result == Win32Api.HTCLIENT)
                    m.Result = (IntPtr)Win32Api.HTCAPTION;
                return;
            }

            base.WndProc(ref m);
        }

        #region Nav hover colors

        /// <summary>
        /// The release-notes panel and label share these handlers, so hovering over either one
        /// recolors the label.
        /// </summary>
        private void btnReleaseNotes_MouseEnter(object sender, EventArgs e)
        {
            lblReleaseNotes.ForeColor = hoverColor;
        }

        private void btnReleaseNotes_MouseLeave(object sender, EventArgs e)
        {
            lblReleaseNotes.ForeColor = normalColor;
        }

        private void btnInstallDriver_MouseEnter(object sender, EventArgs e)
        {
            lblAdvanced.ForeColor = hoverColor;
        }

        private void btnInstallDriver_MouseLeave(object sender, EventArgs e)
        {
            lblAdvanced.ForeColor = normalColor;
        }


        /// <summary>
        /// Casts sender to Label and is wired only to the contact and email labels.
        /// </summary>
        private void lblContact_MouseEnter(object sender, EventArgs e)
        {
            ((Label)sender).ForeColor = hoverColor;
        }        
        
        private void lblContact_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).ForeColor = normalColor;
        }

        #endregion

        /// <summary>
        /// All step panels overlap, so the panel brought to the front is the one the user sees.
        /// </summary>
        private void ChangePanel(InstallerState newState)
        {
            previousState = currentState;
            currentState = newState;

            switch (newState)
            {
                case InstallerState.Start:
                    InitStart();
                    pnlStart.BringToFront();
                    break;
                case InstallerState.Admin:
                    // Start comes forward first; the narrower admin panel (x 433, width 326) then
                    // covers only the right side of the start panel (x 3, width 756), leaving the
                    // start details visible.
                    pnlStart.BringToFront();
                    pnlAdmin.BringToFront();
                    break;
                case InstallerState.Drivers:
                    pnlDrivers.BringToFront();
                    break;
                case InstallerState.ClientUpdate:
                    InitProgress();
                    pnlProgress.BringToFront();
                    break;
                case InstallerState.Progress:
                    InitProgress();
                    pnlProgress.BringToFront();
                    break;
                case InstallerState.Finished:
                    pnlFinished.BringToFront();
                    break;
            }
        }

        #region Events
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAdvanced_Click(object sender, EventArgs e)
        {
            // Clicking Advanced toggles between the admin and start panels.
            if (currentState == InstallerState.Admin)
                ChangePanel(InstallerState.Start);
            else
                ChangePanel(InstallerState.Admin);
        }

        private void btnStartNext_Click(object sender, EventArgs e)
        {
            ChangePanel(InstallerState.ClientUpdate);
        }

        private void btnProgressNext_Click(object sender, EventArgs e)
        {
            // Disabled before the wait loop, because DoEvents keeps handling clicks while it
            // spins.
            btnProgressNext.Enabled = false;
            if(needClientInstall)
            {
                Application.DoEvents();
                LaunchResourceExe("Frameshop_Client.exe", false);
                // The installer is launched without waiting for it to exit, so the code then spins
                // for about 10000 ms, pumping messages so the window keeps repainting.
                int waitUntil = Environment.TickCount + 10000;
                while (Environment.TickCount < waitUntil)
                {
                    Application.DoEvents();
                }
                Application.DoEvents();
            }

            string uninstallKeyPath = "SOFTWARE\\\\WOW6432Node\\\\Microsoft\\\\Windows\\\\CurrentVersion\\\\Uninstall\\\\{0177080D-AC55-4572-A4D1-8D17464405E0}";
            // Creates the key only when OpenSubKey returns null, then reopens it writable to set
            // DisplayIcon.
            if (Registry.LocalMachine.OpenSubKey(uninstallKeyPath) == null)
            {
                Registry.LocalMachine.CreateSubKey(uninstallKeyPath);
            }
            Registry.LocalMachine.OpenSubKey(uninstallKeyPath, true).SetValue("DisplayIcon", @"C:\Program Files (x86)\Contoso\Enterprise\Frameshop\Frameshop.exe", RegistryValueKind.String);
            ChangePanel(InstallerState.Finished);
        }

        /// <summary>
        /// Builds StartupPath plus a separator if missing, plus "Installation\" and the name. For
        /// example, C:\Setup becomes C:\Setup\Installation\Drivers\WizUSB_ECU.exe. It returns false
        /// after a message if the file is absent, and the callers ignore the result.
        /// </summary>
        private bool LaunchResourceExe(string name, bool waitForExit)
        {
            string installPath = Application.StartupPath;
            if (installPath.Length > 0 && installPath[installPath.Length - 1] != '\\')
                installPath += @"\";
            installPath += @"Installation\";
            if (!File.Exists(installPath + name))
            {
                MessageBox.Show(InstallerUtil.GetLocaleString(12) + installPath + name);
                return false;
            }

            InstallerUtil.LaunchExternalApplication(installPath, name, String.Empty, waitForExit);
            return true;
        }

        private void btnReleaseNotes_Click(object sender, EventArgs e)
        {
            // Opens the release-notes page through the shell's default handler.
            Process.Start("https://contoso.example/wiki/spaces/FrameShop7x/pages/1663500657");
        }

        private void lblContactUs_Click(object sender, EventArgs e)
        {
            Process.Start("mailto:info@contoso.example" + "?subject=" + "Customer Inquiry");
        }

        private void btnAdminClient_Click(object sender, EventArgs e)
        {
            LaunchResourceExe("Frameshop_Client.exe", false);
        }

        private void btnAdminDriver_Click(object sender, EventArgs e)
        {
            // The driver panel opens only on a 64-bit OS; otherwise a message is shown and the
            // state is unchanged.
            if (!Environment.Is64BitOperatingSystem)
            {
                MessageBox.Show(InstallerUtil.GetLocaleString(17));
                return;
            }
            ChangePanel(InstallerState.Drivers);
        }

        private void btnInstallECU_Click(object sender, EventArgs e)
        {
            LaunchResourceExe(@"Drivers\WizUSB_ECU.exe", false);
        }

        private void btnInstallDriverpak_Click(object sender, EventArgs e)
        {
            LaunchResourceExe(@"Drivers\Bim\USB_Setup.exe", false);
        }

        private void btnProgressQuit_Click(object sender, EventArgs e)
        {
            // The path is built by plain concatenation, so EnterpriseDir must end with a
            // separator. The application is started without waiting, and the form then closes.
            InstallerUtil.LaunchExternalApplication(setup.EnterpriseDir + @"Frameshop\", "Frameshop.exe", String.Empty, false);
            Close();
        }

        private void btnProgressCancel_Click(object sender, EventArgs e)
        {
            // Returning to Start re-runs InitStart, which reads the registry data again.
            ChangePanel(InstallerState.Start);
        }

        private void btnDriversBack_Click(object sender, EventArgs e)
        {
            // Sends the driver panel behind the others, which reveals the panel under it;
            // currentState is left unchanged.
            pnlDrivers.SendToBack();
        }

        #endregion
    }
}
