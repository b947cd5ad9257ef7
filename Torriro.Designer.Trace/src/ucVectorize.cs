// The trace screen's image panel (its "Vectorize" tab): loads a picture under the design to trace
// over, as dropping a picture file on the viewer does, and clears it.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Project.RenderEngine;
using Torriro.Designer.Business;

namespace Torriro.Designer.Trace
{
    public class ucVectorize : ucTracePropertiesBase
    {
        private WizButton btnLoadImage;
        private WizButton btnClearImage;

        public ucVectorize(TraceViewer traceViewer) : base(traceViewer)
        {
            InitializeComponent();
        }

        internal override void InitPanel()
        {
            // Any ampersand is removed from the localized text, so the button doesn't turn it into
            // an access-key underline.
            btnLoadImage.Text = Localization.GetLocaleString(1591).Replace("&", string.Empty);
            btnClearImage.Text = Localization.GetLocaleString(15250);
            UpdatePanel();
        }

        internal override void UpdatePanel()
        {
            // Clear is enabled only while the viewer holds a picture; LoadImage and the Clear
            // button call this again to keep it in step.
            btnClearImage.Enabled = traceViewer.TraceImage != null;
        }

        public void LoadImage(string fileName)
        {
            // If Image.FromFile throws for a missing or unreadable file, the viewer's source, name
            // and picture stay as they were.
            using (Image image = Image.FromFile(fileName))
            {
                traceViewer.ImageSource = ImageSource.File;
                traceViewer.ImageName = Path.GetFileName(fileName);
                // The using block disposes this Image right after it is handed to the viewer.
                traceViewer.TraceImage = image;
            }
            // An opacity of 0 is raised to 50 when a picture loads; any other value the viewer has
            // is kept.
            if (traceViewer.ImageOpacity == 0)
                traceViewer.ImageOpacity = 50;
            UpdatePanel();
        }

        private void btnLoadImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = DesignerGlobals.ImageFileTypeFilter;
            // Closing the dialog without OK leaves the current picture as it is.
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            LoadImage(dlg.FileName);
        }

        private void btnClearImage_Click(object sender, EventArgs e)
        {
            traceViewer.ClearImage();
            UpdatePanel();
        }

        private void InitializeComponent()
        {
            btnLoadImage = new WizButton();
            btnClearImage = new WizButton();
            SuspendLayout();
            btnLoadImage.Location = new Point(5, 8);
            btnLoadImage.Size = new Size(180, 33);
            btnLoadImage.Click += new EventHandler(btnLoadImage_Click);
            btnClearImage.Location = new Point(5, 46);
            btnClearImage.Size = new Size(180, 33);
            btnClearImage.Click += new EventHandler(btnClearImage_Click);
            BackColor = Color.FromArgb(213, 210, 206);
            Controls.Add(btnLoadImage);
            Controls.Add(btnClearImage);
            Name = "ucVectorize";
            Size = new Size(192, 300);
            ResumeLayout(false);
        }
    }
}
