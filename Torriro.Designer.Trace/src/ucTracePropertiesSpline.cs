/*
 * Shows the first selected spline circuit's start, middle and end points in up-down editors, with
 * read-only bevel and layer text, and writes edits back to that spline. InitPanel calls
 * UpdatePanel, which takes the first selected circuit, stops if its first entity is not a spline,
 * and otherwise lays out rows for one or two mid points and fills them through LoadSpline. All
 * eight editors send ValueChanged to Properties_Changed, which calls SaveSpline unless isLoading
 * is set. SaveSpline records an undo, copies changed coordinates into the spline, finishes it,
 * refreshes the viewer and reloads the editors, and the flag keeps that reload from saving again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.UI;
using Torriro.Designer.Business;

namespace Torriro.Designer.Trace
{
	public partial class ucTracePropertiesSpline : ucTracePropertiesBase
	{
		#region --- Constructors -------------------------
		public ucTracePropertiesSpline(TraceViewer traceViewer) : base(traceViewer)
		{
			InitializeComponent();
		}
		#endregion
		#region --- Data ---------------------------------
		/// <summary>
		/// Set only by UpdatePanel when the first selected circuit holds a spline; otherwise both
		/// keep their earlier values, which start as null.
		/// </summary>
		private Circuit circuit;
		private Spline spline;
		#endregion
        #region --- Interface Implementation -------------
        /// <summary>
        /// isLoading is raised around SetMetricUpDownIncrements so any ValueChanged fired while
        /// editor settings change is ignored instead of saved.
        /// </summary>
        internal override void InitPanel()
        {
            UpdatePanel();
            LoadCaptions();
            this.isLoading = true;
            frmWizBaseForm.SetMetricUpDownIncrements(this);
            this.isLoading = false;
        }

        internal override void UpdatePanel()
        {
            // selected is null when nothing is selected; the Count test on the next line is
            // checked first, so selected.Entities is never read in that case.
            Circuit selected = traceViewer.SelectedCircuits.Count > 0 ?
                    (traceViewer.SelectedCircuits[0] as TraceCircuit).Circuit : null;
            // Only the first entity of the first selected circuit decides; on no selection or a
            // non-spline entity the panel keeps its current circuit, spline and field values.
            if (traceViewer.SelectedCircuits.Count == 0 || selected.Entities[0].EntityType != CircuitEntityType.Spline) return;
            circuit = selected;
            this.spline = circuit.Entities[0] as Spline;

            SetVisibleFields();
            LoadSpline();
        }
        #endregion
		#region --- GUI Events ---------------------------
		private void LoadCaptions()
		{
			this.gbSpline.Text = Localization.GetLocaleString(22031) + ":";
			this.lblStartXPos.Text = Localization.GetLocaleString(22005) + ":";
			this.lblStartYPos.Text = Localization.GetLocaleString(22006) + ":";
			// The X and Y mid-point labels share one text each and differ only by the " 1:" or "
			// 2:" suffix.
			this.lblMid1XPos.Text = Localization.GetLocaleString(22010) + " 1:";
			this.lblMid1YPos.Text = Localization.GetLocaleString(22011) + " 1:";
			this.lblMid2XPos.Text = Localization.GetLocaleString(22010) + " 2:";
			this.lblMid2YPos.Text = Localization.GetLocaleString(22011) + " 2:";
			this.lblEndXPos.Text = Localization.GetLocaleString(22007) + ":";
			this.lblEndYPos.Text = Localization.GetLocaleString(22008) + ":";
			this.lblBevelType.Text = Localization.GetLocaleString(22041) + ":";
			this.lblLayer.Text = Localization.GetLocaleString(1234) + ":";
        }

        /// <summary>
        /// Stacks rows 45 pixels apart from the Mid 1 row: with Mid 1 labels at y 68, two mid
        /// points give Mid 2 at 113, End at 158 and Bevel/Layer at 203; any other count hides Mid 2
        /// and gives End at 113 and Bevel/Layer at 158.
        /// </summary>
        private void SetVisibleFields()
        {
            if (this.spline.MidPoints.Length == 2)
            {
                this.edMid2XPos.Visible = true;
                this.edMid2YPos.Visible = true;
                this.lblMid2XPos.Visible = true;
                this.lblMid2YPos.Visible = true;
                this.lblMid2XPos.Location = new Point(lblMid1XPos.Location.X, lblMid1XPos.Location.Y + 45);
                this.edMid2XPos.Location = new Point(edMid1XPos.Location.X, edMid1XPos.Location.Y + 45);
                this.lblMid2YPos.Location = new Point(lblMid1YPos.Location.X, lblMid1YPos.Location.Y + 45);
                this.edMid2YPos.Location = new Point(edMid1YPos.Location.X, edMid1YPos.Location.Y + 45);
                this.lblEndXPos.Location = new Point(lblMid2XPos.Location.X, lblMid2XPos.Location.Y + 45);
                this.edEndXPos.Location = new Point(edMid2XPos.Location.X, edMid2XPos.Location.Y + 45);
                this.lblEndYPos.Location = new Point(lblMid2YPos.Location.X, lblMid2YPos.Location.Y + 45);
                this.edEndYPos.Location = new Point(edMid2YPos.Location.X, edMid2YPos.Location.Y + 45);
            }
            else
            {
                this.edMid2XPos.Visible = false;
                this.edMid2YPos.Visible = false;
                this.lblMid2XPos.Visible = false;
                this.lblMid2YPos.Visible = false;
                this.lblEndXPos.Location = new Point(lblMid1XPos.Location.X, lblMid1XPos.Location.Y + 45);
                this.edEndXPos.Location = new Point(edMid1XPos.Location.X, edMid1XPos.Location.Y + 45);
                this.lblEndYPos.Location = new Point(lblMid1YPos.Location.X, lblMid1YPos.Location.Y + 45);
                this.edEndYPos.Location = new Point(edMid1YPos.Location.X, edMid1YPos.Location.Y + 45);
            }
            this.lblBevelType.Location = new Point(lblEndXPos.Location.X, lblEndXPos.Location.Y + 45);
            this.txtBevelType.Location = new Point(edEndXPos.Location.X, edEndXPos.Location.Y + 45);
            // Layer sits right of the bevel box: with the box at x 2 and width 129, the label goes
            // to 136 and the box to 138.
            this.lblLayer.Location = new Point(txtBevelType.Location.X + txtBevelType.Size.Width + 5, lblEndXPos.Location.Y + 45);
            this.txtLayer.Location = new Point(txtBevelType.Location.X + txtBevelType.Size.Width + 7, edEndXPos.Location.Y + 45);
        }

        private void LoadSpline()
        {
            // Set so the Value assignments below don't reach SaveSpline through
            // Properties_Changed.
            isLoading = true;
			BevelType bevelType = CMCTool.BevelTypeFromTool(circuit.Tool);
			int penIndex = ToolUtil.PenIndex(circuit.Tool) + 1;

			this.edStartXPos.Value = Framework.ToFloat(((CircuitEntity)spline).Start.X);
			this.edStartYPos.Value = Framework.ToFloat(((CircuitEntity)spline).Start.Y);
			this.edMid1XPos.Value = Framework.ToFloat(spline.MidPoints[0].X);
			this.edMid1YPos.Value = Framework.ToFloat(spline.MidPoints[0].Y);
			// With a single mid point the hidden Mid 2 editors are zeroed.
			this.edMid2XPos.Value = (spline.MidPoints.Length == 2) ? Framework.ToFloat(spline.MidPoints[1].X) : (float) 0;
			this.edMid2YPos.Value = (spline.MidPoints.Length == 2) ? Framework.ToFloat(spline.MidPoints[1].Y) : (float) 0;
			this.edEndXPos.Value = Framework.ToFloat(((CircuitEntity)spline).End.X);
			this.edEndYPos.Value = Framework.ToFloat(((CircuitEntity)spline).End.Y);

			this.txtBevelType.Text = traceViewer.GetBevelName(bevelType, penIndex);
			// Top-down shows Layer + 1; otherwise VisibleLayers - Layer, so layer 0 of 3 visible
			// shows 1 or 3.
			this.txtLayer.Text = DesignerGlobals.Defaults.LayerDir == LayerDirection.TopDown ?
				(circuit.Layer + 1).ToString() :
				(traceViewer.VisibleLayers - circuit.Layer).ToString();

            isLoading = false;
        }

        private void SaveSpline()
        {
            // The undo entry is taken before any coordinate is changed.
            traceViewer.AddElementUndo(traceViewer.SelectedCircuits[0]);

            // A pair is written only when X or Y differs by more than 0.0001, so an edit that
            // leaves the stored value unchanged skips its Recalc.
            if (Math.Abs(spline.MidPoints[0].X - this.edMid1XPos.Value) > 0.0001D ||
                Math.Abs(spline.MidPoints[0].Y - this.edMid1YPos.Value) > 0.0001D)
            {
                spline.MidPoints[0] = new PointD(edMid1XPos.Value, edMid1YPos.Value);
                spline.Recalc(spline.MidPoints[0]);
            }

            // The Mid 2 editors are read only when the spline has two mid points.
            if (spline.MidPoints.Length == 2)
            {
                if (Math.Abs(spline.MidPoints[1].X - this.edMid2XPos.Value) > 0.0001D ||
                Math.Abs(spline.MidPoints[1].Y - this.edMid2YPos.Value) > 0.0001D)
                {
                    spline.MidPoints[1] = new PointD(edMid2XPos.Value, edMid2YPos.Value);
                    spline.Recalc(spline.MidPoints[1]);
                }
            }

            // Start and End are written after the mid points and their Recalc calls, through the
            // CircuitEntity cast.
            if (Math.Abs(((CircuitEntity)spline).Start.X - this.edStartXPos.Value) > 0.0001D ||
                Math.Abs(((CircuitEntity)spline).Start.Y - this.edStartYPos.Value) > 0.0001D)
            {
                ((CircuitEntity)spline).Start = new PointD(edStartXPos.Value, edStartYPos.Value);
            }
            if (Math.Abs(((CircuitEntity)spline).End.X - this.edEndXPos.Value) > 0.0001D ||
                Math.Abs(((CircuitEntity)spline).End.Y - this.edEndYPos.Value) > 0.0001D)
            {
                ((CircuitEntity)spline).End = new PointD(edEndXPos.Value, edEndYPos.Value);
            }

            // After Finish the editors are reloaded, so they show the values the spline now holds.
            spline.Finish();
            traceViewer.UpdateViewer(true);
            LoadSpline();
        }

        private void Properties_Changed(object sender, EventArgs e)
        {
            // Skips the saves caused by LoadSpline and InitPanel filling the editors.
            if (isLoading) return;
            SaveSpline();
        }

		#endregion
	}
}
