/*
 * Produces preview images of designs, boxes and mat or ornament templates by loading them into an
 * off-screen ProjectViewer or BoxViewer and taking the viewer's flattened or transparent bitmap.
 * The short RenderProject and RenderBox overloads fill in defaults and funnel into one full
 * overload each; the project and box results can also be stored as image records through
 * SaveImage. The batch template methods build one shared viewer per call and keep PNG files under
 * the wizard path as a cache. A readable cached file is used as is, and only missing or unreadable
 * entries are rendered and written back. Each single-template renderer clears the viewer's sprites
 * before it starts, and the batch loops clear the design elements after each save, so the shared
 * viewer carries as little as possible from one template to the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using Torriro.Common.Core;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Plugins.Boxes;
using Torriro.Plugins.Templates;
using ImageType = Torriro.Common.Core.Types.Image;

namespace Torriro.Common.Project.RenderEngine
{
    /// <summary>
    /// Every member is static and the class keeps no fields, so concurrent calls share nothing here
    /// beyond the global unit-of-measure settings and the on-disk template cache.
    /// </summary>
    public class ProjectRender
    {
        //Renders the specified project
        public static Image RenderProject(DesignProject design, string description)
        {
            // Uses the defaults of the full overload: a 150x150 image, Guid.Empty as the project
            // ID, no pens, a white background, no record saved and no duplicate badge.
            return RenderProject(design, description, Guid.Empty, null, Color.White, false);
        }
        /// <summary>
        /// Same as the full overload with a fixed 150x150 size and no duplicate badge.
        /// </summary>
        public static Image RenderProject(DesignProject design, string description, Guid projectID, List<PenData> pens, Color backColor, bool saveImage)
        {
            return RenderProject(design, description, 150, 150, projectID, pens, backColor, saveImage, false);
        }
        /// <summary>
        /// Same as the full overload with a fixed 150x150 size, passing the duplicate flag through.
        /// </summary>
        public static Image RenderProject(DesignProject design, string description, 
            Guid projectID, List<PenData> pens, Color backColor, bool saveImage, bool duplicate)
        {
            return RenderProject(design, description, 150, 150, projectID, pens, backColor, saveImage, duplicate);
        }

        /// <summary>
        /// Full project render that the other RenderProject overloads funnel into. It throws on a
        /// null design or a non-positive size, configures a fresh ProjectViewer, optionally stamps
        /// the duplicate badge and optionally stores the result through SaveImage.
        /// </summary>
        public static Image RenderProject(DesignProject design, string description, int width, int height, 
            Guid projectID, List<PenData> pens, Color backColor, bool saveImage, bool duplicate)
        {
            if (design == null)
                throw new ArgumentNullException("design");

            if (width <= 0)
                throw new ArgumentException("width must be greater than 0");
            if (height <= 0)
                throw new ArgumentException("height must be greater than 0");

            // The viewer is created for this call only, so its pens, bounds and colours never
            // reach any other render.
            ProjectViewer viewer = new ProjectViewer();
            viewer.Pens = pens;
            viewer.Design = design;
            viewer.ShowUncuttableRegion = false;
            // The bounds are the output size in pixels. The design is fitted into them, and the
            // scale that results is read back later from DesignScale.
            viewer.SetBounds(0, 0, width, height);
            viewer.BackColor = backColor;
            // UpdateViewer has to run after every property above is set and before FlattenedBitmap
            // is read, or the bitmap will not reflect this design.
            viewer.UpdateViewer();
            Image image = viewer.FlattenedBitmap;

            if (duplicate)
            {
                // The badge goes in the bottom-right corner with a 10 px margin. For example, a
                // 150x150 render with a 40x20 overlay places the overlay's top-left corner at
                // (100, 120).
                Graphics g = Graphics.FromImage(image);
                Image overlay = Properties.Resources.duplicate_sm2;
                g.DrawImage(overlay, new Point(image.Width - overlay.Width - 10, image.Height - overlay.Height - 10));
            }

            // The record is stored under the project ID with the FinalRender image type and the
            // viewer's scale. Duplicate stamping happens first, so a saved image includes the
            // badge.
            if (saveImage)
                SaveImage(image, description, projectID, ImageType.DesignProject.FinalRender.guid, viewer.DesignScale);
            // Callers can read the design scale back from Tag. Only RenderProject sets Tag; the
            // RenderBox results leave it unset.
            image.Tag = viewer.DesignScale;
            return image;
        }

        /// <summary>
        /// Renders at the 150x150 default on white without saving a record, writes the image to
        /// filePath, and still returns the image to the caller.
        /// </summary>
        public static Image RenderProject(DesignProject design, List<PenData> pens, string filePath)
        {
            Image image = RenderProject(design, string.Empty, Guid.Empty, pens, Color.White, false);
            image.Save(filePath);
            return image;
        }

        //Renders the specified box
        public static Image RenderBox(BoxPluginBase box, string description, Guid projectID, bool saveImage)
        {
            // A fresh BoxSetupInfo receives fixed default dimensions, so this overload shows the
            // box at a standard size rather than at any size the caller chose.
            BoxSetupInfo info = new BoxSetupInfo();

            //Set some default parameters
            info.Width = 5 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            info.Height = 6 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            info.Depth = 2 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            info.Thickness = 1f / 16 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            // Adds one zero per plugin parameter, so the list has TotalParameters entries before
            // the plugin fills them. A plugin with 4 parameters starts from [0, 0, 0, 0].
            info.Parameters.AddRange(new float[box.TotalParameters]);
            // The plugin derives its automatic parameter values from the dimensions set above, so
            // those assignments have to come first.
            box.SetAutoParamValues(info);

            return RenderBox(info, box, description, projectID, saveImage);
        }

        /// <summary>
        /// Renders with the default box setup, no description and no record saved, then writes the
        /// image to filePath.
        /// </summary>
        public static Image RenderBox(BoxPluginBase box, string filePath)
        {
            Image image = RenderBox(box, string.Empty, Guid.Empty, false);
            image.Save(filePath);
            return image;
        }

        /// <summary>
        /// Renders with the caller's setup at the 150x150 default, writes the image to filePath and
        /// returns it.
        /// </summary>
        public static Image RenderBox(BoxSetupInfo info, BoxPluginBase box, string filePath)
        {
            Image image = RenderBox(info, box, string.Empty, Guid.Empty, false);
            image.Save(filePath);
            return image;
        }

        /// <summary>
        /// Fixes the size at 150x150 and passes everything else through to the full box overload.
        /// </summary>
        public static Image RenderBox(BoxSetupInfo info, BoxPluginBase box, string description, Guid projectID, bool saveImage)
        {
            return RenderBox(info, box, description, 150, 150, projectID, saveImage);
        }

        /// <summary>
        /// Full box render. It throws on a null box or a non-positive size, then views the box in a
        /// fresh BoxViewer. A null info is handed straight to ViewBox.
        /// </summary>
        public static Image RenderBox(BoxSetupInfo info, BoxPluginBase box, string description, int width, int height,
            Guid projectID, bool saveImage)
        {
            if (box == null)
                throw new ArgumentNullException("box");

            if (width <= 0)
                throw new ArgumentException("width must be greater than 0");
            if (height <= 0)
                throw new ArgumentException("height must be greater than 0");

            BoxViewer viewer = new BoxViewer();
            viewer.SetBounds(0, 0, width, height);
            // A zero margin and no rulers let the box drawing take the whole image area.
            viewer.RenderMargin = 0;
            viewer.BackColor = Color.White;
            viewer.ShowRulers = false;
            // ViewBox lays out the box from info, so FlattenedBitmap is read only after this call.
            viewer.ViewBox(info, box);

            Image image = viewer.FlattenedBitmap;
            // Box renders are stored under the same FinalRender image type as project renders,
            // keyed by projectID.
            if (saveImage)
                SaveImage(image, description, projectID, ImageType.DesignProject.FinalRender.guid, viewer.DesignScale);
            return image;
        }

        /// <summary>
        /// Creates or updates the single image record for an entity and image type. Calling it
        /// twice with the same IDs overwrites the first record's description, scale, user and image
        /// rather than adding a second record.
        /// </summary>
        public static void SaveImage(Image thumbnail, string description, Guid entityID, Guid imageTypeID, float scale)
        {
            // Looks up an existing record first. A new record with a fresh Id is created only when
            // the lookup returns null.
            Business.ImageRec image = Business.ImageRec.Load(entityID, imageTypeID);
            if (image == null)
            {
                image = new Business.ImageRec();
                image.Id = Guid.NewGuid();
                image.EntityID = entityID;
                image.ImageTypeID = imageTypeID;
            }
            image.Description = description;
            // PPI holds the viewer's DesignScale as passed in by the render methods.
            image.PPI = scale;
            // With no current user set, the inserter is recorded as Guid.Empty rather than left
            // unset.
            image.InsertByID = Business.CommonGlobals.CurrentUserID.HasValue ? Business.CommonGlobals.CurrentUserID.Value : Guid.Empty;
            // The bitmap is handed to the record's own Save together with the fields set above.
            image.Save(thumbnail);
        }

        //Returns a 160x200 bitmap of the specified template
        public static Image[] RenderTemplates(int[] templateIDs)
        {
            // Returns one slot per ID, in the same order as the input. A slot stays null when its
            // cached file can't be read and its render fails.
            if (templateIDs == null)
                throw new ArgumentNullException("templateIDs");

            Image[] images = new Image[templateIDs.Length];

            // An empty ID list returns an empty array before any viewer is built or any directory
            // is created.
            if (templateIDs.Length == 0)
                return images;

            // A single viewer is shared by every template in the batch. The per-template renderers
            // clear its sprites first, which is what keeps one render from showing in the next.
            ProjectViewer viewer = new ProjectViewer();
            viewer.RenderMode = ViewerRenderMode.Transparent;
            viewer.BackColor = Color.White;
            viewer.Design = new Torriro.Common.Project.DesignEngine.PictureFraming.DesignProject();
            viewer.ShowUncuttableRegion = false;
            // The opening is laid out on an 8x10 in outside area and drawn into 160x200 px, the
            // same 4:5 ratio, so the mat keeps its proportions.
            viewer.SetBounds(0, 0, 160, 200);
            viewer.OutsideWidth = 8 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            viewer.OutsideHeight = 10 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;

            // The cache folder is created up front so that the Save calls below have somewhere to
            // write.
            if (!Directory.Exists(Common.Core.Localization.GetWizPath() + "\\Templates"))
                Directory.CreateDirectory(Common.Core.Localization.GetWizPath() + "\\Templates");

            string path;
            // Holds the array position of template 107, or -1 if that ID has not come up. When the
            // ID appears more than once, only its last position is kept and rendered after the
            // loop.
            int fillettemplate = -1;
            for (int i = 0; i < templateIDs.Length; i++)
            {
                // Cache files are named after the template ID, for example Templates\12.PNG for ID
                // 12.
                path = Common.Core.Localization.GetWizPath() + "\\Templates\\" + templateIDs[i].ToString() + ".PNG";
                if (File.Exists(path))
                {
                    try
                    {
                        // A cached file that fails to load is treated as missing and the template
                        // is rendered again, which also overwrites the file.
                        images[i] = Business.ImageUtil.GetImageFromFile(path);
                    }
                    catch (Exception)
                    {
                        images[i] = null;
                    }
                }

                if (images[i] == null)
                {
                    try
                    {
                        // ID 107 is not rendered in the loop. Its position is recorded, and
                        // `continue` skips both the render and the save.
                        if (templateIDs[i] == 107)
                        {
                            fillettemplate = i;
                            continue;
                        }

                        // The new render is saved to the cache before the next ID is handled. If
                        // the render or the save throws, the catch leaves the slot as it was and
                        // the loop goes on.
                        images[i] = RenderTemplateBitmap(viewer, templateIDs[i]);
                        images[i].Save(path);

                        // Clearing the design's elements after each save keeps the shared viewer
                        // from building up elements from earlier templates.
                        viewer.Design.Elements.Clear();
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // Template 107 is rendered through RenderFilletTemplateBitmap, and only after every
            // other ID has been handled on the shared viewer. This happens only when its cached
            // file was missing or unreadable.
            if (fillettemplate > -1)
            {
                try
                {
                    // The cache name is fixed as 107.PNG, matching the name the loop would have
                    // used for that ID.
                    path = Common.Core.Localization.GetWizPath() + "\\Templates\\107.PNG";
                    images[fillettemplate] = RenderFilletTemplateBitmap(viewer);
                    images[fillettemplate].Save(path);
                }
                catch (Exception)
                {
                }
            }
            // Callers must allow for null entries wherever both the cache and the render failed.
            return images;
        }
        /// <summary>
        /// Lays one template opening out on the given viewer and returns the viewer's
        /// FlattenedBitmap. The viewer has to be set up already with a design, bounds and outside
        /// size, as RenderTemplates does. The opening itself is sized here.
        /// </summary>
        public static Image RenderTemplateBitmap(ProjectViewer viewer, int templateID)
        {
            if (viewer == null)
                throw new ArgumentNullException("viewer");

            // Clearing the sprites first keeps openings from earlier renders on a shared viewer
            // out of this bitmap.
            viewer.DesignSprites.Clear();

            // Default sizes in inches, scaled to the current unit of measure: a 4x6 opening 2 in
            // from the left and bottom. The small-opening and key-opening rules below adjust these.
            float inwidth = 2 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            float inheight = 2 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            float width = 4 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            float height = 6 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;

            //Small Opening
            if (DesignEngine.PictureFraming.WizTemplates.RenderSmallOpening(templateID))
            {
                // A small-opening template replaces all four defaults. If it also has a key
                // opening, the key rule below is applied on top: in inches the result is 2.5 by
                // 3.25 offsets and a 3 by 4.25 opening.
                inwidth = 2.5f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
                inheight = 2.5f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
                width = 3f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
                height = 5f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            }

            //Key Opening
            if (DesignEngine.PictureFraming.WizTemplates.RenderKeyOpening(templateID))
            {
                // A key opening makes the opening 0.75 in shorter and adds 0.75 in to the vertical
                // offset. From the defaults that gives a 4x5.25 opening with a 2.75 in offset.
                height -= 0.75f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
                inheight += 0.75f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            }

            // The opening is added with two layers and one reveal of 0.35 in between them. The
            // template ID is first mapped to its Guid by WizTemplates.IDToGuid.
            OpeningSprite sprite = viewer.AddTemplateOpening(DesignEngine.PictureFraming.WizTemplates.IDToGuid(templateID), inwidth, inheight, width, height,
                0, 2, new float[] {0.35f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches});

            DesignEngine.PictureFraming.TemplateOpening tempOpening = (sprite.Opening as DesignEngine.PictureFraming.TemplateOpening);
            // A new BevelType[2] holds two default-valued entries, one per layer.
            tempOpening.Bevels = new BevelType[2]; //Just for rendering the photo mat thumbnails

            //Reset the opening parameters to the defaults since they could have been affected by another opening render earlier
            tempOpening = (sprite.Opening as DesignEngine.PictureFraming.TemplateOpening);
            tempOpening.Parameters.InitParameters(tempOpening.ID);

            // BuildElement has to run after the bevels and parameters are set, so that the element
            // is built from those values.
            tempOpening.BuildElement();

            viewer.UpdateViewer();

            // The bitmap is read only after UpdateViewer has redrawn the view with the new
            // element.
            return viewer.FlattenedBitmap;
        }

        /// <summary>
        /// Renders the image used for template 107. It uses the fixed default 4x6 opening, two
        /// angled bevels, and an extra frame layer filled with the fillettexture resource.
        /// </summary>
        public static Image RenderFilletTemplateBitmap(ProjectViewer viewer)
        {
            if (viewer == null)
                throw new ArgumentNullException("viewer");

            // Like the other renderers, it first drops the sprites left by any earlier render on
            // the shared viewer.
            viewer.DesignSprites.Clear();

            float inwidth = 2 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            float inheight = 2 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            float width = 4 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            float height = 6 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;

            // The layer count and reveal match RenderTemplateBitmap: two layers with one 0.35 in
            // reveal.
            OpeningSprite sprite = viewer.AddTemplateOpening(DesignEngine.PictureFraming.WizTemplates.IDToGuid(107), inwidth, inheight, width, height,
                0, 2, new float[] { 0.35f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches });

            DesignEngine.PictureFraming.TemplateOpening tempOpening = (sprite.Opening as DesignEngine.PictureFraming.TemplateOpening);
            tempOpening.Bevels = new BevelType[] { BevelType.Angled, BevelType.Angled }; //Just for rendering the photo mat thumbnails

            //Reset the opening parameters to the defaults since they could have been affected by another opening render earlier
            tempOpening = (sprite.Opening as DesignEngine.PictureFraming.TemplateOpening);
            tempOpening.Parameters.InitParameters(tempOpening.ID);

            // The frame layer is added to the opening's own layers after the parameters are reset,
            // so InitParameters runs before the layer exists.
            DesignEngine.PictureFraming.FrameLayer layer = new Torriro.Common.Project.DesignEngine.PictureFraming.FrameLayer();
            tempOpening.Layers.Add(layer);
            layer.Texture = new DesignEngine.PictureFraming.Texture(Drawing.Properties.Resources.fillettexture);
            // RefreshMatLayers(true) brings the viewer's mat display up to date with the new frame
            // layer before the viewer is redrawn. This path draws through the refresh and
            // UpdateViewer rather than calling BuildElement.
            viewer.RefreshMatLayers(true);

            viewer.UpdateViewer();

            return viewer.FlattenedBitmap;
        }

        /// <summary>
        /// Small-thumbnail counterpart of RenderTemplates. It caches to Templates\s&lt;ID&gt;.PNG
        /// and returns the viewer's transparent bitmap, and template 107 is handled inside
        /// RenderTemplateBitmapSmall rather than being deferred.
        /// </summary>
        public static Image[] RenderTemplatesSmall(int[] templateIDs)
        {
            if (templateIDs == null)
                throw new ArgumentNullException("templateIDs");

            Image[] images = new Image[templateIDs.Length];

            if (templateIDs.Length == 0)
                return images;

            ProjectViewer viewer = new ProjectViewer();
            // Thumbnail mode together with the single silver mat layer set up below gives the
            // small renders a look of their own, separate from the 160x200 set.
            viewer.RenderMode = ViewerRenderMode.Thumbnail;
            viewer.BackColor = Color.White;
            viewer.ShowUncuttableRegion = false;
            viewer.Design = new Torriro.Common.Project.DesignEngine.PictureFraming.DesignProject();
            // The mat layers are replaced before the bounds and outside size are set. They stay in
            // place for the whole batch, because the loop never resets them.
            ResetViewerForSmallRender(viewer);
            // A 6x7 in area is drawn into 122x142 px.
            viewer.SetBounds(0, 0, 122, 142);
            viewer.OutsideWidth = 6 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            viewer.OutsideHeight = 7 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;

            if (!Directory.Exists(Common.Core.Localization.GetWizPath() + "\\Templates"))
                Directory.CreateDirectory(Common.Core.Localization.GetWizPath() + "\\Templates");

            string path;
            for (int i = 0; i < templateIDs.Length; i++)
            {
                // The "s" prefix keeps small thumbnails apart from the large ones in the same
                // folder. ID 12 is cached as Templates\s12.PNG next to 12.PNG.
                path = Common.Core.Localization.GetWizPath() + "\\Templates\\s" + templateIDs[i].ToString() + ".PNG";
                if (File.Exists(path))
                {
                    try
                    {
                        images[i] = Business.ImageUtil.GetImageFromFile(path);
                    }
                    catch (Exception)
                    {
                        images[i] = null;
                    }
                }

                if (images[i] == null)
                {
                    try
                    {
                        // Unlike the large batch, this loop does not clear the design's elements
                        // after each save. It relies on RenderTemplateBitmapSmall clearing the
                        // sprites.
                        images[i] = RenderTemplateBitmapSmall(viewer, templateIDs[i]);
                        images[i].Save(path);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return images;
        }

        /// <summary>
        /// Leaves the design with exactly one mat layer, coloured silver and indexed 0. A null
        /// viewer is ignored without an exception. The loop renumbers and recolours every layer
        /// present, and after the Clear and Add that is the one new layer.
        /// </summary>
        private static void ResetViewerForSmallRender(ProjectViewer viewer)
        {
            if (viewer == null)
                return;
            MatLayer layer = new MatLayer();
            viewer.Design.MatLayers.Clear();
            viewer.Design.MatLayers.Add(layer);
            for (int i = 0; i < viewer.Design.MatLayers.Count; i++)
            {
                layer = viewer.Design.MatLayers[i] as MatLayer;
                layer.LayerColor = Color.Silver;
                layer.LayerIndex = i;
            }
        }

        /// <summary>
        /// Small thumbnail of one template, drawn on a 4x5 in opening with a 1 in offset and read
        /// from the viewer's transparent bitmap rather than the flattened one.
        /// </summary>
        public static Image RenderTemplateBitmapSmall(ProjectViewer viewer, int templateID)
        {
            if (viewer == null)
                throw new ArgumentNullException("viewer");

            viewer.DesignSprites.Clear();

            // In inches the small defaults are a 4x5 opening offset 1 in from the left and bottom.
            float inwidth = 1 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            float inheight = 1 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            float width = 4 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            float height = 5 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;

            //Small Opening
            if (DesignEngine.PictureFraming.WizTemplates.RenderSmallOpening(templateID))
            {
                // A small-opening template uses a 3x4 opening at a 1.5 in offset. With a key
                // opening added as well, the height becomes 3 and the vertical offset 2.5.
                inwidth = 1.5f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
                inheight = 1.5f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
                width = 3f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
                height = 4f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            }

            //Key Opening
            if (DesignEngine.PictureFraming.WizTemplates.RenderKeyOpening(templateID))
            {
                // The key adjustment here is a full inch, where the large renders use 0.75 in.
                // From the defaults that gives a 4x4 opening with a 2 in vertical offset.
                height -= 1f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
                inheight += 1f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            }

            // Template 107 gets two layers and every other ID gets one. The reveal array holds a
            // single 0.5 in either case.
            OpeningSprite sprite = viewer.AddTemplateOpening(DesignEngine.PictureFraming.WizTemplates.IDToGuid(templateID), inwidth, inheight, width, height,
                0, templateID == 107 ? 2 : 1, new float[] { 0.5f });
            DesignEngine.PictureFraming.TemplateOpening tempOpening = sprite.Opening as DesignEngine.PictureFraming.TemplateOpening;

            // For 107 the opening gets an angled and a reverse bevel, an extra mat layer and a
            // frame layer 0.5 in wide. InitParameters is not called on this path.
            if (templateID == 107)
            {
                tempOpening.Bevels = new BevelType[] { BevelType.Angled, BevelType.Reverse }; //Just for rendering the photo mat thumbnails
                tempOpening.Layers.Add(new MatLayer());

                FrameLayer layer = new FrameLayer();
                layer.FrameWidth = 0.5f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
                tempOpening.Layers.Add(layer);

                // BuildElement comes before RefreshMatLayers, so the mat refresh sees the built
                // element with its added layers.
                tempOpening.BuildElement();
                viewer.RefreshMatLayers();
            }
            else
            {
                // For every other ID, the bevels are reset and the parameters restored to their
                // defaults before the opening is built.
                tempOpening.Bevels = new BevelType[2]; //Just for rendering the photo mat thumbnails
                //Reset the opening parameters to the defaults since they could have been affected by another opening render earlier
                tempOpening.Parameters.InitParameters(tempOpening.ID);
                tempOpening.BuildElement();
            }

            viewer.UpdateViewer();

            // The transparent bitmap is returned so that the thumbnail keeps its transparency
            // outside the opening.
            return viewer.TransparentBitmap;
        }

        //Returns a 160x200 bitmap of the specified template
        public static Image[] RenderTemplatePlugins(List<TemplatePluginBase> templates)
        {
            // Same flow as RenderTemplates, but driven by plugin objects. Each cache file is named
            // after the plugin's TemplateCode, and no ID is deferred.
            if (templates == null)
                throw new ArgumentNullException("templates");

            Image[] images = new Image[templates.Count];

            if (templates.Count == 0)
                return images;

            ProjectViewer viewer = new ProjectViewer();
            viewer.RenderMode = ViewerRenderMode.Transparent;
            viewer.BackColor = Color.White;
            viewer.Design = new Torriro.Common.Project.DesignEngine.PictureFraming.DesignProject();
            viewer.ShowUncuttableRegion = false;
            viewer.SetBounds(0, 0, 160, 200);
            viewer.OutsideWidth = 8 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            viewer.OutsideHeight = 10 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;

            if (!Directory.Exists(Common.Core.Localization.GetWizPath() + "\\Templates"))
                Directory.CreateDirectory(Common.Core.Localization.GetWizPath() + "\\Templates");

            string path;
            for (int i = 0; i < templates.Count; i++)
            {
                // The cache is keyed by TemplateCode. Two plugins with the same code share one
                // file, and the one handled first decides the image for both.
                path = Common.Core.Localization.GetWizPath() + "\\Templates\\" + templates[i].TemplateCode.ToString() + ".PNG";
                if (File.Exists(path))
                {
                    try
                    {
                        images[i] = Business.ImageUtil.GetImageFromFile(path);
                    }
                    catch (Exception)
                    {
                        images[i] = null;
                    }
                }

                if (images[i] == null)
                {
                    try
                    {
                        // Every plugin is rendered with two layers, which gives one 0.35 in reveal
                        // between them.
                        images[i] = RenderTemplatePluginBitmap(viewer, templates[i], 2);
                        images[i].Save(path);

                        viewer.Design.Elements.Clear();
                    }
                    catch (Exception ex)
                    {
                        // Render or save failures are written to the console and the slot is left
                        // null.
                        System.Console.WriteLine(ex.Message);
                    }
                }
            }

            return images;
        }

        //Returns a 160x200 bitmap of the specified template
        public static Image RenderTemplatePluginBitmap(ProjectViewer viewer, TemplatePluginBase template, int numLayers)
        {
            // Lays out a plugin template with numLayers layers, each without a bevel, and returns
            // the flattened bitmap with the licensed badge drawn on when IsLicensed is set.
            // numLayers has to be at least 1, because a value of 0 makes the reveal array length
            // negative and throws.
            if (viewer == null)
                throw new ArgumentNullException("viewer");

            viewer.DesignSprites.Clear();

            float inwidth = 2 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            float inheight = 2 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            float width = 4 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            float height = 6 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;

            //Small Opening
            if (template.RenderSmallOpening)
            {
                inwidth = 2.5f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
                inheight = 2.5f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
                width = 3f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
                height = 5f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            }

            //Key Opening
            if (template.RenderKeyOpening)
            {
                height -= 0.75f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
                inheight += 0.75f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            }

            //Create the offsets of 0.35 for each layer beyond the first layer
            float[] revealValues = new float[numLayers - 1];
            // With numLayers = 3 the loop fills revealValues with [0.35, 0.35] in the current unit
            // and bevelValues with [NoBevel, NoBevel, NoBevel]. The `i < revealValues.Length`
            // check skips the last layer, which has no reveal.
            BevelType[] bevelValues = new BevelType[numLayers];
            for (int i = 0; i < numLayers; i++)
            {
                if (i < revealValues.Length)
                    revealValues[i] = 0.35f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
                bevelValues[i] = BevelType.NoBevel; //Just for rendering the photo mat thumbnails
            }

            // The opening is added under the plugin's own ID, so no WizTemplates ID lookup is
            // involved here.
            OpeningSprite sprite = viewer.AddTemplateOpening(template.ID, inwidth, inheight, width, height,
                0, numLayers, revealValues);

            TemplateOpening tempOpening = sprite.Opening as TemplateOpening;
            tempOpening.Bevels = bevelValues;

            //Reset the opening parameters to the defaults since they could have been affected by another opening render earlier
            tempOpening = sprite.Opening as DesignEngine.PictureFraming.TemplateOpening;
            tempOpening.Parameters.InitParameters(tempOpening.ID);

            tempOpening.BuildElement();

            viewer.UpdateViewer();

            // The badge sits 10 px in from the viewer's bottom-right corner. With the 160x200
            // batch viewer and a 40x20 overlay, it is drawn at (110, 170).
            if (template.IsLicensed)
            {
                Bitmap final = viewer.FlattenedBitmap;
                Graphics g = Graphics.FromImage(final);
                Image overlay = Properties.Resources.LicensedContent;
                g.DrawImage(overlay, new Point(viewer.Width - overlay.Width - 10, viewer.Height - overlay.Height - 10));
                return final;
            }

            return viewer.FlattenedBitmap;
        }

        /// <summary>
        /// Small-thumbnail batch for plugins, cached as Templates\s&lt;TemplateCode&gt;.PNG.
        /// </summary>
        public static Image[] RenderTemplatePluginsSmall(List<TemplatePluginBase> templates)
        {
            Image[] images = new Image[templates.Count];

            if (templates.Count == 0)
                return images;

            ProjectViewer viewer = new ProjectViewer();
            viewer.RenderMode = ViewerRenderMode.Thumbnail;
            viewer.BackColor = Color.White;
            viewer.ShowUncuttableRegion = false;
            viewer.Design = new Torriro.Common.Project.DesignEngine.PictureFraming.DesignProject();
            // Rather than calling ResetViewerForSmallRender, it adds one mat layer to the new
            // design and colours every layer white, so plugin thumbnails get a white mat where
            // ID-based ones get silver.
            viewer.Design.MatLayers.Add(new MatLayer());
            for (int i = 0; i < viewer.Design.MatLayers.Count; i++)
            {
                MatLayer layer = viewer.Design.MatLayers[i] as MatLayer;
                layer.LayerColor = Color.White;
                layer.LayerIndex = i;
            }
            // Same 122x142 px canvas and 6x7 in outside area as RenderTemplatesSmall.
            viewer.SetBounds(0, 0, 122, 142);
            viewer.OutsideWidth = 6 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            viewer.OutsideHeight = 7 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;

            if (!Directory.Exists(Common.Core.Localization.GetWizPath() + "\\Templates"))
                Directory.CreateDirectory(Common.Core.Localization.GetWizPath() + "\\Templates");

            string path;
            for (int i = 0; i < templates.Count; i++)
            {
                // A cached file that can't be read is rendered again and overwritten.
                path = Common.Core.Localization.GetWizPath() + "\\Templates\\s" + templates[i].TemplateCode.ToString() + ".PNG";
                if (File.Exists(path))
                {
                    try
                    {
                        images[i] = Business.ImageUtil.GetImageFromFile(path);
                    }
                    catch (Exception)
                    {
                        images[i] = null;
                    }
                }

                if (images[i] == null)
                {
                    try
                    {
                        // The design's elements are not cleared between iterations. Each render
                        // starts by clearing the sprites.
                        images[i] = RenderTemplatePluginSmall(viewer, templates[i]);
                        images[i].Save(path);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return images;
        }

        /// <summary>
        /// Plugin thumbnail with a single layer and an empty reveal array, sized like
        /// RenderTemplateBitmapSmall, read from the transparent bitmap and badged when IsLicensed
        /// is set.
        /// </summary>
        public static Image RenderTemplatePluginSmall(ProjectViewer viewer, TemplatePluginBase template)
        {
            if (viewer == null)
                throw new ArgumentNullException("viewer");

            viewer.DesignSprites.Clear();

            float inwidth = 1 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            float inheight = 1 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            float width = 4 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            float height = 5 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;

            //Small Opening
            if (template.RenderSmallOpening)
            {
                inwidth = 1.5f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
                inheight = 1.5f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
                width = 3f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
                height = 4f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            }

            //Key Opening
            if (template.RenderKeyOpening)
            {
                height -= 1f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
                inheight += 1f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            }

            // One layer needs no reveal, so an empty array is passed.
            OpeningSprite sprite = viewer.AddTemplateOpening(template.ID, inwidth, inheight, width, height, 0, 1, new float[0]);

            DesignEngine.PictureFraming.TemplateOpening tempOpening = sprite.Opening as DesignEngine.PictureFraming.TemplateOpening;
            // Two default bevel entries are set even though the opening has a single layer.
            tempOpening.Bevels = new BevelType[2]; //Just for rendering the photo mat thumbnails

            //Reset the opening parameters to the defaults since they could have been affected by another opening render earlier
            tempOpening = sprite.Opening as DesignEngine.PictureFraming.TemplateOpening;
            tempOpening.Parameters.InitParameters(tempOpening.ID);

            tempOpening.BuildElement();
            viewer.UpdateViewer();

            if (template.IsLicensed)
            {
                Bitmap final = viewer.TransparentBitmap;
                Graphics g = Graphics.FromImage(final);
                Image overlay = Properties.Resources.LicensedContent;
                // The badge is drawn at 75% size, placed 7 px in from the bottom-right corner of
                // the overlay's full size. On the 122x142 viewer a 40x20 overlay is drawn 30x15 at
                // (75, 115), which leaves about 17 px to the right edge and 12 px below.
                g.DrawImage(overlay, new Rectangle(viewer.Width - overlay.Width - 7, viewer.Height - overlay.Height - 7,
                                                    (int)(overlay.Width * 0.75), (int)(overlay.Height * 0.75)));
                return final;
            }
            return viewer.TransparentBitmap;
        }

        //Returns a 160x200 bitmap of the specified Ornament Template
        public static Image[] RenderOrnamentTemplates(List<OrnamentsTemplate> templates)
        {
            // Uses the cache wherever a readable file exists.
            return RenderOrnamentTemplates(templates, false);
        }

        //Returns a 160x200 bitmap of the specified Ornament Template
        public static Image[] RenderOrnamentTemplates(List<OrnamentsTemplate> templates, bool force)
        {
            // Unlike the other batch methods, the outside size is set inside the loop before each
            // render rather than once here.
            ProjectViewer viewer = new ProjectViewer();
            viewer.RenderMode = ViewerRenderMode.Transparent;
            viewer.BackColor = Color.White;
            viewer.Design = new Torriro.Common.Project.DesignEngine.PictureFraming.DesignProject();
            viewer.ShowUncuttableRegion = false;
            viewer.SetBounds(0, 0, 160, 200);


            // The result has one slot per template, in input order, with null where both loading
            // and rendering failed.
            Image[] images = new Image[templates.Count];

            string path = null;
            for (int i = 0; i < templates.Count; i++)
            {
                // Ornament cache files are named after the template's Name, for example
                // Templates\Oval.PNG for a template named Oval.
                path = Common.Core.Localization.GetWizPath() + "\\Templates\\" + templates[i].Name + ".PNG";

                // With force set, the cached file is never read, and every template is rendered
                // again and its file overwritten.
                if (force == false && File.Exists(path))
                {
                    try
                    {
                        images[i] = Business.ImageUtil.GetImageFromFile(path);
                    }
                    catch (Exception)
                    {
                        images[i] = null;
                    }
                }

                if (force || images[i] == null)
                {
                    try
                    {
                        // The 8x10 in outside area is reapplied before each render, so the 160x200
                        // px layout is the same for every ornament in the batch.
                        viewer.OutsideWidth = 8 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
                        viewer.OutsideHeight = 10 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
                        images[i] = RenderOrnamentBitmap(viewer, templates[i]);
                        images[i].Save(path);

                        // Elements are cleared only after a successful save. When the render or
                        // save throws, the catch below runs and the next template starts without
                        // this clear.
                        viewer.Design.Elements.Clear();
                    }
                    catch (Exception ex)
                    {
                        // Failures are written to the console, and the slot keeps whatever it held
                        // before, which is null here.
                        System.Console.WriteLine(ex.Message);
                    }
                }
            }

            return images;
        }

        //Returns a 160x200 bitmap of the specified template
        public static Image RenderOrnamentBitmap(ProjectViewer viewer, OrnamentsTemplate template)
        {
            // Builds an opening on the default 4x6 layout with one layer per entry in MixedLayers.
            // It then writes the size and reveals straight onto the opening before building the
            // element. InitParameters is not called for ornaments.
            if (viewer == null)
                throw new ArgumentNullException("viewer");

            viewer.DesignSprites.Clear();

            float inwidth = 2 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            float inheight = 2 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            float width = 4 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            float height = 6 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;

            // The reveals come from layers 1 onward, so layer 0's Reveal is never read. Three
            // mixed layers with reveals r0, r1 and r2 give [r1, r2] scaled to the current unit. An
            // empty MixedLayers list makes the array length -1 and throws.
            float[] revealValues = new float[template.MixedLayers.Count - 1];
            for (int i = 0; i < revealValues.Length; i++)
                revealValues[i] = template.MixedLayers[i + 1].Reveal * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;

            // The opening is added under the ornament's Id with as many layers as MixedLayers has
            // entries.
            OpeningSprite sprite = viewer.AddTemplateOpening(template.Id, inwidth, inheight, width, height, 0, template.MixedLayers.Count, revealValues);

            TemplateOpening tempOpening = sprite.Opening as TemplateOpening;
            // Width, Height and Reveals are set again on the opening itself, so BuildElement uses
            // exactly these values.
            tempOpening.Width = width;
            tempOpening.Height = height;
            tempOpening.Reveals = revealValues;

            tempOpening.BuildElement();

            viewer.UpdateViewer();

            // Ornament templates are badged when IsTorriro is true, using the same LicensedContent
            // overlay.
            if (template.IsTorriro)
            {
                // Same badge placement as the plugin renders: the overlay's bottom-right corner
                // sits 10 px in from the viewer's corner.
                Bitmap final = viewer.FlattenedBitmap;
                Graphics g = Graphics.FromImage(final);
                Image overlay = Properties.Resources.LicensedContent;
                g.DrawImage(overlay, new Point(viewer.Width - overlay.Width - 10, viewer.Height - overlay.Height - 10));
                return final;
            }

            return viewer.FlattenedBitmap;
        }

        public static Image[] RenderOrnamentTemplatesSmall(List<OrnamentsTemplate> templates)
        {
            // Small thumbnails, using the cache wherever a readable file exists.
            return RenderOrnamentTemplatesSmall(templates, false);
        }

        /// <summary>
        /// Small ornament thumbnails cached as Templates\s&lt;Name&gt;.PNG. The force flag works as
        /// in RenderOrnamentTemplates.
        /// </summary>
        public static Image[] RenderOrnamentTemplatesSmall(List<OrnamentsTemplate> templates, bool force)
        {
            ProjectViewer viewer = new ProjectViewer();
            viewer.RenderMode = ViewerRenderMode.Thumbnail;
            viewer.BackColor = Color.White;
            viewer.ShowUncuttableRegion = false;
            viewer.Design = new Torriro.Common.Project.DesignEngine.PictureFraming.DesignProject();
            // The single silver mat layer is set here, and RenderOrnamentBitmapSmall sets it again
            // for every template.
            ResetViewerForSmallRender(viewer);
            viewer.SetBounds(0, 0, 122, 142);

            Image[] images = new Image[templates.Count];

            string path = null;
            for (int i = 0; i < templates.Count; i++)
            {
                path = Common.Core.Localization.GetWizPath() + "\\Templates\\s" + templates[i].Name + ".PNG";

                if (force == false && File.Exists(path))
                {
                    try
                    {
                        images[i] = Business.ImageUtil.GetImageFromFile(path);
                    }
                    catch (Exception)
                    {
                        images[i] = null;
                    }
                }

                if (force || images[i] == null)
                {
                    try
                    {
                        // The outside area is 8x10 in on a 122x142 px canvas, which differs from
                        // the 6x7 in used by the other small batches, so the ornament layout is
                        // scaled down further.
                        viewer.OutsideWidth = 8 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
                        viewer.OutsideHeight = 10 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
                        images[i] = RenderOrnamentBitmapSmall(viewer, templates[i]);
                        images[i].Save(path);

                        viewer.Design.Elements.Clear();
                    }
                    catch (Exception ex)
                    {
                        System.Console.WriteLine(ex.Message);
                    }
                }
            }

            return images;
        }

        /// <summary>
        /// Same opening layout as RenderOrnamentBitmap, but it resets the mat layers before each
        /// build and returns the transparent bitmap.
        /// </summary>
        public static Image RenderOrnamentBitmapSmall(ProjectViewer viewer, OrnamentsTemplate template)
        {
            if (viewer == null)
                throw new ArgumentNullException("viewer");

            viewer.DesignSprites.Clear();

            float inwidth = 2 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            float inheight = 2 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            float width = 4 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            float height = 6 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;

            // Reveal derivation matches the large render: layer 0 is skipped, and an empty
            // MixedLayers list throws.
            float[] revealValues = new float[template.MixedLayers.Count - 1];
            for (int i = 0; i < revealValues.Length; i++)
                revealValues[i] = template.MixedLayers[i + 1].Reveal * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;

            OpeningSprite sprite = viewer.AddTemplateOpening(template.Id, inwidth, inheight, width, height, 0, template.MixedLayers.Count, revealValues);

            TemplateOpening tempOpening = sprite.Opening as TemplateOpening;
            tempOpening.Width = width;
            tempOpening.Height = height;
            tempOpening.Reveals = revealValues;

            // The mat layers are reset after the opening is added and before BuildElement, so each
            // ornament is built against a single silver layer whatever earlier renders left
            // behind.
            ResetViewerForSmallRender(viewer);
            tempOpening.BuildElement();

            viewer.UpdateViewer();

            if (template.IsTorriro)
            {
                Bitmap final = viewer.TransparentBitmap;

                // The badge uses the full-size overlay at a 10 px inset, even on the 122x142
                // thumbnail.
                using (Graphics g = Graphics.FromImage(final))
                {
                    Image overlay = Properties.Resources.LicensedContent;
                    g.DrawImage(overlay, new Point(viewer.Width - overlay.Width - 10, viewer.Height - overlay.Height - 10));
                }
                return final;
            }
            return viewer.TransparentBitmap;
        }

        //Returns a 160x200 bitmap of the specified box template
        public static Image[] RenderBoxTemplates(List<BoxPluginBase> allBoxes)
        {
            // Renders box template previews. Cache files are named by list position, Box1.png for
            // the first box, so reordering the list makes existing files show different boxes.
            if (allBoxes == null)
                throw new ArgumentNullException("allBoxes");

            Image[] images = new Image[allBoxes.Count];

            if (allBoxes.Count == 0)
                return images;

            BoxViewer viewer = new BoxViewer();
            // Box previews are drawn on the theme's dark base colour rather than white.
            viewer.BackColor = ThemeSupport.BaseColorDark;
            viewer.SetBounds(0, 0, 160, 200);
            viewer.RenderMargin = 0;
            // One BoxSetupInfo is reused for every box. Only Parameters is replaced each time, so
            // the other fields keep their defaults from construction.
            BoxSetupInfo info = new BoxSetupInfo();

            if (!Directory.Exists(Common.Core.Localization.GetWizPath() + "\\BoxTemplates"))
                Directory.CreateDirectory(Common.Core.Localization.GetWizPath() + "\\BoxTemplates");

            string path;
            for (int i = 0; i < allBoxes.Count; i++)
            {
                // The cache name comes from the position i + 1, not from anything on the box
                // itself.
                path = Common.Core.Localization.GetWizPath() + "\\BoxTemplates\\Box" + (i + 1).ToString() + ".png";
                if (File.Exists(path))
                {
                    try
                    {
                        images[i] = Business.ImageUtil.GetImageFromFile(path);
                    }
                    catch (Exception)
                    {
                        images[i] = null;
                    }
                }

                if (images[i] == null)
                {
                    try
                    {
                        BoxPluginBase box = allBoxes[i];
                        info.Parameters = new List<float>();
                        // The parameters are refilled from the plugin's defaults for the current
                        // unit of measure, so a preview cached under one unit is reused after the
                        // unit changes.
                        info.Parameters.AddRange(box.ParameterDefaults(CoreGlobals.CurrentUnitOfMeasure.Guid));
                        // Failures are swallowed, which leaves that slot null and the file
                        // unwritten.
                        images[i] = RenderBoxTemplateBitmap(viewer, info, box);
                        images[i].Save(path);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return images;
        }

        //Returns a bitmap of the specified box template
        public static Image RenderBoxTemplateBitmap(BoxViewer viewer, BoxSetupInfo info, BoxPluginBase currentBox)
        {
            // Views a box on a viewer the caller has already configured and returns its flattened
            // bitmap. The shared info object is changed in place.
            if (viewer == null)
                throw new ArgumentNullException("viewer");

            // The crease tool is forced to Knife on the caller's info object, so that setting
            // stays on it after the call returns.
            info.CreaseTool = Torriro.Plugins.Boxes.BoxCreaseToolType.Knife;
            viewer.ViewBox(info, currentBox);
            // Bounds, margin and colour come from the caller's viewer, which has to be configured
            // before this call.
            return viewer.FlattenedBitmap;
        }
    }
}
