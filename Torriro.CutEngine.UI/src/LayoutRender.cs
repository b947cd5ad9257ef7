/*
 * Renders a nesting layout to an image by building an off-screen NestViewer of the requested size,
 * with the ruler and uncuttable region hidden, and reading its flattened bitmap.
 */
using Torriro.Common.Project.RenderEngine;

using System;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace Torriro.CutEngine.UI
{
    public class LayoutRender
    {
        public static Image RenderLayout(NestingLayout layout, int width, int height, Guid layoutID, bool saveImage)
        {
            NestViewer viewer = new NestViewer();
            viewer.SetBounds(0, 0, width, height);
            viewer.ShowUncuttableRegion = false;
            viewer.ShowRuler = false;
            viewer.DisplayMargin = 2;
            viewer.SetNestLayout(layout);
            Image renderedLayout = viewer.FlattenedBitmap;
            // When saveImage is set, the bitmap is passed to ProjectRender.SaveImage along with
            // the layout's file name, the given ID, a final-render type ID and the viewer's
            // DesignScale; the image is returned either way.
            if (saveImage)
                ProjectRender.SaveImage(renderedLayout, layout.FileName, layoutID, Torriro.Common.Core.Types.Image.DesignProject.FinalRender.guid, viewer.DesignScale);
            return renderedLayout;
        }
    }
}
