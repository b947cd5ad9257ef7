/*
 * Draws a dashed outline for a rectangle that follows the mouse in a design editor.
 * SetPositionFromSize places the region at the cursor in the editor's client coordinates. Paint
 * outlines four of the handle points, shifted by the editor's scroll offset. The constructor turns
 * off handles and rotation, so the control only ever shows the outline.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Common.Project.RenderEngine
{
    public class DragSelectionControl : SizeRegionControl
    {
        public DragSelectionControl( DesignEditor container )
        {
            allowRotation = false;
            showHandles = false;
            this.Container = container;
        }

        public void SetPositionFromSize( SizeF size )
        {
            Point pt = this.Container.PointToClient( Cursor.Position );
            // Y is moved up by the height so the cursor sits on the lower-left corner; e.g. a
            // 100x40 size with the cursor at (50, 200) gives a rectangle from (50, 160) to (150,
            // 200).
            RectangleF bounds = new RectangleF( (float)pt.X, pt.Y - size.Height, size.Width, size.Height );
            this.ScreenPosition = bounds;
        }

        public override void Paint( Graphics g )
        {
            PointF[] points = new PointF[ handlePoints.Length ];
            for ( int index = 0; index < points.Length; index++ )
            {
                points[ index ] = PointF.Add( handlePoints[ index ], new Size( this.Container.AutoScrollPosition.X, this.Container.AutoScrollPosition.Y ) );
            }
            // Every other handle point (0, 2, 4, 6) becomes a corner of the polygon, so
            // handlePoints must hold at least seven entries.
            PointF[] pf = new PointF[] { points[ 0 ], points[ 2 ], points[ 4 ], points[ 6 ] };

            // The outline is drawn twice, first as a wide translucent black stroke and then as a
            // one-pixel white dashed stroke on top of it.
            Pen p = new Pen( Color.FromArgb( 64, Color.Black ), 3 );
            g.DrawPolygon( p, pf );
            p.Color = Color.White;
            p.DashStyle = DashStyle.Custom;
            p.DashPattern = new float[] { 4, 4 };
            p.Width = 1;
            g.DrawPolygon( p, pf );
            p.Dispose();
        }
    }
}
