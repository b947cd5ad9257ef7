/*
 * Routes the cut-preview form's menu and list clicks to the same toggle-button or sheet-viewer
 * actions the toolbar uses. Each menu item first flips a toggle button's TabDown and then calls
 * that button's handler, so the handler reads the new state. Double-clicking a queued asset does
 * one of two things. If the layout is empty, it seeds the layout with the asset. Otherwise it
 * clones the asset by type and nests the copy, then refreshes layers, preview and queue counts.
 * The isLoading flag, shared with other handlers, stops the cut-from-front items from reacting to
 * their own unchecking.
 */
using Accord.Video.DirectShow;
using System;
using System.Drawing;
using System.Windows.Forms;
using Torriro.CameraCapture.Business;
using Torriro.CutEngine.Business;
using Torriro.CutEngine.UI;
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.Project.DesignEngine;
using Torriro.Designer.Browse;
using Torriro.Designer.Business;
using Torriro.Designer.Editor;
using Torriro.Designer.UI;
using static Torriro.Common.ExtensionMethods;
using Torriro.Common.Project.Drawing;
using Torriro.Common.UI;
using WinUSB;
using Torriro.Common.Core;

namespace Torriro.Designer.CutPreview
{
    public partial class frmCutPreview : frmWizBaseForm
    {
        /// <summary>
        /// Handles the sheet viewer's right-click menu. Cut is done as copy then remove, so the
        /// clipboard holds the layers before they leave the sheet. Paste converts the clicked
        /// screen point to world coordinates, so layers land where the menu was opened.
        /// </summary>
        void sheetViewer_ContextMenuItemSelected(object sender, MenuFunctionEventArgs e)
        {
            switch (e.Function)
            {
                case MenuFunction.Cut:
                    sheetViewer.CopySelectedLayers();
                    sheetViewer.RemoveSelectedLayers();
                    break;
                case MenuFunction.Copy:
                    sheetViewer.CopySelectedLayers();
                    break;
                case MenuFunction.Paste:
                    sheetViewer.PasteLayers(sheetViewer.ScreenToWorld(e.Location));
                    break;
                case MenuFunction.Delete:
                    sheetViewer.RemoveSelectedLayers();
                    break;
                case MenuFunction.Rotate90:
                    toggleRotate90_Click(sender, EventArgs.Empty);
                    break;
            }
            // Runs after every menu function, including ones no case matches, so the form always
            // treats the sheet as changed after a pick.
            sheetViewer_LayerChangeMade(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Makes the three cut-from-front items behave as a radio group. Unchecking the other items
        /// raises this handler again, and the isLoading guard makes those nested calls return at
        /// once.
        /// </summary>
        private void switchBetweenFrontAndNormalToolsToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;

            if (sender == null)
                return;

            // Every item except the sender is cleared, and the sender keeps whatever checked state
            // the click gave it.
            isLoading = true;
            if (mnuFrontAlways != sender) mnuFrontAlways.Checked = false;
            if (mnuFrontNever != sender) mnuFrontNever.Checked = false;
            if (mnuFrontSwitch != sender) mnuFrontSwitch.Checked = false;
            isLoading = false;
            // If the click left no item checked, for example by unchecking the one that was
            // checked, the usage falls back to SwitchBetween.
            if (mnuFrontAlways.Checked)
                zone.State.CutFrontUsage = CutFromFrontUsage.Always;
            else if (mnuFrontNever.Checked)
                zone.State.CutFrontUsage = CutFromFrontUsage.Never;
            else
                zone.State.CutFrontUsage = CutFromFrontUsage.SwitchBetween;
            RefreshPreview();
        }

        private void rotate90DegreesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toggleRotate90_Click(sender, e);
        }

        private void cutOutsideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TabDown is flipped before the handler runs, so the handler sees the state as if the
            // button itself had been pressed. The as cast yields null unless the event args are
            // mouse event args.
            toggleCutOutside.TabDown = !toggleCutOutside.TabDown;
            toggleCutOutside_MouseDown(sender, e as MouseEventArgs);
        }

        private void cutFromFrontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same flip-then-handle pattern; the handlers below differ only in whether they take
            // the click or the mouse-down route.
            toggleCutFront.TabDown = !toggleCutFront.TabDown;
            toggleCutFront_Click(sender, e);
        }

        private void stackedMatsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toggleStackedMats.TabDown = !toggleStackedMats.TabDown;
            toggleStackedMats_MouseDown(sender, e as MouseEventArgs);
        }

        private void continuousLayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toggleContinuousLayer.TabDown = !toggleContinuousLayer.TabDown;
            toggleContinuousLayer_Click(sender, e);
        }

        private void showMovesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toggleShowMoves.TabDown = !toggleShowMoves.TabDown;
            toggleShowMoves_Click(sender, e);
        }

        private void showPlungeOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toggleShowPlungeOrder.TabDown = !toggleShowPlungeOrder.TabDown;
            toggleShowPlungeOrder_Click(sender, e);
        }

        private void hideOtherLayersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toggleShowCurrentLayerOnly.TabDown = !toggleShowCurrentLayerOnly.TabDown;
            toggleShowCurrentLayerOnly_Click(sender, e);
        }

        private void hidePreviousCutsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            togglePreviousCuts.TabDown = !togglePreviousCuts.TabDown;
            togglePreviousCuts_Click(sender, e);
        }

        /// <summary>
        /// Selects on the sheet the layers of the first selected queue item. It reads
        /// queueListProjects rather than sender, and needs a selected item whose Value is an
        /// AssetRec.
        /// </summary>
        private void kineticAssetListControl1_ItemClicked(object sender, EventArgs e)
        {
            sheetViewer.SelectNone();
            AssetRec asset = (queueListProjects.SelectedItems[0] as KineticAssetListItem).Value as AssetRec;
            sheetViewer.SelectByID(asset.ID.Value, -1);
        }

        private void KAL_DoubleClick(object sender, EventArgs e)
        {
            // Returns early when the sender is not a KineticAssetListControl, when nothing is
            // selected, or when the item has no value.
            KineticAssetListControl KAL = sender as KineticAssetListControl;
            if (KAL == null || KAL.SelectedItems.Count == 0 || KAL.SelectedItems[0] == null)
                return;
            KineticAssetListItem KALI = KAL.SelectedItems[0] as KineticAssetListItem;
            if (KALI.Value == null)
                return;

            sheetViewer.SelectNone();

            AssetRec asset = KALI.Value as AssetRec;
            TProjectRec P = asset as TProjectRec;
            TBoxProjectRec B = asset as TBoxProjectRec;
            // The two record types keep their unit differently. A project stores the unit
            // directly, while a box stores an ID in SetupInfo that Types.TypeFromID turns into a
            // unit. Either is converted to the current unit before layout so sizes match the
            // sheet.
            if (P != null && P.UnitOfMeasure != CoreGlobals.CurrentUnitOfMeasure)
            {
                P.ConvertToCurrentUOM(P.UnitOfMeasure);
            }
            else if (B != null && Types.TypeFromID(B.SetupInfo.UnitOfMeasure) != CoreGlobals.CurrentUnitOfMeasure)
            {
                B.ConvertToCurrentUOM(Types.TypeFromID(B.SetupInfo.UnitOfMeasure));
            }

            // An empty layout takes the listed asset itself at the origin with rotation 0, with no
            // cloning and no SKU prompt, and the method returns early.
            if (zone.Layout.Count == 0)
            {
                #region first project on sheet
                zone.Layout = new NestingLayout();
                AssetFactory.AddProjectToLayout(asset, zone.Layout, new PointF(0, 0), 0);
                LoadTargetLayout();

                // Box projects start with cut-from-front set on the first entry of CutFromFront.
                if (asset.AssetTypeID == Types.Project.Box.guid)
                    this.zone.CutFromFront[0] = true;

                RefreshPreview();

                // The second argument is true only when a current layer exists after loading.
                EnableControls(true, zone.CurrentLayerIndex != -1, true);
                return;
                #endregion
            }

            // Sheet count before adding, used below to work out how many sheets the new copy
            // created.
            Int32 sheetCount = sheetViewer.SheetCount;
            DialogResult keepSKURequirements;

            // The asset type GUID is matched as a string. A type not listed adds nothing but still
            // runs the refreshes after the switch.
            switch (asset.AssetTypeID.ToString())
            {
                case "69eda3d7-1aa2-4bbf-8fbf-140d77a5a512"://TProject
                    // Cancel aborts without adding anything. No strips SKU requirements from the
                    // copy's mat layers only, and Yes keeps them.
                    keepSKURequirements = MessageBox.Show("Would you like to maintain design's SKUs",
                        "Keep SKU Requirements?", MessageBoxButtons.YesNoCancel);

                    if (keepSKURequirements == DialogResult.Cancel)
                        return;

                    // A plain AssetRec is resolved to the full project record, and a null result
                    // aborts the add.
                    if (!(asset is TProjectRec))
                        asset = AssetFactory.ResolveProjectFromAsset(asset);

                    if (asset == null)
                        return;

                    #region Duplicate the asset and add it to the list
                    // The clone, not the listed record, is changed and nested, so the queue entry
                    // keeps its own design.
                    asset = (asset as TProjectRec).Clone() as TProjectRec;

                    if (keepSKURequirements == DialogResult.No)
                    {
                        (asset as TProjectRec).Design.MatLayers.RemoveSKURequirements();
                    }

                    duplicateProject((asset as TProjectRec));
                    #endregion
                    break;
                case "73b57357-3053-4a9d-92e4-b796572a86c4"://TBoxProject
                    if (!(asset is TBoxProjectRec))
                        asset = AssetFactory.ResolveProjectFromAsset(asset);
                    if (asset == null)
                        return;

                    #region Duplicate the asset and add it to the list
                    asset = (asset as TBoxProjectRec).Clone() as TBoxProjectRec;
                    duplicateBox((asset as TBoxProjectRec));
                    #endregion
                    break;
                // Paths follow the same resolve, clone and add steps.
                case "2b306c15-3061-42ed-8d2c-65a6a04a2448"://Path
                    if (!(asset is PathProjectRec))
                        asset = AssetFactory.ResolveProjectFromAsset(asset);
                    if (asset == null)
                        return;

                    #region Duplicate the asset and add it to the list
                    asset = (asset as PathProjectRec).Clone() as PathProjectRec;
                    duplicatePath((asset as PathProjectRec));
                    #endregion
                    break;
            }

            if (sheetViewer.GetSelectedLayers().Count > 0)
            {
                // With no new sheets, the next line is ChangeLayer(LayerCount + 1), which
                // ChangeLayer ignores, so the view does not move. With new sheets it jumps back by
                // that many. For example, 3 sheets before and 5 after gives
                // ChangeLayer(LayerCount - 2 + 1).
                ChangeLayer(zone.LayerCount - (sheetViewer.SheetCount - sheetCount) + 1);
            }

            InitMatThickness();

            RefreshPreview();
            SetLayersVisible();
            LoadCurrentLayer();
            // Queue quantities are recounted last, once the copy has been nested and the layers
            // reloaded.
            UpdateQueueQuantities();
        }

        /// <summary>
        /// Adds a project copy to the queue, registers its design as a nest source and places it at
        /// the default location. The name comes from the stored asset's file name. It falls back to
        /// localized string 16099 when the asset cannot be loaded or has no path. Always returns
        /// true.
        /// </summary>
        private Boolean duplicateProject(TProjectRec project)
        {
            Int32 previousSheetCount = sheetViewer.SheetCount;

            AssignToProjectsQueue(project);

            sheetViewer.AddProjectSource(new NestSource(project, project.Design));
            String projectName = System.IO.Path.GetFileName(AssetRec.LoadAsset((project as AssetRec).ID.Value)?.GetFullFilePath());

            if (String.IsNullOrEmpty(projectName))
                projectName = Localization.GetLocaleString(16099);

            sheetViewer.AddDesignToSheet((project as AssetRec).ID.Value, projectName, GetDefaultProjectLocation());

            // When not top-down, only the sheets just appended are reversed in place. For example,
            // with 3 sheets before and 5 after, Reverse(3, 2) swaps sheets 3 and 4 so the newest
            // comes first.
            if (!isTopDown && sheetViewer.SheetCount - previousSheetCount > 0)
            {
                sheetViewer.NestLayout.Sheets.Reverse(previousSheetCount, sheetViewer.SheetCount - previousSheetCount);
            }

            return true;
        }

        /// <summary>
        /// Box counterpart of duplicateProject. It nests from SetupInfo and, unlike the project and
        /// path versions, does not reorder newly added sheets.
        /// </summary>
        private Boolean duplicateBox(TBoxProjectRec boxProject)
        {
            AssignToProjectsQueue(boxProject);
            sheetViewer.AddProjectSource(new NestSource(boxProject, boxProject.SetupInfo));
            String boxName = System.IO.Path.GetFileName(AssetRec.LoadAsset((boxProject as AssetRec).ID.Value)?.GetFullFilePath());

            if (String.IsNullOrEmpty(boxName))
                boxName = Localization.GetLocaleString(16099);

            sheetViewer.AddBoxToSheet((boxProject as AssetRec).ID.Value, boxName, GetDefaultProjectLocation());

            return true;
        }

        private Boolean duplicatePath(PathProjectRec pathProject)
        {
            Int32 previousSheetCount = sheetViewer.SheetCount;
            AssignToProjectsQueue(pathProject);

            sheetViewer.AddProjectSource(new NestSource(pathProject, pathProject.PathData));
            String projectName = System.IO.Path.GetFileName(AssetRec.LoadAsset((pathProject as AssetRec).ID.Value)?.GetFullFilePath());

            if (String.IsNullOrEmpty(projectName))
                projectName = Localization.GetLocaleString(16099);

            // Paths are placed at the origin rather than at the default project location.
            sheetViewer.AddPathsToSheet((pathProject as AssetRec).ID.Value, projectName, new PointF(0, 0));

            if (!isTopDown && sheetViewer.SheetCount - previousSheetCount > 0)
            {
                sheetViewer.NestLayout.Sheets.Reverse(previousSheetCount, sheetViewer.SheetCount - previousSheetCount);
            }

            return true;
        }

        #region Weird Preview Quirks Stuff
        /// <summary>
        /// When ReRun is set, the selection-changed handler is run again once the mouse is
        /// released. isMouseUp is set here and cleared on MouseDown.
        /// </summary>
        private void sheetViewer_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseUp = true;
            if (ReRun)
            {
                sheetViewer_SelectedLayerChanged(sender, e);
            }
        }

        private void sheetViewer_MouseDown(object sender, MouseEventArgs e)
        {
            isMouseUp = false;
        }

        /// <summary>
        /// Gives a toolbar button and its matching menu item the same enabled state.
        /// </summary>
        private void ToggleEnabledParody(WizButton button, ToolStripMenuItem item, Boolean enabled)
        {
            button.Enabled = enabled;
            item.Enabled = enabled;
        }

        private void CutFront_EnabledChanged(object sender, EventArgs e)
        {
            // Returning early when the two already agree keeps the change from bouncing between
            // them. Otherwise both take the sender's state, so the sender must be a Control.
            if (cutFromFrontToolStripMenuItem.Enabled == toggleCutFront.Enabled) return;
            ToggleEnabledParody(toggleCutFront, cutFromFrontToolStripMenuItem, (sender as Control).Enabled);
        }

        private void StackedMats_EnabledChanged(object sender, EventArgs e)
        {
            if (stackedMatsToolStripMenuItem.Enabled == toggleStackedMats.Enabled) return;
            ToggleEnabledParody(toggleStackedMats, stackedMatsToolStripMenuItem, (sender as Control).Enabled);
        }

        private void projectZoomView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void saveLayoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutUtil.SaveLayout(sheetViewer);
        }
        private void clampBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The checked state is written to the spooler settings and saved at once, then the
            // preview is redrawn with the clamp bar setting applied.
            ControllerGlobals.Spooler.Settings.ClampBarActive = clampBarToolStripMenuItem.Checked;
            ControllerGlobals.Spooler.Settings.SaveCutEngineSettings();
            RefreshPreview();
        }
        #endregion

        /// <summary>
        /// Disposes designer components only on an explicit dispose, not during finalization, then
        /// lets the base form release the rest.
        /// </summary>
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
