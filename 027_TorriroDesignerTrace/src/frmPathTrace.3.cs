using System;
using System.Collections.Generic;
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
using Timer = System.Windows.Forms.Timer;
using Point = System.Drawing.Point;
using Torriro.Common;

namespace Torriro.Designer.Trace
{
    public partial class frmPathTrace : frmWizBaseForm
    {
        enum TraceForceMode
        {
            None = 0,
            CutArt,
            LetterMat,
            SideOrnament,
            CornerOrnament,
        }

        private void SaveLetterMat()
        {
            // Demo licences show the demo dialog and never write a letter-mat file.
            if (TWizLicense.IsDemo(TWizLicense.DesignProductCode))
            {
                var demo = new frmDemo(TWizLicense.DesignProductCode);
                demo.ShowDialog();
                return;
            }
            SaveFileDialog dialog = new SaveFileDialog();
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
            // If an asset is already registered for this file, reuse its ID. Otherwise keep the
            // current ID unless it is empty or the mat is being saved under a different file name,
            // which gets a new ID.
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
            // FontName holds only the file name after saving, while the save dialog reads its
            // directory part when one is present.
            traceViewer.CurrentLetterMat.FontName = Path.GetFileName(fileName);
            // Only refresh the letter-mat panel when it is the one loaded, so it shows the new
            // font name.
            if (currentPanel == TracePanel.LetterMat)
            {
                loadedPanel.UpdatePanel();
            }
            // The asset record, its rendered content and repository image are rebuilt after every
            // save so they match the file just written.
            AssetRec assetRec = AssetFactory.CreateAssetFromSource(traceViewer.CurrentLetterMat, fileName);
            assetRec.SaveAsset();
            ContentRender.RenderContent(assetRec);
            AssetFactory.SaveRepositoryImage(assetRec);

            SetCurrentFile(fileName);
            traceViewer.ClearNeedSave();
        }

        private void SavePathFile(string fileName)
        {
            // Saving is refused when the path file needs licences the user does not hold.
            List<int> missingLicenses = this.GetContentLicenses();
            if (pathFile.GetMissingLicenses(missingLicenses).Count > 0)
            {
                MessageBox.Show(Localization.GetLocaleString(17007), Localization.GetLocaleString(1730));
                return;
            }

            try
            {
                string newPath = traceViewer.GetPath(false, false);//get as native for now - support future versions

                // A path file gets a content ID the first time it is saved, and keeps it on later
                // saves.
                if (pathFile.ContentID == Guid.Empty)
                {
                    pathFile.ContentID = Guid.NewGuid();
                }

                // The current package licence is added only once, so repeated saves do not
                // duplicate it.
                if (!pathFile.ContainsLicense(currentPackageID))
                {
                    pathFile.AddLicense(currentPackageID);
                }

                pathFile.PathStr = newPath;
                // Guides are replaced rather than merged, so the file holds exactly the viewer's
                // current guides.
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
                MessageBox.Show("Could not save file: \r\r" + ex.Message);
            }
        }

        private void SaveSVG(string fileName)
        {
            try
            {
                int count = traceViewer.GetCircuits().Count;

                StringBuilder sb = new StringBuilder();
                // Each circuit is written as its own node line, one per line, in circuit order.
                for (int loop = 0; loop < count; loop++)
                {
                    sb.Append(traceViewer.GetPathByCircuit(false, loop));

                    sb.Append("\n");
                }

                string nodes = sb.ToString();

                SVG svgWriter = new SVG(72);//node assumes 72 dpi

                svgWriter.WriteNodes(nodes, 1, traceViewer.DesignSize.Height, traceViewer.DesignSize.Width, fileName).Save(fileName);

                // Like the letter mat, saving under a new file name starts a new design ID.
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
        /// Returns false only when the user cancels; "No" discards the changes and continues.
        /// </summary>
        private bool PromptForSave()
        {
            if (traceViewer.NeedSave)
            {
                DialogResult dlgResult = MessageBox.Show(Localization.GetLocaleString(16111), Localization.GetLocaleString(16112), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                if (dlgResult == DialogResult.Yes)
                {
                    // The result of the save is not checked, so the caller goes on even if the
                    // save failed.
                    DoSave();
                }
                else if (dlgResult == DialogResult.Cancel)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// True if at least one circuit's tool maps to no bevel type; with no circuits it is false.
        /// </summary>
        private bool CircuitsWithoutBevelType()
        {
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

        /// <summary>
        /// True only if no circuit has a bevel type, which includes the case of no circuits at all.
        /// </summary>
        private bool AllCircuitsWithoutBevelType()
        {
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
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item == null)
            {
                return;
            }
            // Each mode menu item's Tag holds the integer value of its TraceForceMode.
            SetUIMode((TraceForceMode)item.Tag.ToInt());
        }

        private void SetUIMode(TraceForceMode mode)
        {
            // Tear down the previous mode first: uncheck its menu item and hide its baselines, so
            // switching from corner to side ornament does not leave the horizontal baseline
            // showing.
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
                    // A corner ornament without an ornament ID gets its vertical baseline placed
                    // automatically; one that already has an ID keeps its existing baseline.
                    if (traceViewer.CurrentOrnament.OrnamentId == Guid.Empty)
                    {
                        SetOrnamentBaseline();
                    }
                    traceViewer.CurrentOrnament.Location = OrnamentLocation.Corner;
                    TranslateToBottomLeft();
                    break;
            }

            // The baseline menu items follow the mode: the vertical one for both ornament modes,
            // the horizontal one only for corner ornaments.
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
            // -1 marks "no position found"; with no circuits the method returns without moving any
            // baseline.
            float xPos = -1;
            Circuits circuits = traceViewer.GetCircuits(false);
            if (circuits.Count > 0)
            {
                // Side ornaments take the vertical baseline from the right end point, and corner
                // ornaments from the vertical corner end point.
                if (currentUIMode == TraceForceMode.SideOrnament)
                {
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
            // Only the first temporary vertical line is moved and made visible; the loop returns
            // right after it.
            foreach (TraceCircuit circuit in traceViewer.GetTemporaryCircuits())
            {
                if (circuit.IsVerticalLine())
                {
                    circuit.Visible = true;
                    // Both ends are set to the same X so the line stays vertical while keeping its
                    // original vertical extent.
                    Line line = circuit.Circuit.Entities[0] as Line;
                    line.Start = new PointD(xPos, line.Start.Y);
                    line.End = new PointD(xPos, line.End.Y);
                    traceViewer.Invalidate();
                    return;
                }
            }
        }

        /// <summary>
        /// Same as SetOrnamentBaseline but for the Y position of the first temporary horizontal
        /// line.
        /// </summary>
        private void SetHorizontalBaseline()
        {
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

        private void TranslateToBottomLeft()
        {
            // Baselines and bottom-left alignment apply only to the two ornament modes; every
            // other mode leaves the geometry untouched.
            if (currentUIMode != TraceForceMode.SideOrnament && currentUIMode != TraceForceMode.CornerOrnament)
            {
                return;
            }
            Circuits circuits = traceViewer.GetCircuits(false);
            RectangleF rec = circuits.GetBoundsRec();
            // Shifting by the negative bounds origin moves the design's bounding box corner to
            // 0,0, so a design whose bounds start at (12.5, 4) moves by (-12.5, -4).
            circuits.Translate(-rec.X, -rec.Y);//make lib offset independent
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
