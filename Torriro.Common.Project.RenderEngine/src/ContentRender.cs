// ContentRender: pictures of content assets for the lists that show them.
using System;
using System.Drawing;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Common.Project.RenderEngine
{
    public static class ContentRender
    {
        /// <summary>
        /// One picture per letter mat font asset, in list order: a sample cut in that font on a mat.
        /// </summary>
        public static Image[] RenderLetterMatFontListBitmaps(AssetList assets, Color backColor)
        {
            Image[] images = new Image[assets.Count];
            for (int i = 0; i < assets.Count; i++)
            {
                DesignProject design = new DesignProject();
                design.OutsideWidth = 8;
                design.OutsideHeight = 2;
                design.AddMat(Color.White, null);
                LetterMatOpening sample = design.AddLetterMatOpening(assets[i], "ABC", 6, 1, false);
                sample.X = 1;
                sample.Y = 0.5f;
                images[i] = ProjectRender.RenderProject(design, assets[i].FilePath, 160, 40, Guid.Empty, null, backColor, false, false);
            }
            return images;
        }

        /// <summary>
        /// The asset's picture, kept in its Image: a letter mat as a sample cut in its font, cut
        /// art and ornaments as their paths cut in a mat.
        /// </summary>
        public static void RenderContent(AssetRec asset)
        {
            DesignProject design = new DesignProject();
            design.OutsideWidth = 8;
            design.OutsideHeight = 8;
            design.AddMat(Color.White, null);
            if (asset.AssetTypeID == Types.CutContent.LetterMat.guid)
            {
                design.OutsideHeight = 2;
                LetterMatOpening sample = design.AddLetterMatOpening(asset, "ABC", 6, 1, false);
                sample.X = 1;
                sample.Y = 0.5f;
            }
            else
            {
                CutArtOpening cutArt;
                if (asset.AssetTypeID == Types.CutContent.Ornament.guid)
                {
                    cutArt = new CutArtOpening();
                    cutArt.PathStr = new Ornament(asset.GetFullFilePath(), OrnamentSide.South, 0, 0).PathStr;
                    cutArt.BuildElement();
                }
                else
                    cutArt = new CutArtOpening(asset);
                design.AddCutArtOpening(cutArt, 6, 6);
                cutArt.X = 1;
                cutArt.Y = 1;
            }
            asset.Image = ProjectRender.RenderProject(design, asset.FilePath, 150, 150, Guid.Empty, null, Color.White, false, false);
        }
    }
}
