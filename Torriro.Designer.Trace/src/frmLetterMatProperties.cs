// The letter mat's properties (Letter Mat > Set LMX Properties): its title, the smallest letter
// height and whether letters keep their aspect ratio; the caller copies them back on OK.
using System;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.UI;

namespace Torriro.Designer.Trace
{
    /// <summary>
    /// Modal dialog whose three properties read and write the controls directly, so the caller sets
    /// them before ShowDialog and reads them back after DialogResult.OK; nothing is stored
    /// elsewhere.
    /// </summary>
    public class frmLetterMatProperties : frmWizBaseForm
    {
        private Label lblTitle;
        private WizTextBox edTitle;
        private Label lblMinHeight;
        private WizUpDown2 edMinHeight;
        private WizCheckBox cbForceKAR;
        private WizButton btnOK;
        private WizButton btnCancel;

        public frmLetterMatProperties()
        {
            InitializeComponent();
            Text = Localization.GetLocaleString(22076);
            lblMinHeight.Text = Localization.GetLocaleString(18863) + ":";
            btnOK.Text = Localization.GetLocaleString(Localization.iOK);
            btnCancel.Text = Localization.GetLocaleString(Localization.iCancel);
            // This runs after InitializeComponent, so edMinHeight already exists when the form's
            // metric increments are applied to its up-down controls.
            SetMetricUpDownIncrements(this);
        }

        public string Title
        {
            get { return edTitle.Text; }
            set { edTitle.Text = value; }
        }

        /// <summary>
        /// The up-down value is passed through unchanged, and InitializeComponent gives edMinHeight
        /// a MinimumValue of 0.
        /// </summary>
        public float MinHeight
        {
            get { return edMinHeight.Value; }
            set { edMinHeight.Value = value; }
        }

        public bool ForceKAR
        {
            get { return cbForceKAR.Checked; }
            set { cbForceKAR.Checked = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so no explicit Close is needed;
            // Cancel does the same with DialogResult.Cancel.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            lblTitle = new Label();
            edTitle = new WizTextBox();
            lblMinHeight = new Label();
            edMinHeight = new WizUpDown2();
            cbForceKAR = new WizCheckBox();
            btnOK = new WizButton();
            btnCancel = new WizButton();
            SuspendLayout();
            lblTitle.AutoSize = true;
            lblTitle.Location = new Point(18, 40);
            lblTitle.Text = "Title:";
            edTitle.Location = new Point(20, 58);
            edTitle.Size = new Size(260, 23);
            lblMinHeight.AutoSize = true;
            lblMinHeight.Location = new Point(18, 88);
            edMinHeight.Location = new Point(20, 106);
            edMinHeight.Size = new Size(100, 23);
            edMinHeight.MinimumValue = 0f;
            cbForceKAR.AutoSize = true;
            cbForceKAR.Location = new Point(20, 140);
            cbForceKAR.Text = "KAR";
            btnOK.Location = new Point(60, 175);
            btnOK.Size = new Size(97, 33);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Location = new Point(163, 175);
            btnCancel.Size = new Size(97, 33);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            ClientSize = new Size(300, 220);
            Controls.Add(lblTitle);
            Controls.Add(edTitle);
            Controls.Add(lblMinHeight);
            Controls.Add(edMinHeight);
            Controls.Add(cbForceKAR);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            IsShort = true;
            Name = "frmLetterMatProperties";
            UseStatus = false;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
