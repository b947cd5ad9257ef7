/*
 * Loads an asset into the trace viewer and the form's shared pathFile, branching on the asset's
 * type ID to pull a path string from a project design, a box project, stored path data, cut-art
 * XML or ornament XML. After the branch, LoadAsset adds a fallback license, resets mirroring and
 * the unsaved-changes flag, refreshes the size fields and records the current file. The helpers
 * below turn XML or design layers into the path string that each branch passes to the viewer.
 */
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
        private void LoadAsset(AssetRec asset)
        {
            // Both are reset before the switch so nothing from the previous asset survives. An
            // unmatched type ID leaves them empty, but the steps after the switch still run.
            traceViewer.DesignSize = new Size(0,0);
            pathFile.Clear();
			string path;
			switch (asset.AssetTypeID.ToString())
			{
				case "69eda3d7-1aa2-4bbf-8fbf-140d77a5a512":
					TProjectRec tProj = asset as TProjectRec;
					// An asset that is not already a project record is resolved to one. If that
					// fails, the method returns early, leaving the viewer cleared and the current
					// file unchanged.
					if (tProj == null)
						tProj = AssetFactory.ResolveProjectFromAsset(asset) as TProjectRec;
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
					// For .wpx files, the decrypted data is replaced by the path read from the
					// file itself, and that file's guides are loaded. Other files use the
					// decrypted data directly as the path.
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
					// The same source XML is parsed a second time to get the package number for
					// the license.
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
			// The repository package license is used only when no branch added a license. Box and
			// ornament assets always reach this point with no license.
			if (pathFile.LicenseCount == 0 && asset.RepositoryID != Guid.Empty)
				pathFile.AddLicense(AssetUtil.GetPackageLicense(asset.RepositoryID));
			if (!traceViewer.ViewFromFront)
				traceViewer.MirrorAll(false);
			// Cleared after all the setup so that loading is not treated as an unsaved edit.
			traceViewer.ClearNeedSave();
			UpdateDesignSizeFields();
			currentFileName				= asset.GetFullFilePath();
			// Assets without an ID are recorded as Guid.Empty.
			currentDesignID				= asset.ID.HasValue ? asset.ID.Value : Guid.Empty;
			SetCurrentFile(currentFileName);
        }

        /// <summary>
        /// Replaces the viewer's guides, giving each one an Index equal to its position in the
        /// file.
        /// </summary>
        private void LoadGuides(PathFile pathFile)
        {
            traceViewer.Guides.Clear();
            for (int idx = 0; idx < pathFile.Guides.Count; idx++)
            {
                traceViewer.Guides.Add(new TraceGuide(traceViewer, pathFile.Guides[idx]));
                traceViewer.Guides.Last().Index = idx;
            }
        }

		/// <summary>
		/// Tries two XML layouts in order and returns the raw inner XML of the first node found.
		/// Empty input or no match gives an empty string, while malformed XML throws from LoadXml.
		/// </summary>
		private string GetCutArtPath(string sourceData)
		{
			if (string.IsNullOrEmpty(sourceData)) return string.Empty;
            var xml = new XmlDocument();
			xml.LoadXml(sourceData);
			XmlNode node = xml.SelectSingleNode(@"CutArt/Data/CutArtStr");
			if (node == null)
				node = xml.SelectSingleNode(@"SourceData/PathData/CutArt/PathStr");
			if (node == null) return string.Empty;
			return node.InnerXml;
		}

		/// <summary>
		/// Returns the inner XML of Breaker/PathStr, or an empty string for empty input or a
		/// missing node.
		/// </summary>
		private string GetOrnamentPath(string sourceData)
		{
			if (string.IsNullOrEmpty(sourceData)) return string.Empty;
			var xml = new XmlDocument();
			xml.LoadXml(sourceData);
			XmlNode node = xml.SelectSingleNode(@"Breaker/PathStr");
			if (node == null) return string.Empty;
			return node.InnerXml;
		}

		/// <summary>
		/// Joins one generated path per element layer, each followed by "*": two layers A and B
		/// give "A*B*", and zero layers give an empty string.
		/// </summary>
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
