using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.UI;
using Torriro.Common.Controls;
using Torriro.Common.Business;
using Torriro.Common.Products;
using Torriro.Designer.Business;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Plugins;
using Torriro.Designer.Editor;

namespace Torriro.Designer.CutPreview
{
    public partial class frmPathTrace : frmWizBaseForm
    {
        private void clearDesignToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The temporary circuits, such as baselines, are taken before the layers and objects
            // are cleared and are added back at the end. Without this the baseline would be lost
            // along with the design.
            List<TraceCircuit> temp = traceViewer.GetTemporaryCircuits();
            traceViewer.ClearLayers();
            traceViewer.ClearObjects();
            traceZoomView.UpdateView();
            currentFileName     = string.Empty;
            currentDesignID     = Guid.Empty;
            currentPackageID    = 0;
            lblDesignName.Text  = string.Empty;
            lblStatus.Text      = string.Empty;
            if (btnNav1.TabDown)
                ChangeProperty(GetProperitesPanel());
            traceViewer.AddCircuits(temp);
        }

        private void DesignSize_ValueChanged(object sender, EventArgs e)
        {
            // Programmatic changes during loading or during a swap must not add an undo entry or
            // resize the design.
            if (isLoading) return;
            traceViewer.AddDesignSizeUndo();
            traceViewer.DesignSize = new SizeF(edDesignWidth.Value, edDesignHeight.Value);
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
            traceViewer.DynamicOutsides = toggleDynamicOutsides.TabDown;
            if (traceViewer.DynamicOutsides)
                loadedPanel.UpdatePanel();
        }

        private void toggleShowTangents_Click(object sender, EventArgs e)
        {
            traceViewer.ShowTangents = toggleShowTangents.TabDown;
            // Tangents are drawn on control points, so turning tangents on also turns control
            // points on and keeps the menu check in step.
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
            if (currentUIMode == TraceForceMode.Ornament)
                ShowOrnamentBaseline();
            else if (currentUIMode == TraceForceMode.LetterMat)
                ShowLetterMatBaseline();
        }

        private void showStartPointsToolStripMenuItem_Click(object sender, EventArgs e)
        {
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
            // Flip acts on the selection, so everything is selected first; false is passed to
            // SelectAll here, while the Select All menu passes true.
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
            HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(55000), UIUtil.ApplicationVersionFull);
        }

        private void frameshopHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HelpSystem.LaunchHelpConsole(string.Empty, UIUtil.ApplicationVersionFull);
        }

        private void torriroKnowledgeBaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HelpSystem.LaunchKnowledgeBase();
        }

        private void torriroWebToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://" + Localization.GetLocaleString(1999));
        }

        private void ToggleDrawEdit()
        {
            // Other trace modes are left unchanged.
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
            // The tape length depends on the unit of measure. An unknown unit adds no tape.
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
            // Focus goes back to the viewer so that keyboard input reaches it after a button
            // click.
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
            // The undo is recorded before the letter mat is replaced, so it holds the previous
            // mat.
            traceViewer.AddLetterMatUndo(traceViewer.CurrentLetterMat);
            traceViewer.CurrentLetterMat = new LetterMatOpening();
            if (currentPanel == TracePanel.LetterMat)
                loadedPanel.UpdatePanel();
        }

        private void traceViewer_ModeChanged(object sender, EventArgs e)
        {
            ChangeState(TracePanelFromViewerMode());
            if (btnNav1.TabDown)
                ChangeProperty(GetProperitesPanel());
            loadedPanel.UpdatePanel();
            // Tape measures can be added only in Draw or Edit mode.
            btnAddTapeMeasure.Enabled = traceViewer.TraceMode == TraceMode.Draw || traceViewer.TraceMode == TraceMode.Edit;
            addTapeMeasureToolStripMenuItem.Enabled = btnAddTapeMeasure.Enabled;
        }

        private void setLMXPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLetterMatProperties frmLMP = new frmLetterMatProperties();
            frmLMP.Title                    = traceViewer.CurrentLetterMat.Title;
            frmLMP.MinHeight                = traceViewer.CurrentLetterMat.MinHeight;
            frmLMP.ForceKAR                 = traceViewer.CurrentLetterMat.ForceKAR;
            // Values are copied back only when the dialog returns OK.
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
            // Ctrl+V is caught before the menu shortcut and pastes with true, while the Paste menu
            // item passes false.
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
            UpdateBaseline();
            UpdateDesignSizeFields();
            SetNeedsSave();
        }

        private void btnDesignSizeSwap_Click(object sender, EventArgs e)
        {
            // The swap clears isLoading before the second assignment, so setting the width raises
            // no ValueChanged and adds no undo, while setting the height runs
            // DesignSize_ValueChanged once with both fields already swapped. That gives one undo
            // entry and one resize for the whole swap.
            this.isLoading = true;
            float temp      = edDesignWidth.Value;
            edDesignWidth.Value  = edDesignHeight.Value;
            this.isLoading = false;
            // This assignment must stay after isLoading is reset, or the swapped size never
            // reaches the viewer.
            edDesignHeight.Value = temp;
        }

        private void menuMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Any main menu click ends drawing in progress before the item runs.
            traceViewer.StopDrawing();
        }

        private void traceViewer_ImageChanged(object sender, EventArgs e)
        {
            traceZoomView.UpdateView();
            // Swapping is disabled while an image is loaded.
            btnDesignSizeSwap.Enabled = traceViewer.TraceImage == null;
        }

        private void clearAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The temporary circuits are kept here for the same reason as in Clear Design. This
            // path also clears the traced image.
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
            // The new layer's position follows the layer ordering direction set by isTopDown.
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
            HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(55000), UIUtil.ApplicationVersionFull);
        }

        private void menuMain_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(55001), UIUtil.ApplicationVersionFull);
        }

        private void pnlMain_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            switch (currentPanel)
            {
                case TracePanel.TraceAndDraw:
                    HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(55002), UIUtil.ApplicationVersionFull);
                    break;
                case TracePanel.SetBevels:
                    HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(55003), UIUtil.ApplicationVersionFull);
                    break;
                case TracePanel.OrderCuts:
                    HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(55004), UIUtil.ApplicationVersionFull);
                    break;
                case TracePanel.Vectorize:
                    HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(55005), UIUtil.ApplicationVersionFull);
                    break;
            }
        }

        private void pnlOptions_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(55006), UIUtil.ApplicationVersionFull);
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
            // An empty letter mat is not saved.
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
            LoadLetterMat(dlg.FileName);
            SetCurrentFile(dlg.FileName);
            ShowModePanel();
        }

        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Loading is cancelled if there are unsaved changes and the user declines the save
            // prompt.
            if (traceViewer.NeedSave && !PromptForSave()) return;
            OpenFileDialog dlg = new OpenFileDialog();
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

            // The design and package IDs are cleared here, so only the cut art and ornament cases
            // give the loaded design an ID.
            currentDesignID     = Guid.Empty;
            currentPackageID    = 0;
            string ext          = Path.GetExtension(dlg.FileName).ToLower();
            lastLoadIndex = dlg.FilterIndex;

            // The mode is reset and the objects are cleared before the file is read. A format case
            // can then set its own mode, as CutArt, Ornament and LetterMat do.
            SetUIMode(TraceForceMode.None);
            traceViewer.ClearObjects();

            string              path = string.Empty;
            bool                needAutoJoin = false;
            switch (ext)
            {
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
                    pathFile.AddLicense(cutart.PackageNum);
                    break;
                case ".orn":
                    LoadOrnament(dlg.FileName);
                    traceViewer.TraceMode           = TraceMode.Ornament;
                    currentDesignID                 = traceViewer.CurrentOrnament.OrnamentId;
                    //Fix the path string to match the current units of measure.
                    path = PathStringUtil.ScalePathString(traceViewer.CurrentOrnament.PathStr, CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches, 1.0f);
                    needAutoJoin = true;
                    SetUIMode(TraceForceMode.Ornament);
                    break;
                case ".lmx":
                    LoadLetterMat(dlg.FileName);
                    SetUIMode(TraceForceMode.LetterMat);
                    break;
            }
            ShowModePanel();
            // The lmx case leaves path empty, so no path is set and the mirroring step does not
            // run for it.
            if (path != string.Empty)
            {
                traceViewer.SetPath(path, false, false, true, needAutoJoin);
                // SetPath can change the UI mode, so the ornament mode is set again after the path
                // is loaded.
                if (ext == ".orn")
                    SetUIMode(TraceForceMode.Ornament);
                // DXF paths are mirrored when the view is from the back, and every other format is
                // mirrored when the view is from the front. This comparison picks both cases with
                // a single MirrorAll call.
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
            // After a load, all layers are shown.
            traceViewer.VisibleLayers = traceViewer.TotalLayers;
            SetLayersVisible();
        }

        private void ShowLetterMatBaseline()
        {
            // An existing horizontal temporary line is reused and stretched to the design width
            // instead of adding a second baseline.
            foreach (TraceCircuit tc in traceViewer.GetTemporaryCircuits())
            {
                if (tc.IsHorizontalLine())
                {
                    // The baseline is found as the first horizontal temporary circuit, so any
                    // other horizontal temporary line would be taken as the baseline.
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
            // An existing vertical temporary line is reused and stretched to the design height, so
            // repeated calls never stack up baselines.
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
            if (traceViewer.CurrentOrnament.OrnamentId != Guid.Empty)
            {
                Circuits tempCircuits = new Circuits();
                PathStringUtil.Parse(traceViewer.CurrentOrnament.PathStr, tempCircuits, 0, true);
                RectangleF rect = tempCircuits.GetBoundsRec();
                // A baseline of -1 means none has been stored yet. It is worked out from the
                // ornament's end point and then kept on the ornament, for example Width 3 with end
                // X 1 gives a baseline of 2.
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
                // With no ornament loaded, the baseline runs down the middle of the design, for
                // example at x = 5 for a design 10 wide.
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
        /// Draws the baseline as a temporary single-line circuit added at zero offset. Clear Design
        /// and Clear All preserve such circuits.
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

        private void LoadAsset(AssetRec asset)
        {
            // The size is zeroed before the path is loaded, so the design size comes from the new
            // path and not from the previous one.
            traceViewer.DesignSize = new Size(0,0);
            pathFile.Clear();
			string path;
			switch (asset.AssetTypeID.ToString())
			{
				case "69eda3d7-1aa2-4bbf-8fbf-140d77a5a512":
					TProjectRec tProj = asset as TProjectRec;
					if (tProj == null)
						tProj = AssetFactory.ResolveProjectFromAsset(asset) as TProjectRec;
					// An asset that cannot be resolved to a project leaves the viewer cleared and
					// the current file unchanged.
					if (tProj == null)
						return;
					path = GetDesignPath(tProj.Design);
					traceViewer.SetPath(path, false, false, false, false);
					pathFile.PathStr = path;
					pathFile.AddLicenseRange(GetProjectLicenses(tProj));
					break;
				case "73b57357-3053-4a9d-92e4-b796572a86c4":
					TBoxProjectRec tBox = asset as TBoxProjectRec;
					if (tBox == null)
						tBox = AssetFactory.ResolveProjectFromAsset(asset) as TBoxProjectRec;
					if (tBox == null)
						return;
					path = GetBoxPath(tBox);
					traceViewer.SetPath(path, false, false, false, false);
					pathFile.PathStr = path;
					break;
				case "2b306c15-3061-42ed-8d2c-65a6a04a2448":
					path = AssetUtil.GetDecryptedAssetData(asset);
					if (asset.FilePath.ToLower().EndsWith(".wpx"))
					{
						var temp = new PathFile(asset.GetFullFilePath());
						path = temp.PathStr;
						LoadGuides(temp);
					}
                    traceViewer.DesignSize = new Size(0, 0);
					traceViewer.SetPath(path, false);
					traceViewer.MirrorAll(false);
					pathFile.PathStr = path;
					break;
				case "c5476796-a496-4db6-b5d5-e3726b4b9218":
					string cutartSourceData = AssetUtil.GetDecryptedAssetData(asset);
					path = GetCutArtPath(cutartSourceData);
					traceViewer.SetPath(path, false,false,true,false);
					traceViewer.MirrorAll(false);
					pathFile.PathStr = path;
					var temp2 = new CutArtOpening();
					temp2.DataXML = cutartSourceData;
                    pathFile.AddLicense(temp2.PackageNum);
					break;
				case "86f0037c-5f6c-4865-b7b7-4df362419e2b":
					path = GetOrnamentPath(AssetUtil.GetDecryptedAssetData(asset));
                    traceViewer.SetPath(path, false, false, true, false);
					traceViewer.MirrorAll(false);
					pathFile.PathStr = path;
					break;
			}
			// If the asset type set no license, the repository package license is used. This
			// applies only when the asset has a repository.
			if (pathFile.LicenseCount == 0 && asset.RepositoryID != Guid.Empty)
				pathFile.AddLicense(AssetUtil.GetPackageLicense(asset.RepositoryID));
			// This mirror is applied after any mirror made by an individual case. For those types
			// the two flips cancel out when viewing from the back.
			if (!traceViewer.ViewFromFront)
				traceViewer.MirrorAll(false);
			// A freshly loaded asset counts as unsaved-free, even though SetPath changed the
			// design.
			traceViewer.ClearNeedSave();
			UpdateDesignSizeFields();
			currentFileName				= asset.GetFullFilePath();
			currentDesignID				= asset.ID.HasValue ? asset.ID.Value : Guid.Empty;
			SetCurrentFile(currentFileName);
        }

        private void LoadGuides(PathFile pathFile)
        {
            traceViewer.Guides.Clear();
            for (int idx = 0; idx < pathFile.Guides.Count; idx++)
            {
                traceViewer.Guides.Add(new TraceGuide(traceViewer, pathFile.Guides[idx]));
                // Each guide's Index matches its position in the file's guide list.
                traceViewer.Guides.Last().Index = idx;
            }
        }

		private string GetCutArtPath(string sourceData)
		{
			if (string.IsNullOrEmpty(sourceData)) return string.Empty;
            var xml = new XmlDocument();
			xml.LoadXml(sourceData);
			// Two XML layouts are accepted, with the older CutArt/Data form checked first. If
			// neither node exists, an empty path is returned.
			XmlNode node = xml.SelectSingleNode(@"CutArt/Data/CutArtStr");
			if (node == null)
				node = xml.SelectSingleNode(@"SourceData/PathData/CutArt/PathStr");
			if (node == null) return string.Empty;
			return node.InnerXml;
		}

		private string GetOrnamentPath(string sourceData)
		{
			if (string.IsNullOrEmpty(sourceData)) return string.Empty;
			var xml = new XmlDocument();
			xml.LoadXml(sourceData);
			XmlNode node = xml.SelectSingleNode(@"Breaker/PathStr");
			if (node == null) return string.Empty;
			return node.InnerXml;
		}

		public string GetDesignPath(DesignProject design)
		{
			var path = new StringBuilder();
			int totalLayers = design.GetTotalElementLayers();
			for (int i = 0; i < totalLayers; i++)
				path.Append(PathStringUtil.Generate(design.Elements, i, design.OutsideWidth, design.OutsideHeight) + "*");
			return path.ToString();
		}
    }
}
