/*
 * Loads and saves traced designs for this trace form. GetSVGPath and GetDXFPath turn imported SVG
 * and DXF files into path strings, and the two license helpers gather package numbers above
 * TWizLicense.MAX_TOOL_LICENSE. Save and Save As go through DoSave or DoSaveAs, which pick a type
 * from the file extension or the save dialog and call one of SavePathFile, SaveCutArt,
 * SaveLetterMat, SaveOrnament or SaveSVG. Those writers check the traceViewer circuits, choose a
 * content guid, write the file and call traceViewer.ClearNeedSave; the cut art, letter mat and
 * ornament writers also register and render an asset. They share currentFileName, currentDesignID,
 * currentPackageID and currentUIMode, and SetUIMode keeps the mode menu checks and baselines in
 * step with currentUIMode.
 */
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Products.Collections;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.UI;
using Torriro.Common.BusinessUI;
using Torriro.Designer.Business;
using Torriro.Plugins.Boxes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Torriro.CutEngine.UI;

namespace Torriro.Designer.CutPreview
{

    #region Form Class

    public partial class frmPathTrace : frmWizBaseForm
    {    // Methods

        #region Methods

        /// <summary>
        /// Returns an empty string when the project is null or when the plugin helper finds no box
        /// for SetupInfo.BoxID. Otherwise that plugin builds the path string from the project's
        /// setup info.
        /// </summary>
        public string GetBoxPath(TBoxProjectRec boxProject)
        {
            if (boxProject == null)
                return string.Empty;

            BoxPluginBase selectedBox = PluginManager.GetPluginsHelper().BoxByID(boxProject.SetupInfo.BoxID);

            if (selectedBox == null)
                return string.Empty;

            return selectedBox.PathString(boxProject.SetupInfo);
        }

        /// <summary>
        /// Any exception is logged, a localized message is shown, and an empty string is returned
        /// instead of the exception being passed on.
        /// </summary>
        private string GetSVGPath(string fileName)
        {
            try
            {
                // Built with the same SVG(72) construction that SaveSVG uses to write files.
                SVG svg = new SVG(72);
                string path = svg.ConvertSVGToPath(fileName);
                return path;
            }
            catch (Exception e)
            {
                CoreGlobals.LogException(e);
                MessageBox.Show(Localization.GetLocaleString(101));
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns an empty string when LoadDxfDoc reports failure or when loading or conversion
        /// throws. In the error case the message also shows the full exception text.
        /// </summary>
        private string GetDXFPath(string fileName)
        {
            try
            {
                DXFToPath dxf = new DXFToPath();

                if (dxf.LoadDxfDoc(fileName))
                {
                    // This compares exact types, so a subclass of ucTracePropertiesDesign gets no
                    // color list. The list comes from the DXF layers and is refreshed before
                    // conversion.
                    if (loadedPropPanel.GetType() == typeof(ucTracePropertiesDesign))
                    {
                        loadedPropPanel.UpdateColorList(dxf.GetLayersAndColors());
                    }

                    string path = dxf.ConvertDXFToPath();
                    return path;
                }
                else
                    return string.Empty;

            }
            catch (Exception e)
            {
                CoreGlobals.LogException(e);
                MessageBox.Show(Localization.GetLocaleString(102) + (e).ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// Only CutArtOpening elements count. A PackageNum above MAX_TOOL_LICENSE is taken as is;
        /// any other opening falls back to the package license of its asset's repository, which
        /// also must exceed MAX_TOOL_LICENSE.
        /// </summary>
        private List<int> GetProjectLicenses(TProjectRec project)
        {
            List<int> licenses = new List<int>();

            foreach (MatElement m in project.Design.Elements)
            {
                CutArtOpening element = m as CutArtOpening;

                if (element != null)
                {

                    if (element.PackageNum > TWizLicense.MAX_TOOL_LICENSE)
                    {

                        // IndexOf keeps the list free of duplicates. Example: openings with
                        // PackageNum MAX+5, MAX+5 and one lower number whose asset license is
                        // MAX+7 give [MAX+5, MAX+7].
                        if (licenses.IndexOf(element.PackageNum) == -1)
                            licenses.Add(element.PackageNum);

                    }
                    else
                    {
                        // An opening whose asset can't be loaded adds nothing.
                        AssetRec asset = AssetRec.LoadAsset(element.ContentID);
                        if (asset != null)
                        {
                            int packageLicense = AssetUtil.GetPackageLicense(asset.RepositoryID);
                            if (packageLicense > TWizLicense.MAX_TOOL_LICENSE)
                            {
                                if (licenses.IndexOf(packageLicense) == -1)
                                    licenses.Add(packageLicense);
                            }
                        }
                    }

                }
            }

            return licenses;
        }

        /// <summary>
        /// Flattens every LicenseDetails of every installed content package and keeps ContentNum
        /// values above MAX_TOOL_LICENSE. Unlike GetProjectLicenses, this list may hold duplicates.
        /// </summary>
        private List<int> GetContentLicenses()
        {
            List<int> licenses = new List<int>();
            List<LicensePackage> packages = TWizLicense.ReadContentLicenses();
            foreach (LicensePackage package in packages)
            {
                foreach (LicenseDetails details in package)
                {
                    if (details.ContentNum > TWizLicense.MAX_TOOL_LICENSE)
                        licenses.Add(details.ContentNum);
                }
            }
            return licenses;
        }

        private void LoadLetterMat(string fileName)
        {
            // The current letter mat goes onto the undo stack before it is changed, so undo brings
            // back the earlier state.
            traceViewer.AddLetterMatUndo(traceViewer.CurrentLetterMat);
            traceViewer.CurrentLetterMat.ContentID = Guid.Empty;     //We are loading a new one from disk
            traceViewer.CurrentLetterMat.FileName = fileName;
            // currentDesignID takes the just-cleared Empty ContentID, so the next save through
            // SaveLetterMat gets a new id unless an asset already exists for the file name.
            currentDesignID = traceViewer.CurrentLetterMat.ContentID;
            // The panel is switched before UpdatePanel so that the refresh reaches the letter mat
            // panel.
            this.ChangeState(TracePanel.LetterMat);
            loadedPanel.UpdatePanel();
            currentUIMode = frmPathTrace.TraceForceMode.LetterMat;

        }

        private void LoadOrnament(string fileName)
        {
            // Replaces the current ornament outright, and nothing is pushed to undo, unlike
            // LoadLetterMat.
            traceViewer.CurrentOrnament = new Ornament(fileName, OrnamentSide.Left, 0, 0);
        }

        /// <summary>
        /// Menu handler that runs the ordinary save path.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoSave();
        }

        /// <summary>
        /// Menu handler that always opens the save dialog.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoSaveAs();
        }

        private void DoSave()
        {

            // With a demo license only the demo dialog is shown and nothing is written.
            if (TWizLicense.IsDemo(TWizLicense.DesignProductCode))
            {
                frmDemo demo = new frmDemo(TWizLicense.DesignProductCode);
                demo.ShowDialog();
                return;
            }


            // A design that has never been saved, or whose file has gone from disk, is handed to
            // Save As so the user picks a name.
            if (currentFileName == string.Empty || !File.Exists(currentFileName))
            {
                DoSaveAs();
                return;
            }

            // This stays Types.Project.Path.guid when the extension isn't a key of
            // AssetUtil.AssetFileExtensions.
            Guid dst = Types.Project.Path.guid;
            string ext = System.IO.Path.GetExtension(currentFileName).ToLower();

            if (AssetUtil.AssetFileExtensions.ContainsKey(ext))
                dst = AssetUtil.AssetFileExtensions[ext];

            // The guid is matched through its lower-case string because the case labels are
            // lower-case guid literals. A guid that matches no case writes nothing.
            switch (dst.ToString().ToLower())
            {
                case "2b306c15-3061-42ed-8d2c-65a6a04a2448": //PathFile  
                    SavePathFile(currentFileName);
                    break;
                case "c5476796-a496-4db6-b5d5-e3726b4b9218": //CutArt
                    SaveCutArt(currentFileName);
                    break;
                case "415e3bd4-e547-41c2-9d84-073852742357"://LetterMat
                    SaveLetterMat(currentFileName);
                    break;
                case "86f0037c-5f6c-4865-b7b7-4df362419e2b"://Ornament
                    SaveOrnament(currentFileName);
                    break;
                case "209b3ec7-809d-4cce-a9b9-ddb2ba0dee05"://SVG
                    SaveSVG(currentFileName);
                    break;
            }
            SetNeedsSave();
        }

        private void DoSaveAs()
        {


            // Same demo check as DoSave, since Save As can also be reached straight from its menu
            // item.
            if (TWizLicense.IsDemo(TWizLicense.DesignProductCode))
            {
                frmDemo demo = new frmDemo(TWizLicense.DesignProductCode);
                demo.ShowDialog();
                return;
            }



            List<Guid> supportedTypes = new List<Guid>();

            // Cut art is the default when the mode sets no type and the current extension isn't
            // known.
            Guid forcedType = Types.CutContent.CutArt.guid;
            switch (currentUIMode)
            {
                case TraceForceMode.CutArt:
                    forcedType = Types.CutContent.CutArt.guid;
                    break;
                case TraceForceMode.LetterMat:
                    forcedType = Types.CutContent.LetterMat.guid;
                    break;
                case TraceForceMode.Ornament:
                    forcedType = Types.CutContent.Ornament.guid;
                    break;
                default:
                    // In standard mode the forced type follows the extension of the current file,
                    // if it has one.
                    if (!string.IsNullOrEmpty(currentFileName))
                    {
                        string ext = System.IO.Path.GetExtension(currentFileName).ToLower();
                        if (AssetUtil.AssetFileExtensions.ContainsKey(ext))
                        {
                            forcedType = AssetUtil.AssetFileExtensions[ext];
                        }
                    }
                    break;
            }




            // supportedTypes holds the other types the dialog may offer besides the forced one.
            // Ornament is offered only to power users, and LetterMat only when it is the forced
            // type. Example: in LetterMat mode the list is Path, CutArt, SVG, plus Ornament for a
            // power user.
            if (forcedType != Types.Project.Path.guid)
                supportedTypes.Add(Types.Project.Path.guid);
            if (forcedType != Types.CutContent.CutArt.guid)
                supportedTypes.Add(Types.CutContent.CutArt.guid);
            if (powerUser && forcedType != Types.CutContent.Ornament.guid)
                supportedTypes.Add(Types.CutContent.Ornament.guid);
            if (forcedType != Types.Project.SVG.guid)
                supportedTypes.Add(Types.Project.SVG.guid);

            // When the remembered file is gone, its file name is kept but moved into a fixed
            // folder for the forced type. An empty name stays empty.
            if (currentFileName != string.Empty && !System.IO.File.Exists(currentFileName))
            {
                switch (forcedType.ToString().ToLower())
                {
                    case "c5476796-a496-4db6-b5d5-e3726b4b9218": //CutArt
                        currentFileName = @"C:\Torriro\CutArt\" + System.IO.Path.GetFileName(currentFileName);
                        break;
                    case "415e3bd4-e547-41c2-9d84-073852742357"://LetterMat
                        currentFileName = @"C:\Torriro\Fonts\" + System.IO.Path.GetFileName(currentFileName);
                        break;
                    case "86f0037c-5f6c-4865-b7b7-4df362419e2b"://Ornament
                        currentFileName = @"C:\Torriro\Ornaments\" + System.IO.Path.GetFileName(currentFileName);
                        break;
                    case "2b306c15-3061-42ed-8d2c-65a6a04a2448": //PathFile  
                        currentFileName = @"C:\Torriro\CutArt\" + System.IO.Path.GetFileName(currentFileName);
                        break;
                    case "209b3ec7-809d-4cce-a9b9-ddb2ba0dee05"://SVG
                        currentFileName = @"C:\Torriro\Images\" + System.IO.Path.GetFileName(currentFileName);
                        break;
                }
            }

            // The type the user picks in the dialog, not forcedType, decides which writer runs.
            frmSaveAsset saveDialog = new frmSaveAsset(currentFileName, forcedType, supportedTypes.ToArray());
            if (saveDialog.ShowDialog() == DialogResult.Cancel)
                return;

            // Cancel has already returned above, so this dispatch runs only after the dialog
            // closes with another result.
            switch (saveDialog.AssetTypeID.ToString().ToLower())
            {
                case "2b306c15-3061-42ed-8d2c-65a6a04a2448": //PathFile  
                    SavePathFile(saveDialog.AssetFileName);
                    break;
                case "c5476796-a496-4db6-b5d5-e3726b4b9218": //CutArt
                    SaveCutArt(saveDialog.AssetFileName);
                    break;
                case "415e3bd4-e547-41c2-9d84-073852742357"://LetterMat
                    SaveLetterMat(saveDialog.AssetFileName);
                    break;
                case "86f0037c-5f6c-4865-b7b7-4df362419e2b"://Ornament
                    SaveOrnament(saveDialog.AssetFileName);
                    break;
                case "209b3ec7-809d-4cce-a9b9-ddb2ba0dee05"://SVG
                    SaveSVG(saveDialog.AssetFileName);
                    break;
            }


            SetNeedsSave();
        }

        /// <summary>
        /// Each failed check returns before anything is written. The order matters: the
        /// all-unknown-bevel check comes before the some-unknown prompt, so the user isn't asked to
        /// confirm a save that would then be refused.
        /// </summary>
        private void SaveCutArt(string fileName)
        {
            // More than six layers are refused.
            if (traceViewer.TotalLayers > 6)
            {
                MessageBox.Show(Localization.GetLocaleString(22161), Localization.GetLocaleString(22015));
                return;
            }

            // Layer 0 must hold at least one circuit.
            if (traceViewer.GetCircuitCountByLayer(0, false) == 0)
            {
                MessageBox.Show(Localization.GetLocaleString(22131), Localization.GetLocaleString(22015), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (AllCircuitsWithoutBevelType())
            {
                MessageBox.Show(Localization.GetLocaleString(22141), Localization.GetLocaleString(22015));
                return;
            }

            // Mixed bevel data asks Yes/No, and No cancels the save.
            if (CircuitsWithoutBevelType() && MessageBox.Show(Localization.GetLocaleString(22140), Localization.GetLocaleString(22015), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            // Any circuit whose tool counts as outside blocks the save.
            if (ContainsOutsideBevelType())
            {
                MessageBox.Show(Localization.GetLocaleString(22172), Localization.GetLocaleString(22015));
                return;
            }

            // currentFileName is compared before SetCurrentFile changes it. Saving under a new
            // name therefore gets a new guid, and saving over the same file keeps it.
            if ((currentDesignID == Guid.Empty) || (currentFileName != fileName))
                currentDesignID = Guid.NewGuid();

            SetCurrentFile(fileName);


            FileHistory.SetLastSelectedSaveFolder(fileName);


            // Direction and arc conversion run before GetPath, so the saved path string reflects
            // them.
            traceViewer.SetCircuitDirection();
            traceViewer.ArcsToSplines();

            // If an asset is already registered for this file name, its ID becomes the ContentID,
            // so overwriting a file keeps its asset identity instead of using currentDesignID.
            AssetRec cheating = AssetRec.LoadAssetByFileName(fileName);    //This is a silly thing, I know

            CutArtOpening opening = new CutArtOpening()
            {
                FileName = fileName,
                ContentID = cheating != null ? cheating.ID.Value : this.currentDesignID,  //BIG CHEAT! but makes saving much easier!
                PackageNum = currentPackageID,
                PathStr = traceViewer.GetPath(true, true),
                ForceKAR = true
            };
            // BuildElement runs before ForceMinSize, and both run before the file is written.
            opening.BuildElement();
            opening.ForceMinSize();

            opening.SaveCutArt(fileName);

            //update the asset list and render the content
            AssetRec asset = AssetFactory.CreateAssetFromSource(opening, fileName);
            // The asset record is saved before it is rendered, and the repository image is stored
            // last.
            asset.SaveAsset();
            Torriro.Common.Project.RenderEngine.ContentRender.RenderContent(asset);
            AssetFactory.SaveRepositoryImage(asset);

            // The need-save flag is cleared only once every step above has finished.
            traceViewer.ClearNeedSave();
        }

        /// <summary>
        /// Writes the design as cut art into a folder of converted files, records the name in
        /// DesignerGlobals.ConvertedCutArtName and closes the form. Only the bevel prompt is
        /// checked here; the layer and outside-tool checks of SaveCutArt are not. No asset is
        /// registered and PackageNum is not set.
        /// </summary>
        private void SaveConvertedCutartAndClose()
        {
            if (CircuitsWithoutBevelType() && MessageBox.Show(Localization.GetLocaleString(22140), Localization.GetLocaleString(22071), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            // The folder is created if needed so the dialog can start there. The proposed name is
            // a timestamp from the year down to the second.
            string path = @"C:\TORRIRO\CUTART\CONVERTED\";

            if (!System.IO.Directory.Exists(path))
                System.IO.Directory.CreateDirectory(path);

            path = path + DateTime.Now.ToString("yyyyMMdd-HHmmss");

            // Passing null for supported types leaves cut art as the only type. Any result other
            // than OK returns, and the form stays open.
            using (frmSaveAsset saveDialog = new frmSaveAsset(path, Types.CutContent.CutArt.guid, null))
            {
                if (saveDialog.ShowDialog() != DialogResult.OK)
                    return;

                path = saveDialog.AssetFileName;

                // The old currentFileName is compared before it is overwritten, as in SaveCutArt.
                if ((currentDesignID == Guid.Empty) || (currentFileName != path))
                    currentDesignID = Guid.NewGuid();

                currentFileName = path;


            }

            this.traceViewer.SetCircuitDirection();
            this.traceViewer.ArcsToSplines();

            CutArtOpening opening = new CutArtOpening()
            {
                FileName = this.currentFileName,
                ContentID = this.currentDesignID,
                PathStr = this.traceViewer.GetPath(true, true, false),
                ForceKAR = true
            };

            opening.BuildElement();
            opening.ForceMinSize();

            opening.SaveCutArt(this.currentFileName);


            traceViewer.ClearNeedSave();

            DesignerGlobals.ConvertedCutArtName = currentFileName;

            this.Close();
        }

        /// <summary>
        /// An ornament must have exactly one layer with circuits, plus a visible temporary circuit
        /// that is a vertical line, which serves as the baseline.
        /// </summary>
        private void SaveOrnament(string fileName)
        {
            if (this.traceViewer.TotalLayers > 1)
            {
                MessageBox.Show(Localization.GetLocaleString(22174), Localization.GetLocaleString(22176), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (this.traceViewer.GetCircuitCountByLayer(0, false) == 0)
            {
                MessageBox.Show(Localization.GetLocaleString(22175), Localization.GetLocaleString(22176), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            List<TraceCircuit> temporaryCircuits = this.traceViewer.GetTemporaryCircuits();
            // The first visible temporary circuit is the baseline. A missing or non-vertical one
            // refuses the save and switches the form into ornament mode.
            int visibleBaselineIndex = temporaryCircuits.FindIndex(((TraceCircuit c) => c.Visible));
            if (temporaryCircuits.Count == 0 || visibleBaselineIndex == -1 || !temporaryCircuits[visibleBaselineIndex].IsVerticalLine())
            {
                MessageBox.Show(Localization.GetLocaleString(22217), Localization.GetLocaleString(22176), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.SetUIMode(TraceForceMode.Ornament);
                return;
            }

            // A new guid is made when none exists or the file name changes; currentFileName is
            // updated right after.
            if (currentDesignID == Guid.Empty || currentFileName != fileName)
                currentDesignID = Guid.NewGuid();

            this.currentFileName = fileName;

            // With a selection, the user is asked whether to save only the selection; No saves
            // every circuit. With no selection, every circuit is saved.
            Circuits circuitsToSave = this.traceViewer.GetSelectedCircuits(false);
            if ((circuitsToSave).Count > 0)
            {
                if (MessageBox.Show(Localization.GetLocaleString(22195), Localization.GetLocaleString(22176), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    circuitsToSave = this.traceViewer.GetCircuits(false);
                }
            }
            else
            {
                //We are just saving everything here.
                circuitsToSave = this.traceViewer.GetCircuits(false);
            }

            RectangleF circuitsBoundsRec = (circuitsToSave).GetBoundsRec();

            // A circuit whose ends touch both the top and bottom of the bounds (within 0.001) is
            // checked for a slant. Example: bounds Y 0 to 5 and a circuit from (2,0) to (2.5,5)
            // spans the height, and its X values differ by 0.5, so the user is asked and No
            // cancels.
            foreach (Circuit circuit in circuitsToSave)
            {
                if ((Math.Abs(circuit.Entities[0].Start.Y - circuitsBoundsRec.Y) < 0.001 && Math.Abs(circuit.LastEntity.End.Y - (circuitsBoundsRec.Y + circuitsBoundsRec.Height)) < 0.001) || (Math.Abs(circuit.Entities[0].Start.Y - (circuitsBoundsRec.Y + circuitsBoundsRec.Height)) < 0.001 && Math.Abs(circuit.LastEntity.End.Y - circuitsBoundsRec.Y) < 0.001))
                {
                    if (Math.Abs(circuit.Entities[0].Start.X - circuit.LastEntity.End.X) > 0.001 && MessageBox.Show(Localization.GetLocaleString(22196), Localization.GetLocaleString(22176), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                        return;
                }
            }

            Circuits circuits = new Circuits(circuitsToSave);
            float x = circuitsBoundsRec.X;
            float y = circuitsBoundsRec.Y;

            // Shifts the set by minus the bounds origin so its bounds start at (0,0). x and y keep
            // the old origin for the baseline sums below.
            circuits.Translate(-x, -y);
            this.traceViewer.SetCircuitDirection();
            this.traceViewer.ArcsToSplines();

            // The bounds are measured again after the shift, and the mirror uses that width.
            circuitsBoundsRec = circuits.GetBoundsRec();
            circuits.Mirror(circuitsBoundsRec.Width);
            // The baseline uses the visible temporary circuit found above.
            float xBaseline = (float)temporaryCircuits[visibleBaselineIndex].Circuit.Entities[0].Start.X - x;
            // When the left end point is more than 0.01 from the baseline, the user may choose to
            // reset the ornament baseline.
            if (Math.Abs(Ornament.FindEndPoint(circuitsToSave, OrnamentSide.Left).X - xBaseline) > 0.01 && MessageBox.Show(Localization.GetLocaleString(22227), Localization.GetLocaleString(22176), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                this.SetOrnamentBaseline();
            }

            // An asset already registered for this file supplies both Id and OrnamentId. Otherwise
            // currentDesignID is used.
            AssetRec asset = AssetRec.LoadAssetByFileName(fileName);
            // Width and height come from the mirrored bounds and also serve as the minimum size,
            // at scale 1 in the current unit of measure.
            Ornament ornament = new Ornament()
            {
                Id = ((asset) != null ? asset.ID.Value : this.currentDesignID),
                OrnamentId = ((asset) != null ? asset.ID.Value : this.currentDesignID),
                Name = System.IO.Path.GetFileNameWithoutExtension(fileName),
                PathStr = PathStringUtil.Generate(circuits, 1f),
                KAR = true,
                ScaleX = 1f,
                ScaleY = 1f,
                MinWidth = circuitsBoundsRec.Width,
                MinHeight = circuitsBoundsRec.Height,
                Width = circuitsBoundsRec.Width,
                Height = circuitsBoundsRec.Height,
                Baseline = (float)temporaryCircuits[visibleBaselineIndex].Circuit.Entities[0].Start.X - x,
                UOM = CoreGlobals.CurrentUnitOfMeasure.Guid
            };
            ornament.Save(fileName);

            // Registers, renders and stores the repository image, as the cut art path does.
            AssetRec asset2 = AssetFactory.CreateAssetFromSource(ornament, fileName);
            asset2.SaveAsset();
            Torriro.Common.Project.RenderEngine.ContentRender.RenderContent(asset2);
            AssetFactory.SaveRepositoryImage(asset2);
            this.lblDesignName.Text = System.IO.Path.GetFileNameWithoutExtension(fileName);
            this.traceViewer.ClearNeedSave();
            // Records the folder and extension separately, unlike the cut art and SVG writers,
            // which pass the whole file name.
            FileHistory.SetLastSelectedSaveFolder(System.IO.Path.GetDirectoryName(fileName), System.IO.Path.GetExtension(fileName));
        }

        /// <summary>
        /// Prompts for a file name, suggesting the letter mat's own name with a .WZX extension,
        /// then hands off to the overload that takes a file name. Demo licenses only see the demo
        /// dialog.
        /// </summary>
        private void SaveLetterMat()
        {

            if (TWizLicense.IsDemo(TWizLicense.DesignProductCode))
            {
                frmDemo demo = new frmDemo(TWizLicense.DesignProductCode);
                demo.ShowDialog();
                return;
            }

            SaveFileDialog save = new SaveFileDialog();
            save.FileName = Path.ChangeExtension(traceViewer.CurrentLetterMat.FileName, ".WZX");
            save.Filter = Localization.GetLocaleString(22130);//letter mat wizlettermat
            if (save.ShowDialog() != DialogResult.OK)
                return;
            SaveLetterMat(save.FileName);

        }

        private void SaveLetterMat(string fileName)
        {
            // An asset already registered for the file wins. Otherwise a new guid is made when the
            // letter mat has none or is saved under a new name.
            AssetRec cheating = AssetRec.LoadAssetByFileName(fileName);    //This is a silly thing, I know
            if (cheating != null)
                traceViewer.CurrentLetterMat.ContentID = cheating.ID.Value;
            else
            {
                if ((traceViewer.CurrentLetterMat.ContentID == Guid.Empty) || (fileName != traceViewer.CurrentLetterMat.FileName))
                    traceViewer.CurrentLetterMat.ContentID = Guid.NewGuid();
            }

            traceViewer.CurrentLetterMat.SaveLetterMat(fileName);
            // FontName is set only after the file is written, to the file name including its
            // extension.
            this.traceViewer.CurrentLetterMat.FontName = Path.GetFileName(fileName);
            // The panel is refreshed only while the letter mat panel is showing.
            if (currentPanel == TracePanel.LetterMat)
                loadedPanel.UpdatePanel();

            //update the asset list and render the content
            AssetRec asset = AssetFactory.CreateAssetFromSource(traceViewer.CurrentLetterMat, fileName);
            asset.SaveAsset();
            Torriro.Common.Project.RenderEngine.ContentRender.RenderContent(asset);
            AssetFactory.SaveRepositoryImage(asset);

            // Cleared only after the asset has been saved and rendered.
            traceViewer.ClearNeedSave();
        }

        /// <summary>
        /// Refuses the save when the path file needs licenses that aren't among the installed
        /// content licenses. Otherwise it updates pathFile in place and writes it.
        /// </summary>
        private void SavePathFile(string fileName)
        {

            List<int> contentLicenses = GetContentLicenses();
            if (pathFile.GetMissingLicenses(contentLicenses).Count > 0)
            {
                MessageBox.Show(Localization.GetLocaleString(17007), Localization.GetLocaleString(1730));
                return;
            }

            try
            {
                string path = traceViewer.GetPath(false, false);

                // A content guid is given once and then kept on later saves, unlike the cut art
                // writer.
                if (pathFile.ContentID == Guid.Empty)
                    pathFile.ContentID = Guid.NewGuid();

                // currentPackageID is added only if the path file doesn't already list it.
                if (!pathFile.ContainsLicense(currentPackageID))
                    pathFile.AddLicense(currentPackageID);

                pathFile.PathStr = path;
                // Guides are rebuilt from the viewer on every save, so guides removed in the
                // viewer don't linger in the file.
                pathFile.Guides.Clear();

                foreach (TraceElement e in traceViewer.Guides)
                {
                    TraceGuide guide = e as TraceGuide;

                    pathFile.Guides.Add(new Guide(guide.Direction, guide.Location.ToPointF()));
                }

                pathFile.Save(fileName);
                // SetCurrentFile runs only after pathFile.Save succeeds, since an exception skips
                // straight to the catch.
                SetCurrentFile(fileName);


                FileHistory.SetLastSelectedSaveFolder(System.IO.Path.GetDirectoryName(fileName), Path.GetExtension(fileName));

                traceViewer.ClearNeedSave();

            }
            catch (Exception e)
            {
                // Errors show the exception message but aren't logged, unlike the SVG writer.
                MessageBox.Show("Could not save file: \r\r" + e.Message);
            }



        }                       /// <summary>
                                /// Do Svg Save
                                /// </summary>
        private void SaveSVG(string fileName)
        {
            try
            {
                // Builds one path string per circuit with a newline after each, then writes the
                // nodes using the design's height and width.
                int circuitCount = traceViewer.GetCircuits().Count;

                StringBuilder path = new StringBuilder();
                for (int i = 0; i < circuitCount; i++)
                {
                    path.Append(traceViewer.GetPathByCircuit(false, i));
                    path.Append("\n");
                }

                string paths = path.ToString();

                new SVG(72)
                    .WriteNodes(paths, 1.0f, traceViewer.DesignSize.Height, traceViewer.DesignSize.Width, fileName)
                    .Save(fileName);

                // The id is updated after the file is written. The same new-name rule is used as
                // for cut art.
                if ((currentDesignID == Guid.Empty) || (currentFileName != fileName))
                    currentDesignID = Guid.NewGuid();

                SetCurrentFile(fileName);
                FileHistory.SetLastSelectedSaveFolder(fileName);

                traceViewer.ClearNeedSave();
            }
            catch (Exception e)
            {
                // Failures are logged and the full exception text is shown.
                CoreGlobals.LogException(e);
                MessageBox.Show("An error has occured saving this file" + (e).ToString());

            }

        }

        /// <summary>
        /// Returns false when the user cancels or the save does not complete. Choosing Yes saves
        /// first; choosing No discards the changes and continues.
        /// </summary>
        private bool PromptForSave()
        {
            // With nothing pending, the method returns true without asking.
            if (traceViewer.NeedSave)
            {
                DialogResult result = MessageBox.Show(Localization.GetLocaleString(16111), Localization.GetLocaleString(16112), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                if (result == DialogResult.Yes)
                {
                    DoSave();
                    // DoSave may open the demo dialog, go to Save As, or stop at a writer's check.
                    // The writers call ClearNeedSave only once a save is finished, and their early
                    // returns skip it, so those cases leave NeedSave set and give false here.
                    return !traceViewer.NeedSave;
                }
                else if (result == DialogResult.Cancel)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True as soon as any circuit's tool maps to BevelType.Unknown; an empty collection gives
        /// false.
        /// </summary>
        private bool CircuitsWithoutBevelType()
        {
            foreach (TraceCircuit tc in traceViewer.CircuitElements)
                if (CMCTool.BevelTypeFromTool(tc.Circuit.Tool) == BevelType.Unknown)
                    return true;

            return false;
        }

        /// <summary>
        /// True only when no circuit has a known bevel type, which includes an empty collection.
        /// </summary>
        private bool AllCircuitsWithoutBevelType()
        {
            foreach (TraceCircuit tc in traceViewer.CircuitElements)
                if (CMCTool.BevelTypeFromTool(tc.Circuit.Tool) != BevelType.Unknown)
                    return false;

            return true;
        }

        /// <summary>
        /// True when any circuit's tool counts as outside for ToolUtil.
        /// </summary>
        private bool ContainsOutsideBevelType()
        {
            foreach (TraceCircuit tc in traceViewer.CircuitElements)
                if (ToolUtil.IsOutside(tc.Circuit.Tool))
                    return true;

            return false;
        }

        /// <summary>
        /// Senders that aren't ToolStripMenuItem are ignored. The item's Tag is turned into an int
        /// and cast to TraceForceMode.
        /// </summary>
        private void setCreatorMode_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem == null)
                return;

            this.SetUIMode((frmPathTrace.TraceForceMode)Torriro.Common.Framework.ToInt((menuItem).Tag));

        }

        /// <summary>
        /// The old mode is undone before currentUIMode is overwritten, because the first switch
        /// reads it. Example: LetterMat to Ornament unchecks the letter mat item, hides its
        /// baseline, checks the ornament item and shows the ornament baseline. Passing the current
        /// mode unchecks and then rechecks the same item.
        /// </summary>
        private void SetUIMode(TraceForceMode mode)
        {
            switch (currentUIMode)
            {
                case TraceForceMode.None: {
                        this.standardModeToolStripMenuItem.Checked = false;
                        break;
                    }
                case TraceForceMode.CutArt: {
                        this.cutArtModeToolStripMenuItem.Checked = false;
                        break;
                    }
                case TraceForceMode.LetterMat: {
                        this.letterMatModeToolStripMenuItem.Checked = false;
                        this.HideLetterMatBaseline();
                        break;
                    }
                case TraceForceMode.Ornament: {
                        this.ornamentModeToolStripMenuItem.Checked = false;
                        this.HideOrnamentBaseline();
                        break;
                    }
            }
            this.currentUIMode = mode;
            switch (this.currentUIMode)
            {
                case TraceForceMode.None: {
                        this.standardModeToolStripMenuItem.Checked = true;
                        break;
                    }
                case TraceForceMode.CutArt: {
                        this.cutArtModeToolStripMenuItem.Checked = true;
                        break;
                    }
                case TraceForceMode.LetterMat: {
                        this.letterMatModeToolStripMenuItem.Checked = true;
                        this.ShowLetterMatBaseline();
                        break;
                    }
                case TraceForceMode.Ornament: {
                        this.ornamentModeToolStripMenuItem.Checked = true;
                        this.ShowOrnamentBaseline();
                        // An ornament without an id yet gets its baseline set as soon as ornament
                        // mode is entered.
                        if (this.traceViewer.CurrentOrnament.OrnamentId == Guid.Empty)
                        {
                            this.SetOrnamentBaseline();
                        }
                        break;
                    }
            }
            // The baseline menu item is shown only while in ornament mode.
            this.setOrnamentBaselineToolStripMenuItem.Visible = (this.currentUIMode == TraceForceMode.Ornament);
            this.ShowModePanel();
        }

        /// <summary>
        /// Menu handler that sets the ornament baseline on demand, as the check in SaveOrnament
        /// also offers to do.
        /// </summary>
        private void setOrnamentBaselineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SetOrnamentBaseline();
        }

        #endregion

    }

    #endregion

}
