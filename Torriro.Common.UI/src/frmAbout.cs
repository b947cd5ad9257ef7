/*
 * About dialog whose captions are replaced with localized text after the designer builds the
 * controls; right-clicking the credits label slides its panel rightward, and OK closes the dialog.
 */
using System;
using System.Windows.Forms;
using Torriro.Common.Controls;

namespace Torriro.Common.UI
{
    public partial class frmAbout : frmWizBaseForm
    {
        public frmAbout()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the controls this writes to.
            LoadCaptions();
        }

        private void LoadCaptions()
        {
            btnOK.Text = Core.Localization.GetLocaleString(Core.LocalizationId.CmmnOK);
            wizPanel1.Caption = Core.Localization.GetLocaleString(Core.LocalizationId.CmmnCredits) + ":";
            Text = Core.Localization.GetLocaleString(Core.LocalizationId.AbtTitle);
        }

        private void label2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks >= 1)
                ShowEgg();
        }

        private void ShowEgg()
        {
            // Shifts 15 px per pass, pumping messages so each shift paints, until Left reaches the
            // form's Right.
            while (this.wizPanel1.Left < this.Right)
            {
                this.wizPanel1.Left += 15;
                Application.DoEvents();
            }
        }

        private void wizButton1_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
