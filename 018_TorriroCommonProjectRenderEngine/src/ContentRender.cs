// ContentRender: pictures of content assets for the lists that show them.
using System;
using System.Drawing;
using Torriro.Common.Business;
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
    }
}
