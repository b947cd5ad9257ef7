/*
 * Menu, toolbar and viewer event handlers for the path-trace form, most of which forward to
 * traceViewer and then sync menu check states, panels and labels. The load command picks a reader
 * by file extension, turns the result into a path string for traceViewer.SetPath, and then resets
 * the UI mode, panel and layers. Letter mat and ornament baselines are temporary circuits inside
 * the viewer. DrawBaseline creates them, and the Show, Hide and Set methods find the first
 * horizontal or vertical temporary line and move or hide it. SetUIMode undoes the old mode's check
 * mark and baselines before applying the new mode. The save routines clear the viewer's NeedSave
 * flag only after writing, and PromptForSave reads that flag back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Torriro.Common.Business;
using Torriro.Common.UI;
using Torriro.Common.Core;
using Torriro.Common.Controls;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Designer.Business;
using Torriro.Designer.Trace.Panels;
using Timer = System.Windows.Forms.Timer;
using Point = System.Drawing.Point;
using Torriro.Common;

namespace Torriro.Designer.Trace
{
    public partial class frmPathTrace : frmWizBaseForm
    {
        private void clearDesignToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Temporary circuits (the baselines) are taken out before the clear and re-added at
            // the end, so the mode's guide lines survive while the design, file name, design ID
            // and package are reset.
            List<TraceCircuit> temp = traceViewer.GetTemporaryCircuits();
            traceViewer.ClearLayers();
            traceViewer.ClearObjects();
            traceZoomView.UpdateView();
            currentFileName     = string.Empty;
            currentDesignID     = Guid.Empty;
            currentPackageID    = 0;
            lblDesignName.Text  = string.Empty;
            lblStatus.Text      = string.Empty;
            // The properties panel is rebuilt only while the first navigation tab is down, so it
            // does not keep showing values from the cleared design.
            if (btnNav1.TabDown)
                ChangeProperty(GetProperitesPanel());
            traceViewer.AddCircuits(temp);
        }

        private void DesignSize_ValueChanged(object sender, EventArgs e)
        {
            // Returns early while isLoading is set, so programmatic edits to the size fields (see
            // btnDesignSizeSwap_Click) don't record undo steps or resize the design.
            if (isLoading) return;
            // The undo step is recorded before the size changes, so undo restores the previous
            // size.
            traceViewer.AddDesignSizeUndo();
            traceViewer.DesignSize = new SizeF(edDesignWidth.Value, edDesignHeight.Value);
            // Baselines span the design size, so they are stretched again and the size fields
            // refreshed after every change.
            UpdateBaseline();
            UpdateDesignSizeFields();
        }

        private void toggleViewFront_Click(object sender, EventArgs e)
        {
            traceViewer.ViewFromFront = toggleViewFront.TabDown;
            if (traceViewer.ViewFromFront)
                toolTip1.SetToolTip(toggleViewFront, Localization.GetLocaleString(22082));
            else
                toolTip1.SetToolTip(toggleViewFront, Localization.GetLocaleString(22145));
        }

        private void toggleDynamicOutsides_Click(object sender, EventArgs e)
        {
            // The loaded panel is refreshed only when dynamic outsides are turned on; turning them
            // off leaves the panel as it is.
            traceViewer.DynamicOutsides = toggleDynamicOutsides.TabDown;
            if (traceViewer.DynamicOutsides)
                loadedPanel.UpdatePanel();
        }

        private void toggleShowTangents_Click(object sender, EventArgs e)
        {
            traceViewer.ShowTangents = toggleShowTangents.TabDown;
            // Turning tangents on also turns control points on and checks the matching menu item.
            // Turning tangents off leaves control points as they are.
            if (traceViewer.ShowTangents && !traceViewer.ShowControlPoints)
            {
                traceViewer.ShowControlPoints   = true;
                showControlPointsToolStripMenuItem.Checked = true;
            }
        }

        private void clearImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            traceViewer.ClearImage();
        }

        private void UpdateBaseline()
        {
            // Side and corner ornaments use the vertical baseline, and letter mats use the
            // horizontal one. Any other mode shows no baseline.
            if (currentUIMode == TraceForceMode.SideOrnament || currentUIMode == TraceForceMode.CornerOrnament)
                ShowOrnamentBaseline();
            else if (currentUIMode == TraceForceMode.LetterMat)
                ShowLetterMatBaseline();
        }

        private void showStartPointsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each of these toggles flips the viewer flag and then copies the new value to the
            // menu check mark, so the two cannot drift apart.
            traceViewer.ShowStartPoints = !traceViewer.ShowStartPoints;
            showStartPointsToolStripMenuItem.Checked = traceViewer.ShowStartPoints;
        }

        private void showCutOrderNumbersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            traceViewer.ShowCutOrder = !traceViewer.ShowCutOrder;
            showCutOrderNumbersToolStripMenuItem.Checked = traceViewer.ShowCutOrder;
        }

        private void showRulersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            traceViewer.ShowRulers = !traceViewer.ShowRulers;
            showRulersToolStripMenuItem.Checked = traceViewer.ShowRulers;
        }

        private void convertArcsToSplinesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.traceViewer.ArcsToSplines();
        }

        private void breakAllIntersectionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            traceViewer.BreakAllIntersections();
        }

        private void tangifyAllCircuitsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            traceViewer.TangifyAll();
        }

        private void autoJoinSegmentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
			// The wait cursor is reset in finally, so it is restored even if auto-join throws.
			this.Cursor = Cursors.WaitCursor;
			try 
			{
				traceViewer.AutoJoinSegments(true);
			} 
			finally
			{
				this.Cursor = Cursors.Default;
			}
        }

        private void explodeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            traceViewer.ExplodeAll();
        }

        private void verticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // SelectAll(false) comes first because FlipSelectedCircuits acts only on the
            // selection, so the whole design is flipped.
            traceViewer.SelectAll(false);
            traceViewer.FlipSelectedCircuits(LayerDimension.Vertical);
        }

        private void horizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            traceViewer.SelectAll(false);
            traceViewer.FlipSelectedCircuits(LayerDimension.Horizontal);
        }

        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            traceViewer.Undo();
        }

        private void manualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(55000));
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
            // Opens a web address built from a localized string with the shell's default handler.
            Process.Start("http://" + Localization.GetLocaleString(1999));
        }

        private void ToggleDrawEdit()
        {
            // Swaps only between Draw and Edit. Any other trace mode is left unchanged.
            if (traceViewer.TraceMode == TraceMode.Draw)
                traceViewer.TraceMode      = TraceMode.Edit;
            else if (traceViewer.TraceMode == TraceMode.Edit)
                traceViewer.TraceMode      = TraceMode.Draw;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnAddTapeMeasure_Click(object sender, EventArgs e)
        {
            // The tape measure length depends on the GUID of the current unit of measure. A unit
            // not listed here adds no tape measure.
            switch (CoreGlobals.CurrentUnitOfMeasure.GuidString)
            {
                case "28914a3f-9cb6-4790-a05c-019619357a9f":
                    traceViewer.AddTapeMeasure(2);
                    break;
                case "a4d820bb-5476-4c56-99c4-9b36f32e0ae8":
                    traceViewer.AddTapeMeasure(5.0f);
                    break;
                case "c07874db-81c8-4489-849c-85ea3a6daf41":
                    traceViewer.AddTapeMeasure(50.0f);
                    break;
                default:
                    //Do nothing.
                    break;
            }
            // Focus goes back to the viewer after the toolbar click, so keyboard input reaches the
            // canvas.
            if (!traceViewer.Focused)
                traceViewer.Focus();
        }

        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            traceViewer.Redo();
        }

        private void continuousDrawingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            traceViewer.ContinuousDrawing = !traceViewer.ContinuousDrawing;
            continuousDrawingToolStripMenuItem.Checked = traceViewer.ContinuousDrawing;
        }

        private void clearCurrentLMXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The current letter mat is pushed onto the undo stack before it is replaced by an
            // empty one, so clearing can be undone. The panel is refreshed only when the letter
            // mat panel is showing.
            traceViewer.AddLetterMatUndo(traceViewer.CurrentLetterMat);
            traceViewer.CurrentLetterMat = new LetterMatOpening();
            if (currentPanel == TracePanel.LetterMat)
                loadedPanel.UpdatePanel();
        }

        private void traceViewer_ModeChanged(object sender, EventArgs e)
        {
            // Keeps the form's panel state in step with the viewer's mode, then refreshes the
            // properties panel (only when its tab is down) and the loaded panel.
            ChangeState(TracePanelFromViewerMode());
            if (btnNav1.TabDown)
                ChangeProperty(GetProperitesPanel());
            loadedPanel.UpdatePanel();
            // Tape measures can be added only in Draw or Edit mode, and the menu item mirrors the
            // button's enabled state.
            btnAddTapeMeasure.Enabled = traceViewer.TraceMode == TraceMode.Draw || traceViewer.TraceMode == TraceMode.Edit;
            addTapeMeasureToolStripMenuItem.Enabled = btnAddTapeMeasure.Enabled;
        }

        private void setLMXPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is filled from the current letter mat, and its values are written back
            // only on OK. Cancelling leaves all three properties untouched.
            frmLetterMatProperties frmLMP = new frmLetterMatProperties();
            frmLMP.Title                    = traceViewer.CurrentLetterMat.Title;
            frmLMP.MinHeight                = traceViewer.CurrentLetterMat.MinHeight;
            frmLMP.ForceKAR                 = traceViewer.CurrentLetterMat.ForceKAR;
            if (frmLMP.ShowDialog() != DialogResult.OK)
                return;
            traceViewer.CurrentLetterMat.Title      = frmLMP.Title;
            traceViewer.CurrentLetterMat.MinHeight  = frmLMP.MinHeight;
            traceViewer.CurrentLetterMat.ForceKAR   = frmLMP.ForceKAR;
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            traceViewer.SelectAll(true);
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            traceViewer.CutSelectedElements();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            traceViewer.CopySelectedElements();
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            traceViewer.PasteCopiedElements(false);
        }

        private void showControlPointsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            traceViewer.ShowControlPoints = !traceViewer.ShowControlPoints;
            showControlPointsToolStripMenuItem.Checked = traceViewer.ShowControlPoints;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+V is caught at form level and pastes with true, while the Paste menu item
            // passes false. Returning true stops the key from reaching the focused control.
            if (keyData == (Keys.Control | Keys.V))
            {
                traceViewer.PasteCopiedElements(true);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void autoAlignCircuitsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            traceViewer.AutoAlignCircuits = !traceViewer.AutoAlignCircuits;
            autoAlignCircuitsToolStripMenuItem.Checked = traceViewer.AutoAlignCircuits;
        }

        private void selectNoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            traceViewer.SelectNone();
        }

        private void traceViewer_DesignChanged(object sender, System.EventArgs e)
        {
            // Any design change refreshes the baselines and size fields and marks the form as
            // needing a save.
            UpdateBaseline();
            UpdateDesignSizeFields();
            SetNeedsSave();
        }

        private void btnDesignSizeSwap_Click(object sender, EventArgs e)
        {
            // isLoading makes DesignSize_ValueChanged return early for the width assignment, so
            // only the height assignment, made once both values are in place, applies the new
            // size. For example, width 8 and height 10 become width 10 silently, then height 8
            // triggers one resize to 10 by 8.
            this.isLoading = true;
            float temp      = edDesignWidth.Value;
            edDesignWidth.Value  = edDesignHeight.Value;
            this.isLoading = false;
            edDesignHeight.Value = temp;
        }

        private void menuMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Any click on the main menu ends an in-progress drawing operation in the viewer.
            traceViewer.StopDrawing();
        }

        private void traceViewer_ImageChanged(object sender, EventArgs e)
        {
            traceZoomView.UpdateView();
            // Swapping width and height is allowed only while no trace image is loaded.
            btnDesignSizeSwap.Enabled = traceViewer.TraceImage == null;
        }

        private void clearAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as clearing the design, but it also removes the trace image and refreshes the
            // object count. Temporary baseline circuits are again kept and re-added.
            List<TraceCircuit> temp = traceViewer.GetTemporaryCircuits();
            traceViewer.ClearImage();
            traceViewer.ClearLayers();
            traceViewer.ClearObjects();
            traceZoomView.UpdateView();
            UpdateObjectCount();
            currentFileName     = string.Empty;
            currentDesignID     = Guid.Empty;
            currentPackageID    = 0;
            lblDesignName.Text  = string.Empty;
            lblStatus.Text      = string.Empty;
            if (btnNav1.TabDown)
                ChangeProperty(GetProperitesPanel());

            traceViewer.AddCircuits(temp);
        }

        private void btnAddLayer_Click(object sender, EventArgs e)
        {
            // The new layer's placement depends on isTopDown. Afterwards the layer highlight and
            // visibility controls are refreshed to include it.
            traceViewer.AddLayer(!isTopDown);
            HighlightCurrentLayer();
            SetLayersVisible();
        }

        private void btnRemoveLayer_Click(object sender, EventArgs e)
        {
            traceViewer.RemoveLayer(traceViewer.CurrentLayer);
            HighlightCurrentLayer();
            SetLayersVisible();
        }

        private void frmPathTrace_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(55000));
        }

        private void menuMain_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(55001));
        }

        private void pnlMain_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The help topic depends on the panel being shown. Panels not listed here open no
            // help.
            switch (currentPanel)
            {
                case TracePanel.TraceAndDraw:
                    HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(55002));
                    break;
                case TracePanel.SetBevels:
                    HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(55003));
                    break;
                case TracePanel.OrderCuts:
                    HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(55004));
                    break;
                case TracePanel.Vectorize:
                    HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(55005));
                    break;
            }
        }

        private void pnlOptions_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(55006));
        }

        private void addLettersToDesignToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Add all letters to the design
            traceViewer.SetDesignToFontLetters(
                "!\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNOPQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyzßſ€£¥¡¿ÀÁÂÄÅÃÆÇÈÉÊËÌÍÎÏÑÒÓÔÖÕØŒÙÚÛÜàáâäåãæçèéêëìíîïñòóôöõøœùúûü"
            );
        }

        private void btnBackToDesigner_Click(object sender, EventArgs e)
        {
            SaveConvertedCutartAndClose();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DoSave();
        }

        private void saveLMXFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A letter mat with no letters is not saved.
            if (traceViewer.CurrentLetterMat.GetLMXLetterCount() == 0)
                return;
            SaveLetterMat();
        }

        private void loadLetterMatFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = Localization.GetLocaleString(22138);
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            // Unlike the general load command, this leaves the UI mode unchanged and only loads
            // the letter mat, records the file and shows the mode panel.
            LoadLetterMat(dlg.FileName);
            SetCurrentFile(dlg.FileName);
            ShowModePanel();
        }

        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unsaved changes must be saved or discarded first. A cancelled or failed save aborts
            // the load.
            if (traceViewer.NeedSave && !PromptForSave()) return;
            OpenFileDialog dlg = new OpenFileDialog();
            // The two power-user filter entries sit in the middle of the list, so filter positions
            // after them differ between power users and other users.
            dlg.Filter = Localization.GetLocaleString(22235) + "|" +
                         Localization.GetLocaleString(22234) + "|" +
                         Localization.GetLocaleString(22160) + "|" +
                         (powerUser ? Localization.GetLocaleString(22173) + "|" : string.Empty) +
                         (powerUser ? Localization.GetLocaleString(22130) + "|" : string.Empty) +
                         Localization.GetLocaleString(22103) + "|" +
                         Localization.GetLocaleString(22104);
            dlg.DefaultExt = Util.GetFirstFilterExtension(dlg.Filter);
            dlg.InitialDirectory = FileHistory.GetLastSelectedLoadFolder(dlg.DefaultExt);
            dlg.FilterIndex = lastLoadIndex;
            if (dlg.ShowDialog() != DialogResult.OK) return;

            // A newly loaded file starts with no design ID or package. Cut art and ornament loads
            // set the ID again below.
            currentDesignID     = Guid.Empty;
            currentPackageID    = 0;
            string ext          = Path.GetExtension(dlg.FileName).ToLower();
            lastLoadIndex = dlg.FilterIndex;

            // The mode is reset to None before loading, which also hides any baselines of the
            // previous mode. The branches below then set the mode that fits the file type.
            SetUIMode(TraceForceMode.None);
            traceViewer.ClearObjects();

            string              path = string.Empty;
            bool                needAutoJoin = false;
            switch (ext)
            {
                // .path, cut art and ornament paths are auto-joined after loading; .wpx, .dxf and
                // .svg paths are not. An unknown extension, or .lmx, leaves path empty, so SetPath
                // is skipped.
                case ".path":
                    path = File.ReadAllText(dlg.FileName);
                    needAutoJoin = true;
                    break;
                case ".wpx":
                        pathFile.LoadWPX(dlg.FileName);
                    path = pathFile.PathStr;
                    break;
                case ".dxf":
                    path = GetDXFPath(dlg.FileName);
                    break;
                case ".svg":
                    path = GetSVGPath(dlg.FileName);
                    break;
                case ".wcx":
                case ".wca":
                case ".mwa":
                case ".mw3":
                    CutArtOpening   cutart = new CutArtOpening();
                    cutart.ImportCutArtFile(dlg.FileName,false);
                    currentDesignID = cutart.ContentID;
                    path            = cutart.PathStr;
                    needAutoJoin    = true;
                    SetUIMode(TraceForceMode.CutArt);
                    // The cut art's package number is added to pathFile's licenses, which
                    // SavePathFile checks before writing.
                    pathFile.AddLicense(cutart.PackageNum);
                    break;
                case ".orn":
                    LoadOrnament(dlg.FileName);
                    traceViewer.TraceMode           = TraceMode.Ornament;
                    currentDesignID                 = traceViewer.CurrentOrnament.OrnamentId;
                    //Fix the path string to match the current units of measure.
                    path = PathStringUtil.ScalePathString(traceViewer.CurrentOrnament.PathStr, CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches, 1.0f);
                    needAutoJoin = true;
                    SetUIMode(traceViewer.CurrentOrnament.Location == OrnamentLocation.Corner ? TraceForceMode.CornerOrnament : TraceForceMode.SideOrnament);
                    break;
                case ".lmx":
                    LoadLetterMat(dlg.FileName);
                    SetUIMode(TraceForceMode.LetterMat);
                    break;
            }
            ShowModePanel();
            // The path's unit is the file's own unit for .wpx and the current unit for .orn, whose
            // string was already scaled from inches above. Every other format is read as inches.
            if (path != string.Empty)
            {
                traceViewer.SetPath(path, new PointF(0, 0), ext == ".wpx" ? pathFile.UnitOfMeasure : ext == ".orn" ? CoreGlobals.CurrentUnitOfMeasure.Guid : Torriro.Common.Core.Types.UnitOfMeasure.Inches.guid, false, false, true, needAutoJoin, false);
                // The ornament mode is set again once the path is in the viewer, so
                // TranslateToBottomLeft and the baseline act on the loaded circuits rather than
                // the empty design.
                if (ext == ".orn")
                    SetUIMode(traceViewer.CurrentOrnament.Location == OrnamentLocation.Corner ? TraceForceMode.CornerOrnament : TraceForceMode.SideOrnament);
                // Non-DXF paths are mirrored when viewing from the front, and DXF paths when
                // viewing from the back.
                if (traceViewer.ViewFromFront == (ext != ".dxf"))
                    traceViewer.MirrorAll(false);
                if (ext == ".wpx")
                    LoadGuides(pathFile);
            }
            UpdateDesignSizeFields();
            SetCurrentFile(dlg.FileName);
            FileHistory.SetLastSelectedLoadFolder(dlg.FileName); //We need to use the file location in case a different one was selected by the user.
            
            ChangeState(TracePanel.TraceAndDraw);
            traceViewer.TraceMode           = TraceMode.Draw;
            loadedPanel.UpdatePanel();
            // All layers of the loaded design are made visible.
            traceViewer.VisibleLayers = traceViewer.TotalLayers;
            SetLayersVisible();
        }

        private void ShowLetterMatBaseline()
        {
            // The first temporary horizontal line is reused: its end is stretched to the design
            // width and it is made visible. Only when there is none is a new line drawn from (0,0)
            // to (width,0), for example (0,0) to (12,0) on a 12-unit-wide design.
            foreach (TraceCircuit tc in traceViewer.GetTemporaryCircuits())
            {
                if (tc.IsHorizontalLine())
                {
                    tc.Circuit.Entities[0].End = new PointD(traceViewer.DesignSize.Width, tc.Circuit.Entities[0].End.Y);
                    tc.Visible = true;
                    traceViewer.Invalidate();
                    return;
                }
            }
            Line line = new Line(new PointD(traceViewer.DesignSize.Width, 0));
            line.Start = new PointD(0, 0);
            DrawBaseline(line);
        }

        private void HideLetterMatBaseline()
        {
            // Hides only the first temporary horizontal line found. The line stays in the viewer,
            // so a later show reuses it.
            foreach (TraceCircuit tc in traceViewer.GetTemporaryCircuits())
            {
                if (tc.IsHorizontalLine())
                {
                    tc.Visible = false;
                    traceViewer.Invalidate();
                    return;
                }
            }
        }

        private void ShowOrnamentBaseline()
        {
            // An existing temporary vertical line is reused, with its end stretched to the design
            // height.
            foreach (TraceCircuit tc in traceViewer.GetTemporaryCircuits())
            {
                if (tc.IsVerticalLine())
                {
                    tc.Circuit.Entities[0].End = new PointD(tc.Circuit.Entities[0].End.X, traceViewer.DesignSize.Height);
                    tc.Visible = true;
                    traceViewer.Invalidate();
                    return;
                }
            }
            Line line = null;
            // For a loaded ornament, the line spans the ornament path's vertical bounds at the
            // ornament's baseline X.
            if (traceViewer.CurrentOrnament.OrnamentId != Guid.Empty)
            {
                Circuits tempCircuits = new Circuits();
                PathStringUtil.Parse(traceViewer.CurrentOrnament.PathStr, tempCircuits, 0, true);
                RectangleF rect = tempCircuits.GetBoundsRec();
                // A baseline of -1 marks an unset value. It is then derived as Width minus the end
                // point's X; for example, width 4 and end X 3.5 give a baseline of 0.5.
                if (traceViewer.CurrentOrnament.Baseline == -1.0f)
                {
                    PointD end = traceViewer.CurrentOrnament.FindEndPoint(tempCircuits);
                    traceViewer.CurrentOrnament.Baseline = traceViewer.CurrentOrnament.Width - (float) end.X;
                }
                line = new Line(new PointD(traceViewer.CurrentOrnament.Baseline, rect.Y + rect.Height));
                line.Start = new PointD(traceViewer.CurrentOrnament.Baseline, rect.Y);
            }
            else
            {
                // Without a loaded ornament, the line runs down the design's middle: a 10 by 6
                // design gets a line at X 5 from Y 0 to Y 6.
                line = new Line(new PointD(traceViewer.DesignSize.Width / 2, traceViewer.DesignSize.Height));
                line.Start = new PointD(traceViewer.DesignSize.Width / 2, 0);
            }
            DrawBaseline(line);
        }

        private void HideOrnamentBaseline()
        {
            foreach (TraceCircuit tc in traceViewer.GetTemporaryCircuits())
            {
                if (tc.IsVerticalLine())
                {
                    tc.Visible = false;
                    traceViewer.Invalidate();
                    return;
                }
            }
        }

        /// <summary>
        /// Wraps the line in a single-entity circuit with a Line bevel tool. Marking it Temporary
        /// lets GetTemporaryCircuits return it, and the baseline methods find it there later. A
        /// null line adds nothing.
        /// </summary>
        private void DrawBaseline(Line line)
        {
             if (line == null) 
                 return;
            Circuit circuit = new Circuit(new CMCBevelTool(BevelToolType.Line), 0);
            circuit.Entities.Add(line);
            TraceCircuit tc = new TraceCircuit(traceViewer, circuit);
            tc.Temporary = true;
            TraceElements es = new TraceElements();
            es.Add(tc);
            traceViewer.AddElements(es, 0.0, 0.0);
        }

        private void SaveLetterMat()
        {
            // Demo licenses cannot save letter mats. The demo dialog is shown instead, and nothing
            // is written.
            if (TWizLicense.IsDemo(TWizLicense.DesignProductCode))
            {
                var demo = new frmDemo(TWizLicense.DesignProductCode);
                demo.ShowDialog();
                return;
            }
            SaveFileDialog dialog = new SaveFileDialog();
            // The suggested folder and name come from FontName. After a save, FontName holds only
            // a file name, so its folder part is then empty.
            if (traceViewer.CurrentLetterMat.FontName.Length > 0)
            {
                dialog.InitialDirectory = Path.GetDirectoryName(traceViewer.CurrentLetterMat.FontName);
            }
            dialog.FileName = Path.GetFileNameWithoutExtension(traceViewer.CurrentLetterMat.FontName) + ".LMX";
            dialog.Filter = Localization.GetLocaleString(22130);
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            SaveLetterMat(dialog.FileName);
        }

        private void SaveLetterMat(string fileName)
        {
            // The content ID comes from an existing asset for this file if there is one. Otherwise
            // a new GUID is made when the letter mat has none or is being saved to a different
            // file, and in all other cases the current ID is kept.
            AssetRec asset = AssetRec.LoadAssetByFileName(fileName);
            if (asset != null)
            {
                traceViewer.CurrentLetterMat.ContentID = asset.ID.Value;
            }
            else if (traceViewer.CurrentLetterMat.ContentID == Guid.Empty || fileName != traceViewer.CurrentLetterMat.FileName)
            {
                traceViewer.CurrentLetterMat.ContentID = Guid.NewGuid();
            }
            traceViewer.CurrentLetterMat.SaveLetterMat(fileName);
            traceViewer.CurrentLetterMat.FontName = Path.GetFileName(fileName);
            if (currentPanel == TracePanel.LetterMat)
            {
                loadedPanel.UpdatePanel();
            }
            // After the file is written, an asset record is built from it, saved and rendered, and
            // its repository image is stored. NeedSave is cleared only once all of this has
            // finished.
            AssetRec assetRec = AssetFactory.CreateAssetFromSource(traceViewer.CurrentLetterMat, fileName);
            assetRec.SaveAsset();
            ContentRender.RenderContent(assetRec);
            AssetFactory.SaveRepositoryImage(assetRec);

            SetCurrentFile(fileName);
            traceViewer.ClearNeedSave();
        }

        private void SavePathFile(string fileName)
        {
            // Saving is refused when pathFile reports any missing licenses among the form's
            // content licenses. A message is shown, and the file and NeedSave are left unchanged.
            List<int> missingLicenses = this.GetContentLicenses();
            if (pathFile.GetMissingLicenses(missingLicenses).Count > 0)
            {
                MessageBox.Show(Localization.GetLocaleString(17007), Localization.GetLocaleString(1730));
                return;
            }

            try
            {
                string newPath = traceViewer.GetPath(false, false);//get as native for now - support future versions

                if (pathFile.ContentID == Guid.Empty)
                {
                    pathFile.ContentID = Guid.NewGuid();
                }

                if (!pathFile.ContainsLicense(currentPackageID))
                {
                    pathFile.AddLicense(currentPackageID);
                }

                pathFile.PathStr = newPath;
                // Guides are rebuilt from the viewer each save, so guides deleted in the viewer do
                // not linger in the file.
                pathFile.Guides.Clear();
                foreach (TraceGuide guide in      traceViewer.Guides)
                {
                    pathFile.Guides.Add(new Guide(guide.Direction, guide.Location.ToPointF()));
                }

                pathFile.Save(fileName);
                SetCurrentFile(fileName);
                CommonGlobals.CurrentUser.Settings.SetLastSelectedFolder(CommonGlobals.SelectedFolders.Import.ToString(), fileName);
                traceViewer.ClearNeedSave();
            }
            catch (Exception ex)
            {
                // On failure the error message is shown and NeedSave stays set, so PromptForSave
                // treats the save as incomplete.
                MessageBox.Show("Could not save file: \r\r" + ex.Message);
            }
        }

        private void SaveSVG(string fileName)
        {
            try
            {
                int count = traceViewer.GetCircuits().Count;

                StringBuilder sb = new StringBuilder();
                // Each circuit is written as its own path string on a separate line, in circuit
                // index order.
                for (int loop = 0; loop < count; loop++)
                {
                    sb.Append(traceViewer.GetPathByCircuit(false, loop));

                    sb.Append("\n");
                }

                string nodes = sb.ToString();

                SVG svgWriter = new SVG(72);//node assumes 72 dpi

                svgWriter.WriteNodes(nodes, 1, traceViewer.DesignSize.Height, traceViewer.DesignSize.Width, fileName).Save(fileName);

                // A new design ID is made when there is none or when saving under a different file
                // name; re-saving the same file keeps the ID.
                if (currentDesignID == Guid.Empty || currentFileName != fileName)
                {
                    currentDesignID = Guid.NewGuid();
                }

                SetCurrentFile(fileName);
                CommonGlobals.CurrentUser.Settings.SetLastSelectedFolder(CommonGlobals.SelectedFolders.Import.ToString(), fileName);
                traceViewer.ClearNeedSave();
            }

            catch (Exception ex)
            {
                // Serious error.  Don't use app exception handler.
                CoreGlobals.LogException(ex);
                MessageBox.Show("An error has occured saving this file" + ex.ToString());
            }
        }

        /// <summary>
        /// Returns false when the user cancels or the save does not complete; "No" discards the
        /// changes and continues.
        /// </summary>
        private bool PromptForSave()
        {
            if (traceViewer.NeedSave)
            {
                DialogResult dlgResult = MessageBox.Show(Localization.GetLocaleString(16111), Localization.GetLocaleString(16112), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                if (dlgResult == DialogResult.Yes)
                {
                    DoSave();
                    // Success is read back from NeedSave, which the save routines clear only after
                    // writing, so a refused or failed save keeps the caller from continuing.
                    return !traceViewer.NeedSave;
                }
                else if (dlgResult == DialogResult.Cancel)
                {
                    return false;
                }
            }

            return true;
        }

        private bool CircuitsWithoutBevelType()
        {
            // True as soon as one circuit's tool maps to BevelType.None. An empty design gives
            // false.
            foreach (TraceCircuit trace in traceViewer.CircuitElements)
            {
                BevelType ornament = CMCTool.BevelTypeFromTool(trace.Circuit.Tool);

                if (ornament == BevelType.None)
                {
                    return true;
                }
            }
            return false;
        }

        private bool AllCircuitsWithoutBevelType()
        {
            // True only if no circuit's tool maps to a bevel type, so an empty design gives true.
            foreach (TraceCircuit trace in traceViewer.CircuitElements)
            {
                BevelType ornament = CMCTool.BevelTypeFromTool(trace.Circuit.Tool);

                if (ornament != BevelType.None)
                {
                    return false;
                }
            }
            return true;
        }

        private bool ContainsOutsideBevelType()
        {
            // True if any circuit uses an outside tool. An empty design gives false.
            foreach (TraceCircuit trace in traceViewer.CircuitElements)
            {
                if (trace.Circuit.Tool.IsOutside())
                {
                    return true;
                }
            }
            return false;
        }

        private void setCreatorMode_Click(object sender, EventArgs e)
        {
            // The target mode is stored as an integer in the menu item's Tag. Senders that are not
            // menu items are ignored.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item == null)
            {
                return;
            }
            SetUIMode((TraceForceMode)item.Tag.ToInt());
        }

        private void SetUIMode(TraceForceMode mode)
        {
            // The outgoing mode is undone first: its menu item is unchecked and its baselines are
            // hidden. A corner ornament hides both lines.
            switch (currentUIMode)
            {
                case TraceForceMode.None:
                    standardModeToolStripMenuItem.Checked = false;
                    break;
                case TraceForceMode.CutArt:
                    cutArtModeToolStripMenuItem.Checked = false;
                    break;
                case TraceForceMode.LetterMat:
                    letterMatModeToolStripMenuItem.Checked = false;
                    HideLetterMatBaseline();
                    break;
                case TraceForceMode.SideOrnament:
                    ornamentModeToolStripMenuItem.Checked = false;
                    HideOrnamentBaseline();
                    break;
                case TraceForceMode.CornerOrnament:
                    cornerOrnamentModeToolStripMenuItem.Checked = false;
                    HideOrnamentBaseline();
                    HideHorizontalBaseline();
                    break;
            }

            currentUIMode = mode;
            switch (currentUIMode)
            {
                case TraceForceMode.None:
                    standardModeToolStripMenuItem.Checked = true;
                    break;
                case TraceForceMode.CutArt:
                    cutArtModeToolStripMenuItem.Checked = true;
                    break;
                case TraceForceMode.LetterMat:
                    letterMatModeToolStripMenuItem.Checked = true;
                    ShowLetterMatBaseline();
                    break;
                case TraceForceMode.SideOrnament:
                    ornamentModeToolStripMenuItem.Checked = true;
                    ShowOrnamentBaseline();
                    traceViewer.CurrentOrnament.Location = OrnamentLocation.Side;
                    TranslateToBottomLeft();
                    break;
                case TraceForceMode.CornerOrnament:
                    cornerOrnamentModeToolStripMenuItem.Checked = true;
                    ShowOrnamentBaseline();
                    ShowHorizontalBaseline();
                    // A new corner ornament (empty ID) snaps the vertical baseline to the design's
                    // corner end point before the location is set.
                    if (traceViewer.CurrentOrnament.OrnamentId == Guid.Empty)
                    {
                        SetOrnamentBaseline();
                    }
                    traceViewer.CurrentOrnament.Location = OrnamentLocation.Corner;
                    TranslateToBottomLeft();
                    break;
            }

            // The baseline menu items appear only in the ornament modes, and the horizontal one
            // only for corner ornaments.
            setOrnamentBaselineToolStripMenuItem.Visible = currentUIMode == TraceForceMode.SideOrnament || currentUIMode == TraceForceMode.CornerOrnament;
            setHorizontalBaselineToolStripMenuItem.Visible = currentUIMode == TraceForceMode.CornerOrnament;

            ShowModePanel();
        }

        private void setOrnamentBaselineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetOrnamentBaseline();
        }

        private void setHorizontalBaselineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetHorizontalBaseline();
        }

        private void SetOrnamentBaseline()
        {
            // -1 means no position. With no circuits, or no matching temporary vertical line, the
            // baseline is left where it is.
            float xPos = -1;
            Circuits circuits = traceViewer.GetCircuits(false);
            if (circuits.Count > 0)
            {
                if (currentUIMode == TraceForceMode.SideOrnament)
                {
                    // A side ornament uses the right-hand end point, and a corner ornament its
                    // vertical corner end point.
                    xPos = (float)Ornament.FindEndPoint(circuits, OrnamentSide.Right).X;
                }
                else
                {
                    xPos = (float)Ornament.FindCornerEndPointVertical(circuits).X;
                }
            }
            if (xPos == -1)
            {
                return;
            }
            foreach (TraceCircuit circuit in traceViewer.GetTemporaryCircuits())
            {
                if (circuit.IsVerticalLine())
                {
                    circuit.Visible = true;
                    Line line = circuit.Circuit.Entities[0] as Line;
                    // Only X changes; the line keeps its vertical extent.
                    line.Start = new PointD(xPos, line.Start.Y);
                    line.End = new PointD(xPos, line.End.Y);
                    traceViewer.Invalidate();
                    return;
                }
            }
        }

        private void SetHorizontalBaseline()
        {
            // Same as SetOrnamentBaseline, but it moves the first temporary horizontal line to the
            // corner's horizontal end point Y and keeps its X extent.
            float yPos = -1;
            Circuits circuits = traceViewer.GetCircuits(false);
            if (circuits.Count > 0)
            {
                yPos = (float)Ornament.FindCornerEndPointHorizontal(circuits).Y;
            }
            if (yPos == -1)
            {
                return;
            }
            foreach (TraceCircuit circuit in traceViewer.GetTemporaryCircuits())
            {
                if (circuit.IsHorizontalLine())
                {
                    circuit.Visible = true;
                    Line line = circuit.Circuit.Entities[0] as Line;
                    line.Start = new PointD(line.Start.X, yPos);
                    line.End = new PointD(line.End.X, yPos);
                    traceViewer.Invalidate();
                    return;
                }
            }
        }

        /// <summary>
        /// A corner ornament's horizontal baseline is the same temporary horizontal line a letter
        /// mat uses.
        /// </summary>
        private void ShowHorizontalBaseline()
        {
            ShowLetterMatBaseline();
        }

        /// <summary>
        /// Hides the same shared temporary horizontal line that HideLetterMatBaseline hides.
        /// </summary>
        private void HideHorizontalBaseline()
        {
            HideLetterMatBaseline();
        }

        private void changeMarginsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog starts with the current border padding, and only OK applies the new
            // value.
            frmInputNumber frm = new frmInputNumber(changeMarginsToolStripMenuItem.Text, changeMarginsToolStripMenuItem.Text, string.Empty, traceViewer.BorderPadding, true, true);
            if (frm.ShowDialog() == DialogResult.OK)
                traceViewer.BorderPadding = frm.Value;
        }

        private void TranslateToBottomLeft()
        {
            // Applies only in the ornament modes.
            if (currentUIMode != TraceForceMode.SideOrnament && currentUIMode != TraceForceMode.CornerOrnament)
            {
                return;
            }
            Circuits circuits = traceViewer.GetCircuits(false);
            RectangleF rec = circuits.GetBoundsRec();
            // Translates the circuits by the negative of their bounds' origin; for example, bounds
            // starting at X 2, Y 3 are shifted by -2, -3.
            circuits.Translate(-rec.X, -rec.Y);//make lib offset independent
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's component container is disposed only on an explicit dispose, not
            // during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
