/*
 * Three nest-layer sprites each redraw one kind of layer. Each render releases the path kept from
 * the previous render, draws the layer through a RenderUtil helper at the viewer's screen
 * position, design scale and rotation, and stores the returned path in renderPath.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.Drawing;
using Torriro.Common.UI;

namespace Torriro.CutEngine.UI
{
    public class DesignLayerSprite : NestLayerSprite
    {
        public DesignLayerSprite(NestViewer viewer, DesignLayer layer)
            : base(viewer, layer)
        {

        }

        public override void RenderLayer(Graphics g, bool cutFromFront)
        {
            // The previous path is released before it is replaced; the null check covers the first
            // render, when no path exists yet.
            if (this.renderPath != null)
                this.renderPath.Dispose();
            // The constructor takes only a DesignLayer, so this cast matches.
            DesignLayer layer = this.layer as DesignLayer;
            this.renderPath = RenderUtil.DrawDesignForNest(g, layer.Design, this.viewer.WorldToScreen(layer.Location), this.DefaultLayerColor, this.layer.LayerNum, this.viewer.DesignScale, this.layer.Rotation, cutFromFront);
        }

    }

    public class BoxLayerSprite : NestLayerSprite
    {
        public BoxLayerSprite(NestViewer viewer, BoxLayer layer)
            : base(viewer, layer)
        {

        }

        public override void RenderLayer(Graphics g, bool cutFromFront)
        {
            if (this.renderPath != null)
                this.renderPath.Dispose();
            BoxLayer layer = this.layer as BoxLayer;
            // The last argument is fixed to true, so cutFromFront has no effect on boxes.
            this.renderPath = RenderUtil.DrawBoxForNest(g, layer.BoxInfo, this.viewer.WorldToScreen(layer.Location), this.DefaultLayerColor, this.viewer.DesignScale, this.layer.Rotation, true);
        }
    }

    public class PathLayerSprite : NestLayerSprite
    {
        public PathLayerSprite(NestViewer viewer, PathLayer layer)
            : base(viewer, layer)
        {

        }

        public override void RenderLayer(Graphics g, bool cutFromFront)
        {
            if (this.renderPath != null)
                this.renderPath.Dispose();
            PathLayer layer = this.layer as PathLayer;
            // Unlike the other sprites, placement comes from the layer's Bounds mapped to screen,
            // not its Location.
            this.renderPath = RenderUtil.DrawPathForNest(g, layer.FullPath, this.viewer.WorldToScreen(layer.Bounds), this.DefaultLayerColor, this.viewer.DesignScale, this.layer.Rotation, cutFromFront);
        }
    }
}
