/*
 * Loads trace assets into the trace viewer and saves the viewer's circuits back out as path, cut
 * art, letter mat, ornament or SVG files. LoadAsset picks a path string by asset type and hands it
 * to traceViewer. It mirrors that string into pathFile together with license numbers, then records
 * the file and asset ID in currentFileName and currentDesignID, which later saves read. DoSave and
 * DoSaveAs choose an asset type from the file extension, the UI mode or a save dialog, and
 * dispatch to a type-specific saver. Those savers validate the circuits first and may return early
 * after a message. SaveCutArt and SaveOrnament write the file, create and save an asset record,
 * render it, and clear the viewer's need-save flag.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;           // System.Xml.dll
using System.IO;

using Torriro.Common;
using Torriro.Common.UI;
using Torriro.Common.Controls;
using Torriro.Common.BusinessUI;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Project.RenderEngine;
using Torriro.Designer.Business;
using Torriro.Designer.Trace.Panels;
using Torriro.Plugins.Boxes;

namespace Torriro.Designer.Trace
{
	public partial class frmPathTrace : frmWizBaseForm
	{
		/// <summary>
		/// Resets the viewer and pathFile, then fills both from the asset according to its type
		/// GUID. Box and design projects that cannot be resolved make it return before the file
		/// name, design ID and need-save flag are touched, leaving an empty viewer.
		/// </summary>
		private void LoadAsset(AssetRec asset)
		{
            // A zero design size is set before any path is loaded, so a size left over from the
            // previous asset does not carry over.
            traceViewer.DesignSize = new SizeF(0, 0);
            pathFile.Clear();

            switch (asset.AssetTypeID.ToString())
            {
                // The asset may already be the box project record, or it is resolved through
                // AssetFactory; a null from either path aborts the load.
                case Types.Project.Box.guidstring:
                    TBoxProjectRec boxProject = asset as TBoxProjectRec;
                    if (boxProject == null)
                        boxProject = AssetFactory.ResolveProjectFromAsset(asset) as TBoxProjectRec;
                    if (boxProject == null)
                        return;
                    string boxPath = GetBoxPath(boxProject);
                    traceViewer.SetPath(boxPath, boxProject.SetupInfo.UnitOfMeasure, false);
                    pathFile.PathStr = boxPath;

                    break;

                case Types.Project.Design.guidstring:
                    TProjectRec project = asset as TProjectRec;
                    if (project == null)
                        project = AssetFactory.ResolveProjectFromAsset(asset) as TProjectRec;
                    if (project == null)
                        return;
                    // Elements are built before GetDesignPath, which walks design.Elements layer
                    // by layer.
                    project.Design.BuildElements();
                    string designPath = GetDesignPath(project.Design);
                    traceViewer.SetPath(designPath, project.UnitOfMeasure.Guid, false);
                    pathFile.PathStr = designPath;
                    // Design projects also carry the licenses of any cut art placed in them,
                    // collected by GetProjectLicenses.
                    pathFile.AddLicenseRange(GetProjectLicenses(project));
                    break;

                case Types.Project.Path.guidstring:
                    // Path data comes from the record itself when it is a PathProjectRec,
                    // otherwise from the decrypted asset data, and defaults to inches.
                    string pathData = asset is PathProjectRec ? (asset as PathProjectRec).PathData : AssetUtil.GetDecryptedAssetData(asset);
                    Guid uom = Types.UnitOfMeasure.Inches.guid;
                    PathFile pf;

                    // A .wpx file is a PathFile on disk, so its own path string and unit of
                    // measure replace the defaults, and its guides are loaded into the viewer.
                    if (asset.FilePath.ToLower().EndsWith(".wpx"))
                    {
                        pf = new PathFile(asset.GetFullFilePath());
                        pathData = pf.PathStr;
                        uom = pf.UnitOfMeasure;
                        LoadGuides(pf);
                    }

                    traceViewer.DesignSize = new SizeF(0, 0);
                    traceViewer.SetPath(pathData, uom, false);
                    traceViewer.MirrorAll(false);
                    pathFile.PathStr = pathData;

                    break;

                // pathData and xml are declared in earlier switch sections and reused here, as C#
                // scopes them to the whole switch.
                case Types.CutContent.CutArt.guidstring:
                    CutArtOpening co = new CutArtOpening();
                    string xml;
                    // Anything other than a .wca file is read as decrypted XML, and its path is
                    // pulled out by GetCutArtPath.
                    if (System.IO.Path.GetExtension(asset.FilePath).ToLower() != ".wca")
                    {
                        xml = AssetUtil.GetDecryptedAssetData(asset);
                        pathData = GetCutArtPath(xml);
                        co.DataXML = xml;
                    }
                    else
                    {
                        // A .wca file is imported directly; any exception during import leaves an
                        // empty path instead of stopping the load.
                        try
                        {
                            CutArtOpening cutArt = new CutArtOpening();
                            cutArt.ImportCutArtFile(asset.GetFullFilePath());
                            pathData = cutArt.PathStr;
                        }
                        catch
                        {
                            pathData = string.Empty;
                        }
                    }
                    traceViewer.SetPath(pathData, Types.UnitOfMeasure.Inches.guid, false, false, true, false);
                    traceViewer.MirrorAll(false);
                    pathFile.PathStr = pathData;
                    // The license added here is read from co.PackageNum, the opening built from
                    // the XML in the non-.wca branch.
                    pathFile.AddLicense(co.PackageNum);
                    break;

                case Types.CutContent.Ornament.guidstring:
                    xml = AssetUtil.GetDecryptedAssetData(asset);
                    pathData = GetOrnamentPath(xml);
                    traceViewer.SetPath(pathData, Types.UnitOfMeasure.Inches.guid, false, false, true, false);
                    traceViewer.MirrorAll(false);
                    pathFile.PathStr = pathData;
                    break;
            }

            // When no asset-type branch added a license, the package license of the asset's
            // repository is used as a fallback, as long as a repository ID is set.
            if (pathFile.LicenseCount == 0 && asset.RepositoryID != Guid.Empty)
            {
                pathFile.AddLicense(AssetUtil.GetPackageLicense(asset.RepositoryID));
            }

            // Every load ends in front view, mirroring again when the viewer is showing the back.
            if (!traceViewer.ViewFromFront)
                traceViewer.MirrorAll(false);

            // A freshly loaded asset counts as unmodified, so the need-save flag is cleared only
            // after all loading and mirroring is done.
            traceViewer.ClearNeedSave();
            UpdateDesignSizeFields();

            currentFileName = asset.GetFullFilePath();
            // Assets without an ID get Guid.Empty, which makes SaveCutArt and SaveOrnament
            // generate a new ID on their next save.
            currentDesignID = asset.ID.HasValue ? asset.ID.Value : Guid.Empty;
            SetCurrentFile(currentFileName);
        }

        /// <summary>
        /// Replaces the viewer's guides with those from the path file; each guide's Index is set to
        /// its position in the file's list, e.g. the third guide gets 2.
        /// </summary>
        private void LoadGuides(PathFile pathFile)
        {
            traceViewer.Guides.Clear();
            for (int index = 0; index < pathFile.Guides.Count; ++index)
            {
                traceViewer.Guides.Add(new TraceGuide(traceViewer, pathFile.Guides[index]));
                traceViewer.Guides.Last().Index = index;
            }
        }

        /// <summary>
        /// Returns the path string embedded in cut art XML, trying the CutArt/Data/CutArtStr node
        /// first and then SourceData/PathData/CutArt/PathStr. Null or empty input and a missing
        /// node both give an empty string, while malformed XML makes LoadXml throw.
        /// </summary>
        private string GetCutArtPath(string sourceData)
        {
            if (string.IsNullOrEmpty(sourceData))
                return string.Empty;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(sourceData);
            XmlNode node = doc.SelectSingleNode("CutArt/Data/CutArtStr");
            if (node == null)
                node = doc.SelectSingleNode("SourceData/PathData/CutArt/PathStr");

            // InnerXml is returned rather than InnerText, so any markup inside the node comes back
            // as text.
            return node == null ? string.Empty : node.InnerXml;
        }

        /// <summary>
        /// Reads the path string from the Breaker/PathStr node of ornament XML, giving an empty
        /// string on empty input or a missing node.
        /// </summary>
        private string GetOrnamentPath(string sourceData)
        {
            if (string.IsNullOrEmpty(sourceData))
                return string.Empty;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(sourceData);
            XmlNode pathstr = doc.SelectSingleNode("Breaker/PathStr");
            if (pathstr == null)
                return string.Empty;

            return pathstr.InnerXml;
        }

        /// <summary>
        /// Joins one generated path per element layer, each followed by "*"; three layers give
        /// "p0*p1*p2*", and a design with no layers gives an empty string.
        /// </summary>
        public string GetDesignPath(DesignProject design)
        {
            StringBuilder sb = new StringBuilder();
            int totalLayers = design.GetTotalElementLayers();
            for (int layer = 0; layer < totalLayers; layer++)
                sb.Append(PathStringUtil.Generate(design.Elements, layer, design.OutsideWidth, design.OutsideHeight) + "*");

            return sb.ToString();
        }

        /// <summary>
        /// Looks up the box plugin by the box ID in the setup info and lets it produce the path; a
        /// null project or unknown box ID gives an empty string.
        /// </summary>
        public string GetBoxPath(TBoxProjectRec boxProject)
        {
            if (boxProject == null)
                return string.Empty;

            BoxPluginBase bpb = Torriro.Common.Project.DesignEngine.PictureFraming.PluginManager.GetPluginsHelper().BoxByID(boxProject.SetupInfo.BoxID);
            if (bpb == null)
                return string.Empty;

            return bpb.PathString(boxProject.SetupInfo);
        }

        /// <summary>
        /// Converts an SVG file to a path string. On any exception it logs the error, shows a
        /// localized message and returns an empty string.
        /// </summary>
        private string GetSVGPath(string fileName)
        {
            try
            {
                SVG svg = new SVG(72);
                return svg.ConvertSVGToPath(fileName);
            }
            catch (Exception ex)
            {
                CoreGlobals.LogException(ex);
                MessageBox.Show(Localization.GetLocaleString(101));
                return string.Empty;
            }
        }

        /// <summary>
        /// Converts a DXF file to a path string, returning empty when the document does not load or
        /// when an exception occurs, which is logged and shown with its details.
        /// </summary>
        private string GetDXFPath(string fileName)
        {
            try
            {
                DXFToPath dtp = new DXFToPath();
                if (dtp.LoadDxfDoc(fileName))
                {
                    // The exact-type check means only a ucTracePropertiesDesign panel, not a
                    // subclass, receives the DXF layer and color list before conversion.
                    if (loadedPropPanel.GetType() == typeof(ucTracePropertiesDesign))
                        loadedPropPanel.UpdateColorList(dtp.GetLayersAndColors());

                    return dtp.ConvertDXFToPath();
                }
                else
                    return string.Empty;
            }
            catch (Exception ex)
            {
                CoreGlobals.LogException(ex);
                MessageBox.Show(Localization.GetLocaleString(102) + ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// Collects distinct content package numbers above MAX_TOOL_LICENSE from the cut art
        /// openings in a design. An opening whose own package number is at or below that limit is
        /// resolved through its content asset's repository license instead. Openings whose asset
        /// cannot be loaded are skipped.
        /// </summary>
        private List<int> GetProjectLicenses(TProjectRec project)
        {
            List<int> packages = new List<int>();
            foreach (MatElement matElement in project.Design.Elements)
            {
                CutArtOpening cao = matElement as CutArtOpening;
                if (cao != null)
                {
                    if (cao.PackageNum > TWizLicense.MAX_TOOL_LICENSE)
                    {
                        // IndexOf keeps the list free of duplicates when several openings share a
                        // package.
                        if (packages.IndexOf(cao.PackageNum) == -1)
                            packages.Add(cao.PackageNum);
                    }
                    else
                    {
                        AssetRec asset = AssetRec.LoadAsset(cao.ContentID);
                        if (asset != null)
                        {
                            int lic = AssetUtil.GetPackageLicense(asset.RepositoryID);
                            if (lic > TWizLicense.MAX_TOOL_LICENSE)
                            {
                                if (packages.IndexOf(lic) == -1)
                                    packages.Add(lic);
                            }
                        }
                    }
                }
            }
            return packages;
        }

        /// <summary>
        /// Gathers every content number above MAX_TOOL_LICENSE from the installed license packages;
        /// unlike GetProjectLicenses, it keeps duplicates.
        /// </summary>
        private List<int> GetContentLicenses()
        {
            List<int> licenses = new List<int>();
            List<LicensePackage> pkgList = TWizLicense.ReadContentLicenses();
            foreach (LicensePackage pkg in pkgList)
            {
                foreach (LicenseDetails ld in pkg)
                {
                    if (ld.ContentNum > TWizLicense.MAX_TOOL_LICENSE)
                        licenses.Add(ld.ContentNum);
                }
            }
            return licenses;
        }

        private void LoadLetterMat(string fileName)
        {
            // The current letter mat is pushed onto the undo stack before it is changed, so the
            // change can be undone.
            traceViewer.AddLetterMatUndo(traceViewer.CurrentLetterMat);
            traceViewer.CurrentLetterMat.ContentID = Guid.Empty;
            traceViewer.CurrentLetterMat.FileName = fileName;
            // ContentID was just cleared, so currentDesignID becomes Guid.Empty and the next save
            // will allocate a new ID.
            currentDesignID = traceViewer.CurrentLetterMat.ContentID;
            ChangeState(TracePanel.LetterMat);
            loadedPanel.UpdatePanel();
            currentUIMode = TraceForceMode.LetterMat;
        }

        #region Load options

        private void LoadOrnament(string fileName)
        {
            traceViewer.CurrentOrnament = new Ornament(fileName, OrnamentSide.South, 0 , 0);
        }
        #endregion

        #region Save options

        /// <summary>
        /// Both menu handlers only forward to DoSave and DoSaveAs, which hold the demo check and
        /// dispatch logic.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
		{
            DoSave();
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DoSaveAs();
        }

        /// <summary>
        /// Saves over the current file using the asset type implied by its extension. Demo licenses
        /// get the demo dialog instead, and a missing or empty file name falls through to Save As.
        /// </summary>
        private void DoSave()
        {
            if (TWizLicense.IsDemo(TWizLicense.DesignProductCode))
            {
                frmDemo demo = new frmDemo(TWizLicense.DesignProductCode);
                demo.ShowDialog();
                return;
            }
            if ((currentFileName == string.Empty) || (!File.Exists(currentFileName)))
            {
                DoSaveAs();
                return;
            }

            // Extensions not in AssetFileExtensions are saved as path projects; e.g. an extension
            // mapped to cut art goes to SaveCutArt.
            Guid saveAssetType = Types.Project.Path.guid;
            string saveExt = Path.GetExtension(currentFileName).ToLower();
            if (AssetUtil.AssetFileExtensions.ContainsKey(saveExt))
                saveAssetType = AssetUtil.AssetFileExtensions[saveExt];

            switch (saveAssetType.ToString())
            {
                case Types.Project.Path.guidstring:
                    SavePathFile(currentFileName);
                    break;

                case Types.CutContent.CutArt.guidstring:
                    SaveCutArt(currentFileName);
                    break;

                case Types.CutContent.LetterMat.guidstring:
                    SaveLetterMat(currentFileName);
                    break;

                case Types.CutContent.Ornament.guidstring:
                    SaveOrnament(currentFileName);
                    break;

                case Types.Project.SVG.guidstring:
                    SaveSVG(currentFileName);
                    break;
            }
            // SetNeedsSave and the log entry run after whichever saver was called, even when that
            // saver returned early after a validation message.
            SetNeedsSave();
            logDetails.SavedAssetType = saveAssetType;
            logDetails.Result = TraceResult.Saved;
        }

        /// <summary>
        /// Asks for a file name and type and saves. The type the dialog starts on comes from the UI
        /// mode, or for other modes from the current file's extension.
        /// </summary>
        private void DoSaveAs()
        {
            if (TWizLicense.IsDemo(TWizLicense.DesignProductCode))
            {
                frmDemo demo = new frmDemo(TWizLicense.DesignProductCode);
                demo.ShowDialog();
                return;
            }
            List<Guid> guids = new List<Guid>();
            Guid startingDir = Types.CutContent.CutArt.guid;
            switch (currentUIMode)
            {
                case TraceForceMode.CutArt:
                    startingDir = Types.CutContent.CutArt.guid;
                    break;
                case TraceForceMode.LetterMat:
                    startingDir = Types.CutContent.LetterMat.guid;
                    break;
                case TraceForceMode.SideOrnament:
                case TraceForceMode.CornerOrnament:
                    startingDir = Types.CutContent.Ornament.guid;
                    break;
                default:
                    // A legacy .wzx name is renamed to .wcx and offered as cut art; other known
                    // extensions select their mapped asset type.
                    if (!string.IsNullOrEmpty(currentFileName))
                    {
                        string ext = Path.GetExtension(currentFileName).ToLower();
                        if (ext.ToLower() == ".wzx")
                        {
                            // Convert legacy design to new wcx extension for save
                            currentFileName = Path.ChangeExtension(currentFileName, ".wcx");
                            startingDir = Types.CutContent.CutArt.guid;
                        }
                        else
                        {
                            if (AssetUtil.AssetFileExtensions.ContainsKey(ext))
                                startingDir = AssetUtil.AssetFileExtensions[ext];
                        }
                    }
                    break;
            }
            // The dialog's type list holds the other save types besides the starting one;
            // ornaments are offered only to power users, and letter mats only when they are the
            // starting type.
            if (startingDir != Types.Project.Path.guid)
                guids.Add(Types.Project.Path.guid);
            if (startingDir != Types.CutContent.CutArt.guid)
                guids.Add(Types.CutContent.CutArt.guid);
            if ((powerUser) && (startingDir != Types.CutContent.Ornament.guid))
                guids.Add(Types.CutContent.Ornament.guid);
            if (startingDir != Types.Project.SVG.guid)
                guids.Add(Types.Project.SVG.guid);

            // A remembered file that no longer exists keeps its file name but is moved into the
            // repository folder for the starting type, e.g. Images for SVG. Path projects go to
            // the CutArt folder.
            if ((currentFileName != string.Empty) && (!File.Exists(currentFileName)))
            {
                switch(startingDir.ToString())
                {
                    case Types.CutContent.CutArt.guidstring:
                        currentFileName = RepositoryRec.TorriroPath(@"C:\Torriro\CutArt\") + Path.GetFileName(currentFileName);
                        break;
                    case Types.CutContent.LetterMat.guidstring:
                        currentFileName = RepositoryRec.TorriroPath(@"C:\Torriro\Fonts\") + Path.GetFileName(currentFileName);
                        break;
                    case Types.CutContent.Ornament.guidstring:
                        currentFileName = RepositoryRec.TorriroPath(@"C:\Torriro\Ornaments\") + Path.GetFileName(currentFileName);
                        break;
                    case Types.Project.Path.guidstring:
                        currentFileName = RepositoryRec.TorriroPath(@"C:\Torriro\CutArt\") + Path.GetFileName(currentFileName);
                        break;
                    case Types.Project.SVG.guidstring:
                        currentFileName = RepositoryRec.TorriroPath(@"C:\Torriro\Images\") + Path.GetFileName(currentFileName);
                        break;
                }
            }
            var frm = new frmSaveAsset(currentFileName, startingDir, guids.ToArray());
            if (frm.ShowDialog() == DialogResult.Cancel)
                return;

            // The type chosen in the dialog, not startingDir, decides which saver runs.
            switch (frm.AssetTypeID.ToString())
            {
                case Types.Project.Path.guidstring:
                    SavePathFile(frm.AssetFileName);
                    break;

                case Types.CutContent.CutArt.guidstring:
                    SaveCutArt(frm.AssetFileName);
                    break;

                case Types.CutContent.LetterMat.guidstring:
                    SaveLetterMat(frm.AssetFileName);
                    break;

                case Types.CutContent.Ornament.guidstring:
                    SaveOrnament(frm.AssetFileName);
                    break;

                case Types.Project.SVG.guidstring:
                    SaveSVG(frm.AssetFileName);
                    break;
            }
            SetNeedsSave();
            logDetails.SavedAssetType = frm.AssetTypeID;
            logDetails.Result = TraceResult.Saved;
        }


        /// <summary>
        /// Validates the traced circuits and saves them as a cut art file plus its asset record and
        /// rendered repository image. Any failed check shows a message and returns before anything
        /// is written.
        /// </summary>
        private void SaveCutArt(string fileName)
        {
            // Cut art is limited to six layers, and layer 0 must contain at least one circuit.
            if (traceViewer.TotalLayers > 6)
            {
                MessageBox.Show(Localization.GetLocaleString(22161), Localization.GetLocaleString(22015));
                return;
            }

            if(0 == traceViewer.GetCircuitCountByLayer(0, false))
            {
                MessageBox.Show(Localization.GetLocaleString(22131), Localization.GetLocaleString(22015), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // All circuits lacking a bevel type is an error; only some lacking one lets the user
            // choose to continue.
            if (AllCircuitsWithoutBevelType()) 
            {
                MessageBox.Show(Localization.GetLocaleString(22141), Localization.GetLocaleString(22015));
                return;
            }

            if (CircuitsWithoutBevelType())
            {
                if (MessageBox.Show(Localization.GetLocaleString(22140), Localization.GetLocaleString(22015), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
            }

            if (ContainsOutsideBevelType())
            {
                MessageBox.Show(Localization.GetLocaleString(22172), Localization.GetLocaleString(22015));
                return;
            }

            // A new design ID is made when there is none or when saving under a different file
            // name, so Save As to a new file does not reuse the old file's ID.
            if ((currentDesignID == Guid.Empty) || (currentFileName != fileName))
                currentDesignID = Guid.NewGuid();

            SetCurrentFile(fileName);

            // The folder of this file is remembered as the last cut art folder for the current
            // user.
            CommonGlobals.CurrentUser.Settings.SetLastSelectedFolder(CommonGlobals.SelectedFolders.cutart.ToString(), fileName);

            // Circuit direction and arc-to-spline conversion are applied to the viewer before
            // GetPath, so the saved path reflects both.
            traceViewer.SetCircuitDirection();
            traceViewer.ArcsToSplines();

            AssetRec asset = AssetRec.LoadAssetByFileName(fileName);
            CutArtOpening cao = new CutArtOpening();
            cao.FileName = fileName;
            // An existing asset record for this file name keeps its ID on re-save; otherwise
            // currentDesignID is used.
            cao.ContentID = (asset != null) ? asset.ID.Value : currentDesignID;
            cao.PackageNum = currentPackageID;
            cao.PathStr = traceViewer.GetPath(true, true);
            cao.ForceKAR = true;
            // The element is built and forced to its minimum size before SaveCutArt writes it.
            cao.BuildElement();
            cao.ForceMinSize();
            cao.SaveCutArt(fileName);

            AssetRec assetRec = null;
  
            // The asset record is created from the saved opening and saved before rendering, and
            // the repository image is saved from the same record.
            assetRec = AssetFactory.CreateAssetFromSource(cao, fileName);
            assetRec.SaveAsset();

            ContentRender.RenderContent(assetRec);
            AssetFactory.SaveRepositoryImage(assetRec);

  
            traceViewer.ClearNeedSave();
        }

        /// <summary>
        /// Saves the trace as converted cut art and closes the form, publishing the file name in
        /// DesignerGlobals.ConvertedCutArtName. Unlike SaveCutArt, it writes only the file, with no
        /// asset record or render.
        /// </summary>
        private void SaveConvertedCutartAndClose()
        {
            if (CircuitsWithoutBevelType())
            {
                if (MessageBox.Show(Localization.GetLocaleString(22140), Localization.GetLocaleString(22071), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
            }
            // Only an unsaved trace prompts for a name; otherwise it is written again to
            // currentFileName.
            if (traceViewer.NeedSave)
            {
                string savePath = RepositoryRec.TorriroPath(@"C:\Torriro\CutArt\Converted\");
                if (!Directory.Exists(savePath))
                {
                    Directory.CreateDirectory(savePath);
                }

                // The suggested name is a timestamp in the Converted folder, e.g. 20240131-142500
                // for 14:25:00 on that day; the folder is created first if missing.
                string fileName = savePath + DateTime.Now.ToString(@"yyyyMMdd-HHmmss");
                using (frmSaveAsset frmSave = new frmSaveAsset(fileName, Types.CutContent.CutArt.guid, null))
                {
                    DialogResult result = frmSave.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        fileName = frmSave.AssetFileName;
                        if ((currentDesignID == Guid.Empty) || (currentFileName != fileName))
                            currentDesignID = Guid.NewGuid();

                        currentFileName = fileName;
                    }
                    else 
                    {
                        // Cancelling the dialog leaves the form open and writes nothing.
                        return;
                    }
                }
            }
            traceViewer.SetCircuitDirection();
            traceViewer.ArcsToSplines();

            CutArtOpening cao = new CutArtOpening();
            cao.FileName = currentFileName;
            cao.ContentID = currentDesignID;
            cao.PathStr = traceViewer.GetPath(true, true, false);
            cao.ForceKAR = true;
            cao.BuildElement();
            cao.ForceMinSize();
            cao.SaveCutArt(currentFileName);
            traceViewer.ClearNeedSave();
            DesignerGlobals.ConvertedCutArtName = currentFileName;
            Close();
        }

        /// <summary>
        /// Validates the trace and saves it as an ornament. The first visible temporary circuit
        /// must be a vertical line, which marks the baseline. The circuits are shifted to the
        /// origin and mirrored, and the ornament file, asset record and image are written.
        /// </summary>
        private void SaveOrnament(string fileName)
        {
            // Ornaments must have exactly one layer, and that layer must contain circuits.
            if (traceViewer.TotalLayers > 1)
            {
                MessageBox.Show(Localization.GetLocaleString(22174), Localization.GetLocaleString(22176), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if (0 == traceViewer.GetCircuitCountByLayer(0, false))
            {
                MessageBox.Show(Localization.GetLocaleString(22175), Localization.GetLocaleString(22176), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            List<TraceCircuit> selectedCircuits = traceViewer.GetTemporaryCircuits();
            // selectedRow is the first visible temporary circuit; without one, or when it is not
            // vertical, the user is sent back to side or corner ornament mode.
            int selectedRow = selectedCircuits.FindIndex(delegate(TraceCircuit c) { return (c.Visible) ? true : false; });
            if (selectedCircuits.Count == 0 || selectedRow == -1 || (false == selectedCircuits[selectedRow].IsVerticalLine()))
            {
                MessageBox.Show(Localization.GetLocaleString(22217), Localization.GetLocaleString(22176), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                SetUIMode((traceViewer.CurrentOrnament.Location == OrnamentLocation.Side) ? TraceForceMode.SideOrnament : TraceForceMode.CornerOrnament);
                return;
            }

            if ((currentDesignID == Guid.Empty) || (currentFileName != fileName))
                currentDesignID = Guid.NewGuid();

            currentFileName = fileName;

            // When circuits are selected, answering No to the prompt switches to all circuits;
            // with no selection, all circuits are used.
            Circuits circuits = traceViewer.GetSelectedCircuits(false);
            if (circuits.Count > 0)
            {
                if (MessageBox.Show(Localization.GetLocaleString(22195), Localization.GetLocaleString(22176), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    circuits = traceViewer.GetCircuits(false);
            }
            else
            {
                circuits = traceViewer.GetCircuits(false);
            }

            RectangleF circuitsBounds = circuits.GetBoundsRec();

            if(currentUIMode == TraceForceMode.SideOrnament)
            {
                foreach(Circuit circuit in circuits)
                {
                    // In side mode, a circuit running from the top edge of the bounds to the
                    // bottom, or the reverse, within 0.001, should end at the X where it started.
                    // Otherwise the user is warned and can stop the save.
                    if((Math.Abs(circuit.Entities[0].Start.Y - circuitsBounds.Y) < 0.001 && Math.Abs(circuit.LastEntity.End.Y - (circuitsBounds.Y + circuitsBounds.Height)) < 0.001) ||
                        (Math.Abs(circuit.Entities[0].Start.Y - (circuitsBounds.Y + circuitsBounds.Height)) < 0.001 && Math.Abs(circuit.LastEntity.End.Y - circuitsBounds.Y) < 0.001))
                    {
                        if(Math.Abs(circuit.Entities[0].Start.X - circuit.LastEntity.End.X) > 0.001)
                        {
                            if(MessageBox.Show(Localization.GetLocaleString(22196), Localization.GetLocaleString(22176), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                return;
                        }
                    }
                }
            }

            // The save works on a new Circuits collection so the translation and mirror below are
            // applied to it, while the end-point searches use circuits.
            Circuits tempCircuits = new Circuits(circuits);

            float xAdjust = circuitsBounds.X;
            float yAdjust = circuitsBounds.Y;
            // Shifting by the bounds origin puts the shape at 0,0; bounds at X 0.75, Y 1.2 move by
            // -0.75 and -1.2.
            tempCircuits.Translate(-xAdjust, -yAdjust);
            
            traceViewer.SetCircuitDirection();
            traceViewer.ArcsToSplines();
            // Bounds are measured again on the translated copy, which now start at 0,0, and the
            // mirror uses that width, e.g. 3.0 for a 3.0-wide shape.
            circuitsBounds = tempCircuits.GetBoundsRec();
            tempCircuits.Mirror(circuitsBounds.Width);

            PointD designXY = PointD.Empty;
            PointD designXYH = PointD.Empty;
            // Side ornaments look for the south end point; corner ornaments find both a vertical
            // and a horizontal end point.
            if (currentUIMode == TraceForceMode.SideOrnament)
                designXY = Ornament.FindEndPoint(circuits, OrnamentSide.South);
            else if (currentUIMode == TraceForceMode.CornerOrnament)
            {
                designXY = Ornament.FindCornerEndPointVertical(circuits);
                designXYH = Ornament.FindCornerEndPointHorizontal(circuits);
            }


            // Baseline offset example: the visible baseline circuit starting at X = 2.50 with bounds
            // X = 0.75 gives 1.75, the baseline in the translated frame. It is compared with the
            // end point found on the untranslated circuits, and a gap over 0.01 offers to reset
            // the baseline.
            float tempBaseline = (float)selectedCircuits[selectedRow].Circuit.Entities[0].Start.X - xAdjust;

            if (Math.Abs(designXY.X - tempBaseline) > 0.01)
            {
                if (MessageBox.Show(Localization.GetLocaleString(22227), Localization.GetLocaleString(22176), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    SetOrnamentBaseline();
            }

            if (currentUIMode == TraceForceMode.CornerOrnament && selectedCircuits.Count > 1)
            {
                // Corner ornaments take the horizontal baseline from the second temporary circuit,
                // so this step runs only when there are at least two of them in corner mode.
                float tempBaselineH = (float)selectedCircuits[1].Circuit.Entities[0].Start.Y - yAdjust;
                if (Math.Abs(designXYH.Y - tempBaselineH) > 0.01)
                {
                    if (MessageBox.Show(Localization.GetLocaleString(22237), Localization.GetLocaleString(22176), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        SetHorizontalBaseline();
                }
            }

            // Id and OrnamentId both take an existing asset's ID for this file name, otherwise
            // currentDesignID.
            var asset = AssetRec.LoadAssetByFileName(fileName);
            // Width, Height and the minimum size come from the translated, mirrored bounds, while
            // Baseline and BaselineH store the untranslated viewer coordinates. BaselineH is -1
            // unless there are exactly two temporary circuits.
            Ornament ornament = new Ornament
            {
                Id = asset != null ? asset.ID.Value : currentDesignID,
                OrnamentId = asset != null ? asset.ID.Value : currentDesignID,
                Name = Path.GetFileNameWithoutExtension(fileName),
                PathStr = PathStringUtil.Generate(tempCircuits, 1),
                Location = traceViewer.CurrentOrnament.Location,
                DesignedCorner = traceViewer.CurrentOrnament.DesignedCorner,
                KAR = true,
                ScaleX = 1,
                ScaleY = 1,
                MinWidth = circuitsBounds.Width,
                MinHeight = circuitsBounds.Height,
                Width = circuitsBounds.Width,
                Height = circuitsBounds.Height,
                Baseline = (float)selectedCircuits[selectedRow].Circuit.Entities[0].Start.X,
                BaselineH = selectedCircuits.Count == 2 ? (float)selectedCircuits[1].Circuit.Entities[0].Start.Y : -1,
                UOM = CoreGlobals.CurrentUnitOfMeasure.Guid,
            };

            ornament.Save(fileName);

            // The saved ornament's designed corner is copied back to the viewer's ornament, and
            // the property panel is refreshed to show it.
            traceViewer.CurrentOrnament.DesignedCorner = ornament.DesignedCorner;
            loadedPropPanel.UpdatePanel();

            AssetRec assetRec = null;

            assetRec = AssetFactory.CreateAssetFromSource(ornament, fileName);
            assetRec.SaveAsset();
            
            ContentRender.RenderContent(assetRec);
            AssetFactory.SaveRepositoryImage(assetRec);


            // The label shows the saved name without its extension.
            lblDesignName.Text = Path.GetFileNameWithoutExtension(fileName);

            traceViewer.ClearNeedSave();
            // Ornament saves are also remembered under the cut art folder key.
            CommonGlobals.CurrentUser.Settings.SetLastSelectedFolder(CommonGlobals.SelectedFolders.cutart.ToString(),
                fileName);
        }

        #endregion
    }
}
