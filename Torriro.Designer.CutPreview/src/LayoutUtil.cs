// LayoutUtil: saving the nest layout a viewer shows (the cut screen and the nesting screen) as a
// layout file with its asset record, so the browser lists it and the nesting screen loads it back.
using System.Windows.Forms;
using Torriro.Common.Business;
using Torriro.Common.BusinessUI;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.CutEngine.UI;

namespace Torriro.Designer.CutPreview
{
    public static class LayoutUtil
    {
        public static bool SaveLayout(NestViewer viewer)
        {
            return SaveLayout(viewer, false);
        }

        /// <summary>
        /// A layout with no file yet, or saveAs, asks where to save it; false when the user
        /// cancels or the file cannot be written.
        /// </summary>
        public static bool SaveLayout(NestViewer viewer, bool saveAs)
        {
            NestingLayout layout = viewer.NestLayout;
            string fileName = layout.FileName;
            if (saveAs || string.IsNullOrEmpty(fileName))
            {
                using (frmSaveAsset save = new frmSaveAsset(fileName, Types.Project.NestLayout.guid, null))
                {
                    if (save.ShowDialog() == DialogResult.Cancel)
                        return false;
                    fileName = save.AssetFileName;
                }
            }

            if (!layout.Save(fileName))
                return false;

            // The record's path is relative to its repository when the file lies in one.
            AssetRec asset = new AssetRec { ID = layout.ID, AssetTypeID = Types.Project.NestLayout.guid, FilePath = fileName };
            RepositoryRec repoRec = RepositoryRec.FindRepositoryByPath(fileName);
            if (repoRec != null)
            {
                asset.RepositoryID = repoRec.Id;
                asset.FilePath = fileName.Replace(repoRec.DirectoryPath, string.Empty);
            }
            return asset.SaveAsset();
        }
    }
}
