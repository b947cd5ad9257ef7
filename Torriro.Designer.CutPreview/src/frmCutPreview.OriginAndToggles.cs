// frmCutPreview: the handlers its designer wires that its other pieces lack (toggles, origin,
// layer rows, outside cuts, abort countdown, help menu) and the helpers its code calls (dodge,
// auto offset, sheet capacity, layer rows scroll).
using System;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.UI;
using Torriro.CutEngine.Business;
using Torriro.Designer.Business;

namespace Torriro.Designer.CutPreview
{
    public partial class frmCutPreview : frmWizBaseForm
    {
        /// <summary>
        /// The Y of the last mouse point over the layer rows; -1 until a mouse down records a
        /// point, which keeps moves from scrolling before then.
        /// </summary>
        private int layerDragY = -1;

        /// <summary>
        /// The margin kept from the rail: the designer's rail dodge while auto offset is on.
        /// </summary>
        private float GetDodgeAmount()
        {
            // Returns the rail dodge from the designer defaults only while auto offset is on, and
            // 0 otherwise.
            return zone.State.UseAutoOffset ? DesignerGlobals.Defaults.RailDodge : 0f;
        }

        private void EnforceAutoOffset()
        {
            // Records in the zone state the dodge that now applies; the auto offset checkbox calls
            // this after it changes UseAutoOffset.
            zone.State.RailDodgeApplied = GetDodgeAmount();
        }

        /// <summary>
        /// How many copies of the selected layer fit on the sheet from where it stands, as the
        /// sheet tiles them.
        /// </summary>
        private int GetSheetCapacity()
        {
            NestLayers layers = sheetViewer.GetSelectedLayers();
            // With no selection the answer is 1, so callers always get at least one copy.
            if (layers.Count == 0)
                return 1;

            SizeF sheet = sheetViewer.GetCurrentSheetSize();
            SizeF size = layers[0].RotatedOutsideSize;
            PointF location = layers[0].RotatedLocation;
            float spacing = (float)zone.TileSpacing;
            // Adding one spacing to the sheet lets the last copy end flush at the sheet's edge.
            // Example: a 40-wide sheet, spacing 0.5, a layer at X 2 and 9 wide gives
            // (40+0.5-2)/(9+0.5) = 4.05, so 4 columns.
            int columns = (int)((sheet.Width + spacing - location.X) / (size.Width + spacing));
            int rows = (int)((sheet.Height + spacing - location.Y) / (size.Height + spacing));
            // A layer larger than the space left still counts as one copy. Example: 4 columns by 2
            // rows gives 8.
            return Math.Max(columns * rows, 1);
        }

        /// <summary>
        /// The layer number a row shows for a layer index: counted from the top, or from the
        /// bottom when the layers are cut bottom up.
        /// </summary>
        private int CorrectLayerIndex(int layerIndex)
        {
            // Example: with 4 layers cut bottom up, index 0 shows as 3 and index 3 shows as 0.
            return isTopDown ? layerIndex : zone.LayerCount - 1 - layerIndex;
        }

        /// <summary>
        /// Six rows show at a time; the bar's top value is the first row's layer number.
        /// </summary>
        private void vScrollBar1_SetMaximum()
        {
            // A scroll bar's highest reachable value is Maximum - LargeChange + 1. With 10 layers
            // that top is 5, and since a row's layer index is Value + row - 2, top 5 puts index 9,
            // the last layer, in row 6.
            vScrollBar1.Maximum = Math.Max(zone.LayerCount - 6, 0) + vScrollBar1.LargeChange;
        }

        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            // Stays true while the thumb is being dragged and turns false at EndScroll.
            isScrolling = e.Type != ScrollEventType.EndScroll;
        }

        private void vScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            // Any change of the top row renumbers the rows, reloads their info and moves the
            // highlight.
            SetLayerNumbers();
            SetLayerInfo();
            HighlightCurrentLayer();
        }

        /// <summary>
        /// Dragging the layer rows scrolls them a row at a time.
        /// </summary>
        private void pnlLayerControls_MouseDown(object sender, MouseEventArgs e)
        {
            layerDragY = e.Y;
        }

        private void pnlLayerControls_MouseMove(object sender, MouseEventArgs e)
        {
            // Only left-button drags count, only after a mouse down has recorded a point, and only
            // while the scroll bar is shown.
            if (e.Button != MouseButtons.Left || layerDragY < 0 || !vScrollBar1.Visible)
                return;

            // The row height is the gap between the first two rows' labels; the Max guard stops a
            // division by zero. Example: with rows 30 px apart, a 65 px drag upward gives 2 rows,
            // and the 5 px left over is dropped because the start point moves to the current
            // point.
            int rowHeight = pnlLayerControls.Controls["lblLayer2"].Top - pnlLayerControls.Controls["lblLayer1"].Top;
            int rows = (layerDragY - e.Y) / Math.Max(rowHeight, 1);
            if (rows == 0)
                return;

            int lastTop = vScrollBar1.Maximum - vScrollBar1.LargeChange + 1;
            // Keeps the new top between the bar's Minimum and the highest top it can reach;
            // dragging upward moves toward later layers.
            vScrollBar1.Value = Math.Min(Math.Max(vScrollBar1.Value + rows, vScrollBar1.Minimum), lastTop);
            layerDragY = e.Y;
        }

        /// <summary>
        /// A click on a layer row (its number, swatch, SKU or depth) makes that layer current.
        /// </summary>
        private void layerControl_Click(object sender, EventArgs e)
        {
            // Each row's controls carry the row number (1 to 6) in their Tag.
            int row = Framework.ToInt((sender as Control).Tag);
            // A control whose Tag gives a row below 1 is not a layer row, so the click is ignored.
            if (row < 1)
                return;

            // Maps the row to a layer index. Example: top 1 and row 1 give index 0; top 3 and row
            // 2 give index 3.
            ChangeLayer(vScrollBar1.Value + row - 2);
            LoadCurrentLayer();
        }

        private void edThickness_ValueChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;

            // The same row-to-index mapping as a click on a row; an index outside the zone's
            // layers is ignored.
            int layerIndex = vScrollBar1.Value + Framework.ToInt((sender as Control).Tag) - 2;
            if (layerIndex < 0 || layerIndex >= zone.LayerCount)
                return;

            // Rows show the thickness in the current unit; the configs keep it in inches.
            zone.Configs.matThickness[layerIndex] = (sender as WizUpDown2).Value / CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            // When the edited row is the current layer, the depth box is recalculated from the new
            // thickness. isLoading keeps edDepth_ValueChanged from writing that value back.
            if (layerIndex == zone.CurrentLayerIndex)
            {
                isLoading = true;
                edDepth.Value = GetLayerDepth();
                isLoading = false;
            }
            RefreshPreview();
        }

        private void edThickness_SpinButtonClick(object sender, EventArgs e)
        {
            // A click on a thickness spinner also makes its row's layer the current one.
            layerControl_Click(sender, e);
        }

        private void edDepth_ValueChanged(object sender, EventArgs e)
        {
            // -1 means there is no current layer whose thickness could be written.
            if (isLoading || zone.CurrentLayerIndex == -1)
                return;

            openingDepth = edDepth.Value;
            // On Flex hardware the depth box holds a thickness in the current unit, which is
            // converted to inches. On other hardware the box holds a dial depth, which the
            // controller turns into a blade thickness.
            zone.Configs.matThickness[zone.CurrentLayerIndex] = spooler.HardwareFlavor == WizHardwareFlavor.Flex
                ? edDepth.Value / CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches
                : ControllerGlobals.CalcBladeThickness((int)openingDepth);
            SetLayerInfo();
            RefreshPreview();
        }

        private void msCurLayer_Click(object sender, EventArgs e)
        {
            // Left and Bottom are in the parent's coordinates, so the parent converts that corner
            // to screen coordinates and the menu opens just below the button.
            cmsQuickDepth.Show(msCurLayer.Parent.PointToScreen(new Point(msCurLayer.Left, msCurLayer.Bottom)));
        }

        private void btnSwap_Click(object sender, EventArgs e)
        {
            // The width and height are swapped under isLoading so neither size handler reacts to a
            // half-swapped pair. The explicit call below then applies both sizes once.
            isLoading = true;
            float width = edBoardWidth.Value;
            edBoardWidth.Value = edBoardHeight.Value;
            edBoardHeight.Value = width;
            isLoading = false;
            edBoardSize_ValueChanged(sender, e);
        }

        private void btnClearPreviousCuts_Click(object sender, EventArgs e)
        {
            // Clears the zone's record of previous cuts, and the preview is redrawn without them.
            cmc.ClearPreviousCuts(zone);
            RefreshPreview();
        }

        #region Selection and origin
        private void sheetViewer_SelectedLayerChanged(object sender, EventArgs e)
        {
            // A selection change while the mouse is down is replayed on mouse up, once the drag
            // that may follow it is over.
            ReRun = !isMouseUp;
            if (ReRun)
                return;

            // Rotation is offered only while something is selected.
            bool selected = sheetViewer.SelectionCount > 0;
            toggleRotate90.Enabled = selected;
            rotate90DegreesToolStripMenuItem.Enabled = selected;
            ShowSelectionOrigin();

            NestLayers layers = sheetViewer.GetSelectedLayers();
            // The tile count box follows only a single selected layer; any other selection leaves
            // it as it was.
            if (layers.Count == 1)
            {
                isLoading = true;
                edNumMats.Value = layers[0].TileCount;
                isLoading = false;
            }
            projectZoomView.UpdateView();
        }

        private void sheetViewer_SelectedLayerMoved(object sender, EventArgs e)
        {
            ShowSelectionOrigin();
            SetCurrentSizeNeeded(GetTiledBounds());
        }

        private void sheetViewer_Pasted(object sender, EventArgs e)
        {
            UpdateQueueQuantities();
            SetCurrentSizeNeeded(GetTiledBounds());
        }

        private void sheetViewer_CurrentSheetChanged(object sender, EventArgs e)
        {
            HighlightCurrentLayer();
            projectZoomView.UpdateView();
        }

        private void sheetViewer_ObjectHover(object sender, ObjectHoverEventArgs e)
        {
            toolTip.SetToolTip(sheetViewer, e.Description);
        }

        /// <summary>
        /// The origin boxes show where the selection starts; while one of them is being edited
        /// it is left alone.
        /// </summary>
        private void ShowSelectionOrigin()
        {
            if (isOriginChanging)
                return;

            if (sheetViewer.SelectionCount == 0)
            {
                EnableOriginControls(false);
                return;
            }

            EnableOriginControls(true);
            RectangleF bounds = sheetViewer.SelectionBounds;
            // Under isLoading, Origin_ValueChanged does not move the selection back to the values
            // just shown.
            isLoading = true;
            edXOrigin.Value = bounds.X;
            edYOrigin.Value = bounds.Y;
            isLoading = false;
        }

        private void Origin_ValueChanged(object sender, EventArgs e)
        {
            if (isLoading || sheetViewer.SelectionCount == 0)
                return;

            // Moves the whole selection so that its bounds start at the typed origin.
            sheetViewer.PositionSelectedLayers(new PointF(edXOrigin.Value, edYOrigin.Value), sheetViewer.MoveIncrement, true);
        }

        private void Origin_EnterFocus(object sender, EventArgs e)
        {
            // While an origin box has focus, ShowSelectionOrigin does not overwrite what is being
            // typed.
            isOriginChanging = true;
        }

        private void Origin_LeaveFocus(object sender, EventArgs e)
        {
            isOriginChanging = false;
        }

        private void btnOriginLeft_MouseDown(object sender, MouseEventArgs e)
        {
            // The change fires Origin_ValueChanged and moves the selection one increment. Up
            // raises Y and down lowers it.
            edXOrigin.Value -= edXOrigin.Increment;
        }

        private void btnOriginRight_MouseDown(object sender, MouseEventArgs e)
        {
            edXOrigin.Value += edXOrigin.Increment;
        }

        private void btnOriginUp_MouseDown(object sender, MouseEventArgs e)
        {
            edYOrigin.Value += edYOrigin.Increment;
        }

        private void btnOriginDown_MouseDown(object sender, MouseEventArgs e)
        {
            edYOrigin.Value -= edYOrigin.Increment;
        }

        /// <summary>
        /// Puts the selection back where new designs are placed: at the dodge from the rail.
        /// </summary>
        private void btnOriginZero_MouseDown(object sender, MouseEventArgs e)
        {
            PointF location = GetDefaultProjectLocation();
            // X is set silently; setting Y then fires a single move that already has both new
            // values, instead of two moves.
            isLoading = true;
            edXOrigin.Value = location.X;
            isLoading = false;
            edYOrigin.Value = location.Y;
        }

        private void cbAutoOffset_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;

            zone.State.UseAutoOffset = cbAutoOffset.Checked;
            // The dodge is applied before the needed size is worked out, so the size includes the
            // new margin.
            EnforceAutoOffset();
            SetCurrentSizeNeeded(GetTiledBounds());
            RefreshPreview();
        }
        #endregion

        #region Toggles
        private void toggleRotate90_MouseDown(object sender, MouseEventArgs e)
        {
            // Each MouseDown handler forwards to its Click handler, so the toggle acts as soon as
            // it is pressed.
            toggleRotate90_Click(sender, e);
        }

        /// <summary>
        /// Turns the selection a quarter turn; the copies on the other sheets follow unless only
        /// the current layer is shown or the layout came from nesting.
        /// </summary>
        private void toggleRotate90_Click(object sender, EventArgs e)
        {
            if (sheetViewer.SelectionCount == 0)
                return;

            sheetViewer.RotateSelectedLayers();
            // Only when all layers are shown and the layout did not come from nesting do the other
            // sheets' copies turn too.
            if (!toggleShowCurrentLayerOnly.TabDown && !fromNesting)
                sheetViewer.SyncLayers();
            SetCurrentSizeNeeded(GetTiledBounds());
            RefreshPreview();
        }

        private void toggleCutFront_MouseDown(object sender, MouseEventArgs e)
        {
            toggleCutFront_Click(sender, e);
        }

        private void toggleCutFront_Click(object sender, EventArgs e)
        {
            if (isLoading)
                return;

            // With no current layer (-1), only the menu check and the preview change.
            if (zone.CurrentLayerIndex > -1)
                zone.CutFromFront[zone.CurrentLayerIndex] = toggleCutFront.TabDown;
            cutFromFrontToolStripMenuItem.Checked = toggleCutFront.TabDown;
            RefreshPreview();
        }

        private void toggleCutOutside_MouseDown(object sender, MouseEventArgs e)
        {
            zone.State.CutOutside = toggleCutOutside.TabDown;
            // Switching outside cuts on restores the last mode the user chose, unless no mode
            // other than Off has been chosen yet.
            if (zone.State.CutOutside && lastOutsideMode != OutsideCutMode.Off)
                zone.State.OutsideMode = lastOutsideMode;
            isLoading = true;
            // Index 0 is no outside cut. Otherwise the index equals the mode's value, so the list
            // entries must follow the enum's order.
            cbOutsideCut.SelectedIndex = zone.State.CutOutside ? (int)zone.State.OutsideMode : 0;
            isLoading = false;
            cutOutsideToolStripMenuItem.Checked = toggleCutOutside.TabDown;
            RefreshPreview();
        }

        /// <summary>
        /// The first entry is no outside cut; the others are the outside cut modes in order.
        /// </summary>
        private void cbOutsideCut_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;

            zone.State.CutOutside = cbOutsideCut.SelectedIndex > 0;
            if (zone.State.CutOutside)
            {
                // Index k selects the mode whose value is k; since k is above 0 here, the mode is
                // never Off.
                zone.State.OutsideMode = (OutsideCutMode)cbOutsideCut.SelectedIndex;
                // The remembered mode is what the outside cut toggle restores later.
                lastOutsideMode = zone.State.OutsideMode;
            }
            toggleCutOutside.TabDown = zone.State.CutOutside;
            cutOutsideToolStripMenuItem.Checked = zone.State.CutOutside;
            RefreshPreview();
        }

        private void toggleOutside90_Click(object sender, EventArgs e)
        {
            zone.State.NinetyOutside = toggleOutside90.TabDown;
            RefreshPreview();
        }

        private void btnAdvanced_Click(object sender, EventArgs e)
        {
            using (frmAdvancedOutside advanced = new frmAdvancedOutside(zone.State))
            {
                // Cancel leaves the controls as they were. On OK they are reloaded below from the
                // zone state that the dialog was given.
                if (advanced.ShowDialog(this) != DialogResult.OK)
                    return;
            }

            // Reloading under isLoading keeps the combo handler from writing the state back.
            isLoading = true;
            toggleCutOutside.TabDown = zone.State.CutOutside;
            toggleOutside90.TabDown = zone.State.NinetyOutside;
            cbOutsideCut.SelectedIndex = zone.State.CutOutside ? (int)zone.State.OutsideMode : 0;
            isLoading = false;
            if (zone.State.CutOutside)
                lastOutsideMode = zone.State.OutsideMode;
            cutOutsideToolStripMenuItem.Checked = zone.State.CutOutside;
            RefreshPreview();
        }

        /// <summary>
        /// Stacked mats cut every layer in one run, so the options that act per layer are locked
        /// while it is on.
        /// </summary>
        private void toggleStackedMats_MouseDown(object sender, MouseEventArgs e)
        {
            zone.CutStacked = toggleStackedMats.TabDown;
            stackedMatsToolStripMenuItem.Checked = toggleStackedMats.TabDown;
            // Refreshes which controls are enabled, with the second argument saying whether a
            // layer is current.
            EnableControls(true, zone.CurrentLayerIndex != -1, true);
            SetWarningLabel();
            RefreshPreview();
        }

        private void toggleContinuousLayer_MouseDown(object sender, MouseEventArgs e)
        {
            toggleContinuousLayer_Click(sender, e);
        }

        private void toggleContinuousLayer_Click(object sender, EventArgs e)
        {
            zone.State.ContinuousLayer = toggleContinuousLayer.TabDown;
            continuousLayerToolStripMenuItem.Checked = toggleContinuousLayer.TabDown;
            SetWarningLabel();
            RefreshPreview();
        }

        private void toggleShowMoves_MouseDown(object sender, MouseEventArgs e)
        {
            toggleShowMoves_Click(sender, e);
        }

        private void toggleShowMoves_Click(object sender, EventArgs e)
        {
            sheetViewer.ShowMoves = toggleShowMoves.TabDown;
            showMovesToolStripMenuItem.Checked = toggleShowMoves.TabDown;
        }

        private void toggleShowPlungeOrder_MouseDown(object sender, MouseEventArgs e)
        {
            toggleShowPlungeOrder_Click(sender, e);
        }

        private void toggleShowPlungeOrder_Click(object sender, EventArgs e)
        {
            zone.State.CountPlunges = toggleShowPlungeOrder.TabDown;
            showPlungeOrderToolStripMenuItem.Checked = toggleShowPlungeOrder.TabDown;
            RefreshPreview();
        }

        private void toggleShowCurrentLayerOnly_MouseDown(object sender, MouseEventArgs e)
        {
            toggleShowCurrentLayerOnly_Click(sender, e);
        }

        private void toggleShowCurrentLayerOnly_Click(object sender, EventArgs e)
        {
            sheetViewer.ShowCurrentLayerOnly = toggleShowCurrentLayerOnly.TabDown;
            hideOtherLayersToolStripMenuItem.Checked = toggleShowCurrentLayerOnly.TabDown;
        }

        private void togglePreviousCuts_MouseDown(object sender, MouseEventArgs e)
        {
            togglePreviousCuts_Click(sender, e);
        }

        private void togglePreviousCuts_Click(object sender, EventArgs e)
        {
            sheetViewer.ShowPreviousCuts = togglePreviousCuts.TabDown;
            // Also stored in the designer defaults, so the choice outlasts this screen.
            DesignerGlobals.Defaults.ShowPreviousCuts = togglePreviousCuts.TabDown;
            hidePreviousCutsToolStripMenuItem.Checked = togglePreviousCuts.TabDown;
        }
        #endregion

        #region Abort countdown
        /// <summary>
        /// Stops the cut the spooler is waiting on without waiting for the countdown.
        /// </summary>
        private void btnAbortPending_Click(object sender, EventArgs e)
        {
            // The abort flag is set before the abort runs, with 0 passed as the event's value.
            spooler.FlexUserAborted = true;
            AbortPending(sender, new IntEventArgs(0));
        }

        private void timerAbortPending_Tick(object sender, EventArgs e)
        {
            // The bar advances one step per tick; once it is full the timer stops.
            if (pbAbortPending.Value < pbAbortPending.Maximum)
                pbAbortPending.Value++;
            else
                timerAbortPending.Enabled = false;
        }
        #endregion

        #region Help
        private void frmCutPreview_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Each help entry opens the help console with an empty topic.
            HelpSystem.LaunchHelpConsole(string.Empty);
        }

        private void btnNesting_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpSystem.LaunchHelpConsole(string.Empty);
        }

        private void btnPathTrace_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpSystem.LaunchHelpConsole(string.Empty);
        }

        private void manualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HelpSystem.LaunchHelpConsole(string.Empty);
        }

        private void frameshopHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HelpSystem.LaunchHelpConsole(string.Empty);
        }

        private void torriroKnowledgeBaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HelpSystem.LaunchKnowledgeBase();
        }

        private void torriroWebToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens an address built from the web scheme and a locale string, using the system's
            // handler for that address.
            System.Diagnostics.Process.Start("http://" + Localization.GetLocaleString(1999));
        }
        #endregion
    }
}
