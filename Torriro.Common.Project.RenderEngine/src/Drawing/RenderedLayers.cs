// The mat layers of a design as a viewer draws them: each layer with the bitmap of its texture,
// and the brush its visible area is filled with in the current render mode.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Common.Project.Drawing
{
    public class RenderedLayers : List<RenderedMatLayer>
    {
        private ViewerRenderMode renderMode;

        public ViewerRenderMode RenderMode
        {
            get { return renderMode; }
            set { renderMode = value; }
        }

        /// <summary>
        /// The rendered layer with the given mat layer index, or null.
        /// </summary>
        public RenderedMatLayer GetLayer(int layerIndex)
        {
            return Find(l => l.Layer != null && l.Layer.LayerIndex == layerIndex);
        }
    }

    public class RenderedMatLayer
    {
        // Fillet layers without a texture are drawn in this wood colour.
        private static readonly Color filletColor = Color.FromArgb(150, 110, 70);

        private ProjectLayer layer;
        private Bitmap layerBitmap;

        public RenderedMatLayer(ProjectLayer layer)
        {
            this.layer = layer;
            if (layer.Texture != null && layer.Texture.TextureImage != null)
                layerBitmap = new Bitmap(layer.Texture.TextureImage);
        }

        public ProjectLayer Layer
        {
            get { return layer; }
        }

        public Bitmap LayerBitmap
        {
            get { return layerBitmap; }
            set { layerBitmap = value; }
        }

        public Color LayerColor
        {
            get
            {
                MatLayer mat = layer as MatLayer;
                return mat != null ? mat.LayerColor : filletColor;
            }
        }

        public Color CoreColor
        {
            get
            {
                MatLayer mat = layer as MatLayer;
                return mat != null ? mat.CoreColor : filletColor;
            }
        }

        /// <summary>
        /// The layer's texture tiled at the design scale (pixels per design unit), or its colour.
        /// </summary>
        public Brush CreateBrush(float designScale, PointF origin)
        {
            if (layerBitmap != null && layer.Texture.Scale > 0)
            {
                TextureBrush brush = new TextureBrush(layerBitmap, WrapMode.Tile);
                brush.TranslateTransform(origin.X, origin.Y);
                float s = designScale / layer.Texture.Scale;
                brush.ScaleTransform(s, s);
                return brush;
            }
            return new SolidBrush(LayerColor);
        }
    }
}
