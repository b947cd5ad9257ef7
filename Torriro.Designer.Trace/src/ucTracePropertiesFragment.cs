/*
 * Shows and edits the open ends of the first selected trace circuit, plus the bounding box of
 * every selected circuit. UpdatePanel picks that circuit and, from the join type at each end,
 * decides which point of its first and last entity is the free end. LoadFragment then fills the
 * editors. While it does so, the shared isLoading flag is set so that Properties_Changed ignores
 * the ValueChanged events this raises. A user edit in any up-down goes through Properties_Changed
 * to SaveFragment. SaveFragment records undo, writes the end points, moves or resizes the
 * selection from the editor that fired, redraws, and reloads the editors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.UI;
using Torriro.Designer.Business;

namespace Torriro.Designer.Trace
{
    public partial class ucTracePropertiesFragment : ucTracePropertiesBase
    {
        /// <summary>
        /// Set by UpdatePanel and read by LoadFragment and SaveFragment; they keep their last
        /// values when UpdatePanel returns early.
        /// </summary>
        Circuit circuit;
        CircuitEntity start;
        CircuitEntity end;
        /// <summary>
        /// Say which point of the start and end entities the Start and End editors show and write.
        /// </summary>
        EntityHandle startHandle;
        EntityHandle endHandle;

        /// <summary>
        /// Initializes a new instance of the <see cref="ucTracePropertiesFragment"/> class.
        /// </summary>
        /// <param name="traceViewer">The trace viewer.</param>
        public ucTracePropertiesFragment(TraceViewer traceViewer) : base(traceViewer)
        {
            InitializeComponent();
        }

        #region ucTracePropertiesBase Members

        /// <summary>
        /// Initializes the panel.
        /// </summary>
        internal override void InitPanel()
        {
            UpdatePanel();
            LoadCaptions();

            // Changing increments may raise ValueChanged, so isLoading keeps Properties_Changed
            // from saving during it.
            isLoading = true;

            frmWizBaseForm.SetMetricUpDownIncrements(this);

            isLoading = false;
        }

        /// <summary>
        /// Updates the panel.
        /// </summary>
        internal override void UpdatePanel()
        {
            // Only the first selected circuit is edited; the bounds editors still cover the whole
            // selection.
            circuit = traceViewer.SelectedCircuits.Count > 0 ? (traceViewer.SelectedCircuits[0] as TraceCircuit).Circuit : null;
            // The || short-circuits, so Closed is never read when circuit is null. A closed
            // circuit has no free ends, so the editors are left unchanged.
            if (traceViewer.SelectedCircuits.Count == 0 || circuit.Closed)
                return;

            // Reads Entities[1], so an open circuit is expected to hold at least two entities
            // here.
            start = circuit.Entities[0];
            EntityJoinType joinType = TraceIntersect.GetJoinType(start, circuit.Entities[1]);
            // A tangent or mitre join to the second entity makes the first entity's Start point
            // the free end; any other join type picks its End point.
            startHandle = joinType == EntityJoinType.TangentJoin || joinType == EntityJoinType.MitreJoin ? EntityHandle.Start : EntityHandle.End;

            end = circuit.Entities.Last();
            joinType = TraceIntersect.GetJoinType(circuit.Entities[circuit.Entities.Count - 2], end);
            // For the last entity the mapping differs: None or TangentJoin picks End, and every
            // other join type picks Start.
            endHandle = joinType == EntityJoinType.None || joinType == EntityJoinType.TangentJoin ? EntityHandle.End : EntityHandle.Start;

            LoadFragment();
        }

        #endregion

        #region Load Methods

        /// <summary>
        /// Loads the captions.
        /// </summary>
        private void LoadCaptions()
        {
            // Designer texts are replaced by localized strings with a colon added; the button
            // caption gets none.
            gbFragment.Text = Localization.GetLocaleString(22048) + ":";

            lblStartXPos.Text = Localization.GetLocaleString(22005) + ":";
            lblStartYPos.Text = Localization.GetLocaleString(22006) + ":";
            lblEndXPos.Text = Localization.GetLocaleString(22007) + ":";
            lblEndYPos.Text = Localization.GetLocaleString(22008) + ":";
            lblBevelType.Text = Localization.GetLocaleString(22041) + ":";
            lblSegments.Text = Localization.GetLocaleString(22040) + ":";
            lblLayer.Text = Localization.GetLocaleString(1234) + ":";

            lblXPos.Text = Localization.GetLocaleString(1155) + ":";
            lblYPos.Text = Localization.GetLocaleString(1156) + ":";
            lblWidth.Text = Localization.GetLocaleString(1154) + ":";
            lblHeight.Text = Localization.GetLocaleString(1051) + ":";

            btnViewList.Text = Localization.GetLocaleString(22137);
        }

        /// <summary>
        /// Loads the fragment.
        /// </summary>
        private void LoadFragment()
        {
            // Assigning Value raises ValueChanged; isLoading stops that from re-entering
            // SaveFragment.
            isLoading = true;

            BevelType type = CMCTool.BevelTypeFromTool(circuit.Tool);
            // The pen index is shifted by one before it is passed to GetBevelName.
            int pen = ToolUtil.PenIndex(circuit.Tool) + 1;

            // Shows the point chosen by startHandle, so the editor always matches the point
            // SaveFragment writes back.
            edStartXPos.Value = startHandle == EntityHandle.Start ? start.Start.X.ToFloat() : start.End.X.ToFloat();
            edStartYPos.Value = startHandle == EntityHandle.Start ? start.Start.Y.ToFloat() : start.End.Y.ToFloat();

            edEndXPos.Value = endHandle == EntityHandle.End ? end.End.X.ToFloat() : end.Start.X.ToFloat();
            edEndYPos.Value = endHandle == EntityHandle.End ? end.End.Y.ToFloat() : end.Start.Y.ToFloat();

            txtSegmentsCount.Text = circuit.Entities.Count.ToString();
            txtBevelType.Text = traceViewer.GetBevelName(type, pen);
            // The layer is shown from one. TopDown gives Layer + 1. Otherwise it counts from the
            // top: with 5 visible layers, Layer 0 shows 5.
            txtLayer.Text = DesignerGlobals.Defaults.LayerDir == LayerDirection.TopDown ? (circuit.Layer + 1).ToString() : (traceViewer.VisibleLayers - circuit.Layer).ToString();

            // These bounds cover all selected circuits, the same set that MoveSelectedCircuits and
            // ResizeSelectedCircuits act on.
            RectangleF bounds = GetBounds();
            edXPos.Value = bounds.X;
            edYPos.Value = bounds.Y;
            edWidth.Value = bounds.Width;
            edHeight.Value = bounds.Height;

            isLoading = false;
        }

        /// <summary>
        /// Gets the bounds.
        /// </summary>
        /// <returns></returns>
        private RectangleF GetBounds()
        {
            // Gathers the Circuit of each selected TraceCircuit so that one bounding rectangle
            // spans the whole selection.
            List<TraceElement> circuits = traceViewer.SelectedCircuits;
            Circuits circs = new Circuits();
            foreach (TraceCircuit circuit in circuits)
                circs.Add(circuit.Circuit);

            return circs.GetBoundsRec(true);
        }

        #endregion

        #region Save Methods

        /// <summary>
        /// Saves the fragment.
        /// </summary>
        /// <param name="sender">The sender.</param>
        private void SaveFragment(object sender)
        {
            // Undo is recorded before any point changes, so the whole edit reverts as one step.
            traceViewer.AddElementUndo(traceViewer.SelectedCircuits[0]);

            // set properties
            if (startHandle == EntityHandle.Start)
            {
                // A point is written only if it differs by more than 0.0001. For example, a stored
                // X of 1.00003 against an editor value of 1.0 is left as it is.
                if ((Math.Abs(start.Start.X - edStartXPos.Value) > 0.0001) || (Math.Abs(start.Start.Y - edStartYPos.Value) > 0.0001))
                    start.Start = new PointD(edStartXPos.Value, edStartYPos.Value);
            }
            else
            {
                if ((Math.Abs(start.End.X - edStartXPos.Value) > 0.0001) || (Math.Abs(start.End.Y - edStartYPos.Value) > 0.0001))
                    start.End = new PointD(edStartXPos.Value, edStartYPos.Value);
            }

            if (endHandle == EntityHandle.End)
            {
                if ((Math.Abs(end.End.X - edEndXPos.Value) > 0.0001) || (Math.Abs(end.End.Y - edEndYPos.Value) > 0.0001))
                    end.End = new PointD(edEndXPos.Value, edEndYPos.Value);
            }
            else
            {
                if ((Math.Abs(end.Start.X - edEndXPos.Value) > 0.0001) || (Math.Abs(end.Start.Y - edEndYPos.Value) > 0.0001))
                    end.Start = new PointD(edEndXPos.Value, edEndYPos.Value);
            }

            // Finish is called on arc and Bezier entities after their end points may have changed;
            // Bezier entities are cast to Spline.
            if (start.EntityType == CircuitEntityType.Arc)
                (start as Arc).Finish();
            else if (start.EntityType == CircuitEntityType.Bezier)
                (start as Spline).Finish();

            if (end.EntityType == CircuitEntityType.Arc)
                (end as Arc).Finish();
            else if (end.EntityType == CircuitEntityType.Bezier)
                (end as Spline).Finish();

            // set position and size
            RectangleF bounds = GetBounds();

            // Only the editor that raised the event triggers a move. The offset is the new value
            // minus the current bounds. For example, bounds.X 10 and edXPos 12 move the selection
            // by 2, while the Y offset is normally 0 because LoadFragment set edYPos to bounds.Y.
            if (edXPos.Value != bounds.X && sender == edXPos || edYPos.Value != bounds.Y && sender == edYPos)
                traceViewer.MoveSelectedCircuits(edXPos.Value - bounds.X, edYPos.Value - bounds.Y);

            // ResizeSelectedCircuits receives absolute width and height, not deltas.
            if ((edWidth.Value != bounds.Width && sender == edWidth) || (edHeight.Value != bounds.Height && sender == edHeight))
                traceViewer.ResizeSelectedCircuits(edWidth.Value, edHeight.Value);

            // The redraw comes first, then LoadFragment rereads the geometry, so the editors show
            // the values that result.
            traceViewer.UpdateViewer(true);

            LoadFragment();
        }

        #endregion

        #region Event Methods

        /// <summary>
        /// Handles the ValueChanged event of the up-down controls.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Properties_Changed(object sender, EventArgs e)
        {
            // Changes made by LoadFragment and InitPanel arrive here while isLoading is set and
            // are dropped.
            if (isLoading)
                return;

            SaveFragment(sender);
        }

        /// <summary>
        /// Handles the Click event of the btnViewList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnViewList_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the segment list dialog is closed.
            frmObjectSegments frm = new frmObjectSegments(traceViewer);
            frm.ShowDialog();
        }

        #endregion
    }
}
