using System;
using System.Collections.Generic;
using System.Drawing;

namespace Torriro.Designer.Business
{
    /// <summary>
    /// The sheet area the auto-pack's NestMapper places designs on: each rectangle goes to the
    /// leftmost, then lowest, free position where it lies inside the canvas and overlaps nothing
    /// placed before.
    /// </summary>
    public class NestCanvas
    {
        private const float Tolerance = 0.0001f;

        private readonly List<RectangleF> placed = new List<RectangleF>();
        private float width;
        private float height;
        private float lowestHeightDeficit = int.MaxValue;

        public float UnlimitedSize
        {
            get { return float.MaxValue; }
        }

        /// <summary>
        /// Empties the canvas and gives it the new size.
        /// </summary>
        public void SetCanvasDimensions(float canvasWidth, float canvasHeight)
        {
            width = canvasWidth;
            height = canvasHeight;
            placed.Clear();
            lowestHeightDeficit = int.MaxValue;
        }

        /// <summary>
        /// The smallest extra canvas height that would have let the last rectangle in at a
        /// position it was refused for lack of height; int.MaxValue when there was none.
        /// </summary>
        public float getLowestHeightDeficit()
        {
            return lowestHeightDeficit;
        }

        public bool AddRectangle(float rectWidth, float rectHeight, out float x, out float y, out float availableHeightDeficit)
        {
            var xs = new SortedSet<float> { 0 };
            var ys = new SortedSet<float> { 0 };
            foreach (RectangleF r in placed)
            {
                xs.Add(r.Right);
                ys.Add(r.Bottom);
            }

            lowestHeightDeficit = int.MaxValue;
            foreach (float candidateX in xs)
            {
                if (candidateX + rectWidth > width + Tolerance)
                    break;

                foreach (float candidateY in ys)
                {
                    var candidate = new RectangleF(candidateX, candidateY, rectWidth, rectHeight);
                    if (placed.Exists(r => Overlaps(r, candidate)))
                        continue;

                    if (candidateY + rectHeight > height + Tolerance)
                    {
                        lowestHeightDeficit = Math.Min(lowestHeightDeficit, candidateY + rectHeight - height);
                        continue;
                    }

                    placed.Add(candidate);
                    x = candidateX;
                    y = candidateY;
                    availableHeightDeficit = lowestHeightDeficit;
                    return true;
                }
            }

            x = 0;
            y = 0;
            availableHeightDeficit = lowestHeightDeficit;
            return false;
        }

        private static bool Overlaps(RectangleF a, RectangleF b)
        {
            return a.X < b.Right - Tolerance && b.X < a.Right - Tolerance &&
                a.Y < b.Bottom - Tolerance && b.Y < a.Bottom - Tolerance;
        }
    }
}
