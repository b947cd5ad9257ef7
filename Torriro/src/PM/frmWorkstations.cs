/*
 * Builds the workstations window from its designer layout, then sets its title to a localized
 * string, after InitializeComponent so the designer text does not overwrite it.
 */
using Torriro.Common.Core;
using Torriro.Common.Products;
using System.Windows.Forms;

namespace Torriro.PM
{
    public partial class frmWorkstations : Torriro.Common.UI.frmWizBaseForm
    {
        public frmWorkstations()
        {
            InitializeComponent();

            LoadCaptions();
        }

        private void LoadCaptions()
        {
            this.Text = Localization.GetLocaleString(16275);
        }
    }
}
