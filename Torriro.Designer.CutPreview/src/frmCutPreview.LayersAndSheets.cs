/*
 * Drives the cut preview's layer list, sheet and tile settings, and hands-off to the nesting and
 * path-trace tools. When launching a tool, paths from sheetViewer are mirrored when cutting from
 * the front and scaled back to inches when a larger unit is active. They are then joined into one
 * "*"-terminated string and passed through LaunchForm in a PathProjectRec. The layer panel has six
 * fixed slots whose controls are found by name (lblLayerN, msLayerN, lblSKUN, lblThicknessN,
 * edThicknessN) and shifted by vScrollBar1.Value. Handlers share the isLoading flag: it is set
 * while code writes editor values so that their ValueChanged handlers return early instead of
 * recursing. Settings are read from and written to ControllerGlobals.CMC.LeftZone.State.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Products;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.UI;
using Torriro.CutEngine.Business;
using Torriro.Designer.Business;
using Torriro.Designer.UI;

namespace Torriro.Designer.CutPreview
{
    public partial class frmCutPreview : frmWizBaseForm
    {
        /// <summary>
        /// Hides this form while the nesting tool runs, releasing the spooler first and setting it
        /// up again in the finally block. The finally block also runs on the early return when
        /// there are no paths, so the spooler and the form are always restored.
        /// </summary>
        private void btnNesting_MouseDown(object sender, MouseEventArgs e)
        {
            if (LaunchForm == null) return;
            Hide();
            try
            {
                ReleaseSpooler(false);
                // The editor's sheet size must reach the zone state before paths are fetched, so
                // the paths match the size the user typed.
                ApplyTileSettings();
                sheetViewer.RailMin = GetDodgeAmount();

                String[] paths = sheetViewer.GetSheetPaths(toggleCutFront.TabDown, false, zone.TileSpacing, true);

                // Every path is mirrored against the first sheet's width and height, with its own
                // index passed along.
                if (toggleCutFront.TabDown)
                    for (int x = 0; x < paths.Length; x++)
                        paths[x] = PathStringUtil.MirrorPath(paths[x], x, zone.Layout.Sheets[0].SheetSize.Width, zone.Layout.Sheets[0].SheetSize.Height);

                // Paths are converted only when the factor is above 1. For example, with a factor
                // of 10 each path is scaled by 1/10 and its scale markers are reset to 1. A factor
                // of 1 leaves the paths as they are.
                if (CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches > 1)
                    for (int x = 0; x < paths.Length; x++)
                    {
                        paths[x] = PathStringUtil.ScalePathString(paths[x], 1,
                                                                  1/
                                                                  CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches);
                        paths[x] = PathStringUtil.ReplacePathScales(paths[x], 1);
                    }

                // With no paths nothing is launched, and the finally block still restores the
                // spooler and the form.
                if (paths == null || paths.Length == 0) return;

                string pathData = string.Empty;
                // Each path, the last included, is followed by "*", so paths "A" and "B" become
                // "A*B*".
                for (int x = 0; x < paths.Length; x++) pathData += paths[x] + "*";

                var pp = new PathProjectRec { PathData = pathData };
                LaunchForm(this, new LaunchFormEventArgs(LaunchType.Nesting, pp, 1));

            }
            finally
            {
                SetupSpooler();

                if (!Disposing && !IsDisposed)
                    Show();
            }
        }

        /// <summary>
        /// Works like the nesting launch, but it leaves the spooler alone and moves the paths so
        /// the first path's bounding box starts at the origin.
        /// </summary>
        private void btnPathTrace_MouseDown(object sender, MouseEventArgs e)
        {
            if (LaunchForm == null) return;
            Hide();
            try
            {
                string[] paths = sheetViewer.GetSheetPaths(toggleCutFront.TabDown, true, zone.TileSpacing, false);

                if (toggleCutFront.TabDown)
                    for (int x = 0; x < paths.Length; x++)
                        paths[x] = PathStringUtil.MirrorPath(paths[x], x, zone.Layout.Sheets[0].SheetSize.Width,
                                                             zone.Layout.Sheets[0].SheetSize.Height);

                if (CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches > 1)
                    for (int x = 0; x < paths.Length; x++)
                    {
                        paths[x] = PathStringUtil.ScalePathString(paths[x], 1,
                                                                  1/
                                                                  CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches);
                        paths[x] = PathStringUtil.ReplacePathScales(paths[x], 1);
                    }

                if (paths == null || paths.Length == 0) return;

                // Only the first path's bounds are used, and every path gets the same shift, so
                // the paths keep their positions relative to each other. For example, if the
                // bounds start at (2, 3), every path moves by (-2, -3). Nothing moves when the
                // bounds already start at (0, 0).
                RectangleF bounds = PathStringUtil.GetPathBounds(paths[0]);

                string pathData = string.Empty;
                for (int x = 0; x < paths.Length; x++)
                {
                    if (bounds.X != 0 || bounds.Y != 0) paths[x] = PathStringUtil.OffsetPathString(paths[x], -bounds.X, -bounds.Y);

                    pathData += paths[x] + "*";
                }

                var pp = new PathProjectRec { PathData = pathData };

                LaunchForm(this, new LaunchFormEventArgs(LaunchType.PathTrace, pp, 1));
            }
            finally
            {
                if (!Disposing && !IsDisposed)
                    Show();
            }
        }

        /// <summary>
        /// The scroll range, layer numbers and slot contents are refreshed before visibility is
        /// set. Slot x is shown only when x is no greater than the zone's layer count. Swatches are
        /// hidden when the current sheet holds a box mat. sCenter hardware shows editable thickness
        /// boxes, and other hardware shows read-only thickness labels.
        /// </summary>
        private void SetLayersVisible()
        {
            vScrollBar1_SetMaximum();
            SetLayerNumbers();
            SetLayerInfo();

            var hasBox = false;
            // With no sheets in the nest layout, hasBox stays false and the swatches follow the
            // layer count alone.
            if (sheetViewer.NestLayout.Sheets.Count > 0)
                hasBox = sheetViewer.NestLayout.Sheets[sheetViewer.CurrentSheet].Where(x => x.Type == LayerType.BoxMat).Count() > 0;

            pnlBoxLayer.Visible = hasBox;
            for (int x = 1; x <= 6; x++)
            {
                bool visible = x <= zone.LayerCount;
                pnlLayerControls.Controls["lblLayer" + x.ToString()].Visible = visible;
                pnlLayerControls.Controls["msLayer" + x.ToString()].Visible = visible && !hasBox;
                pnlLayerControls.Controls["lblThickness" + x.ToString()].Visible = visible && !(spooler.HardwareFlavor == WizHardwareFlavor.sCenter);
                pnlLayerControls.Controls["edThickness" + x.ToString()].Visible = visible && spooler.HardwareFlavor == WizHardwareFlavor.sCenter;
                pnlLayerControls.Controls["lblSKU" + x.ToString()].Visible = visible;
            }

            // The scroll bar is only ever turned on here; nothing in this method hides it when
            // there are six layers or fewer.
            if (zone.LayerCount > 6) vScrollBar1.Visible = true;
        }

        /// <summary>
        /// Top-down order numbers slots upward from the scroll value. Bottom-up order counts down
        /// from the layer count. For example, with 8 layers and scroll value 1, the first slot
        /// shows 1 top-down and 8 bottom-up.
        /// </summary>
        private void SetLayerNumbers()
        {
            for (int x = 0; x <= 5; x++)
            {
                var lbl = pnlLayerControls.Controls["lblLayer" + (x + 1).ToString()] as Label;
                if (lbl != null)
                    lbl.Text = isTopDown ? (x + vScrollBar1.Value).ToString() : (zone.LayerCount - vScrollBar1.Value - x + 1).ToString();
            }
        }

        /// <summary>
        /// Slot x shows layer index vScrollBar1.Value + x - 2, so with scroll value 1 the first
        /// slot shows layer 0. isLoading is held for the whole loop so the thickness editors' value
        /// changes are ignored by handlers that check it. Nothing is updated when the layout has no
        /// projects.
        /// </summary>
        protected void SetLayerInfo()
        {
            if (zone.Layout.Projects.Count == 0) return;

            isLoading = true;
            for (int x = 1; x <= 6; x++)
            {
                var layerIndex = vScrollBar1.Value + x - 2;
                // When no product is found, the SKU label shows a localized fallback string.
                TProductRec mat = zone.GetProductInfo(layerIndex);

                var lbl = pnlLayerControls.Controls["lblSKU" + x.ToString()] as Label;
                if (lbl != null)
                    lbl.Text = mat != null
                                   ? mat.PrimarySKU
                                   : Localization.GetLocaleString(17423);

                var mlayer = pnlLayerControls.Controls["msLayer" + x.ToString()] as WizMatSample;
                if (mlayer != null)
                    mlayer.SwatchTexture = GetLayerSwatch(layerIndex);

                if (spooler.HardwareFlavor == WizHardwareFlavor.sCenter)
                {
                    var edthickness = pnlLayerControls.Controls["edThickness" + x.ToString()] as WizUpDown2;
                    if (edthickness != null)
                    {
                        float adj = CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;

                        // Thickness is stored in inches and multiplied by the unit factor to
                        // display it in the current unit.
                        edthickness.Value = (float)zone.Configs.matThickness[layerIndex] * adj;
                    }
                }
                else
                {
                    lbl = pnlLayerControls.Controls["lblThickness" + x.ToString()] as Label;
                    if (lbl != null)
                    {
                        // The label shows the blade depth computed from the thickness. "#" marks
                        // extra-dense material and wins over "*", which marks dense material.
                        lbl.Text = ControllerGlobals.CalcBladeDepth(zone.Configs.matThickness[layerIndex]).ToString();
                        if (zone.Configs.extraDense[layerIndex])
                            lbl.Text = lbl.Text + "#";
                        else if (zone.Configs.dense[layerIndex])
                            lbl.Text = lbl.Text + "*";
                    }
                }
            }
            isLoading = false;
        }

        /// <summary>
        /// The current layer's slot is CurrentLayerIndex - vScrollBar1.Value + 2, the inverse of
        /// the index formula in SetLayerInfo. For example, layer 3 with scroll value 2 is slot 3.
        /// That slot gets white text and the default cursor, and the others get black text and the
        /// hand cursor. Slots missing any of the four controls are skipped. Invalidate makes the
        /// Paint handler redraw the highlight bar.
        /// </summary>
        private void HighlightCurrentLayer()
        {
            for (int x = 1; x <= 6; x++)
            {
                var lblLayer = pnlLayerControls.Controls["lblLayer" + x.ToString()] as Label;
                var lblSKU = pnlLayerControls.Controls["lblSKU" + x.ToString()] as Label;
                var lblThick = pnlLayerControls.Controls["lblThickness" + x.ToString()] as Label;
                var layerBmp = pnlLayerControls.Controls["msLayer" + x.ToString()] as WizMatSample;

                if (lblLayer != null && lblSKU != null && lblThick != null && layerBmp != null)
                {
                    bool isCurrentLayer = x == zone.CurrentLayerIndex - vScrollBar1.Value + 2;
                    lblLayer.ForeColor = isCurrentLayer ? Color.White : Color.Black;
                    lblLayer.Cursor = isCurrentLayer ? Cursors.Default : Cursors.Hand;
                    lblThick.ForeColor = isCurrentLayer ? Color.White : Color.Black;
                    lblThick.Cursor = isCurrentLayer ? Cursors.Default : Cursors.Hand;
                    lblSKU.ForeColor = isCurrentLayer ? Color.White : Color.Black;
                    lblSKU.Cursor = isCurrentLayer ? Cursors.Default : Cursors.Hand;
                    layerBmp.Cursor = isCurrentLayer ? Cursors.Default : Cursors.Hand;
                }
            }

            pnlLayerControls.Invalidate();
        }

        /// <summary>
        /// Finds the slot whose displayed number equals the corrected current layer index plus one,
        /// parsing each label's text; if several match, the last one wins. If none match, the
        /// lookup for "msLayer0" finds no control and nothing is drawn. The bar spans the panel
        /// width, starts 5 pixels below the swatch top and is 11 pixels shorter than the swatch.
        /// </summary>
        private void pnlLayerControls_Paint(object sender, PaintEventArgs e)
        {
            var cz = ControllerGlobals.CMC.LeftZone;
            if (cz.LayerCount == 0 || zone.CurrentLayerIndex == -1) return;
            int currentControl = 0;
            for (int x = 1; x <= 6; x++)
            {
                if (Framework.ToInt(pnlLayerControls.Controls["lblLayer" + x.ToString()].Text) == CorrectLayerIndex(zone.CurrentLayerIndex) + 1)
                    currentControl = x;
            }

            var ms = pnlLayerControls.Controls["msLayer" + currentControl.ToString()] as WizMatSample;
            if (ms != null)
                e.Graphics.FillRectangle(new SolidBrush(ThemeSupport.CutPreviewHightlightColor),
                    new Rectangle(0, ms.Top + 5, pnlLayerControls.Width, ms.Height - 11));
        }

        /// <summary>
        /// Copies the designer defaults into the left zone's state. The cut-from-front default goes
        /// on the zone and on each of its CMC layers. The local zone here is read from
        /// ControllerGlobals rather than the form's field. Coming from nesting always turns outside
        /// cutting on.
        /// </summary>
        private void InitZoneState()
        {
            var zone = ControllerGlobals.CMC.LeftZone;
            zone.State.SheetSize = new SizeF(DesignerGlobals.Defaults.BoardWidth, DesignerGlobals.Defaults.BoardHeight);
            zone.State.UseAutoOffset = DesignerGlobals.Defaults.UseAutoOffset;
            zone.State.ContinuousLayer = DesignerGlobals.Defaults.ContinuousLayer;
            zone.ForceFrontCuts = DesignerGlobals.Defaults.CutFromFront;
            for (int layerIndex = 0; layerIndex < zone.CmcLayers.Count; layerIndex++)
                zone.CmcLayers[layerIndex].ForceFrontCuts = DesignerGlobals.Defaults.CutFromFront;
            zone.State.NinetyOutside = DesignerGlobals.Defaults.Use90DegOutsideCuts;
            if (fromNesting) zone.State.CutOutside = true;
        }

        /// <summary>
        /// Pushes zone state and designer defaults into the controls under isLoading, so none of
        /// their handlers write back. Board sizes are rounded to one decimal, e.g. 32.04 shows as
        /// 32.0.
        /// </summary>
        private void LoadSettings()
        {
            var zone = ControllerGlobals.CMC.LeftZone;
            isLoading = true;
            edNumMats.Value = zone.State.CutQuantity;
            edBoardWidth.Value = Framework.ToFloat<double>(Math.Round(DesignerGlobals.Defaults.BoardWidth, 1));
            edBoardHeight.Value = Framework.ToFloat<double>(Math.Round(DesignerGlobals.Defaults.BoardHeight, 1));
            edSpacing.Value = ControllerGlobals.CMC.TileSpacingLeftZone;
            edSheetCount.Value = zone.State.SheetQuantity;
            cbAutoOffset.Checked = zone.State.UseAutoOffset;
            toggleContinuousLayer.TabDown = zone.State.ContinuousLayer;
            if (fromNesting)
            {
                toggleShowCurrentLayerOnly.TabDown = true;
                sheetViewer.ShowCurrentLayerOnly = true;
            }

            // All three cut-from-front menu items are cleared before the matching one is checked,
            // so an unlisted usage value leaves none checked.
            if (ControllerGlobals.CMC.Is9kFootblock)
            {
                mnuFrontSwitch.Checked = false;
                mnuFrontNever.Checked = false;
                mnuFrontAlways.Checked = false;
                switch (spooler.Settings.CutFrontUsage)
                {
                    case CutFromFrontUsage.SwitchOnHold:
                        mnuFrontSwitch.Checked = true;
                        break;
                    case CutFromFrontUsage.Never:
                        mnuFrontNever.Checked = true;
                        break;
                    case CutFromFrontUsage.Always:
                        mnuFrontAlways.Checked = true;
                        break;
                    default:
                        break;
                }
            }

            // The outside mode always comes from the spooler settings and overwrites the zone's.
            // Because the two now match, either inner branch gives that mode's integer value as
            // the combo index. Index 0 is used when outside cutting is off.
            lastOutsideMode = ControllerGlobals.Spooler.Settings.OutsideMode;
            zone.State.OutsideMode = lastOutsideMode;
            cbOutsideCut.SelectedIndex = zone.State.CutOutside
                                             ? zone.State.OutsideMode != OutsideCutMode.Off
                                                   ? (int)zone.State.OutsideMode
                                                   : (int)lastOutsideMode
                                             : 0;
            toggleCutOutside.TabDown = zone.State.CutOutside;
            toggleShowPlungeOrder.TabDown = zone.State.CountPlunges;
            toggleOutside90.TabDown = zone.State.NinetyOutside;
            togglePreviousCuts.TabDown = DesignerGlobals.Defaults.ShowPreviousCuts;
            sheetViewer.ShowPreviousCuts = togglePreviousCuts.TabDown;

            // The menu check marks copy the toggle states so the menu and the toggles agree after
            // loading.
            continuousLayerToolStripMenuItem.Checked = toggleContinuousLayer.TabDown;
            cutFromFrontToolStripMenuItem.Checked = toggleCutFront.TabDown;
            cutOutsideToolStripMenuItem.Checked = toggleCutOutside.TabDown;
            hideOtherLayersToolStripMenuItem.Checked = toggleShowCurrentLayerOnly.TabDown;
            hidePreviousCutsToolStripMenuItem.Checked = togglePreviousCuts.TabDown;
            stackedMatsToolStripMenuItem.Checked = toggleStackedMats.TabDown;
            showMovesToolStripMenuItem.Checked = toggleShowMoves.TabDown;
            showPlungeOrderToolStripMenuItem.Checked = toggleShowPlungeOrder.TabDown;
            isLoading = false;
        }

        /// <summary>
        /// Rebuilds the quick-depth menu each time it is called. Outside the packaging-plotter
        /// target, each non-empty blade depth description becomes a 1-based item whose Tag is an
        /// int. For the packaging plotter, each line of Depths.DAT that contains a comma becomes an
        /// item whose Tag is the first field as a string. A missing file leaves only the separator
        /// and the SKU item, which are always appended.
        /// </summary>
        private void LoadDepthMenu()
        {
            cmsQuickDepth.Items.Clear();
            if (spooler.BimTarget != BimType.PackagingPLotter)
            {
                for (int x = 0; x < DesignerGlobals.Defaults.BladeDepthDesc.Length; x++)
                {
                    if (!string.IsNullOrEmpty(DesignerGlobals.Defaults.BladeDepthDesc[x]))
                    {
                        var item = new ToolStripMenuItem((x + 1).ToString() + ": " +
                                                         DesignerGlobals.Defaults.BladeDepthDesc[x]);
                        item.Click += depthMenuItem_Click;
                        item.Tag = x + 1;
                        cmsQuickDepth.Items.Add(item);
                    }
                }
            }
            else
            {
                string file = Localization.GetWizPath() + @"\Configs\" + "Depths.DAT";
                if (File.Exists(file))
                {
                    string[] lines = File.ReadAllLines(file);
                    for (int i = 0; i < lines.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(lines[i]) && lines[i].Contains(","))
                        {
                            string[] chunks = lines[i].Split(',');
                            // Checking for a comma guarantees at least two fields, and any fields
                            // after the second are ignored. For example, "4,Heavy" becomes "4:
                            // Heavy" with Tag "4".
                            var item = new ToolStripMenuItem(chunks[0] + ": " + chunks[1]);
                            item.Click += depthMenuItem_Click;
                            item.Tag = chunks[0];
                            cmsQuickDepth.Items.Add(item);
                        }
                    }
                }
            }
            cmsQuickDepth.Items.Add(new ToolStripSeparator());
            var itemSku = new ToolStripMenuItem(Localization.GetLocaleString(18904));
            itemSku.Click += depthMenuSku_Click;
            cmsQuickDepth.Items.Add(itemSku);
        }

        /// <summary>
        /// Lets the user pick a mat product for the current layer, with -1 passed as the swatch's
        /// Tag when none is set. On cancel the swatch turns white, the SKU is cleared and nothing
        /// else changes. Otherwise the thickness, current mat, swatch, depth, slot swatch and
        /// design mat layer are all updated. The wait cursor is reset in finally, including on the
        /// early return.
        /// </summary>
        private void depthMenuSku_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                if (msCurLayer.Tag == null)
                    msCurLayer.Tag = -1;

                TProductRec mat = TicketProductUIHelper.AssignProduct(Localization.GetLocaleString(18927), ProductGlobals.Mats, "", (int)msCurLayer.Tag);
                if (mat == null)
                {
                    msCurLayer.SwatchColor = Color.White;
                    msCurLayer.SKU = string.Empty;
                    return;
                }

                zone.Configs.matThickness[zone.CurrentLayerIndex] = mat.Thickness;
                zone.CurrentMat = mat;

                ImageRec mImageRec = mat.ImageRec;
                // With no stored image, the swatch is a bitmap filled with the product's color.
                Image img = mImageRec != null ? mImageRec.GetImageData() : Imaging.BitmapFromColor(mat.Rgb, 10);
                // The current-layer swatch gets a clone, and the slot swatch gets the original, so
                // the two controls do not share one Image instance.
                msCurLayer.SwatchTexture = img.Clone() as Image;
                msCurLayer.SKU = mat.PrimarySKU;

                // A thickness of zero cannot give a layer depth, so the default starting blade
                // depth is used after the message.
                if (mat.Thickness == 0)
                {
                    MessageBox.Show("The mat thickness for " + mat.PrimarySKU + " is currently set to 0.\r\rUsing the default depth setting instead.");
                    edDepth.Value = DesignerGlobals.Defaults.StartMatBladeDepth;
                }
                else
                {
                    edDepth.Value = GetLayerDepth();
                }

                // The slot is picked as CurrentLayerIndex + 1 without the scroll offset used
                // elsewhere in the panel.
                var mlayer = pnlLayerControls.Controls["msLayer" + (zone.CurrentLayerIndex + 1).ToString()] as WizMatSample;
                if (mlayer != null)
                {
                    mlayer.Text = mat.PrimarySKU;
                    mlayer.SwatchTexture = img;
                }

                UpdateMatLayer(mat);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reads the Tag as an int on hardware other than sCenter and parses it as a string on
        /// sCenter, matching how LoadDepthMenu stored it. The SKU becomes the trimmed text after
        /// the first colon, e.g. "3: Heavy" gives "Heavy"; text without a colon is used whole. Any
        /// exception while setting the SKU is swallowed.
        /// </summary>
        private void depthMenuItem_Click(object sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            if (item == null)
                return;

            if (ControllerGlobals.Spooler.HardwareFlavor != WizHardwareFlavor.sCenter)
            {
                edDepth.Value = (int)item.Tag;
            }
            else
            {
                edDepth.Value = Framework.ToFloat((string)item.Tag);
            }

            int pos = item.Text.IndexOf(':');
            try
            {
                msCurLayer.SKU = pos >= 0 ? item.Text.Substring(pos + 1).Trim() : item.Text;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the chosen product's ID, color and thickness into the mat layer of the design
        /// that owns the first entry at the current layer index. Each guard returns silently: no
        /// current layer, an empty layer, an unknown project, a non-project asset, or too few mat
        /// layers.
        /// </summary>
        private void UpdateMatLayer(TProductRec mat)
        {
            if (zone.CurrentLayerIndex == -1 || zone.Layout[zone.CurrentLayerIndex].Count == 0) return;
            var projectID = zone.Layout.Sheets[zone.CurrentLayerIndex][0].ProjectID;

            if (!zone.Layout.Projects.ContainsKey(projectID)) return;
            var p = zone.Layout.Projects[projectID].Asset as TProjectRec;
            if (p == null || p.Design.MatLayers.Count <= zone.CurrentLayerIndex) return;

            var matLayer = p.Design.MatLayers[zone.CurrentLayerIndex] as MatLayer;
            if (matLayer == null) return;
            matLayer.ProductID = mat.ID;
            matLayer.LayerColor = mat.Rgb;
            matLayer.MatThickness = mat.Thickness;
        }

        private void EnableOutsideCutModes(Zone zone)
        {
        }

        /// <summary>
        /// Keeps the mat count and sheet count consistent with sheet capacity. For example, with
        /// capacity 4, one sheet and 10 mats, the sheet count becomes ceil(10/4) = 3 and the mat
        /// count becomes 12. With capacity 4, three sheets and 5 mats, the sheet count drops to
        /// max(1, floor(5/4)) = 1 and the mat count becomes 4. With 3 mats, the count stays 3
        /// because it is below capacity. isLoading stops these writes from re-entering this handler
        /// or the sheet-count handler.
        /// </summary>
        private void edNumMats_ValueChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;

            var nestLayers = sheetViewer.GetSelectedLayers();
            if (nestLayers.Count == 0) return;

            var sheetCapacity = GetSheetCapacity();

            isLoading = true;
            if (edNumMats.Value > sheetCapacity * edSheetCount.Value)
            {
                edSheetCount.Value = (int)Math.Ceiling(edNumMats.Value / sheetCapacity);
                edNumMats.Value = sheetCapacity * edSheetCount.Value;
            }
            else if (edNumMats.Value < sheetCapacity * edSheetCount.Value && edSheetCount.Value > 1)
            {
                edSheetCount.Value = Math.Max(1, (int)Math.Floor(edNumMats.Value / sheetCapacity));
                if (edNumMats.Value >= sheetCapacity)
                    edNumMats.Value = sheetCapacity * edSheetCount.Value;
            }
            isLoading = false;

            // The tile count is applied only when exactly one layer is selected. It also goes to
            // every layer of the same project and copy, unless only the current layer is shown or
            // the preview came from nesting.
            if (nestLayers.Count == 1)
            {
                int tileCount = Convert.ToInt32(edNumMats.Value);
                nestLayers[0].TileCount = tileCount;
                if (!toggleShowCurrentLayerOnly.TabDown && !fromNesting)
                    sheetViewer.NestLayout.GetLayersByProjectID(nestLayers[0].ProjectID, nestLayers[0].CopyIndex)
                               .ForEach(x => x.TileCount = tileCount);
            }

            SetCurrentSizeNeeded(GetTiledBounds());

            RefreshPreview();
        }

        /// <summary>
        /// Returns the sheet area the tiled cut paths need: their right and bottom extents plus the
        /// dodge amount. For example, bounds at X 1 with width 20 and a dodge of 0.5 give a width
        /// of 21.5. The result is empty with no current layer, with no paths, or with a single path
        /// of at most two ";"-separated parts. Only the first prepared path string is measured.
        /// </summary>
        private SizeF GetTiledBounds()
        {
            if (zone.CurrentLayerIndex == -1) return SizeF.Empty;
            var paths = (sheetViewer.GetSheetPaths(zone.CutFromFront[zone.CurrentLayerIndex], true, zone.TileSpacing, false));

            if (paths == null || paths.Length == 0) return SizeF.Empty;
            if (paths.Length == 1 && paths[0].Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Length <= 2) return SizeF.Empty;
            var designPaths = DesignUtil.ParsePathStringForConvert(paths, false);

            if (designPaths == null) return SizeF.Empty;

            // Outside paths are reordered before the paths are prepared for cutting, so the
            // measured path is in cut order.
            PathStringUtil.ReorderOutsidePaths(designPaths.Item1, designPaths.Item2);

            paths = CMCConvert.PrepPathStringsForCut(zone, designPaths.Item1, designPaths.Item2, toggleCutFront.TabDown);

            Circuits c = new Circuits();
            PathStringUtil.Parse(paths[0], c, 0, true);

            var bounds = c.GetBoundsRec();
            var dodge = GetDodgeAmount();
            return new SizeF(bounds.X + bounds.Width + dodge, bounds.Y + bounds.Height + dodge);
        }

        /// <summary>
        /// The menu text is split on "x", e.g. "40x32" gives width 40 and height 32. isLoading
        /// keeps the board-size handler from running on these writes. The new size then reaches the
        /// viewer and the zone state directly.
        /// </summary>
        private void SheetSize_Changed(object sender, EventArgs e)
        {
            var sizes = (sender as ToolStripMenuItem).Text.Split(new Char[] {'x'});
            isLoading = true;
            edBoardWidth.Value = Framework.ToFloat(sizes[0]);
            edBoardHeight.Value = Framework.ToFloat(sizes[1]);
            isLoading = false;
            sheetViewer.SetCurrentSheetSize(edBoardWidth.Value, edBoardHeight.Value, !toggleShowCurrentLayerOnly.TabDown && !fromNesting);
            ApplyTileSettings();
            RefreshPreview();
        }

        /// <summary>
        /// Writes the edited size into the zone state first, then reads the width, height and sheet
        /// quantity back from the state. This way the editors show what the state holds. The viewer
        /// applies the size to all layers under the same condition used for tile counts.
        /// </summary>
        private void edBoardSize_ValueChanged(object sender, EventArgs e)
        {
            if (isLoading) return;

            ApplyTileSettings();
            isLoading = true;
            edBoardWidth.Text = ControllerGlobals.CMC.LeftZone.State.SheetSize.Width.ToString();
            edBoardHeight.Text = ControllerGlobals.CMC.LeftZone.State.SheetSize.Height.ToString();
            edSheetCount.Value = ControllerGlobals.CMC.LeftZone.State.SheetQuantity;
            isLoading = false;
            sheetViewer.SetCurrentSheetSize(edBoardWidth.Value, edBoardHeight.Value, !toggleShowCurrentLayerOnly.TabDown && !fromNesting);
            RefreshPreview();
        }

        /// <summary>
        /// Enter applies the board size even when the value has not changed, through the same path
        /// as a value change.
        /// </summary>
        private void edBoardSize_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                edBoardSize_ValueChanged(sender, new EventArgs());
            }
        }

        /// <summary>
        /// Copies the width and height editors into the left zone's sheet size; callers run it
        /// before reading paths or the sheet quantity.
        /// </summary>
        private void ApplyTileSettings()
        {
            ControllerGlobals.CMC.LeftZone.State.SheetSize = new SizeF(edBoardWidth.Value, edBoardHeight.Value);
        }

        /// <summary>
        /// The spacing is stored and the zone is flagged for a convert refresh before the preview
        /// refreshes. The sheet count is read back afterwards, so it shows the quantity as it
        /// stands after the refresh.
        /// </summary>
        private void edSpacing_ValueChanged(object sender, EventArgs e)
        {
            if (isLoading) return;

            ControllerGlobals.CMC.TileSpacingLeftZone = edSpacing.Value;
            ControllerGlobals.CMC.LeftZone.State.NeedsConvertRefresh = true;
            RefreshPreview();
            isLoading = true;
            edSheetCount.Value = ControllerGlobals.CMC.LeftZone.State.SheetQuantity;
            isLoading = false;
        }

        /// <summary>
        /// If the entered value equals the stored sheet quantity, the cut quantity is first reset
        /// to 1. The new quantity is then stored and the total capacity computed: for example,
        /// capacity 4 and 3 sheets give 12. With one sheet or fewer and fewer mats than that total,
        /// the mat count is kept and re-run through the mat-count rules. Otherwise the cut quantity
        /// and mat editor are set to the full total.
        /// </summary>
        private void edSheetCount_ValueChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                if (edSheetCount.Value == ControllerGlobals.CMC.LeftZone.State.SheetQuantity)
                {
                    ControllerGlobals.CMC.LeftZone.State.CutQuantity = 1;
                    isLoading = true;
                    edNumMats.Value = ControllerGlobals.CMC.LeftZone.State.CutQuantity;
                    isLoading = false;
                }
                ControllerGlobals.CMC.LeftZone.State.SheetQuantity = Framework.ToInt<float>(edSheetCount.Value);

                var total = GetSheetCapacity()*(int) edSheetCount.Value;
                if (edSheetCount.Value <= 1 && edNumMats.Value < total)
                {
                    ControllerGlobals.CMC.LeftZone.State.CutQuantity = (int)edNumMats.Value;
                    edNumMats_ValueChanged(edNumMats, EventArgs.Empty);
                }
                else
                {
                    ControllerGlobals.CMC.LeftZone.State.CutQuantity = total;
                    edNumMats.Value = ControllerGlobals.CMC.LeftZone.State.CutQuantity;
                }
            }
        }
    }
}
