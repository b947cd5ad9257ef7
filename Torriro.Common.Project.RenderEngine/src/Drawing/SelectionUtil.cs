// The layout actions on selected openings: align, space, fan and center. Positions are in world
// units (Y up) and each opening is measured on the chosen positioning layer: its own rectangle
// grown by that layer's extents.
using System;
using System.Collections.Generic;
using System.Drawing;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;

namespace Torriro.Common.Project.Drawing
{
    public static class SelectionUtil
    {
        /// <summary>
        /// The opening's outer rectangle on the layer (X = left, Y = bottom).
        /// </summary>
        private static RectangleF LayerBounds(MatElement e, PositioningLayer layer)
        {
            LayerExtents ext = layer == PositioningLayer.Top ? e.TopExtents : e.BottomExtents;
            return RectangleF.FromLTRB(e.X - ext.Left, e.Y - ext.Bottom, e.X + e.Width + ext.Right, e.Y + e.Height + ext.Top);
        }

        private static void MoveBy(BaseSprite sprite, float dx, float dy)
        {
            MatElement e = (sprite as OpeningSprite).Opening;
            e.X += dx;
            e.Y += dy;
            sprite.UpdatePosition();
        }

        public static void AlignElements(List<BaseSprite> items, AlignmentMode mode, RectangleF topLayerBounds, RectangleF bottomLayerBounds, PositioningLayer positionLayer)
        {
            RectangleF bounds = positionLayer == PositioningLayer.Top ? topLayerBounds : bottomLayerBounds;
            foreach (OpeningSprite sprite in items)
            {
                RectangleF r = LayerBounds(sprite.Opening, positionLayer);
                switch (mode)
                {
                    case AlignmentMode.LeftAligned:
                        MoveBy(sprite, bounds.Left - r.Left, 0);
                        break;
                    case AlignmentMode.RightAligned:
                        MoveBy(sprite, bounds.Right - r.Right, 0);
                        break;
                    case AlignmentMode.CenterAligned:
                        MoveBy(sprite, (bounds.Left + bounds.Right) / 2 - (r.Left + r.Right) / 2, 0);
                        break;
                    // Y grows upward, so the top is the rectangle's Bottom.
                    case AlignmentMode.TopAligned:
                        MoveBy(sprite, 0, bounds.Bottom - r.Bottom);
                        break;
                    case AlignmentMode.BottomAligned:
                        MoveBy(sprite, 0, bounds.Top - r.Top);
                        break;
                    case AlignmentMode.MiddleAligned:
                        MoveBy(sprite, 0, (bounds.Top + bounds.Bottom) / 2 - (r.Top + r.Bottom) / 2);
                        break;
                }
            }
        }

        /// <summary>
        /// Centres the selection within the area inside the borders, or within the outside when
        /// the design shows no borders.
        /// </summary>
        public static void CenterElements(List<BaseSprite> items, Sprites designSprites, CenterMode mode, RectangleF controlBounds, float outsideWidth, float outsideHeight)
        {
            RectangleF area = new RectangleF(0, 0, outsideWidth, outsideHeight);
            BordersSprite borders = designSprites == null ? null : designSprites.Find(s => s is BordersSprite) as BordersSprite;
            if (borders != null)
                area = RectangleF.FromLTRB(borders.Borders.Left, borders.Borders.Bottom, outsideWidth - borders.Borders.Right, outsideHeight - borders.Borders.Top);

            float dx = mode == CenterMode.Vertical ? 0 : (area.Left + area.Right) / 2 - (controlBounds.Left + controlBounds.Right) / 2;
            float dy = mode == CenterMode.Horizontal ? 0 : (area.Top + area.Bottom) / 2 - (controlBounds.Top + controlBounds.Bottom) / 2;
            foreach (BaseSprite sprite in items)
                MoveBy(sprite, dx, dy);
        }

        /// <summary>
        /// Lays the openings' centres on the circular arc from the first opening to the last whose
        /// middle stands distance away from the line between them: upward in vertical mode, to the
        /// right in horizontal mode. With sort the openings are first ordered along that line.
        /// </summary>
        public static void FanElements(List<BaseSprite> items, FanMode mode, float distance, bool sort)
        {
            if (items.Count < 2)
                return;
            if (sort)
            {
                items.Sort((a, b) =>
                {
                    MatElement ea = (a as OpeningSprite).Opening, eb = (b as OpeningSprite).Opening;
                    return mode == FanMode.Vertical ? ea.CenterX.CompareTo(eb.CenterX) : eb.CenterY.CompareTo(ea.CenterY);
                });
            }

            PointF first = (items[0] as OpeningSprite).Opening.Center;
            PointF last = (items[items.Count - 1] as OpeningSprite).Opening.Center;
            PointF mid = new PointF((first.X + last.X) / 2, (first.Y + last.Y) / 2);
            PointF apex = mode == FanMode.Vertical ? new PointF(mid.X, first.Y + distance) : new PointF(first.X + distance, mid.Y);

            PointF[] centers = new PointF[items.Count];
            double d = 2 * (first.X * (apex.Y - last.Y) + apex.X * (last.Y - first.Y) + last.X * (first.Y - apex.Y));
            if (Math.Abs(d) < 1e-6)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    float t = (float)i / (items.Count - 1);
                    centers[i] = new PointF(first.X + t * (last.X - first.X), first.Y + t * (last.Y - first.Y));
                }
            }
            else
            {
                double s1 = first.X * first.X + first.Y * first.Y, s2 = apex.X * apex.X + apex.Y * apex.Y, s3 = last.X * last.X + last.Y * last.Y;
                double cx = (s1 * (apex.Y - last.Y) + s2 * (last.Y - first.Y) + s3 * (first.Y - apex.Y)) / d;
                double cy = (s1 * (last.X - apex.X) + s2 * (first.X - last.X) + s3 * (apex.X - first.X)) / d;
                double r = Math.Sqrt((first.X - cx) * (first.X - cx) + (first.Y - cy) * (first.Y - cy));
                double a1 = Math.Atan2(first.Y - cy, first.X - cx);
                double a2 = Math.Atan2(apex.Y - cy, apex.X - cx);
                double a3 = Math.Atan2(last.Y - cy, last.X - cx);
                double sweep = Wrap(a3 - a1);
                // The arc runs the way that passes the apex.
                if (Wrap(a2 - a1) > sweep)
                    sweep -= 2 * Math.PI;
                for (int i = 0; i < items.Count; i++)
                {
                    double a = a1 + sweep * i / (items.Count - 1);
                    centers[i] = new PointF((float)(cx + r * Math.Cos(a)), (float)(cy + r * Math.Sin(a)));
                }
            }

            for (int i = 0; i < items.Count; i++)
            {
                MatElement e = (items[i] as OpeningSprite).Opening;
                MoveBy(items[i], centers[i].X - e.CenterX, centers[i].Y - e.CenterY);
            }
        }

        private static double Wrap(double angle)
        {
            angle %= 2 * Math.PI;
            return angle < 0 ? angle + 2 * Math.PI : angle;
        }

        /// <summary>
        /// All the selected openings as one group.
        /// </summary>
        public static List<int> GetSelectedIndexGroup(this List<BaseSprite> items)
        {
            List<int> group = new List<int>();
            for (int i = 0; i < items.Count; i++)
                group.Add(i);
            return group;
        }

        /// <summary>
        /// The rows (for horizontal spacing) or columns (for vertical spacing) of the selection:
        /// openings whose extents overlap across the spacing direction share a group.
        /// </summary>
        public static List<List<int>> GetSelectedIndexGroups(this List<BaseSprite> items, SpacingDirection direction)
        {
            List<List<int>> groups = new List<List<int>>();
            List<RectangleF> spans = new List<RectangleF>();
            for (int i = 0; i < items.Count; i++)
            {
                RectangleF r = (items[i] as OpeningSprite).Opening.Position;
                int found = -1;
                for (int g = 0; g < groups.Count && found == -1; g++)
                {
                    RectangleF s = spans[g];
                    bool overlaps = direction == SpacingDirection.Horizontal
                        ? r.Y < s.Bottom && s.Y < r.Bottom
                        : r.X < s.Right && s.X < r.Right;
                    if (overlaps)
                        found = g;
                }
                if (found == -1)
                {
                    groups.Add(new List<int>());
                    spans.Add(r);
                    found = groups.Count - 1;
                }
                groups[found].Add(i);
                spans[found] = RectangleF.Union(spans[found], r);
            }
            return groups;
        }

        /// <summary>
        /// Orders the group from left to right, or from bottom to top.
        /// </summary>
        public static void SortSelectionIndexes(this List<BaseSprite> items, List<int> group, SpacingDirection direction, PositioningLayer positionLayer)
        {
            group.Sort((a, b) =>
            {
                RectangleF ra = LayerBounds((items[a] as OpeningSprite).Opening, positionLayer);
                RectangleF rb = LayerBounds((items[b] as OpeningSprite).Opening, positionLayer);
                return direction == SpacingDirection.Horizontal ? ra.Left.CompareTo(rb.Left) : ra.Top.CompareTo(rb.Top);
            });
        }

        /// <summary>
        /// The gap that spaces the sorted group evenly between its first and last opening.
        /// </summary>
        public static float CalculateSelectedElementSpacing(this List<BaseSprite> items, SpacingDirection direction, List<int> group, PositioningLayer positionLayer)
        {
            if (group.Count < 2)
                return 0;
            float total = 0;
            foreach (int i in group)
            {
                RectangleF r = LayerBounds((items[i] as OpeningSprite).Opening, positionLayer);
                total += direction == SpacingDirection.Horizontal ? r.Width : r.Height;
            }
            RectangleF first = LayerBounds((items[group[0]] as OpeningSprite).Opening, positionLayer);
            RectangleF last = LayerBounds((items[group[group.Count - 1]] as OpeningSprite).Opening, positionLayer);
            float span = direction == SpacingDirection.Horizontal ? last.Right - first.Left : last.Bottom - first.Top;
            return (span - total) / (group.Count - 1);
        }

        /// <summary>
        /// Keeps the first opening of the sorted group and places each next one the given gap
        /// after the one before it.
        /// </summary>
        public static void SpaceMatElements(this List<BaseSprite> items, List<int> group, SpacingDirection direction, float spacing, PositioningLayer positionLayer)
        {
            for (int k = 1; k < group.Count; k++)
            {
                RectangleF prev = LayerBounds((items[group[k - 1]] as OpeningSprite).Opening, positionLayer);
                RectangleF r = LayerBounds((items[group[k]] as OpeningSprite).Opening, positionLayer);
                if (direction == SpacingDirection.Horizontal)
                    MoveBy(items[group[k]], prev.Right + spacing - r.Left, 0);
                else
                    MoveBy(items[group[k]], 0, prev.Bottom + spacing - r.Top);
            }
        }
    }
}
