/*
 * Converts between a ticket project record (TProjectRec) and a DesignProject in both directions,
 * and sets how openings are cut from a tool selection. RefreshDesignLayersFromProject rebuilds the
 * design's frame and mat layers from the project's material lists, using product textures, region
 * images or colours, and fallback widths. UpdateProjectDetailsFromDesign and
 * UpdateProjectLayersFromDesign write sizes, borders and per-layer materials back, resizing the
 * project lists to match the design's layer counts. UpdateProjectSnapshotsFromDesign parses each
 * design snapshot's XML into a fresh snapshot record. The SetCutAsFromSelection overloads read an
 * opening's cut settings, pass them through one shared mapping, and store the results back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Xml;

using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Products;
using static Torriro.Common.Core.Types;
using static Torriro.Common.Core.Types.Ticket;

#nullable enable

namespace Torriro.Designer.Business
{
    /// <summary>
    /// Stateless helper; every member is static and works only on the objects passed in plus the
    /// global product and designer defaults.
    /// </summary>
    public class TicketDesign
    {
        #region Project -> DesignProject

        /// <summary>
        /// Same as the three-argument overload with update set to true, so the design is always
        /// notified after its layers are rebuilt.
        /// </summary>
        public static void RefreshDesignLayersFromProject(TProjectRec project, DesignProject design)
        {
            RefreshDesignLayersFromProject(project, design, true);
        }

        /// <summary>
        /// Throws ArgumentNullException for a null project or design. Both layer lists are rebuilt
        /// from scratch, so any layer state not stored in the project's material records is lost.
        /// </summary>
        public static void RefreshDesignLayersFromProject(TProjectRec project, DesignProject design, bool update)
        {
            if (project == null)
                throw new ArgumentNullException(nameof(project));
            if (design == null)
                throw new ArgumentNullException(nameof(design));

            // Frames are processed before mats. Each call clears its target layer list first, so
            // the two calls do not affect each other.
            ProcessProducts(Product.Moulding.instance, project.Frames, ProductGlobals.Frames, design.FrameLayers);
            ProcessProducts(Product.Matboard.instance, project.Mats, ProductGlobals.Mats, design.MatLayers);

            // Passing false skips OnLayersChanged, letting a caller make further edits before the
            // design is notified once.
            if (update)
                design.OnLayersChanged();
        }

        /// <summary>
        /// Clears layers and adds one layer per ticket material, in list order, so a layer's index
        /// matches its material's position. The layer's look comes from the material's region if it
        /// has one, otherwise from the product's texture or colour.
        /// </summary>
        static void ProcessProducts(MasterType productType, TicketMaterialList ticketMaterialList, TProductList productList, ProjectLayers layers)
        {
            TProductRec? product = null;

            // Layers are created with layers.Count as their index, so clearing first makes the
            // indices run 0, 1, 2, … for this pass.
            layers.Clear();
            foreach (TTicketMaterialRec tp in ticketMaterialList)
            {
                ProjectLayer layer;
                IFVRegion? region = tp.Region as IFVRegion;

                // A missing ProductID and Guid.Empty are treated the same way: no product, so only
                // a region or the width fallbacks can describe the layer.
                if (!tp.ProductID.HasValue || tp.ProductID.Value == Guid.Empty)
                    product = null;
                else
                    product = ProductGlobals.GetProduct(tp.ProductID.Value);

                // Only non-fillet entries in the matboard list become MatLayers. Fillets in the
                // mat list and every frame entry become FrameLayers, which carry a width instead
                // of a core colour.
                if (productType == Product.Matboard.instance && tp.MaterialCategoryID != MaterialCategory.Matboard.Fillet.guid)
                    layer = new MatLayer(layers.Count);
                else
                    layer = new FrameLayer(layers.Count);

                // A region takes precedence over the product. When a region is present, the
                // product texture is never consulted, even if a product is set.
                if (region != null)
                {
                    switch (region.RegionType)
                    {
                        // Images
                        case IFVRegionType.Raster:
                        case IFVRegionType.Vector:
                        case IFVRegionType.Cropped:
                        case IFVRegionType.Fillet:
                            // These image-based region kinds become a texture cut from the
                            // region's parent picture, or from the region itself when it has no
                            // parent picture.
                            layer.Texture = AddRegionTexture(region);
                            break;

                        case IFVRegionType.SolidColor:
                            ((MatLayer)layer).LayerColor = region.Location != RectangleF.Empty ? AddRegionColor(region) : region.SolidColor!.Value;
                            break;

                        // A colour-surface region sets the mat's core (bevel) colour instead of
                        // its face colour.
                        case IFVRegionType.ColorSurface:
                            ((MatLayer)layer).CoreColor = AddRegionColor(region);
                            break;
                    }
                }
                else if (product != null)
                {
                    // When the product has no texture, a mat falls back to the product's flat Rgb
                    // colour, while a frame layer is left without a texture.
                    layer.Texture = RenderUtil.GetProductTexture(product);
                    if (layer.Texture == null && layer is MatLayer)
                        ((MatLayer)layer).LayerColor = product.Rgb;
                }

                // Width is chosen by first match: product width, then texture ScaledHeight, then 1
                // inch in current units if a DefaultSKU is set, then the record's Width for
                // fillets, else 0. For example, a fillet with no product, texture or SKU and Width
                // 0.25 gets FrameWidth 0.25.
                if (productType == Product.Matboard.instance && tp.MaterialCategoryID != MaterialCategory.Matboard.Fillet.guid)
                {
                    if (tp.LayerCoreColor.HasValue)
                        ((MatLayer)layer).CoreColor = tp.LayerCoreColor.Value;
                }
                else if (product != null)
                {
                    ((FrameLayer)layer).FrameWidth = product.Width;
                }
                else if (layer.Texture != null)
                {
                    ((FrameLayer)layer).FrameWidth = layer.Texture.ScaledHeight;
                }
                else if (tp.DefaultSKU != string.Empty)
                {
                    ((FrameLayer)layer).FrameWidth = 1.0f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
                }
                else if (tp.MaterialCategoryID == MaterialCategory.Matboard.Fillet.guid)
                {
                    ((FrameLayer)layer).FrameWidth = tp.Width;
                }
                else
                {
                    ((FrameLayer)layer).FrameWidth = 0;
                }
                // The ProductID is copied as-is, including null or Guid.Empty, so writing back
                // through UpdateProjectLayersFromDesign preserves the distinction.
                layer.ProductID = tp.ProductID;

                layers.Add(layer);
            }
        }

        #endregion

        #region DesignProject -> Project

        /// <summary>
        /// Copies the unit and outside size, then derives the opening size and the four border
        /// widths from the bounding box of all design elements. Throws ArgumentNullException for
        /// null arguments.
        /// </summary>
        public static void UpdateProjectDetailsFromDesign(TProjectRec project, DesignProject design)
        {
            if (project == null)
                throw new ArgumentNullException(nameof(project));
            if (design == null)
                throw new ArgumentNullException(nameof(design));

            project.UnitOfMeasure = Common.Core.Types.TypeFromID(design.UnitOfMeasureID);
            project.OutsideWidth = design.OutsideWidth;
            project.OutsideHeight = design.OutsideHeight;

            // Every element is cast to MatElement by the foreach, so the elements are expected to
            // be of that type.
            if (design.Elements.Count > 0)
            {
                // Despite the names, maxY ends up holding the lowest element Y and minY the
                // highest top edge (Y + Height), because of the seed values and comparisons below.
                float minX = float.MaxValue;
                float maxX = float.MinValue;
                float minY = float.MinValue;
                float maxY = float.MaxValue;

                foreach (MatElement element in design.Elements)
                {
                    if (element.X < minX)
                        minX = element.X;
                    if (element.Y < maxY)
                        maxY = element.Y;
                    if (element.X + element.Width > maxX)
                        maxX = element.X + element.Width;
                    if (element.Y + element.Height > minY)
                        minY = element.Y + element.Height;
                }

                // Example: elements at (1,2) size 4×3 and (6,1) size 2×2 in a 10×8 outside give
                // minX 1, maxX 8, lowest Y 1, top 5, so the opening is 7×4 and the borders are
                // left 1, top 3, right 2, bottom 1.
                project.OpeningWidth = maxX - minX;
                project.OpeningHeight = minY - maxY;

                project.BordersLeft = minX;
                // The top border is measured down from OutsideHeight and the bottom border is the
                // lowest Y, so Y here grows upward from the bottom edge.
                project.BordersTop = design.OutsideHeight - minY;
                project.BordersRight = design.OutsideWidth - maxX;
                project.BordersBottom = maxY;
            }
            else
            {
                // With no elements, the opening and all borders are zeroed instead of keeping
                // values from before.
                project.OpeningWidth = 0;
                project.OpeningHeight = 0;

                project.BordersLeft = 0;
                project.BordersTop = 0;
                project.BordersRight = 0;
                project.BordersBottom = 0;
            }
        }

        /// <summary>
        /// Makes project.Frames and project.Mats the same length as the design's layer lists, then
        /// writes each layer's product, SKU and category into the record at the same index. Throws
        /// ArgumentNullException for null arguments.
        /// </summary>
        public static void UpdateProjectLayersFromDesign(TProjectRec project, DesignProject design)
        {
            if (project == null)
                throw new ArgumentNullException(nameof(project));
            if (design == null)
                throw new ArgumentNullException(nameof(design));

            // Add missing frame materials or remove extra ones.
            if (project.Frames.Count <= design.FrameLayers.Count)
            {
                // Example: 1 project frame and 3 design layers adds 2 records, constructed with
                // index 1 and then 2 because Count grows as they are added.
                int add = design.FrameLayers.Count - project.Frames.Count;
                for (int i = 0; i < add; i++)
                    project.Frames.Add(new TTicketMaterialRec(project.Frames.Count));
            }
            else
            {
                // Extra records are removed from the end backwards, so the earlier indices stay
                // aligned with the design layers.
                for (int i = project.Frames.Count - 1; i >= design.FrameLayers.Count; i--)
                    project.Frames.RemoveAt(i);
            }

            // Process frame material entries
            for (int i = 0; i < design.FrameLayers.Count; i++)
            {
                // A layer with a ProductID, even Guid.Empty, stores it on the record. A null
                // ProductID clears the record's ProductID.
                if (design.FrameLayers[i].ProductID is Guid productID)
                {
                    project.Frames[i].ProductID = design.FrameLayers[i].ProductID;

                    // A Guid.Empty product is stored but not looked up, so DefaultSKU keeps its
                    // previous value. An unknown product also leaves the SKU unchanged.
                    if (design.FrameLayers[i].ProductID != Guid.Empty)
                    {
                        TProductRec? p = ProductGlobals.GetProduct(design.FrameLayers[i].ProductID!.Value);
                        if (p != null)
                            project.Frames[i].DefaultSKU = p.PrimarySKU;
                    }
                }
                else
                {
                    project.Frames[i].ProductID = null;
                }

                // Every entry in the frame list is recorded as a moulding frame, whatever it held
                // before.
                project.Frames[i].MaterialCategoryID = MaterialCategory.Moulding.Frame.guid; // Moulding
            }

            // Add missing mat materials or remove extra ones.
            if (project.Mats.Count <= design.MatLayers.Count)
            {
                int add = design.MatLayers.Count - project.Mats.Count;
                for (int i = 0; i < add; i++)
                    project.Mats.Add(new TTicketMaterialRec(project.Mats.Count));
            }
            else
            {
                for (int i = project.Mats.Count - 1; i >= design.MatLayers.Count; i--)
                    project.Mats.RemoveAt(i);
            }

            // Process mat material entries
            for (int i = 0; i < design.MatLayers.Count; i++)
            {
                if (design.MatLayers[i].ProductID is Guid productID)
                {
                    project.Mats[i].ProductID = design.MatLayers[i].ProductID;

                    if (design.MatLayers[i].ProductID != Guid.Empty)
                    {
                        TProductRec? p = ProductGlobals.GetProduct(design.MatLayers[i].ProductID!.Value);
                        if (p != null)
                            project.Mats[i].DefaultSKU = p.PrimarySKU;
                    }
                }
                else
                {
                    project.Mats[i].ProductID = null;
                    // When a fillet record loses its product and the layer is now a MatLayer, the
                    // old fillet SKU is cleared, so the record does not keep a moulding SKU for a
                    // plain mat.
                    if (design.MatLayers[i] is MatLayer && project.Mats[i].MaterialCategoryID == MaterialCategory.Matboard.Fillet.guid)
                        project.Mats[i].DefaultSKU = string.Empty;
                }

                // The category follows the layer type. FrameLayers in the mat list become fillets
                // and store their FrameWidth as the record's Width, which ProcessProducts reads
                // back for fillets.
                if (design.MatLayers[i] is MatLayer)
                {
                    project.Mats[i].MaterialCategoryID = MaterialCategory.Matboard.Mat.guid;
                }
                else
                {
                    project.Mats[i].MaterialCategoryID = MaterialCategory.Matboard.Fillet.guid;
                    project.Mats[i].Width = ((FrameLayer)design.MatLayers[i]).FrameWidth;
                }
            }
        }

        #endregion

        #region Snapshots

        /// <summary>
        /// Replaces project.Snapshots with one TProjectSnapshotRec per design snapshot, built from
        /// that snapshot's stored XML. pens is passed to every record. The project's existing
        /// snapshots are cleared even when the design has none.
        /// </summary>
        public static void UpdateProjectSnapshotsFromDesign(TProjectRec project, DesignProject design, List<PenData> pens)
        {
            project.Snapshots.Clear();

            if (design.Snapshots.Count == 0)
                return;

            // The design, picture list and region list are scratch objects reused across
            // iterations and cleared at the start of each one.
            DesignProject designSnapshot = new DesignProject();
            IFVPictureList tempPictureList = new IFVPictureList();
            List<IFVRegion> tempRegions = new List<IFVRegion>();

            TicketMaterialList frames = new TicketMaterialList();
            TicketMaterialList mats = new TicketMaterialList();

            XmlDocument xDocument = new XmlDocument();
            string xml = string.Empty;

            foreach (DesignSnapshot snapshot in design.Snapshots)
            {
                designSnapshot.Clear();
                tempPictureList.Clear();
                tempRegions.Clear();
                // Frame and mat lists are new objects for each snapshot, rather than cleared, so
                // each record receives its own list instances.
                frames = new TicketMaterialList();
                mats = new TicketMaterialList();

                // Only recognised child element names are handled and others are ignored. Throws
                // if the XML has no root element or fails to parse.
                xDocument.LoadXml(snapshot.Xml);
                foreach (XmlNode node in xDocument.DocumentElement!.ChildNodes)
                    switch (node.Name)
                    {
                        case "IFDesigner_Ticket":
                        case "MatDesigner":
                            xml = node.OuterXml;
                            // Loading the designer node also fills tempPictureList and
                            // tempRegions, which the region-to-material step below depends on.
                            designSnapshot.Load(xml, tempPictureList, tempRegions);
                            break;

                        case "Frames":
                            TicketMaterialXMLHelper.ParseTicketMaterialListXML(node, frames);
                            break;

                        case "Mats":
                            TicketMaterialXMLHelper.ParseTicketMaterialListXML(node, mats);
                            break;
                    }

                // Regions found in the snapshot override the materials parsed from the Frames and
                // Mats nodes on the same layer.
                UpdateMaterialsFromRegions(tempRegions, project.PictureList, frames, mats);

                // The record's name comes from the project's file name without its folder or
                // extension.
                TProjectSnapshotRec sn = new TProjectSnapshotRec(
                    xml,
                    frames,
                    mats,
                    Path.GetFileNameWithoutExtension(project.FilePath),
                    project.UnitOfMeasure.Guid,
                    snapshot.OutsideWidth,
                    snapshot.OutsideHeight,
                    tempPictureList,
                    pens);

                project.Snapshots.Add(sn);
            }
        }

        /// <summary>
        /// Turns each mat, fillet or frame region into a material record and puts it into the list
        /// at the region's layer, replacing an existing record on that layer or appending one.
        /// Regions of other kinds are ignored.
        /// </summary>
        static void UpdateMaterialsFromRegions(List<IFVRegion> regions, IFVPictureList pictureList, TicketMaterialList frames, TicketMaterialList mats)
        {
            foreach (IFVRegion region in regions)
            {
                if (region.IsMat || (region.RegionType == IFVRegionType.Fillet))
                {
                    // ImageIndex -1 means no picture. An index past the end of the picture list
                    // also leaves Parent unchanged, which avoids an out-of-range access.
                    if (region.ImageIndex != -1 && region.ImageIndex < pictureList.Count)
                        region.Parent = pictureList[region.ImageIndex];

                    TTicketMaterialRec tm = new TTicketMaterialRec();
                    if (region.RegionType == IFVRegionType.Fillet)
                        tm.MaterialCategoryID = MaterialCategory.Matboard.Fillet.guid;
                    else
                        tm.MaterialCategoryID = MaterialCategory.Matboard.Mat.guid;
                    tm.Region = region;
                    tm.RegionID = region.ID;
                    tm.Layer = region.Layer;

                    // A replaced record is swapped out whole, so fields parsed from XML such as
                    // ProductID or DefaultSKU are not carried over to the region-based record.
                    TTicketMaterialRec? existing = mats.FindByLayer(region.Layer);
                    if (existing != null)
                        mats[mats.IndexOf(existing)] = tm;
                    else
                        mats.Add(tm);
                }
                else if (region.IsFrame)
                {
                    if (region.ImageIndex != -1 && region.ImageIndex < pictureList.Count)
                        region.Parent = pictureList[region.ImageIndex];

                    TTicketMaterialRec tm = new TTicketMaterialRec();
                    tm.MaterialCategoryID = MaterialCategory.Moulding.Frame.guid;
                    tm.Region = region;
                    tm.RegionID = region.ID;
                    tm.Layer = region.Layer;

                    TTicketMaterialRec? existing = frames.FindByLayer(region.Layer);
                    if (existing != null)
                        frames[frames.IndexOf(existing)] = tm;
                    else
                        frames.Add(tm);
                }
            }
        }

        /// <summary>
        /// Links each project texture region to the mat or frame record whose list index equals
        /// region.Layer. Does nothing when TextureRegions is null.
        /// </summary>
        public static void AssignProjectRegionsToLayers(TProjectRec project)
        {
            if (project.TextureRegions == null)
                return;

            foreach (IFVRegion region in project.TextureRegions)
            {
                // Regions whose Layer falls outside the target list are skipped silently instead
                // of causing an index error.
                if ((region.IsMat || region.RegionType == IFVRegionType.Fillet) && region.Layer >= 0 && region.Layer < project.Mats.Count)
                {
                    project.Mats[region.Layer].Region = region;
                    project.Mats[region.Layer].RegionID = region.ID;
                }
                else if (region.IsFrame && region.Layer >= 0 && region.Layer < project.Frames.Count)
                {
                    project.Frames[region.Layer].Region = region;
                    project.Frames[region.Layer].RegionID = region.ID;
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// With a parent picture, returns the average colour of the source bitmap around the
        /// region's location point. Without one, returns the region's own colour.
        /// </summary>
        static Color AddRegionColor(IFVRegion region)
        {
            if (region.Parent == null || region.Parent.Source == null)
                return region.GetColor();
            return Imaging.AverageColorFromTarget(region.Parent.Source.Bitmap, region.Location.Location);
        }

        /// <summary>
        /// Builds a texture either from the region's own image or by cutting the region's rotated
        /// rectangle out of the parent's source bitmap.
        /// </summary>
        static Texture AddRegionTexture(IFVRegion region)
        {
            Texture t;
            if (region.Parent == null || region.Parent.Source == null)
            {
                t = new Texture(region.GetTexture()!);
                // Without a parent picture, a fixed scale of 72 is used. With one, the texture
                // takes the parent picture's scale.
                t.Scale = 72;
            }
            else
            {
                t = new Texture(Imaging.BitmapFromRotatedRectangle(region.Parent.Source.Bitmap, region.Location, region.Rotation));
                t.Scale = region.Parent.Scale;
            }
            return t;
        }

        #endregion

        #region CutAs

        /// <summary>
        /// Copies the cut-art opening's cut type, pen colour and pen number into locals, maps them
        /// from the tool selection, and writes them back.
        /// </summary>
        public static void SetCutAsFromSelection(ToolType toolType, int selectedIndex, CutArtOpening cutArt)
        {
            CutAsBevel cutAs = cutArt.CutAs;
            Color penColor = cutArt.PenColor;
            int penNumber = cutArt.PenNumber;

            SetCutAsFromSelection(toolType, selectedIndex, ref cutAs, ref penColor, ref penNumber);

            // After the write-back, TotalLayers becomes 2 for any recut type and otherwise returns
            // to BaseTotalLayers.
            cutArt.CutAs = cutAs;
            cutArt.PenColor = penColor;
            cutArt.PenNumber = penNumber;

            ((OpeningElement)cutArt).TotalLayers = cutArt.CutAs == CutAsBevel.Recut || cutArt.CutAs == CutAsBevel.CornerRecut || cutArt.CutAs == CutAsBevel.BackingGlassRecut ? 2 : cutArt.BaseTotalLayers;
        }

        /// <summary>
        /// Same flow as the cut-art overload, but a letter mat returns to 1 layer instead of a base
        /// value when the cut is not a recut.
        /// </summary>
        public static void SetCutAsFromSelection(ToolType toolType, int selectedIndex, LetterMatOpening letterMat)
        {
            CutAsBevel cutAs = letterMat.CutAs;
            Color penColor = letterMat.PenColor;
            int penNumber = letterMat.PenNumber;

            SetCutAsFromSelection(toolType, selectedIndex, ref cutAs, ref penColor, ref penNumber);

            letterMat.CutAs = cutAs;
            letterMat.PenColor = penColor;
            letterMat.PenNumber = penNumber;

            ((OpeningElement)letterMat).TotalLayers = letterMat.CutAs == CutAsBevel.Recut || letterMat.CutAs == CutAsBevel.CornerRecut || letterMat.CutAs == CutAsBevel.BackingGlassRecut ? 2 : 1;
        }

        /// <summary>
        /// A Letter tool is remapped to Border with index 0, so a TTF opening gets the Score cut
        /// rather than the Letter cut.
        /// </summary>
        public static void SetCutAsFromSelection(ToolType toolType, int selectedIndex, TTFOpening ttf)
        {
            if (toolType == ToolType.Letter)
            {
                toolType = ToolType.Border;
                selectedIndex = 0;
            }

            CutAsBevel cutAs = ttf.CutAs;
            Color penColor = ttf.PenColor;
            int penNumber = ttf.PenNumber;

            SetCutAsFromSelection(toolType, selectedIndex, ref cutAs, ref penColor, ref penNumber);

            ttf.CutAs = cutAs;
            ttf.PenColor = penColor;
            ttf.PenNumber = penNumber;

            ((OpeningElement)ttf).TotalLayers = (ttf.CutAs == CutAsBevel.Recut || ttf.CutAs == CutAsBevel.CornerRecut || ttf.CutAs == CutAsBevel.BackingGlassRecut) ? 2 : 1;
        }

        /// <summary>
        /// A template opening keeps its cut settings in the first ExtendedParams row rather than in
        /// properties. It has the same Letter-to-Border remap, and TotalLayers is not updated here.
        /// </summary>
        public static void SetCutAsFromSelection(ToolType toolType, int selectedIndex, TemplateOpening vGroove)
        {
            if (toolType == ToolType.Letter)
            {
                toolType = ToolType.Border;
                selectedIndex = 0;
            }

            // In ExtendedParams[0], slot 4 holds the cut type, slot 5 the pen number and slot 6
            // the pen colour as an ARGB integer, all stored as floats.
            CutAsBevel cutAs = (CutAsBevel)(int)vGroove.ExtendedParams[0][4];
            Color penColor = Color.FromArgb((int)vGroove.ExtendedParams[0][6]);
            int penNumber = (int)vGroove.ExtendedParams[0][5];

            SetCutAsFromSelection(toolType, selectedIndex, ref cutAs, ref penColor, ref penNumber);

            vGroove.ExtendedParams[0][4] = (float)(int)cutAs;
            vGroove.ExtendedParams[0][6] = penColor.ToArgb();
            vGroove.ExtendedParams[0][5] = penNumber;
        }

        /// <summary>
        /// Maps a tool and selected list index to a cut type and pen settings through the ref
        /// parameters. An index outside a tool's cases leaves cutAs unchanged, but the tool's pen
        /// colour reset still applies.
        /// </summary>
        public static void SetCutAsFromSelection(ToolType toolType, int selectedIndex, ref CutAsBevel cutAs, ref Color penColor, ref int penNumber)
        {
            switch (toolType)
            {
                case ToolType.Border:
                    switch (selectedIndex)
                    {
                        case 0:
                            cutAs = CutAsBevel.Score;
                            break;

                        case 1:
                            cutAs = CutAsBevel.Cut;
                            break;

                        case 2:
                            cutAs = CutAsBevel.OpenInside;
                            break;

                        case 3:
                            cutAs = CutAsBevel.OpenOutside;
                            break;

                        case 4:
                            cutAs = CutAsBevel.Recut;
                            break;
                    }
                    // Non-pen cut types clear the pen colour. penNumber is left as it was for
                    // these tools.
                    penColor = Color.Empty;
                    break;

                case ToolType.Corner:
                    switch (selectedIndex)
                    {
                        case 0:
                            cutAs = CutAsBevel.CornerScore;
                            break;

                        case 1:
                            cutAs = CutAsBevel.CornerCut;
                            break;

                        case 2:
                            cutAs = CutAsBevel.CornerOpenInside;
                            break;

                        case 3:
                            cutAs = CutAsBevel.CornerOpenOutside;
                            break;

                        case 4:
                            cutAs = CutAsBevel.CornerRecut;
                            break;
                    }
                    penColor = Color.Empty;
                    break;

                case ToolType.RectCut:
                    switch (selectedIndex)
                    {
                        case 0:
                            cutAs = CutAsBevel.BackingGlass;
                            break;

                        case 1:
                            cutAs = CutAsBevel.CutAcrylic;
                            break;

                        case 2:
                            cutAs = CutAsBevel.BackingGlassRecut;
                            break;
                    }
                    penColor = Color.Empty;
                    break;

                case ToolType.RoundArt:
                    switch (selectedIndex)
                    {
                        case 0:
                            cutAs = CutAsBevel.Pen;
                            break;

                        case 1:
                            cutAs = CutAsBevel.ImageCut;
                            break;

                        case 2:
                            cutAs = CutAsBevel.ImageCutRecut;
                            break;
                    }
                    penColor = Color.Empty;
                    break;

                case ToolType.CutArt:
                    cutAs = CutAsBevel.PenColor;
                    // Pen numbers are 1-based. For example, index 2 gives pen 3 and the third
                    // default pen colour, and an index outside the palette falls back to black.
                    penNumber = selectedIndex + 1;
                    if (selectedIndex >= 0 && selectedIndex < DesignerGlobals.Defaults.PenColors.Length)
                        penColor = DesignerGlobals.Defaults.PenColors[selectedIndex];
                    else
                        penColor = Color.Black;
                    break;

                case ToolType.VinylCharacter:
                    cutAs = CutAsBevel.VinylColor;
                    penNumber = 1;
                    // Vinyl always uses pen 1 and the configured default vinyl colour, whatever
                    // index is selected.
                    penColor = Torriro.Common.ColorUtil.FromInt(DesignerGlobals.Defaults.VinylColor, false);
                    break;

                case ToolType.StdOpening:
                    cutAs = CutAsBevel.StandardOpening;
                    penColor = Color.Empty;
                    break;

                case ToolType.Letter:
                    cutAs = CutAsBevel.Letter;
                    penColor = Color.Empty;
                    break;

                // Unknown tools return without changing any of the three values, so callers write
                // back their original settings.
                default:
                    return;
            }
        }

        #endregion
    }
}
