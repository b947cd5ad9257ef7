// A sprite that keeps its own copy of the viewer's design scale and stage, and may hold a
// rendered surface of itself; the viewer pushes the scale and stage after each recalculation and
// disposes the surface.
using System.Drawing;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Common.Project.Drawing
{
    public class SurfaceSprite : BaseSprite
    {
        private Bitmap surface;
        private float designScale;
        private RectangleF designStage;

        public SurfaceSprite(BaseElement element, float designScale, RectangleF designStage)
            : base(element)
        {
            this.designScale = designScale;
            this.designStage = designStage;
        }

        public Bitmap Surface
        {
            get { return surface; }
            set { surface = value; }
        }

        public float DesignScale
        {
            get { return designScale; }
            set { designScale = value; }
        }

        public RectangleF DesignStage
        {
            get { return designStage; }
            set { designStage = value; }
        }

        /// <summary>
        /// Drops the rendered surface, so it is drawn again from the element.
        /// </summary>
        protected void ClearSurface()
        {
            if (surface != null)
            {
                surface.Dispose();
                surface = null;
            }
        }
    }
}
