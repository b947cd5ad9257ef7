/*
 * Reads the ID stored in each kind of design content file by loading the file into its matching
 * object and returning that object's ID, with Guid.Empty meaning no ID was found. The cut art,
 * font, ornament and project readers first check the path with IsValidFileName. The template and
 * box readers rely on their loaders instead. The two list helpers collect paths into a list that
 * uses backslashes and holds no duplicates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Plugins.Boxes;
using Torriro.Plugins.Templates;

namespace Torriro.Designer.Business
{
    public class ContentPackageUtil
    {
        public static Guid GetCutArtID(string fileName)
        {
            // A null, empty or missing path returns Guid.Empty without creating or loading
            // anything.
            if (!IsValidFileName(fileName))
            {
                return Guid.Empty;
            }
            CutArtOpening cutArt = new CutArtOpening();
            cutArt.ImportCutArtFile(fileName);
            cutArt.FileName = fileName;
            return cutArt.ContentID;
        }

        public static Guid GetFontID(string fileName)
        {
            if (!IsValidFileName(fileName))
            {
                return Guid.Empty;
            }
            LetterMatOpening font = new LetterMatOpening{FileName = fileName};
            return font.ContentID;
        }

        public static Guid GetOrnamentID(string fileName)
        {
            if (!IsValidFileName(fileName))
            {
                return Guid.Empty;
            }
            Ornament ornament=new Ornament(fileName, OrnamentSide.High, 0, 0);
            return ornament.OrnamentId;
        }

        public static Guid GetTemplateID(string fileName)
        {
            // Upper-casing makes the match case-insensitive, so "a.wpt" gives ".WPT" and is read
            // as a template.
            string ext = Path.GetExtension(fileName).ToUpper();
            if (ext == ".WPT")
            {
                TemplatePluginBase template = PluginManager.LoadTemplate(fileName);
                if (template == null)
                {
                    return Guid.Empty;
                }
                return template.ID;
            }
            if (ext == ".ORN")
            {
                OrnamentsTemplate ornamentTemplate = new OrnamentsTemplate();
                ornamentTemplate.Load(fileName);
                return ornamentTemplate.Id;
            }
            // Any extension other than .WPT or .ORN yields Guid.Empty.
            return Guid.Empty;
        }

        public static Guid GetBoxID(string fileName)
        {
            BoxPluginBase box = PluginManager.LoadBox(fileName);
            if (box == null)
            {
                return Guid.Empty;
            }
            return box.ID;
        }

        public static Guid GetProjectID(string fileName)
        {
            if (!IsValidFileName(fileName))
            {
                return Guid.Empty;
            }
            TProjectRec project = new TProjectRec();
            project.LoadWZX(fileName);
            // The project ID is nullable, so a file that loads without an ID also gives
            // Guid.Empty.
            if (!project.ID.HasValue)
            {
                return Guid.Empty;
            }
            return project.ID.Value;
        }

        public static bool IsValidFileName(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            return File.Exists(fileName);
        }

        public static void AddItemToList(string item, List<string> list)
        {
            if (item == string.Empty)
            {
                return;
            }
            // Slashes are normalised before the duplicate check, so "art/a.cut" and "art\a.cut"
            // are stored once as "art\a.cut".
            item = item.Replace("/", "\\");
            // The match is exact and case-sensitive, so "A.cut" and "a.cut" are both kept.
            if (list.Find(i => i == item) == null)
            {
                list.Add(item);
            }
        }

        /// <summary>
        /// Items are added in order, and repeats within items collapse as well as repeats already
        /// in list.
        /// </summary>
        public static void AddItemsToList(List<string> items, List<string> list)
        {
            foreach (string item in items)
            {
                AddItemToList(item, list);
            }
        }
    }
}
