/*
 * Shows one Guide in a ProjectViewer as a line drawn across the design stage, converting between
 * the guide's world location and screen coordinates through the viewer. Changes made through
 * Location or Relocate write the world position into the Guide and then recompute the inherited
 * screenPosition, which holds only a zero-size marker on the stage edge. Painting and hit testing
 * convert the world location again on every call instead of reading that marker. The viewer's
 * GuideSnapsEnabled flag decides whether the line is drawn solid with a shadow or translucent
 * without one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Common.Project.RenderEngine
{
    public class GuideSprite : BaseSprite
    {
        /// <summary>
        /// The guide is stored as passed in, not copied, so the setters below write straight into
        /// the caller's Guide.
        /// </summary>
        private Guide guide;
        private ProjectViewer projectView;

        public GuideSprite(ProjectViewer projectView, Guide guide)
            : base(guide)
        {
            if (projectView == null)
            {
                throw new System.ArgumentNullException("projectView");
            }

            this.guide = guide;
            this.projectView = projectView;

            // Computed in the constructor so screenPosition is set before anything reads it.
            UpdatePosition();
        }

        public override BaseSprite Clone()
        {
            // The clone wraps the result of Guide.Clone and keeps the same viewer.
            return new GuideSprite(projectView, (Guide)guide.Clone());
        }

        public Guide Guide
        {
            get
            {
                return guide;
            }
        }

        public ProjectViewer ProjectView
        {
            get 
            { 
                return projectView; 
            }
        }

        public PointF Location
        {
            get 
            { 
                return guide.Location; 
            }
            set
            {
                guide.Location = value;
                UpdatePosition();
            }
        }

        public GuideDirection Direction
        {
            get 
            { 
                return guide.Direction;
            }
            set 
            { 
                guide.Direction = value; 
            }
        }

        public override void UpdatePosition()
        {
            // The marker is a zero-size rectangle with only one coordinate taken from the guide: a
            // horizontal guide sits on the stage's right edge at its screen Y, and a vertical one
            // sits on the stage's bottom edge at its screen X.
            PointF scPos = projectView.WorldToScreen(guide.Location);
            if (guide.Direction == GuideDirection.Horizontal)
            {
                screenPosition = new RectangleF(
                    projectView.DesignStage.Right, scPos.Y,
                    0, 0);
            }
            else
            {
                screenPosition = new RectangleF(
                    scPos.X, projectView.DesignStage.Bottom, 0, 0
                    );
            }
        }

        public override void Paint(Graphics g)
        {
            RectangleF renderBounds = projectView.DesignStage;
            // Inflating by 18 on every side lets the line run past the stage, and the offset then
            // shifts the rectangle by the scroll position.
            renderBounds.Inflate(18, 18);

            renderBounds.Offset(projectView.AutoScrollPosition.X, projectView.AutoScrollPosition.Y);

            // Both pens are created on each paint. With snapping on, the guide is solid 1-pixel
            // red over a 3-pixel black shadow at alpha 64. With snapping off, it is red at alpha
            // 180 and no shadow is drawn.
            Pen gShadowPen = new Pen(Color.FromArgb(64, 0, 0, 0), 3);
            Pen gGuidePen = projectView.GuideSnapsEnabled ?
                new Pen(Color.Red, 1) :
                new Pen(Color.FromArgb(180, Color.Red));
            PointF scPos = projectView.WorldToScreen(guide.Location);

            if (guide.Direction == GuideDirection.Horizontal)
            {
                if (projectView.GuideSnapsEnabled)
                {
                    g.DrawLine(gShadowPen, renderBounds.Left+1, scPos.Y, renderBounds.Right-1, scPos.Y);
                }
                g.DrawLine(gGuidePen, renderBounds.Left + 1, scPos.Y, renderBounds.Right - 1, scPos.Y);
            }
            else
            {
                if (projectView.GuideSnapsEnabled)
                {
                    // Vertical lines stop 2 pixels short of the bottom edge, while horizontal ones
                    // stop 1 pixel short of each end.
                    g.DrawLine(gShadowPen, scPos.X, renderBounds.Top + 1, scPos.X, renderBounds.Bottom - 2);
                }
                g.DrawLine(gGuidePen, scPos.X, renderBounds.Top + 1, scPos.X, renderBounds.Bottom - 2);
            }
        }

        public override RectangleF HitTestScreenPosition
        {
            get
            {
                // The hit area is a 6-pixel band centred on the line and spanning the stage, so a
                // horizontal guide at screen Y 100 is hit from Y 97 to 103.
                PointF scPos = projectView.WorldToScreen(guide.Location);
                if (guide.Direction == GuideDirection.Horizontal)
                {
                    return new RectangleF(
                        projectView.DesignStage.Left + projectView.AutoScrollPosition.X, scPos.Y - 3,
                        projectView.DesignStage.Width, 6);
                }
                else
                {
                    return new RectangleF(
                         scPos.X - 3, projectView.DesignStage.Top + projectView.AutoScrollPosition.Y,
                        6, projectView.DesignStage.Height);
                }
            }
        }

        internal void Relocate(PointF oldLocation, PointF newLocation)
        {
            // Only the world-space difference between the two screen points is added, so the guide
            // moves by the drag distance rather than jumping to the pointer. If the points map to
            // (10,20) and (15,20), a guide at (40,0) moves to (45,0). Both coordinates change
            // whatever the direction.
            PointF oldPoint = ProjectView.ScreenToWorld(oldLocation);
            PointF newPoint = ProjectView.ScreenToWorld(newLocation);
            guide.Location = new PointF(
                guide.Location.X + newPoint.X - oldPoint.X,
                guide.Location.Y + newPoint.Y - oldPoint.Y
                );
            UpdatePosition();
        }
    }
}
