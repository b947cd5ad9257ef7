using System;
using System.IO;
using System.Windows.Forms;
using Torriro.Common.Core;

namespace Torriro.Designer.Business
{
    /// <summary>
    /// Reads design projects from design files (.wzx, .wfx, .wz2, .ifx) or from decrypted design
    /// data into project records. A file that fails to load gives null; with showErrors the reason
    /// is also shown to the user.
    /// </summary>
    public static class ProjectImport
    {
        public static TProjectRec ImportDesign(string fileName, bool showErrors)
        {
            return Import(fileName, showErrors, project => project.Load(Guid.Empty, fileName));
        }

        public static TProjectRec ImportWFX(string fileName, bool showErrors)
        {
            return Import(fileName, showErrors, project => project.LoadWFX(fileName, DesignerGlobals.Defaults.Pens));
        }

        public static TProjectRec ImportDesignData(string data)
        {
            TProjectRec project = new TProjectRec();
            project.LoadWZXData(data);
            return project;
        }

        private static TProjectRec Import(string fileName, bool showErrors, Action<TProjectRec> load)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                return null;

            try
            {
                TProjectRec project = new TProjectRec();
                load(project);
                return project;
            }
            catch (Exception ex)
            {
                CoreGlobals.LogException(ex);
                if (showErrors)
                    MessageBox.Show(ex.Message, Path.GetFileName(fileName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
    }
}
