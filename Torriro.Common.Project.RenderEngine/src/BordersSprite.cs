/*
 * Holds one BordersElement and draws it on the design view as a rectangle with two centre lines,
 * mapping the four margins to screen coordinates through ProjectViewer. Margins count inward from
 * the outside edges, with bottom taken as a world Y value. UpdatePosition must run after the
 * margins change so that screenPosition, which painting and hit testing use, stays current.
 * BordersControl writes the margins and calls UpdatePosition during drags.
 */
using System;
using System.Drawing;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.DesignEngine;
using System.Windows.Forms;
using Torriro.Common.Core;

namespace Torriro.Common.Project.RenderEngine
{
    public class BordersSprite : BaseSprite
    {
        #region Fields.

        BordersElement borders;
        ProjectViewer projectView;

        #endregion

        /// <summary>
        /// Throws ArgumentNullException for a null viewer; borders is passed to the base without a
        /// check. The screen rectangle is computed at once.
        /// </summary>
        public BordersSprite(ProjectViewer projectView, BordersElement borders)
            : base(borders)
        {
            if (projectView == null)
            {
                throw new ArgumentNullException("projectView");
            }
            this.borders = borders;
            this.projectView = projectView;
            UpdatePosition();
        }

        public override BaseSprite Clone()
        {
             // The copy shares the same viewer but gets its own cloned BordersElement.
             return new BordersSprite(projectView, (BordersElement)borders.Clone());
        }

        #region Properties.

        public BordersElement Borders { get { return borders; } }
        public ProjectViewer ProjectView { get { return projectView; } }

        #endregion

        #region Update Methods.
        
        /// <summary>
        /// Maps the top-left corner (Left, OutsideHeight - Top) and the bottom-right corner
        /// (OutsideWidth - Right, Bottom) to screen, then normalises with Min and Abs because the
        /// mapping can flip Y. Example: outside 20 by 16 with margins 2, 2, 3, 4 gives world
        /// corners (2, 14) and (17, 4).
        /// </summary>
        public override void UpdatePosition()
        {
            PointF p1 = projectView.WorldToScreen(
                new PointF(borders.Left, projectView.OutsideHeight - borders.Top));
            PointF p2 = projectView.WorldToScreen(
                new PointF(projectView.OutsideWidth - borders.Right, borders.Bottom));
            screenPosition = new RectangleF(
                Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Abs(p1.X - p2.X), Math.Abs(p1.Y - p2.Y));
        }

        #endregion

        #region Paint Methods.

        public override void Paint(Graphics g)
        {
            // Centre of the rectangle; the centre lines span the whole scrolled design rect, not
            // just the rectangle.
            float x = screenPosition.Width / 2 + screenPosition.Left;
            float y = screenPosition.Height / 2 + screenPosition.Top;
            ProjectViewer view = this.projectView;
            Pen pen;
            RectangleF rect = view.GetScrolledDesignRect();
            
            // Draw a shadow to make the center lines stand out.
            if (view.BorderSnapsEnabled)
            {
                pen = new Pen(Color.FromArgb(128, 0, 0, 0), 3);
                g.DrawLine(pen, x, rect.Top, x, rect.Bottom);
                g.DrawLine(pen, rect.Left, y, rect.Right, y);
                g.DrawRectangle(pen, screenPosition.X, screenPosition.Y, screenPosition.Width, screenPosition.Height);
            }
            // Opaque green over the shadow when snaps are on, faded green otherwise.
            if (view.BorderSnapsEnabled)
            {
                pen = new Pen(Color.FromArgb(0x00, 0xdf, 0x00), 1);
            }
            else
            {
                pen = new Pen(Color.FromArgb(100, 0x00, 0xdf, 0x00), 1);
            }
            g.DrawLine(pen, x, rect.Top, x, rect.Bottom);
            g.DrawLine(pen, rect.Left, y, rect.Right, y);
            g.DrawRectangle(pen, screenPosition.X, screenPosition.Y, screenPosition.Width, screenPosition.Height);
        }

        #endregion

        #region Hit Testing.

        /// <summary>
        /// Reports an edge hit within 5 pixels of either centre line (limited to the stage extent)
        /// or within a 10 pixel band straddling the outline. The interior and points away from
        /// these lines hit nothing.
        /// </summary>
        public override HitTestType HitTest(PointF p, bool testAlpha)
        {
            float x = screenPosition.Width / 2 + screenPosition.Left;
            float y = screenPosition.Height / 2 + screenPosition.Top;
            float size = 5;
            
            RectangleF outRect = new RectangleF(screenPosition.Location, screenPosition.Size);
            outRect.Inflate(size, size);
            RectangleF inRect = new RectangleF(screenPosition.Location, screenPosition.Size);
            inRect.Inflate(-size, -size);
            ProjectViewer view = this.projectView;
            if ((Math.Abs(x - p.X) <= size && p.Y >= view.DesignStage.Y && p.Y <= view.DesignStage.Y + view.DesignStage.Height) ||
                (Math.Abs(y - p.Y) <= size && p.X >= view.DesignStage.X && p.X <= view.DesignStage.X + view.DesignStage.Width) ||
                (outRect.Contains(p) && !inRect.Contains(p)))
            {
                return HitTestType.EdgeHit;
            }
            return HitTestType.HitNothing;
        }

        public override System.Drawing.RectangleF HitTestScreenPosition
        {
            get
            {
                // Grown by 2 pixels so that points on the outline still fall inside.
                return RectangleF.Inflate(screenPosition, 2, 2);
            }
        }

        public override bool HitTestAlways { get { return true; } }

        #endregion

        #region Interactivity Methods.

        internal void Relocate(PointF oldLocation, PointF newLocation)
        {
            // Determine where we clicked in the design.
            PointF worldStart = ProjectView.ScreenToWorld(oldLocation);
            PointF worldEnd = ProjectView.ScreenToWorld(newLocation);
            // The screen rectangle is rebuilt from the margins as they stand.
            UpdatePosition();
        }

        #endregion
    }
}
