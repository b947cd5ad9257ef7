// Property panel of a selected guide (frmPathTrace shows it for SelectedObject.Guide): the
// guide's position across its direction, edited with undo like the tape measure panel.
using System;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.UI;

namespace Torriro.Designer.Trace
{
    public class ucTracePropertiesGuide : ucTracePropertiesBase
    {
        private WizGroupBox gbGuide;
        private Label lblPosition;
        private WizUpDown2 edPosition;
        /// <summary>
        /// The guide this panel edits, refreshed by UpdatePanel; it is null when no guide is
        /// selected, and edits in edPosition then do nothing.
        /// </summary>
        private TraceGuide guide;

        public ucTracePropertiesGuide(TraceViewer traceViewer) : base(traceViewer)
        {
            InitializeComponent();
        }

        internal override void InitPanel()
        {
            frmWizBaseForm.SetMetricUpDownIncrements(this);
            UpdatePanel();
        }

        internal override void UpdatePanel()
        {
            // Only the first selected guide is shown and edited, even when several are selected.
            guide = traceViewer.SelectedGuides.Count > 0 ? traceViewer.SelectedGuides[0] as TraceGuide : null;
            if (guide == null)
                return;
            // isLoading stops edPosition_ValueChanged from treating the value set below as a user
            // edit, which would push an undo step and redraw.
            isLoading = true;
            bool vertical = guide.Direction == GuideDirection.Vertical;
            lblPosition.Text = Localization.GetLocaleString(1546) + " " + Localization.GetLocaleString(vertical ? 1155 : 1156) + ":";
            // A vertical guide is placed by X and a horizontal one by Y; a vertical guide at (3.5,
            // 0) shows 3.5.
            edPosition.Value = Framework.ToFloat(vertical ? guide.Location.X : guide.Location.Y);
            isLoading = false;
        }

        private void edPosition_ValueChanged(object sender, EventArgs e)
        {
            if (isLoading || guide == null)
                return;
            // The undo step is recorded before Location changes, so undoing returns the guide to
            // where it was; entering 4 for that vertical guide moves it to (4, 0).
            traceViewer.AddElementUndo(guide);
            guide.Location = guide.Direction == GuideDirection.Vertical ? new PointD(edPosition.Value, guide.Location.Y) : new PointD(guide.Location.X, edPosition.Value);
            traceViewer.UpdateViewer(true);
        }

        private void InitializeComponent()
        {
            gbGuide = new WizGroupBox();
            lblPosition = new Label();
            edPosition = new WizUpDown2();
            gbGuide.SuspendLayout();
            SuspendLayout();
            gbGuide.Controls.Add(lblPosition);
            gbGuide.Controls.Add(edPosition);
            gbGuide.Location = new System.Drawing.Point(5, 2);
            gbGuide.Size = new System.Drawing.Size(180, 80);
            gbGuide.Style = WizGroupBox.WizGroupBoxStyle.Shadow;
            lblPosition.AutoSize = true;
            lblPosition.Location = new System.Drawing.Point(0, 22);
            edPosition.Location = new System.Drawing.Point(2, 40);
            edPosition.Size = new System.Drawing.Size(86, 23);
            edPosition.ValueChanged += new EventHandler(edPosition_ValueChanged);
            BackColor = System.Drawing.Color.FromArgb(213, 210, 206);
            Controls.Add(gbGuide);
            Name = "ucTracePropertiesGuide";
            Size = new System.Drawing.Size(192, 300);
            gbGuide.ResumeLayout(false);
            gbGuide.PerformLayout();
            ResumeLayout(false);
        }
    }
}
