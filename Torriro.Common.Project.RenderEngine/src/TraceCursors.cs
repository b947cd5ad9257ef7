/*
 * Builds the tracing editor's mouse cursors by drawing a small overlay bitmap on top of a stock
 * Windows Forms cursor, and exposes them through read-only properties. The constructor creates all
 * eleven cursors at once. The six drawing-tool cursors start from the default arrow, while the
 * point, segment, drag and rotate cursors start from the hand. Each composite keeps the hot spot
 * of its base cursor, so clicks register where the stock cursor would place them. The owner
 * releases all of them by calling Dispose; nothing else in the class frees them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Torriro.Common.UI;
using Torriro.Common.Project.RenderEngine.Properties;
using Resources = Torriro.Common.Project.RenderEngine.Properties.Resources;


namespace Torriro.Common.Project.RenderEngine
{
    public class TraceCursors : IDisposable
    {
        private Cursor drawLine;
        private Cursor drawArc;
        private Cursor drawSpline;
        private Cursor drawOval;
        private Cursor drawPoly;
        private Cursor drawStar;

        private Cursor movePoint;
        private Cursor moveSegment;
        private Cursor dragging;
        private Cursor drag;
        private Cursor rotate;


        public TraceCursors()
        {
            drawLine = SetCursorFromImage(Cursors.Default, Resources.trace_drawline);
            drawArc = SetCursorFromImage(Cursors.Default, Resources.trace_drawarc);
            drawSpline = SetCursorFromImage(Cursors.Default, Resources.trace_drawspline);
            drawOval = SetCursorFromImage(Cursors.Default, Resources.trace_drawoval);
            drawPoly = SetCursorFromImage(Cursors.Default, Resources.trace_drawpoly);
            drawStar = SetCursorFromImage(Cursors.Default, Resources.trace_drawstar);
            movePoint = SetCursorFromImage(Cursors.Hand, Resources.trace_movepoint);
            moveSegment = SetCursorFromImage(Cursors.Hand, Resources.trace_movesegment);
            dragging = SetCursorFromImage(Cursors.Hand, Resources.trace_dragging);
            drag = SetCursorFromImage(Cursors.Hand, Resources.trace_drag);
            rotate = SetCursorFromImage(Cursors.Hand, Resources.trace_rotate);
        }

        /// <summary>
        /// Paints the base cursor into a new 32x32 bitmap, then draws the overlay over it with the
        /// overlay's top-left corner at (0, 0). UIUtil.CreateCursor turns the result into a cursor,
        /// using the base cursor's hot spot X and Y. Any part of the overlay beyond 32x32 falls
        /// outside the bitmap and is lost.
        /// </summary>
        private Cursor SetCursorFromImage(Cursor cursor, Bitmap overlay)
        {
            Bitmap b = new Bitmap(32, 32);
            Graphics g = Graphics.FromImage(b);
            cursor.Draw(g, new Rectangle(0, 0, 32, 32));
            g.DrawImage(overlay, 0, 0);
            Cursor cursorCopy = UIUtil.CreateCursor(b, cursor.HotSpot.X, cursor.HotSpot.Y);

            // The Graphics and the bitmap are only needed while the composite is drawn, so both
            // are disposed once CreateCursor has returned.
            g.Dispose();
            g = null;

            b.Dispose();
            b = null;

            return cursorCopy;
        }

        /// <summary>
        /// Disposes each cursor that was created but leaves the fields pointing at the disposed
        /// objects, so the properties below must not be used after this call.
        /// </summary>
        public void Dispose()
        {
            if (drawLine != null)
                drawLine.Dispose();

            if (drawArc != null)
                drawArc.Dispose();

            if (drawSpline != null)
                drawSpline.Dispose();

            if (drawOval != null)
                drawOval.Dispose();

            if (drawPoly != null)
                drawPoly.Dispose();

            if (drawStar != null)
                drawStar.Dispose();

            if (movePoint != null)
                movePoint.Dispose();

            if (moveSegment != null)
                moveSegment.Dispose();

            if (dragging != null)
                dragging.Dispose();

            if (drag != null)
                drag.Dispose();

            if (rotate != null)
                rotate.Dispose();
        }

        public Cursor DrawLine
        {
            get { return drawLine; }
        }

        public Cursor DrawArc
        {
            get { return drawArc; }
        }

        public Cursor DrawSpline
        {
            get { return drawSpline; }
        }

        public Cursor DrawOval
        {
            get { return drawOval; }
        }

        public Cursor DrawPoly
        {
            get { return drawPoly; }
        }

        public Cursor DrawStar
        {
            get { return drawStar; }
        }

        public Cursor MovePoint
        {
            get { return movePoint; }
        }

        public Cursor MoveSegment
        {
            get { return moveSegment; }
        }

        public Cursor Dragging
        {
            get { return dragging; }
        }

        public Cursor Drag
        {
            get { return drag; }
        }

        public Cursor Rotate
        {
            get { return rotate; }
        }
    }
}
