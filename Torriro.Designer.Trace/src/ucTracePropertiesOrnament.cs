// Property panel of an ornament's baseline (frmPathTrace shows it in the ornament modes when the
// temporary baseline is selected): the baseline's position, moved with undo.
using System;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.UI;

namespace Torriro.Designer.Trace
{
    public class ucTracePropertiesOrnament : ucTracePropertiesBase
    {
        private WizGroupBox gbBaseline;
        private Label lblPosition;
        private WizUpDown2 edPosition;
        /// <summary>
        /// Set by UpdatePanel from the one selected circuit; it is null when zero or several
        /// circuits are selected.
        /// </summary>
        private TraceCircuit baseline;

        public ucTracePropertiesOrnament(TraceViewer traceViewer) : base(traceViewer)
        {
            InitializeComponent();
        }

        internal override void InitPanel()
        {
            gbBaseline.Text = Localization.GetLocaleString(22078) + ":";
            frmWizBaseForm.SetMetricUpDownIncrements(this);
            UpdatePanel();
        }

        internal override void UpdatePanel()
        {
            baseline = traceViewer.SelectedCircuits.Count == 1 ? traceViewer.SelectedCircuits[0] as TraceCircuit : null;
            // Nothing is loaded into the editor for a circuit that isn't temporary.
            if (baseline == null || !baseline.Temporary)
                return;
            isLoading = true;
            // The position comes from the start point of the first entity alone.
            PointD start = baseline.Circuit.Entities[0].Start;
            lblPosition.Text = Localization.GetLocaleString(18864) + ":";
            // A vertical line is placed by X and any other line by Y.
            edPosition.Value = Framework.ToFloat(baseline.IsVerticalLine() ? start.X : start.Y);
            isLoading = false;
        }

        private void edPosition_ValueChanged(object sender, EventArgs e)
        {
            if (isLoading || baseline == null)
                return;
            // Undo is recorded before the entity moves, so undoing restores its old ends.
            traceViewer.AddElementUndo(baseline);
            // Both ends of the first entity get the new coordinate, so the line stays vertical or
            // horizontal; a horizontal line from (0, 2) to (10, 2) set to 5 becomes (0, 5) to (10,
            // 5).
            CircuitEntity line = baseline.Circuit.Entities[0];
            if (baseline.IsVerticalLine())
            {
                line.Start = new PointD(edPosition.Value, line.Start.Y);
                line.End = new PointD(edPosition.Value, line.End.Y);
            }
            else
            {
                line.Start = new PointD(line.Start.X, edPosition.Value);
                line.End = new PointD(line.End.X, edPosition.Value);
            }
            traceViewer.UpdateViewer(true);
        }

        private void InitializeComponent()
        {
            gbBaseline = new WizGroupBox();
            lblPosition = new Label();
            edPosition = new WizUpDown2();
            gbBaseline.SuspendLayout();
            SuspendLayout();
            gbBaseline.Controls.Add(lblPosition);
            gbBaseline.Controls.Add(edPosition);
            gbBaseline.Location = new System.Drawing.Point(5, 2);
            gbBaseline.Size = new System.Drawing.Size(180, 80);
            gbBaseline.Style = WizGroupBox.WizGroupBoxStyle.Shadow;
            lblPosition.AutoSize = true;
            lblPosition.Location = new System.Drawing.Point(0, 22);
            edPosition.Location = new System.Drawing.Point(2, 40);
            edPosition.Size = new System.Drawing.Size(86, 23);
            edPosition.ValueChanged += new EventHandler(edPosition_ValueChanged);
            BackColor = System.Drawing.Color.FromArgb(213, 210, 206);
            Controls.Add(gbBaseline);
            Name = "ucTracePropertiesOrnament";
            Size = new System.Drawing.Size(192, 300);
            gbBaseline.ResumeLayout(false);
            gbBaseline.PerformLayout();
            ResumeLayout(false);
        }
    }
}
