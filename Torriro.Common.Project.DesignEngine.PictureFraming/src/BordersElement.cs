/*
 * Stores the four edge widths (left, top, right, bottom) of a picture-framing element in an
 * EdgeRect and passes the edge properties, totals, max-value calls and scaling through to it.
 * Instances can be built from four values, cloned with their index, or updated from another
 * BordersElement.
 */
namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    public class BordersElement : BaseElement
    {
        private EdgeRect borders;

        public float Left
        {
            get => borders.Left;
            set => borders.Left = value;
        }

        public float Top
        {
            get => borders.Top;
            set => borders.Top = value;
        }

        public float Right
        {
            get => borders.Right;
            set => borders.Right = value;
        }

        public float Bottom
        {
            get => borders.Bottom;
            set => borders.Bottom = value;
        }

        /// <summary>
        /// True only when all four edges are exactly 0; for example, edges (0, 0, 0, 0.01) give
        /// false.
        /// </summary>
        public bool IsZero => Top == 0
                              && Bottom == 0
                              && Left == 0
                              && Right == 0;

        public BordersElement()
        {
            borders = new EdgeRect();
        }

        public BordersElement(float left, float top, float right, float bottom)
        {
            // Update creates the EdgeRect, so this constructor needs no separate allocation.
            Update(left, top, right, bottom);
        }

        public void Update(float left, float top, float right, float bottom)
        {
            borders = new EdgeRect(left, top, right, bottom);
        }

        public void ResetMaxValue()
        {
            borders.ResetMaxValue();
        }

        public void CheckMaxValue()
        {
            borders.CheckMaxValue();
        }

        public float TotalHorz => borders.TotalHorz;
        public float TotalVert => borders.TotalVert;

        public EdgeRect Scale(float scale)
        {
            return borders.Scale(scale);
        }

        public override string ToString()
        {
            return "Borders: {" +
                   $"left={borders.Left.ToString()}" +
                   $",top={borders.Top.ToString()}" +
                   $",right={borders.Right.ToString()}" +
                   $",bottom={borders.Bottom.ToString()}" +
                   "}";
        }

        public override BaseElement Clone()
        {
            // The copy is built from the four current edge values and keeps this element's index.
            return new BordersElement(Left, Top, Right, Bottom)
            {
                index = index
            };
        }

        public override void Update(BaseElement element)
        {
            var e = element as BordersElement;
            // A null argument, or one that is not a BordersElement, leaves this element unchanged.
            if (e == null) return;
            borders = e.borders;
        }
    }
}
