using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Web.Script.Serialization;
using System.Resources;
using Torriro.Plugins;
using Torriro.Plugins.Boxes;
using Torriro.Plugins.Templates;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Project;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.Drawing;

namespace Torriro.Designer.Business
{
    /// <summary>
    /// Methods for creating and managing content packages.
    /// </summary>
    public class ContentPackageServiceHelper
    {
        #region AddCategory
        /// <summary>
        /// Add a category to a content package.
        /// </summary>
        /// <param name="pkg">The content package.</param>
        /// <param name="id">The category's ID guid.</param>
        /// <param name="name">The category's name.</param>
        /// <returns></returns>
        public static ContentPackageCategory AddCategory(ContentPackage pkg, Guid id, string name)
        {
            // See if this category is already there. If so just return it.
            ContentPackageCategory cat = pkg.Categories.Find(item => item.ID == id);

            // If we get here the category for the cut art doesn't exist in this content package,
            // so add it.
            if (cat == null)
            {
                cat = new ContentPackageCategory(id, name);
                // The first name given for an ID wins; a later call with the same ID and another
                // name returns the existing category unchanged.
                pkg.Categories.Add(cat);

                // Create the packages folder for this category.
                pkg.Package.AddFolder("CATEGORY_" + cat.ID.ToString(), "CutArt/" + cat.Name);
            }

            return cat;
        }
        #endregion

        #region AddContent
        /// <summary>
        /// Add content to a content package.
        /// </summary>
        /// <param name="pkg">The content package.</param>
        /// <param name="categoryID">The ID of the category for this piece of content.</param>
        /// <param name="categoryName">The name of the category for this piece of content.</param>
        /// <param name="cutArt">The cut art data for this content.</param>
        /// <param name="fileName">The file name of the source .WCX file for this content.</param>
        /// <returns></returns>
        public static ContentPackageObject AddContent(ContentPackage pkg, Guid categoryID, string categoryName,
            CutArtOpening cutArt, string fileName)
        {
            // See if this category is already there. If so just use it.
            ContentPackageCategory cat = pkg.Categories.Find(item => item.ID == categoryID);

            // If we get here the category for the cut art doesn't exist in this content package,
            // so create and add it.
            if (cat == null)
            {
                // Unlike AddCategory, no "CATEGORY_" folder is created here; AddCutArt's file
                // entry points to the category path by its category ID.
                cat = new ContentPackageCategory(categoryID, categoryName);
                pkg.Categories.Add(cat);
            }

            // Don't accept an ID of Guid.Empty.
            if (cutArt.ContentID != Guid.Empty)
            {
                // See if this cut art item is already there. If so just ignore the request.
                ContentPackageObject item = cat.Content.Find(c => ((CutArtOpening)c.Data).ContentID == cutArt.ContentID);

                if (item == null)
                {
                    ContentPackageObject newItem = new ContentPackageObject(cutArt.ContentID, Path.GetFileName(fileName), cutArt, Path.GetDirectoryName(fileName), categoryID);
                    cat.Content.Add(newItem);
                    return newItem;
                }
            }

            // Returns null both for an empty content ID and for cut art already in the category,
            // so callers can't tell these cases apart.
            return null;
        }
        #endregion

        #region AddProject
        /// <summary>
        /// Add a design project to a content package.
        /// </summary>
        /// <param name="pkg"></param>
        /// <param name="fileName"></param>
        /// <param name="pens"></param>
        /// <param name="imageSize"></param>
        /// <returns></returns>
        public static ContentPackageObject AddProject(ContentPackage pkg, string fileName, List<PenData> pens, Size imageSize)
        {
            if (!ContentPackageUtil.IsValidFileName(fileName))
            {
                return null;
            }

            TProjectRec project = new TProjectRec();
            project.LoadWZX(fileName);
            // A project with no ID, or an all-empty ID, gets a fresh GUID so it can be keyed in
            // the package; an ID read from the file is kept, so the same project loaded twice is
            // only added once.
            project.ID = (project.ID == null || project.ID == Guid.Empty) ? Guid.NewGuid() : project.ID;
            // When the project has no stored path, the source file name without extension is used;
            // it becomes the stored ".WZX" name and the thumbnail name.
            project.FilePath = (project.FilePath != string.Empty) ? project.FilePath : Path.GetFileNameWithoutExtension(fileName);

            if (project.ID != null)
            {
                if (project.ID != Guid.Empty)
                {
                    // Make sure there isn't already a project added with this ID.
                    if (pkg.Projects.Find(item => (item.Data as TProjectRec).ID == project.ID) == null)
                    {
                        // Add the project to the package.
                        ContentPackageObject item = new ContentPackageObject(project.ID, Path.GetFileName(fileName),
                            project, Path.GetDirectoryName(fileName), null);
                        pkg.Projects.Add(item);

                        // Create and add a image of the project at the same time.
                        BuildProjectImage(pkg, project, pens, imageSize);

                        // Now add the project to the package so it is added when saving.
                        WZXSaveFormat format = new WZXSaveFormat();
                        FileEncryption fileEncrypter = new FileEncryption();
                        string projectXml = format.ProjectToXML(((TProjectRec)item.Data).Design, ((TProjectRec)item.Data).ID.Value);
                        // The stored entry is the ASCII prefix "WZX" followed by the encrypted
                        // XML; ASCII is used on the assumption that the encrypted text is plain
                        // ASCII.
                        string projectData = "WZX" +
                           fileEncrypter.Encrypt(new EncryptionKey(EncryptionKey.KeyType.WZX), projectXml);

                        if (!pkg.Package.FolderExists("FOLDER_Projects"))
                        {
                            pkg.Package.AddFolder("FOLDER_Projects", "Projects");
                        }

                        pkg.Package.AddFile("PROJECT_" + ((TProjectRec)item.Data).ID.ToString(),
                            ((TProjectRec)item.Data).FilePath + ".WZX", "Projects",
                            "@PROJECT", Encoding.ASCII.GetBytes(projectData));

                        return item;
                    }
                }
            }

            return null;
        }

        public static System.Drawing.Image BuildProjectImage(ContentPackage pkg, TProjectRec project, List<PenData> pens, Size imageSize)
        {
            // first load any cut art/letter mats that have been defined before drawing the image.
            LoadDesignContent(pkg, project.Design.Elements);

            Image img = new DrawImageUtil().DrawDesign(project.Design, ViewerRenderMode.Project, pens, Color.White, (float)imageSize.Width, (float)imageSize.Height);
            // Check to see if this is already defined. If so, replace.
            int index = pkg.Images.FindIndex(i => i.Id == project.ID.Value);

            if (index == -1)
            {
                pkg.Images.Add(new ContentPackageObject(project.ID.Value, Path.GetFileNameWithoutExtension(project.FilePath), img, "Projects"));
            }
            else
            {
                pkg.Images[index].Data = img;
            }

            return img;
        }
        #endregion

        #region AddTemplate
        /// <summary>
        /// Add the specified template to the content package.
        /// </summary>
        /// <param name="pkg">The content package.</param>
        /// <param name="fileName">The template filename.</param>
        /// <param name="imageSize">The size of the thumbnail image.</param>
        /// <returns>The content package object for the template.</returns>
        public static ContentPackageObject AddTemplate(ContentPackage pkg, string fileName, Size imageSize)
        {
            ContentPackageObject item = null;
            // The raw file bytes are read once and stored as they are for both template kinds; an
            // extension other than .WPT or .WPO leaves item null and nothing is added.
            byte[] data = File.ReadAllBytes(fileName);
            string extension = Path.GetExtension(fileName).ToUpper();

            if (extension == ".WPT")
            {
                // Add a plugin template.
                TemplatePluginBase template = PluginManager.LoadTemplate(fileName);

                if (template == null)
                {
                    return null;
                }

                // Add the template directly to the list of active templates so we can use it when
                // setting up other elements in the package such as ornaments preset designs.
                PluginManager.GetPluginsHelper().AddTemplate(template);

                // Create the content package object.
                item = template != null ? new ContentPackageObject(template.ID, template.Name + ".WPT",
                    template, Path.GetDirectoryName(fileName)) : null;

                // Add the thumbnail image.
                BuildPluginTemplateImage(pkg, template, imageSize);

                // Create the packages folder for templates.
                if (!pkg.Package.FolderExists("FOLDER_Templates"))
                {
                    pkg.Package.AddFolder("FOLDER_Templates", "Templates");
                }

                pkg.Package.AddFile("TEMPLATE_" + template.ID.ToString(), template.Name + ".WPT",
                    "Templates", "@TEMPLATE", data);
            }
            else if (extension == ".WPO")
            {
                // Add an ornaments template.
                OrnamentsTemplate template = new OrnamentsTemplate();
                // The ornaments template is loaded whatever happens, and the object is always
                // created, so the item is always non-null for this branch.
                template.Load(fileName);

                item = template != null ? new ContentPackageObject(template.Id, template.Name + ".WPO",
                    template, Path.GetDirectoryName(fileName)) : null;

                // Add the thumbnail image.
                BuildOrnamentsTemplateImage(pkg, template, imageSize);

                // Create the packages folder for templates.
                if (!pkg.Package.FolderExists("FOLDER_Templates"))
                {
                    pkg.Package.AddFolder("FOLDER_Templates", "Templates");
                }

                pkg.Package.AddFile("TEMPLATE_" + template.Id.ToString(), template.Name + ".WPO",
                    "Templates", "@TEMPLATE", data);
            }

            if (item != null)
            {
                pkg.Templates.Add(item);
            }

            return item;
        }

        /// <summary>
        /// Build an image for a plugin template.
        /// </summary>
        /// <param name="pkg">The content package whose image collection and set of defined content IDs will be used.</param>
        /// <param name="template">The template to create an image for.</param>
        /// <param name="imageSize">The size of the desired image.</param>
        /// <returns>A reference to the image (that was added to the images collection if it wasn't already defined).</returns>
        public static Image BuildPluginTemplateImage(ContentPackage pkg, TemplatePluginBase template, Size imageSize)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template");
            }

            Image img = new DrawImageUtil().DrawTemplate(template.Name, template.ID, (float)imageSize.Width, (float)imageSize.Height, false);

            // Check to see if this is already defined. If so, replace.
            int index = pkg.Images.FindIndex(i => i.Id == template.ID);

            if (index == -1)
            {
                pkg.Images.Add(new ContentPackageObject(template.ID, template.Name, img, "Templates"));
            }
            else
            {
                pkg.Images[index].Data = img;
            }

            return img;
        }

        // Create a thumbnail image for an ornaments template.
        /// <summary>
        /// Create a thumbnail image for an ornaments template.
        /// </summary>
        /// <param name="pkg"></param>
        /// <param name="template"></param>
        /// <param name="imageSize"></param>
        /// <returns></returns>
        public static Image BuildOrnamentsTemplateImage(ContentPackage pkg, OrnamentsTemplate template, Size imageSize)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template");
            }

            // We first need to load the ornaments so the path can be retrieved when the image is drawn.
            LoadTemplateOrnaments(pkg, template);

            Image img = new DrawImageUtil().DrawOrnamentTemplate(template, (float)imageSize.Width, (float)imageSize.Height, false);

            // Check to see if this is already defined. If so, replace.
            int index = pkg.Images.FindIndex(i => i.Id == template.Id);

            if (index == -1)
            {
                pkg.Images.Add(new ContentPackageObject(template.Id, template.Name, img, "Templates"));
            }
            else
            {
                pkg.Images[index].Data = img;
            }

            return img;
        }
        #endregion

        #region AddBox
        /// <summary>
        /// Add a box to the content package.
        /// </summary>
        /// <param name="pkg"></param>
        /// <param name="fileName"></param>
        /// <param name="imageSize"></param>
        /// <returns></returns>
        public static ContentPackageObject AddBox(ContentPackage pkg, string fileName, Size imageSize)
        {
            BoxPluginBase box = PluginManager.LoadBox(fileName);
            // The box is registered before the null check, so a failed load passes null to the
            // plugin manager.
            PluginManager.GetPluginsHelper().AddBox(box);

            ContentPackageObject item = box != null ? new ContentPackageObject(box.ID, Path.GetFileNameWithoutExtension(fileName) +
                ".WPB", box, Path.GetDirectoryName(fileName)) : null;

            if (item != null)
            {
                pkg.Boxes.Add(item);

                // Create and add an image of the box at the same time.
                BuildBoxImage(pkg, box, imageSize);

                // Now add the box to the package so it is added when saving.
                byte[] data = File.ReadAllBytes(fileName);

                // Create the packages folder for boxes.
                if (!pkg.Package.FolderExists("FOLDER_Boxes"))
                {
                    pkg.Package.AddFolder("FOLDER_Boxes", "Boxes");
                }

                pkg.Package.AddFile("BOX_" + box.ID.ToString(), Path.GetFileNameWithoutExtension(fileName) +
                    ".WPB", "Boxes", "@BOX", data);
            }

            return item;
        }

        // Create a thumbnail image for a box.
        /// <summary>
        /// Create a thumbnail image for a box.
        /// </summary>
        /// <param name="pkg"></param>
        /// <param name="box"></param>
        /// <param name="imageSize"></param>
        /// <returns></returns>
        public static Image BuildBoxImage(ContentPackage pkg, BoxPluginBase box, Size imageSize)
        {
            if (box == null)
            {
                throw new ArgumentNullException("template");
            }

            BoxSetupInfo boxSetup = new BoxSetupInfo();
            // The thumbnail box is a fixed 5 x 6 x 2 inch box with 1/16 inch walls, converted to
            // the current unit; with a factor of 25.4 the width is 127.
            boxSetup.Width = 5.0f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            boxSetup.Height = 6.0f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            boxSetup.Depth = 2.0f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            boxSetup.Thickness = 0.0625f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            // Zero-filled parameters sized to the box's parameter count are added so
            // SetAutoParamValues has a slot for each one.
            boxSetup.Parameters.AddRange(new float[box.TotalParameters]);
            box.SetAutoParamValues(boxSetup);

            Image img = new DrawImageUtil().DrawBox(box, boxSetup, box.Name, box.ID, (float)imageSize.Width,
                (float)imageSize.Height, false);

            // Check to see if this is already defined. If so, replace.
            int index = pkg.Images.FindIndex(i => i.Id == box.ID);

            if (index == -1)
            {
                pkg.Images.Add(new ContentPackageObject(box.ID, box.Name, img, "Boxes"));
            }
            else
            {
                pkg.Images[index].Data = img;
            }

            return img;
        }
        #endregion

        #region AddCutArt
        /// <summary>
        /// Add cut art to a content package.
        /// </summary>
        /// <param name="pkg">The content package.</param>
        /// <param name="categoryID">The category ID for this piece of cut art.</param>
        /// <param name="categoryName">The category name for this piece of cut art.</param>
        /// <param name="fileName">The file name of the source .WCX file.</param>
        /// <param name="imageSize">The size of the thumbnail image to create.</param>
        /// <returns></returns>
        public static ContentPackageObject AddCutArt(ContentPackage pkg, Guid categoryID, string categoryName,
            string fileName, Size imageSize)
        {
            if (!ContentPackageUtil.IsValidFileName(fileName))
            {
                return null;
            }

            // Load the cut art info.
            CutArtOpening cutArt = new CutArtOpening();
            cutArt.ImportCutArtFile(fileName);
            cutArt.FileName = fileName;

            // If there is no content ID defined generate a new one for this file.
            if (cutArt.ContentID == Guid.Empty)
            {
                // The ID is given before AddContent is called, because AddContent turns away items
                // whose ID is Guid.Empty.
                cutArt.ContentID = Guid.NewGuid();
            }

            // Add the content if it isn't already there.
            ContentPackageObject item = AddContent(pkg, categoryID, categoryName, cutArt, fileName);

            // Null means the cut art was already in the category, so no second image or package
            // file is written.
            if (item == null)
            {
                return null;
            }

            // Create and add a image of the cut art at the same time.
            BuildCutArtImage(pkg, cutArt, imageSize, categoryName);

            // Now add the cut art to the package so it is added when saving.
            FileEncryption fileEncrypter = new FileEncryption();
            // The cut art entry is the "WCX" prefix, the encrypted XML and a trailing CRLF, the
            // same layout the font entries use with "LMX".
            string cutArtData = "WCX" + fileEncrypter.Encrypt(new EncryptionKey(EncryptionKey.KeyType.WCX), cutArt.DataXML) + "\r\n";

            if (!pkg.Package.FolderExists("FOLDER_CutArt"))
            {
                pkg.Package.AddFolder("FOLDER_CutArt", "CutArt");
            }

            pkg.Package.AddFile("CUTART_" + cutArt.ContentID.ToString(), Path.GetFileNameWithoutExtension(cutArt.FileName) +
                ".WCX", "CutArt/" + categoryName, "@CUTART",
                new Guid(categoryID.ToString()), null, null, Encoding.ASCII.GetBytes(cutArtData));

            return item;
        }

        // Create a thumbnail image for a cut art opening.
        /// <summary>
        /// Create a thumbnail image for a cut art opening.
        /// </summary>
        /// <param name="pkg">The content package to add the image to.</param>
        /// <param name="cutArt">The cut art opening to create the image for.</param>
        /// <param name="imageSize">The size of the image to create.</param>
        /// <param name="categoryName">the category name to use for the image location path</param>
        /// <returns></returns>
        public static Image BuildCutArtImage(ContentPackage pkg, CutArtOpening cutArt, Size imageSize, string categoryName)
        {
            Image img = new Torriro.Common.Project.Drawing.DrawImageUtil().DrawCutArt(cutArt, (float)imageSize.Width, (float)imageSize.Height, false);

            // Check to see if this is already defined. If so, replace.
            int index = pkg.Images.FindIndex(i => i.Id == cutArt.ContentID);

            if (index == -1)
            {
                pkg.Images.Add(new ContentPackageObject(cutArt.ContentID, cutArt.FileName, img, "CutArt" +
                    "/" + categoryName));
            }
            else
            {
                pkg.Images[index].Data = img;
            }

            return img;
        }
        #endregion

        #region AddFont
        /// <summary>
        /// Add a font to a content package.
        /// </summary>
        /// <param name="pkg">The content package.</param>
        /// <param name="fileName">The file name of the source .LMX file.</param>
        /// <param name="imageSize">The size of the thumbnail image to create.</param>
        /// <returns></returns>
        public static ContentPackageObject AddFont(ContentPackage pkg, string fileName, Size imageSize)
        {
            if (!ContentPackageUtil.IsValidFileName(fileName))
            {
                return null;
            }

            // Load the letter mat info.
            LetterMatOpening letterMat = new LetterMatOpening();
            // The letter mat data is not imported here; ContentID, DataXML and FontName are read
            // from the object after only FileName is set.
            letterMat.FileName = fileName;
            ContentPackageObject ret = null;

            // Only add the font if it isn't already in the list.
            // Don't accept an ID of Guid.Empty.
            if (letterMat.ContentID != Guid.Empty)
            {
                // See if this font item is already there. If so just ignore the request.
                ContentPackageObject item = pkg.Fonts.Find(font => ((LetterMatOpening)font.Data).ContentID == letterMat.ContentID);

                if (item == null)
                {
                    ret = new ContentPackageObject(letterMat.ContentID, Path.GetFileName(fileName), letterMat,
                        Path.GetDirectoryName(fileName));
                    pkg.Fonts.Add(ret);
                    BuildFontImage(pkg, letterMat, imageSize);

                    FileEncryption encrypter = new FileEncryption();
                    string data = "LMX" + encrypter.Encrypt(new EncryptionKey(EncryptionKey.KeyType.LMX), letterMat.DataXML) + "\r\n";

                    if (!pkg.Package.FolderExists("FOLDER_Fonts"))
                    {
                        pkg.Package.AddFolder("FOLDER_Fonts", "Fonts");
                    }

                    // The stored name comes from the font name, not the source file name, so two
                    // fonts with the same font name get the same file name in "Fonts".
                    pkg.Package.AddFile("FONT_" + letterMat.ContentID.ToString(), Path.GetFileNameWithoutExtension(letterMat.FontName) +
                        ".LMX", "Fonts", "@WIZFONTS", Encoding.ASCII.GetBytes(data));
                }
            }

            return ret;
        }

        // Create a thumbnail image for a letter mat opening.
        /// <summary>
        /// Create a thumbnail image for a letter mat opening (Font).
        /// </summary>
        /// <param name="pkg">The content package to add the image to.</param>
        /// <param name="letterMat">The letter mat opening to create the image for.</param>
        /// <param name="imageSize">The size of the image to create.</param>
        /// <returns></returns>
        public static System.Drawing.Image BuildFontImage(ContentPackage pkg, LetterMatOpening letterMat, Size imageSize)
        {
            Image img = new Torriro.Common.Project.Drawing.DrawImageUtil().DrawLetterMat(letterMat, (float)imageSize.Width, (float)imageSize.Height, false);

            // Check to see if this is already defined. If so, replace.
            int index = pkg.Images.FindIndex(i => i.Id == letterMat.ContentID);

            if (index == -1)
            {
                pkg.Images.Add(new ContentPackageObject(letterMat.ContentID, letterMat.FontName, img, "Fonts"));
            }
            else
            {
                pkg.Images[index].Data = img;
            }

            return img;
        }
        #endregion

        #region AddOrnament
        /// <summary>
        /// Add an Ornament to a content package.
        /// </summary>
        /// <param name="pkg">The content package.</param>
        /// <param name="fileName">The file name of the source .ORN file.</param>
        /// <param name="imageSize">The size of the thumbnail image to create.</param>
        /// <returns></returns>
        public static ContentPackageObject AddOrnament(ContentPackage pkg, string fileName, Size imageSize)
        {
            if (!ContentPackageUtil.IsValidFileName(fileName))
            {
                return null;
            }

            // The side and the two zero values only matter for building the ornament; the item is
            // stored and looked up by OrnamentId.
            Ornament ornament = new Ornament(fileName, OrnamentSide.Both, 0, 0);
            ContentPackageObject ret = null;

            // Only add the ornament if it isn't already in the list.
            // Don't accept an ID of Guid.Empty.
            if (ornament.OrnamentId != Guid.Empty)
            {
                // See if this ornament item is already there. If so just ignore the request.
                ContentPackageObject item = pkg.Ornaments.Find(brk => ((Ornament)brk.Data).OrnamentId == ornament.OrnamentId);

                if (item == null)
                {
                    ret = new ContentPackageObject(ornament.OrnamentId, Path.GetFileName(fileName), ornament, Path.GetDirectoryName(fileName));
                    pkg.Ornaments.Add(ret);
                    BuildOrnamentImage(pkg, ornament, imageSize);

                    if (!pkg.Package.FolderExists("FOLDER_Ornaments"))
                    {
                        pkg.Package.AddFolder("FOLDER_Ornaments", "Ornaments");
                    }

                    // The raw source file bytes are stored unchanged, unlike cut art and fonts,
                    // which are encrypted again.
                    pkg.Package.AddFile("ORNAMENT_" + ornament.OrnamentId.ToString(), ornament.Name + ".ORN",
                        "Ornaments", "@ORNAMENTS", File.ReadAllBytes(fileName));
                }
            }

            return ret;
        }

        // Create a thumbnail image for an Ornament.
        /// <summary>
        /// Create a thumbnail image for an Ornament.
        /// </summary>
        /// <param name="pkg">The content package to add the image to.</param>
        /// <param name="ornament">The Ornament to create the image for.</param>
        /// <param name="imageSize">The size of the image to create.</param>
        /// <returns></returns>
        public static Image BuildOrnamentImage(ContentPackage pkg, Ornament ornament, Size imageSize)
        {
            Image img = new Torriro.Common.Project.Drawing.DrawImageUtil().DrawOrnament(ornament, (float)imageSize.Width, (float)imageSize.Height, false);

            // Check to see if this is already defined. If so, replace.
            int index = pkg.Images.FindIndex(i => i.Id == ornament.Id);

            if (index == -1)
            {
                pkg.Images.Add(new ContentPackageObject(ornament.Id, ornament.Name, img, "Ornaments"));
            }
            else
            {
                pkg.Images[index].Data = img;
            }

            return img;
        }
        #endregion

        #region File Management
        /// <summary>
        /// Add a file to a content package.
        /// </summary>
        /// <param name="pkg"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static ContentPackageObject AddFile(ContentPackage pkg, string fileName)
        {
            if (!ContentPackageUtil.IsValidFileName(fileName))
            {
                return null;
            }

            byte[] data = File.ReadAllBytes(fileName);
            string name = Path.GetFileName(fileName);
            ContentPackageObject ret = new ContentPackageObject(null, name, data, Path.GetDirectoryName(fileName));
            pkg.Files.Add(ret);

            if (!pkg.Package.FolderExists("FOLDER_Files"))
            {
                pkg.Package.AddFolder("FOLDER_Files", "Files");
            }

            // The key is built from the name without extension, so "a.txt" and "a.png" get the
            // same key "FILE_a" even though their stored names differ.
            pkg.Package.AddFile("FILE_" + Path.GetFileNameWithoutExtension(fileName), name, "Files", "@WIZFILES", (byte[])ret.Data);

            return ret;
        }

        /// <summary>
        /// Add an image to a content package.
        /// </summary>
        /// <param name="pkg"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static ContentPackageObject AddImage(ContentPackage pkg, string fileName)
        {
            if (!ContentPackageUtil.IsValidFileName(fileName))
            {
                return null;
            }

            byte[] data = File.ReadAllBytes(fileName);
            string name = Path.GetFileName(fileName);
            ContentPackageObject ret = new ContentPackageObject(null, name, data, Path.GetDirectoryName(fileName));
            pkg.PackageImages.Add(ret);

            if (!pkg.Package.FolderExists("FOLDER_Images"))
            {
                pkg.Package.AddFolder("FOLDER_Images", "Images");
            }

            // Same keying as AddFile: images whose names differ only by extension share the key
            // "PACKAGE_IMAGE_" plus the stem.
            pkg.Package.AddFile("PACKAGE_IMAGE_" + Path.GetFileNameWithoutExtension(fileName), name,
                "Images", "@WIZRMSIMAGES", (byte[])ret.Data);

            return ret;
        }
        #endregion

        #region Store Management
        /// <summary>
        /// Add a category to a package for use publishing store packages.
        /// </summary>
        /// <param name="pkg"></param>
        /// <param name="name"></param>
        /// <param name="categoryID"></param>
        /// <param name="path"></param>
        public static void AddStoreCategory(ContentPackage pkg, int categoryID, int parentID, string name, string path)
        {
            // Only add the category if it isn't already in the list.
            if (pkg.StoreCategories.Find(cat => cat.ID == categoryID) == null)
            {
                pkg.StoreCategories.Add(new StoreCategory(categoryID, parentID, name, path));

                // Add the store category all at once to the packages list even though
                // we will store additional information in package properties at the end
                // that the client needs.
                string key = "STORE_CATEGORY_" + categoryID.ToString();
                // The key "STORE_CATEGORY_" plus the numeric ID matches the duplicate check above,
                // so each store category ID is added to the package once.
                pkg.Package.AddCategory(key, new PackageCategory(key, categoryID, parentID, name, path));
            }
        }

        /// <summary>
        /// Add a document contained in a .RTF file to the package.
        /// </summary>
        /// <param name="pkg">The content package.</param>
        /// <param name="fileName">The file name of the .RTF file.</param>
        /// <returns></returns>
        public static ContentPackageObject AddDocument(ContentPackage pkg, string fileName)
        {
            if (!ContentPackageUtil.IsValidFileName(fileName))
            {
                return null;
            }

            // Remove any other file with the same name.
            RemoveDocument(pkg);

            byte[] data = File.ReadAllBytes(fileName);
            string name = Path.GetFileName(fileName);

            // Make sure the document is added as attribute "DOCUMENT_xxx.rtf" since this is what is looked for when accessing a content package
            // with a .rtf document.
            ContentPackageObject ret = new ContentPackageObject(null, "DOCUMENT_" + name, data, Path.GetDirectoryName(fileName));
            pkg.Files.Add(ret);
            // The key and the object name both carry the "DOCUMENT_" prefix, which is how
            // RemoveDocument finds the document again among the ordinary files and recovers its
            // original file name.
            pkg.Package.AddFile("DOCUMENT_" + name, name, string.Empty, "@DOCUMENT", (byte[])ret.Data);

            return ret;
        }
        #endregion

        #region Package Item Management
        /// <summary>
        /// Remove a category from a content package. Any content in the category will be removed as well.
        /// </summary>
        /// <param name="pkg">The content package to remove the category from.</param>
        /// <param name="categoryName">The name of the cut art category to remove.</param>
        /// <returns></returns>
        public static bool RemoveCategory(ContentPackage pkg, string categoryName)
        {
            // See if this category is already there. If not ignore the request.
            ContentPackageCategory cat = pkg.Categories.Find(c => c.Name == categoryName);

            if (cat == null)
            {
                return false;
            }

            pkg.Categories.Remove(cat);
            // Only the category entry and its folder are removed; its content list and thumbnails
            // are not cleared here, unlike RemoveAllCategoryItems.
            pkg.Package.RemoveFolder("CATEGORY_" + cat.ID.ToString(), "CutArt" + "/" + categoryName);
            return true;
        }

        /// <summary>
        /// Remove an item from a cut art category.
        /// </summary>
        /// <param name="pkg">The content package.</param>
        /// <param name="categoryName">the category named used to store the cut art file.</param>
        /// <param name="itemNames">The names of the items to remove from the category.</param>
        /// <returns></returns>
        public static bool RemoveCategoryItems(ContentPackage pkg, string categoryName, string[] itemNames)
        {
            // See if this category is already there. If not ignore the request.
            ContentPackageCategory cat = pkg.Categories.Find(c => c.Name == categoryName);

            if (cat == null)
            {
                return false;
            }

            // The result is true only if every name was found; an empty name array returns true.
            bool res = false;

            foreach (string itemName in itemNames)
            {
                // See if this item is already there. If not ignore the request.
                ContentPackageObject item = cat.Content.Find(i => i.Name == itemName);

                if (item == null)
                {
                    // A name that isn't found sets res but the loop goes on, so every found item
                    // is still removed and the method returns false.
                    res = true;
                    continue;
                }

                cat.Content.Remove(item);
                pkg.Package.RemoveFile("CUTART_" + item.Id.ToString(), itemName,
                    "CutArt" + "/" + categoryName);
                RemoveItemImage(pkg, item.Id.Value);
            }

            // Returns false if at least one name was missing, even when other items were removed.
            return !res;
        }

        /// <summary>
        /// Remove the specified items from the content package.
        /// </summary>
        /// <param name="pkg">The content package.</param>
        /// <param name="itemType">The type of the items to remove.</param>
        /// <param name="itemNames">The names of the items to remove from the package.</param>
        public static bool RemoveItems(ContentPackage pkg, string itemType, string[] itemNames)
        {
            bool res = false;

            foreach (string itemName in itemNames)
            {
                ContentPackageObject item = null;

                // An itemType that matches no case removes nothing and does not set res, so it
                // returns true.
                switch (itemType)
                {
                    case "Fonts":
                        // Only case insensitive the ID's won't be lowercase/uppercase the same.
                        item = pkg.Fonts.Find(i => string.Compare(i.Name, itemName, true) == 0);

                        if (item == null)
                        {
                            res = true;
                            continue;
                        }

                        pkg.Fonts.Remove(item);
                        pkg.Package.RemoveFile("FONT_" + item.Id.ToString(), itemName, itemType);
                        RemoveItemImage(pkg, item.Id.Value);
                        break;
                    case "Templates":
                        item = pkg.Templates.Find(i => string.Compare(i.Name, itemName, true) == 0);

                        if (item == null)
                        {
                            res = true;
                            continue;
                        }

                        pkg.Templates.Remove(item);
                        pkg.Package.RemoveFile("TEMPLATE_" + item.Id.ToString(), itemName, itemType);
                        RemoveItemImage(pkg, item.Id.Value);
                        break;
                    case "Boxes":
                        item = pkg.Boxes.Find(i => string.Compare(i.Name, itemName, true) == 0);

                        if (item == null)
                        {
                            res = true;
                            continue;
                        }

                        pkg.Boxes.Remove(item);
                        pkg.Package.RemoveFile("BOX_" + item.Id.ToString(), itemName, itemType);
                        RemoveItemImage(pkg, item.Id.Value);
                        break;
                    case "Projects":
                        item = pkg.Projects.Find(i => string.Compare(i.Name, itemName, true) == 0);

                        if (item == null)
                        {
                            res = true;
                            continue;
                        }

                        pkg.Projects.Remove(item);
                        pkg.Package.RemoveFile("PROJECT_" + item.Id.ToString(), itemName, itemType);
                        RemoveItemImage(pkg, item.Id.Value);
                        break;
                    case "Ornaments":
                        item = pkg.Ornaments.Find(i => string.Compare(i.Name, itemName, true) == 0);

                        if (item == null)
                        {
                            res = true;
                            continue;
                        }

                        pkg.Ornaments.Remove(item);
                        pkg.Package.RemoveFile("ORNAMENT_" + item.Id.ToString(), itemName, itemType);
                        RemoveItemImage(pkg, item.Id.Value);
                        break;
                    case "Files":
                        item = pkg.Files.Find(i => string.Compare(i.Name, itemName, true) == 0);

                        if (item == null)
                        {
                            res = true;
                            continue;
                        }

                        pkg.Files.Remove(item);
                        // Files and Images have no thumbnail in Images, so only the package entry
                        // is removed.
                        pkg.Package.RemoveFile("FILE_" + Path.GetFileNameWithoutExtension(itemName), itemName, itemType);
                        break;
                    case "Images":
                        // We aren't allowing images with the same name but the case may vary.
                        item = pkg.PackageImages.Find(i => string.Compare(i.Name, itemName, true) == 0);

                        if (item == null)
                        {
                            res = true;
                            continue;
                        }

                        pkg.PackageImages.Remove(item);
                        pkg.Package.RemoveFile("PACKAGE_IMAGE_" + Path.GetFileNameWithoutExtension(itemName), itemName, itemType);
                        break;
                }
            }

            return !res;
        }

        /// <summary>
        /// Remove all the items in the specified category.
        /// </summary>
        /// <param name="pkg">The content package.</param>
        /// <param name="categoryName">The name of the category that items are to be removed from.</param>
        /// <returns></returns>
        public static bool RemoveAllCategoryItems(ContentPackage pkg, string categoryName)
        {
            // See if this category is already there. If not ignore the request.
            ContentPackageCategory cat = pkg.Categories.Find(c => c.Name == categoryName);

            if (cat == null)
            {
                return false;
            }

            // Package entries and thumbnails are removed while the list is walked; the list itself
            // is cleared only afterwards, because changing a List during foreach throws.
            foreach (ContentPackageObject item in cat.Content)
            {
                pkg.Package.RemoveFile("CUTART_" + item.Id.ToString(), item.Name,
                    "CutArt" + "/" + categoryName);
                RemoveItemImage(pkg, item.Id.Value);
            }

            cat.Content.Clear();
            return true;
        }

        /// <summary>
        /// Remove all the items of the specified type.
        /// </summary>
        /// <param name="pkg">The content package.</param>
        /// <param name="itemType">The type of the items to remove.</param>
        public static void RemoveAllItems(ContentPackage pkg, string itemType)
        {
            switch (itemType)
            {
                case "Fonts":
                    // Each type's list is cleared only after its loop, for the same reason as in
                    // RemoveAllCategoryItems.
                    foreach (ContentPackageObject item in pkg.Fonts)
                    {
                        pkg.Package.RemoveFile("FONT_" + item.Id.ToString(), item.Name, itemType);
                        RemoveItemImage(pkg, item.Id.Value);
                    }

                    pkg.Fonts.Clear();
                    break;
                case "Templates":
                    foreach (ContentPackageObject item in pkg.Templates)
                    {
                        pkg.Package.RemoveFile("TEMPLATE_" + item.Id.ToString(), item.Name, itemType);
                        RemoveItemImage(pkg, item.Id.Value);
                    }

                    pkg.Templates.Clear();
                    break;
                case "Boxes":
                    foreach (ContentPackageObject item in pkg.Boxes)
                    {
                        pkg.Package.RemoveFile("BOX_" + item.Id.ToString(), item.Name, itemType);
                        RemoveItemImage(pkg, item.Id.Value);
                    }

                    pkg.Boxes.Clear();
                    break;
                case "Projects":
                    foreach (ContentPackageObject item in pkg.Projects)
                    {
                        pkg.Package.RemoveFile("PROJECT_" + item.Id.ToString(), item.Name, itemType);
                        RemoveItemImage(pkg, item.Id.Value);
                    }

                    pkg.Projects.Clear();
                    break;
                case "Ornaments":
                    foreach (ContentPackageObject item in pkg.Ornaments)
                    {
                        pkg.Package.RemoveFile("ORNAMENT_" + item.Id.ToString(), item.Name, itemType);
                        RemoveItemImage(pkg, item.Id.Value);
                    }

                    pkg.Ornaments.Clear();
                    break;
                case "Files":
                    foreach (ContentPackageObject item in pkg.Files)
                    {
                        pkg.Package.RemoveFile("FILE_" + Path.GetFileNameWithoutExtension(item.Name), item.Name, itemType);
                    }

                    pkg.Files.Clear();
                    break;
                case "Images":
                    foreach (ContentPackageObject item in pkg.PackageImages)
                    {
                        pkg.Package.RemoveFile("PACKAGE_IMAGE_" + Path.GetFileNameWithoutExtension(item.Name), item.Name, itemType);
                    }

                    pkg.PackageImages.Clear();
                    break;
            }
        }

        /// <summary>
        /// Remove a document file from a content package.
        /// </summary>
        /// <param name="pkg">The content package.</param>
        /// <returns></returns>
        public static bool RemoveDocument(ContentPackage pkg)
        {
            // See if there is a document. If not ignore the request.
            ContentPackageObject item = pkg.Files.Find(f => f.Name.StartsWith("DOCUMENT_"));

            if (item == null)
            {
                return false;
            }

            pkg.Files.Remove(item);
            // The package entry key is the stored name itself ("DOCUMENT_" plus the file name),
            // and the on-disk name is recovered by stripping that prefix, matching what
            // AddDocument wrote.
            pkg.Package.RemoveFile(item.Name, item.Name.Substring("DOCUMENT_".Length), string.Empty);

            return true;
        }

        /// <summary>
        /// Move an image up in the display order.
        /// </summary>
        /// <param name="pkg">The content package.</param>
        /// <param name="itemName">The name of the image to move.</param>
        /// <returns></returns>
        public static bool MoveImageUp(ContentPackage pkg, string itemName)
        {
            int index = pkg.PackageImages.FindIndex(img => img.Name == itemName);

            // If the item isn't in the list or is at the head of the list cancel this request.
            if (index <= 0)
            {
                return false;
            }

            ContentPackageObject item1 = pkg.PackageImages[index];
            ContentPackageObject item2 = pkg.PackageImages[index - 1];

            // Move them in the content package image collection.
            pkg.PackageImages.RemoveAt(index);
            // After RemoveAt, inserting at index - 1 puts the item before its old neighbour, so
            // the two swap; the package gets the same swap by key.
            pkg.PackageImages.Insert(index - 1, item1);

            // Move them in the package too.
            pkg.Package.MoveItemUp("PACKAGE_IMAGE_" + Path.GetFileNameWithoutExtension(item1.Name),
                "PACKAGE_IMAGE_" + Path.GetFileNameWithoutExtension(item2.Name));
            return true;
        }

        /// <summary>
        /// Move an image down in the display order.
        /// </summary>
        /// <param name="pkg">The content package.</param>
        /// <param name="itemName">The name of the image to move.</param>
        /// <returns></returns>
        public static bool MoveImageDown(ContentPackage pkg, string itemName)
        {
            int index = pkg.PackageImages.FindIndex(img => img.Name == itemName);

            // If the item isn't in the list or is at the end of the list cancel this request.
            if (index < 0 || index >= pkg.PackageImages.Count - 1)
            {
                return false;
            }

            ContentPackageObject item1 = pkg.PackageImages[index];
            ContentPackageObject item2 = pkg.PackageImages[index + 1];

            // Move them in the content package image collection.
            pkg.PackageImages.RemoveAt(index);
            // After RemoveAt, index + 1 points just past the old neighbour, so the two swap
            // places.
            pkg.PackageImages.Insert(index + 1, item1);

            // Move them in the package too.
            pkg.Package.MoveItemDown("PACKAGE_IMAGE_" + Path.GetFileNameWithoutExtension(item1.Name),
                "PACKAGE_IMAGE_" + Path.GetFileNameWithoutExtension(item2.Name));
            return true;
        }
        #endregion

        #region Content Package Analysis
        /// <summary>
        /// Get a list of cut art names that need to be included in a content package when intending to publish a .WPP for the .WPD project.
        /// </summary>
        /// <param name="pkg">The content package.</param>
        /// <param name="elements">The elements of the project.</param>
        /// <returns></returns>
        public static List<string> GetMissingProjectElements(ContentPackage pkg, Elements elements)
        {
            List<string> ret = new List<string>();
            GroupedOpening groupedOpening;
            CutArtOpening cutArt;
            LetterMatOpening letterMat;
            TemplateOpening template;
            bool found = false;

            foreach (MatElement element in elements)
            {
                groupedOpening = element as GroupedOpening;
                cutArt = element as CutArtOpening;
                letterMat = element as LetterMatOpening;
                template = element as TemplateOpening;

                if (groupedOpening != null)
                {
                    // Grouped openings are searched recursively, and the names they return are
                    // merged into this list.
                    ContentPackageUtil.AddItemsToList(GetMissingProjectElements(pkg, groupedOpening.Openings), ret);
                }
                else if (cutArt != null)
                {
                    found = false;

                    foreach (ContentPackageCategory category in pkg.Categories)
                    {
                        if (category.Content.Find(c => c.Id == cutArt.ContentID) != null)
                        {
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        // Cut art is looked for by content ID in every category; the missing item
                        // is named by its file name.
                        ContentPackageUtil.AddItemToList(Path.GetFileName(cutArt.FileName), ret);
                    }
                }
                else if (letterMat != null)
                {
                    if (pkg.Fonts.Find(f => f.Id == letterMat.ContentID) == null)
                    {
                        ContentPackageUtil.AddItemToList(Path.GetFileName(letterMat.FileName), ret);
                    }
                }
                else if (template != null)
                {
                    if (template.Style == TemplateStyle.PluginTemplate)
                    {
                        if (pkg.Templates.Find(t => t.Id == template.ID) == null)
                        {
                            // Only the name of the template is available via the template itself.
                            TemplatePluginBase plugin = PluginManager.GetPluginsHelper()?.TemplateByID(template.ID);

                            if (plugin == null)
                            {
                                // A plugin template that isn't in the package and isn't known to
                                // the plugin manager is left off the list, since it has no name to
                                // report.
                                continue;
                            }

                            ContentPackageUtil.AddItemToList(plugin.Name + ".WPT", ret);
                        }
                    }
                    else if (template.Style == TemplateStyle.OrnamentsTemplate)
                    {
                        if (pkg.Templates.Find(t => t.Id == template.ID) == null)
                        {
                            // Only the name of the template is available via the template itself.
                            ContentPackageUtil.AddItemToList(template.Ornaments.Name + ".WPO", ret);
                        }
                        else
                        {
                            // An ornaments template already in the package is checked further for
                            // ornaments that aren't in the package.
                            ContentPackageUtil.AddItemsToList(GetMissingTemplateElements(pkg, template.Ornaments), ret);
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Get a list of ornament names that need to be included in a content package when intending to publish a .WPP for an ornaments template.
        /// </summary>
        /// <param name="pkg">The content package.</param>
        /// <param name="template">The ornaments template.</param>
        /// <returns></returns>
        public static List<string> GetMissingTemplateElements(ContentPackage pkg, OrnamentsTemplate template)
        {
            List<string> ret = new List<string>();

            for (int i = 0; i < template.Count; i++)
            {
                // Ornaments are matched by ContentID; each missing one is reported as its name
                // plus ".ORN".
                if (pkg.Ornaments.Find(o => o.Id == template[i].ContentID) == null)
                {
                    ContentPackageUtil.AddItemToList(template[i].Name + ".ORN", ret);
                }
            }

            return ret;
        }
        #endregion

        #region Content Package Loading/Saving
        /// <summary>
        /// Save a content package to disk.
        /// </summary>
        /// <param name="pkg"></param>
        /// <param name="fileName">The file to save to. This is only used when publishing the package so we have access to a new file name.</param>
        /// <param name="password">An optional password to allow or block access to the package.</param>
        /// <param name="writeLog">A method to call to get log info into.</param>
        /// <returns>An error message.</returns>
        public static string Save(ContentPackage pkg, string fileName, string password, WriteLog writeLog)
        {
            // Update other package header info.
            pkg.Package.ID = pkg.ID;
            pkg.Package.Name = pkg.Name;
            pkg.Package.Version = pkg.Version;
            pkg.Package.PackageType = Types.PackageType.Content.guid;

            // PublishedDate is only copied when set, so a package without one keeps whatever date
            // its package already had.
            if (pkg.PublishedDate != null)
            {
                pkg.Package.PublishedDate = pkg.PublishedDate.Value;
            }

            // Set the package properties.
            SaveProperties(pkg);

            // Save the package to disk.
            return pkg.Package.Save(fileName, password, writeLog);
        }

        // Save the contents of properties to the .WPP - this is when the package is published and not before.
        private static void SaveProperties(ContentPackage pkg)
        {
            pkg.Package.SetProperty("PROP_LicenseID", pkg.LicenseId.ToString());
            pkg.Package.SetProperty("PROP_LocaleCode", pkg.LocaleCode);
            pkg.Package.SetProperty("PROP_ShortDescription", pkg.ShortDescription);
            pkg.Package.SetProperty("PROP_LongDescription", pkg.LongDescription);
            pkg.Package.SetProperty("PROP_FrameshopVersion", pkg.FrameshopVersion);
            pkg.Package.SetProperty("PROP_SVNLink", pkg.SVNLink);

            // A licence ID of 0 writes only the general properties; the store, tag, part number
            // and price properties are written only for a licensed package.
            if (pkg.LicenseId == 0)
            {
                return;
            }

            pkg.Package.SetProperty("PROP_OverridePkgID", pkg.OverridePackageID.ToString());
            pkg.Package.SetProperty("PROP_PublishToStore", pkg.PublishToStore.ToString());
            pkg.Package.SetProperty("PROP_ToolTypes", GetToolTypesCSV(pkg));
            pkg.Package.SetProperty("PROP_Tags", pkg.Tags);
            pkg.Package.SetProperty("PROP_PartNumber", pkg.PartNumber);
            pkg.Package.SetProperty("PROP_Price", pkg.Price.ToString());
        }

        // Get the tool types in a string in csv format.
        private static string GetToolTypesCSV(ContentPackage pkg)
        {
            if (pkg.ToolTypes == null || pkg.ToolTypes.Count == 0)
            {
                return string.Empty;
            }

            // With ["a","b","c"] the result is "a,b,c", with no trailing comma; a null or empty
            // list gives an empty string.
            string csv = pkg.ToolTypes[0];

            for (int i = 1; i < pkg.ToolTypes.Count; i++)
            {
                csv = csv + "," + pkg.ToolTypes[i];
            }

            return csv;
        }

        /// <summary>
        /// Load designed content from a content package.
        /// </summary>
        /// <param name="elements">The elements collection to load the content into.</param>
        /// <returns></returns>
        private static bool LoadDesignContent(ContentPackage pkg, Elements elements)
        {
            GroupedOpening groupedOpening;
            CutArtOpening cutArt;
            LetterMatOpening letterMat;
            TemplateOpening template;
            bool res = true;

            foreach (MatElement element in elements)
            {
                groupedOpening = element as GroupedOpening;
                cutArt = element as CutArtOpening;
                letterMat = element as LetterMatOpening;
                template = element as TemplateOpening;

                if (groupedOpening != null)
                {
                    // The nested result is ignored, so a missing item inside a group doesn't make
                    // this return false.
                    LoadDesignContent(pkg, groupedOpening.Openings);
                }
                else if (cutArt != null)
                {
                    // Only openings with no data of their own are filled in; openings that already
                    // have data are left as they are.
                    if (cutArt.IsEmpty)
                    {
                        // Check by filename first.
                        CutArtOpening tmp = pkg.GetCutArtItem(cutArt.FileName);

                        // Then by ContentID.
                        if (tmp == null)
                        {
                            tmp = pkg.GetCutArtItem(cutArt.ContentID);
                        }

                        if (tmp != null)
                        {
                            // The content ID is copied with the data, so an opening found by file
                            // name then carries the package item's ID.
                            cutArt.DataXML = tmp.DataXML;
                            cutArt.ContentID = tmp.ContentID;
                        }
                        else
                        {
                            res = false;
                        }
                    }
                }
                else if (letterMat != null)
                {
                    if (letterMat.IsEmpty)
                    {
                        // Check by font name first.
                        LetterMatOpening tmp = pkg.GetLetterMatItem(letterMat.FontName);

                        // Then by ContentID.
                        if (tmp == null)
                        {
                            tmp = pkg.GetLetterMatItem(letterMat.ContentID);
                        }

                        if (tmp != null)
                        {
                            letterMat.DataXML = tmp.DataXML;
                            letterMat.ContentID = tmp.ContentID;
                        }
                        else
                        {
                            res = false;
                        }
                    }
                }
                else if (template != null)
                {
                    if (template.Ornaments != null)
                    {
                        if (template.Ornaments.Count > 0)
                        {
                            LoadTemplateOrnaments(pkg, template.Ornaments);
                        }
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Copy the path data of the package's ornaments onto the matching ornaments of a template.
        /// </summary>
        /// <param name="pkg"></param>
        /// <param name="template"></param>
        private static void LoadTemplateOrnaments(ContentPackage pkg, OrnamentsTemplate template)
        {
            ContentPackageObject ornamentItem = null;
            Ornament ornament2 = null;

            foreach (Ornament ornament in template)
            {
                // Ornaments are matched by file stem, so "Leaf" matches "Leaf.ORN" in the package
                // list.
                ornamentItem = pkg.Ornaments.Find(b => Path.GetFileNameWithoutExtension(b.Name) ==
                    Path.GetFileNameWithoutExtension(ornament.Name));

                if (ornamentItem != null)
                {
                    ornament2 = (Ornament)ornamentItem.Data;

                    if (ornament2 != null)
                    {
                        ornament.PathStr = ornament2.PathStr;
                    }
                }
            }
        }

        // Remove the thumbnail image for the specified content package object.
        private static void RemoveItemImage(ContentPackage pkg, Guid id)
        {
            int index = pkg.Images.FindIndex(i => i.Id == id);

            if (index == -1)
            {
                return;
            }

            // The thumbnail is disposed before it is removed so its GDI+ resources are freed right
            // away.
            if (pkg.Images[index].Data != null)
            {
                ((Image)pkg.Images[index].Data).Dispose();
            }

            pkg.Images.RemoveAt(index);
        }
        #endregion
    }
}
