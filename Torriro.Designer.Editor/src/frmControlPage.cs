using Torriro.Common;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.UI;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Torriro.Designer.Editor
{
    public partial class frmControlPage : frmWizBaseForm
    {
        public frmControlPage()
        {
            InitializeComponent();
            LoadCaptions();
        }

        /// <summary>
        /// Gets the control panel.
        /// </summary>
        /// <value>The control panel.</value>
        public UserControl ControlPanel
        {
            get
            {
                if (panel1.Controls.Count > 0)
                {
                    // The hosted panel is always the last child of panel1; both constructors and
                    // ChangeUserControl add it last, and the cast throws if that child is not a
                    // UserControl.
                    return (UserControl)panel1.Controls[panel1.Controls.Count - 1];
                }

                // Returns null when nothing is hosted, as after the parameterless constructor.
                return null;
            }
        }

        public frmControlPage(UserControl controlPanel, string formName)
        {
            InitializeComponent();

            panel1.Controls.Add(controlPanel);
            Text = formName;

            controlPanel.Tag = 1;
            controlPanel.Dock = DockStyle.Fill;
            // The window's minimum size is the panel's minimum plus 4 by 34, which matches the
            // form padding of 2 left, 2 right, 33 top and 2 bottom, rounded up by one. A 600 by
            // 400 panel gives a 604 by 434 form.
            MinimumSize = controlPanel.MinimumSize + new Size(4, 34);

            controlPanel.Parent = panel1;
        }

        /// <summary>
        /// Changes the user control.
        /// </summary>
        /// <param name="control">The control.</param>
        public void ChangeUserControl(UserControl control)
        {
            // This throws when panel1 is empty, so it needs a panel already hosted. The old panel
            // is removed and then disposed, which means it must not be reused by the caller.
            Control oldControl = panel1.Controls[panel1.Controls.Count - 1];
            panel1.Controls.RemoveAt(panel1.Controls.Count - 1);
            oldControl.Dispose();
            panel1.Controls.Add(control);

            control.Tag = 1;
            control.Dock = DockStyle.Fill;
            // The minimum size is recomputed because the new panel may need a different minimum
            // size than the old one.
            MinimumSize = control.MinimumSize + new Size(4, 34);

            control.Parent = panel1;
        }

        /// <summary>
        /// Sets the dialog result.
        /// </summary>
        /// <param name="result">The result.</param>
        internal void SetDialogResult(DialogResult result)
        {
            DialogResult = result;
            Close();
        }

        private void frmControlPage_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ControlPanel == null)
            {
                return;
            }

            // Worker threads of a browse panel are cancelled before the form closes, so they never
            // touch controls that are being disposed.
            if (ControlPanel is ucBrowse)
            {
                ((ucBrowse)ControlPanel).CancelWorkerThreads();
            }
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_DEVICECHANGE = 0x0219;

            // Device-change notices reach only top-level windows. They are forwarded to every
            // child of panel1 so the hosted panel can react, and then they also go through normal
            // handling.
            if (m.Msg == WM_DEVICECHANGE)
            {
                for (int x = 0; x < panel1.Controls.Count; x++)
                {
                    Common.Win32Api.SendMessage(panel1.Controls[x].Handle, m.Msg, m.WParam, m.LParam);
                }
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Loads the captions.
        /// </summary>
        private void LoadCaptions()
        {
            helpToolStripMenuItem.Text = Localization.GetLocaleString(6518);
            manualToolStripMenuItem.Text = Localization.GetLocaleString(3043);
            frameshopHelpToolStripMenuItem.Text = Localization.GetLocaleString(18924);
            torriroWebToolStripMenuItem.Text = Localization.GetLocaleString(1999);
            torriroKnowledgeBaseToolStripMenuItem.Text = Localization.GetLocaleString(18748);
        }

        /// <summary>
        /// Handles the Click event of the manualToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void manualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The manual item does nothing unless a browse panel is hosted.
            if (ControlPanel is ucBrowse)
            {
                HelpSystem.LaunchHelpConsole("browse_manual");  
            }
        }

        /// <summary>
        /// Handles the Click event of the frameshopHelpToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void frameshopHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HelpSystem.LaunchHelpConsole(string.Empty);
        }

        /// <summary>
        /// Handles the Click event of the torriroKnowledgeBaseToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void torriroKnowledgeBaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HelpSystem.LaunchKnowledgeBase();
        }

        /// <summary>
        /// Handles the Click event of the torriroWebToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void torriroWebToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The link target is the same localized string used as this item's caption.
            System.Diagnostics.Process.Start("http://" + Localization.GetLocaleString(1999));
        }
    }
}
