/*
 * Side panel that keeps a shared trace viewer (held in the base class as traceViewer) and its own
 * controls in step. InitPanel runs once to put DrawingMode values into the shape buttons' Tags,
 * load captions, build the polygon and star menus and seed the editors. UpdatePanel copies the
 * viewer's trace mode, drawing mode and selection counts back onto the radios, button colours and
 * enabled states. Which shape button is selected is held only as a LightBlue fill, and
 * SetDrawingModeFromButton reads that colour and the button's Tag back into the viewer. The
 * edit-button handlers pass the selection commands to the viewer, using values from the distance,
 * angle and flip controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.UI;
using Torriro.Common.Project.RenderEngine;

namespace Torriro.Designer.Trace
{
    public partial class ucTraceAndDraw : ucTracePropertiesBase
    {
        // constructors
        public ucTraceAndDraw(TraceViewer traceViewer) :
            base(traceViewer)
        {
            this.InitializeComponent();
        }

        // base overrides
        internal override void InitPanel()
        {
            // Must run before UpdatePanel, because SetDrawingModeFromButton converts the Tag of
            // the highlighted button into a DrawingMode; the designer gives Poly, Oval and Star
            // the same Tag, and this call gives each its own value.
            SetButtonModes();
            UpdatePanel();
            // Runs before cbFlipDimension.SelectedIndex is set below, because LoadCaptions clears
            // and refills that combo's items, which would drop a selection made earlier.
            LoadCaptions();
            BuildPolygonSidesMenu();
            BuildStarPointsMenu();

            edDistance.Value = (float)this.traceViewer.OffsetDistance;
            edMaxAngle.Value = (float)this.traceViewer.TangifyThreshold;   
            // Default rotation step of 5 for each press of the rotate buttons.
            edRotateAngle.Value = 5;
            cbFlipDimension.SelectedIndex = 0;

            frmWizBaseForm.SetMetricUpDownIncrements(this);
            frmWizBaseForm.SetRotationIncrements(edMaxAngle);
            frmWizBaseForm.SetRotationIncrements(edRotateAngle);
        }

        /// <summary>
        /// Steps 2 to 4 depend on order: SelectDrawingModeButton turns every WizButton white,
        /// including Mirror, so SelectMirrorButton must come after it to bring back Mirror's
        /// highlight. SetDrawingModeFromButton then reads whichever shape button is still
        /// LightBlue.
        /// </summary>
        internal override void UpdatePanel()
        {
            // must set traceMode radiobutton first for correct logic later
            SetTraceModeRadioButton();
            SelectDrawingModeButton();
            SelectMirrorButton();
            SetDrawingModeFromButton();
            EnableFunctionButtons();
        }

        /// <summary>
        /// Reads only the radios, so it returns Draw or Edit even while the viewer is in Mirror or
        /// Split mode.
        /// </summary>
        public TraceMode GetTraceMode()
        {
            return this.rbDraw.Checked ? TraceMode.Draw : TraceMode.Edit;
        }

        private void LoadCaptions()
        {
            this.btnBreakIntersection.Text = Localization.GetLocaleString(22037);
            this.btnCloseCircuit.Text = Localization.GetLocaleString(22035);
            this.btnDrawArc.Text = Localization.GetLocaleString(22012);
            this.btnDrawCurve.Text = Localization.GetLocaleString(22031);
            this.btnDrawOval.Text = Localization.GetLocaleString(2110);
            this.btnDrawLine.Text = Localization.GetLocaleString(1617);
            // The current side count is shown in brackets, e.g. "Poly (6)" when PolygonSides is 6;
            // SetPolygonSides rebuilds the same text whenever the count changes.
            this.btnDrawPolygon.Text = Localization.GetLocaleString(22032) + " (" + this.traceViewer.PolygonSides.ToString() + ")";
            this.btnDrawStar.Text = Localization.GetLocaleString(2142) + " (" + this.traceViewer.StarPoints.ToString() + ")";
            this.btnExplodeCircuit.Text = Localization.GetLocaleString(22038);
            this.btnJoinSegments.Text = Localization.GetLocaleString(22034);
            this.btnMirrorObject.Text = Localization.GetLocaleString(20341);
            this.lblOffset.Text = Localization.GetLocaleString(2093) + ":";
            this.btnTangifySegments.Text = Localization.GetLocaleString(22039);
            this.rbDraw.Text = Localization.GetLocaleString(22033);
            this.rbEdit.Text = Localization.GetLocaleString(505);
            this.btnMergeCircuits.Text = Localization.GetLocaleString(22036);
            this.lblRotate.Text = Localization.GetLocaleString(1597) + ":";
            this.btnFlip.Text = Localization.GetLocaleString(22083);
            
            // Items are re-added as Horizontal then Vertical, and btnFlip_Click relies on index 0
            // being the horizontal (Width) entry.
            this.cbFlipDimension.Items.Clear();
            this.cbFlipDimension.Items.Add(Localization.GetLocaleString(1053));
            this.cbFlipDimension.Items.Add(Localization.GetLocaleString(1149));
        }

        private void SetButtonModes()
        {
            this.btnDrawLine.Tag = DrawingMode.Line;
            this.btnDrawArc.Tag = DrawingMode.Arc;
            this.btnDrawCurve.Tag = DrawingMode.Curve;
            this.btnDrawPolygon.Tag = DrawingMode.Polygon;
            this.btnDrawOval.Tag = DrawingMode.Oval;
            this.btnDrawStar.Tag = DrawingMode.Star;
        }

        private void BuildPolygonSidesMenu()
        {
            ToolStripButton button;
            foreach (int sides in TraceViewer.ValidPolygonSides)
            {
                // Each menu entry's Tag holds its side count as an int, which SetPolygonSides and
                // menuPolygonSides_Opening read back.
                button = new ToolStripButton(sides.ToString(), null, SetPolygonSides);
                button.Tag = sides;
                this.menuPolygonSides.Items.Add(button);
            }
        }

        private void SetPolygonSides(object sender, EventArgs e)
        {
            // The sender is always one of the buttons from BuildPolygonSidesMenu, so its Tag holds
            // the chosen side count.
            this.traceViewer.PolygonSides = ((sender as ToolStripItem).Tag).ToInt();
            this.btnDrawPolygon.Text = Localization.GetLocaleString(22032) + " (" + this.traceViewer.PolygonSides.ToString() + ")";
        }

        private void BuildStarPointsMenu()
        {
            ToolStripButton button;
            foreach (int points in TraceViewer.ValidStarPoints)
            {
                button = new ToolStripButton(points.ToString(), null, SetStarPoints);
                button.Tag = points;
                this.menuStarPoints.Items.Add(button);
            }
        }

        private void SetStarPoints(object sender, EventArgs e)
        {
            this.traceViewer.StarPoints = ((sender as ToolStripItem).Tag).ToInt();
            this.btnDrawStar.Text = Localization.GetLocaleString(2142) + " (" + this.traceViewer.StarPoints.ToString() + ")";
        }

        private void SetTraceModeRadioButton()
        {
            // If the viewer is in Mirror or Split mode, neither branch runs and the radios keep
            // their current state. Setting a radio here raises DrawMode_CheckChanged, which writes
            // TraceMode back to the viewer.
            if (this.traceViewer.TraceMode == TraceMode.Draw)
                this.rbDraw.Checked = true;
            else if (this.traceViewer.TraceMode == TraceMode.Edit)
                this.rbEdit.Checked = true;
        }

        private void SelectDrawingModeButton()
        {
            WizButton button;

            // unselect all buttons
            foreach (Control control in this.Controls)
            {
                // Controls also holds labels, radios and up-downs, and the cast skips them.
                button = control as WizButton;
                if (button != null)
                    button.FillColor = Color.White;
            }

            // In Edit mode no shape button stays highlighted, so SetDrawingModeFromButton finds no
            // LightBlue button and leaves the viewer's DrawingMode unchanged.
            if (this.rbEdit.Checked)
                return;

            // select correct button
            switch (this.traceViewer.DrawingMode)
            {
                case DrawingMode.Line:      this.btnDrawLine.FillColor = Color.LightBlue;      break;
                case DrawingMode.Arc:       this.btnDrawArc.FillColor = Color.LightBlue;       break;
                case DrawingMode.Curve:     this.btnDrawCurve.FillColor = Color.LightBlue;     break;
                case DrawingMode.Polygon:   this.btnDrawPolygon.FillColor = Color.LightBlue;   break;
                case DrawingMode.Oval:      this.btnDrawOval.FillColor = Color.LightBlue;      break;
                case DrawingMode.Star:      this.btnDrawStar.FillColor = Color.LightBlue;      break;
            }
        }

        private void SelectMirrorButton()
        {
            // Mirror is a TraceMode rather than a DrawingMode, so its highlight follows the
            // viewer's trace mode.
            this.btnMirrorObject.FillColor = this.traceViewer.TraceMode == TraceMode.Mirror ? Color.LightBlue : Color.White;
        }

        private void SetDrawingModeFromButton()
        {
            // find selected button
            WizButton button;
            // Controls are searched in the order they were added, and the first LightBlue button
            // wins. Only the shape buttons and Mirror are ever set to LightBlue in this class.
            foreach (Control control in this.Controls)
            {
                if (control == this.btnMirrorObject)    // this button has no draw mode and shouldn't modify traceViewer's draw mode
                    continue;

                button = control as WizButton;
                if (button != null && button.FillColor == Color.LightBlue)
                {
                    this.traceViewer.DrawingMode = (DrawingMode)button.Tag.ToInt();
                    break;
                }
            }
        }

        private void EnableFunctionButtons()
        {
            // Fragments and circuits are counted separately. For example, 2 fragments and 0
            // circuits enable Join, Close and Break but not Merge, while 0 fragments and 2
            // circuits enable Merge and Break but not Join or Close. Most of the other actions
            // need at least one selected item of either kind.
            this.btnMirrorObject.Enabled = (this.traceViewer.FragmentsSelected + this.traceViewer.CircuitsSelected) > 0;
            this.btnJoinSegments.Enabled = (this.traceViewer.FragmentsSelected > 1 && this.traceViewer.CircuitsSelected == 0);
            this.btnCloseCircuit.Enabled = (this.traceViewer.FragmentsSelected > 0 && this.traceViewer.CircuitsSelected == 0);
            this.btnMergeCircuits.Enabled = (this.traceViewer.CircuitsSelected > 1 && this.traceViewer.FragmentsSelected == 0);
            this.btnBreakIntersection.Enabled = (this.traceViewer.FragmentsSelected + this.traceViewer.CircuitsSelected) > 1;
            this.btnTangifySegments.Enabled = (this.traceViewer.FragmentsSelected + this.traceViewer.CircuitsSelected) > 0;
            this.btnExplodeCircuit.Enabled = (this.traceViewer.FragmentsSelected + this.traceViewer.CircuitsSelected) > 0;
            this.btnOffsetCircuitInside.Enabled = (this.traceViewer.FragmentsSelected + this.traceViewer.CircuitsSelected) > 0;
            this.btnOffsetCircuitOutside.Enabled = (this.traceViewer.FragmentsSelected + this.traceViewer.CircuitsSelected) > 0;
            this.btnRotatePlus.Enabled = (this.traceViewer.FragmentsSelected + this.traceViewer.CircuitsSelected) > 0;
            this.btnRotateMinus.Enabled = (this.traceViewer.FragmentsSelected + this.traceViewer.CircuitsSelected) > 0;
            this.btnFlip.Enabled = (this.traceViewer.FragmentsSelected + this.traceViewer.CircuitsSelected) > 0;
        }

        // events
        private void ModeButton_Click(object sender, EventArgs e)
        {
            // All six shape buttons share this handler, and each Tag holds the DrawingMode that
            // SetButtonModes put there.
            WizButton button = sender as WizButton;
            
            if (button == null)
                return;

            this.traceViewer.DrawingMode = (DrawingMode)button.Tag.ToInt();

            this.SelectDrawingModeButton();

            // Setting Checked raises DrawMode_CheckChanged only when the value actually changes,
            // so nothing extra runs if Draw is already selected.
            this.rbDraw.Checked = true;     // must switch to draw mode, or drawing mode setting does not have any effect
        }

        private void edMaxAngle_ValueChanged(object sender, EventArgs e)
        {
            // Both editors write into the viewer as their values change, so the viewer always
            // holds the current threshold and distance, not only when an action button is pressed.
            this.traceViewer.TangifyThreshold = this.edMaxAngle.Value;
        }

        private void edDistance_ValueChanged(object sender, EventArgs e)
        {
            this.traceViewer.OffsetDistance = this.edDistance.Value;
        }

        private void DrawMode_CheckChanged(object sender, EventArgs e)
        {
            // Both radios share this handler, and WinForms raises CheckedChanged for the radio
            // being unchecked as well as the one being checked. The handler therefore tests rbDraw
            // rather than the sender, so every call during one switch reaches the same result.
            if (this.rbDraw.Checked)
            {
                this.traceViewer.TraceMode = TraceMode.Draw;
                this.SetDrawingModeFromButton();     // selected button can change while user was in edit mode, make sure correct mode is set
            }
            else
            {
                this.traceViewer.TraceMode = TraceMode.Edit;
            }
        }

        private void btnMirrorObject_Click(object sender, EventArgs e)
        {
            this.traceViewer.TraceMode = TraceMode.Mirror;
        }

        private void btnSplit_Click(object sender, EventArgs e)
        {
            this.traceViewer.TraceMode = TraceMode.Split;
        }

        private void btnJoinSegments_Click(object sender, EventArgs e)
        {
            this.traceViewer.JoinSelectedFragments();
        }

        private void btnCloseCircuit_Click(object sender, EventArgs e)
        {
            // A false result from the viewer means the selection could not be closed; the user is
            // told, and nothing else in the panel changes.
            if (!this.traceViewer.CloseSelectedCircuits())
                MessageBox.Show(Localization.GetLocaleString(22139), Localization.GetLocaleString(22003));
        }

        private void btnMergeCircuits_Click(object sender, EventArgs e)
        {
            this.traceViewer.MergeSelectedCircuits();
        }

        private void btnBreakIntersection_Click(object sender, EventArgs e)
        {
            this.traceViewer.BreakSelectedCircuits();
        }

        private void btnTangifySegments_Click(object sender, EventArgs e)
        {
            this.traceViewer.TangifySelectedCircuits();
        }

        private void btnExplodeCircuit_Click(object sender, EventArgs e)
        {
            this.traceViewer.ExplodeSelectedCircuits();
        }

        private void btnOffsetCircuitInside_Click(object sender, EventArgs e)
        {
            // Inside uses the positive distance and Outside the negated one; with a distance of
            // 0.5, the two buttons pass 0.5 and -0.5.
            this.traceViewer.OffsetSelectedCircuits(this.edDistance.Value);
        }

        private void btnOffsetCircuitOutside_Click(object sender, EventArgs e)
        {
            this.traceViewer.OffsetSelectedCircuits(-this.edDistance.Value);
        }

        private void btnRotatePlus_MouseDown(object sender, MouseEventArgs e)
        {
            // This runs on MouseDown, not Click, so the rotation fires as soon as the button is
            // pressed. With the default step of 5, Plus passes 5 and Minus passes -5.
            this.traceViewer.RotateSelectedCircuits(this.edRotateAngle.Value);
        }

        private void btnRotateMinus_MouseDown(object sender, MouseEventArgs e)
        {
            this.traceViewer.RotateSelectedCircuits(-this.edRotateAngle.Value);
        }

        private void btnFlip_Click(object sender, EventArgs e)
        {
            // Index 0 (Horizontal) maps to LayerDimension.Width, and any other index maps to
            // Height.
            this.traceViewer.FlipSelectedCircuits(this.cbFlipDimension.SelectedIndex == 0 ? LayerDimension.Width : LayerDimension.Height);
        }

        /// <summary>
        /// The loop casts every item to ToolStripButton, which holds because BuildPolygonSidesMenu
        /// adds only ToolStripButtons. The check marks are worked out again each time the menu
        /// opens, so they follow changes made anywhere else.
        /// </summary>
        private void menuPolygonSides_Opening(object sender, CancelEventArgs e)
        {
            // make sides currently used checked   
            foreach (ToolStripButton btn in this.menuPolygonSides.Items)
                btn.Checked = (btn.Tag.ToInt() == this.traceViewer.PolygonSides);
        }

        private void menuStarPoints_Opening(object sender, CancelEventArgs e)
        {
            // make points currently used checked   
            foreach (ToolStripButton btn in this.menuStarPoints.Items)
                btn.Checked = (btn.Tag.ToInt() == this.traceViewer.StarPoints);
        }

        /// <summary>
        /// The help topic is chosen by a fixed locale string id, whichever control had focus when
        /// help was asked for.
        /// </summary>
        private void ucTraceAndDraw_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(55002));
        }        
    }
}
