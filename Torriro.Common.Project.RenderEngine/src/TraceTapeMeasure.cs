/*
 * Represents a tape measure between two world points, each of which can be attached to a handle of
 * a circuit entity. Setting either location writes through to the TapeMeasure and calls
 * UpdatePosition, which refreshes the screen rectangle and the cached lengths that Paint labels.
 * The measure is drawn as a right triangle with its corner at (Location2.X, Location1.Y), and
 * HitTest uses the same triangle. UpdateAttached moves an attached end onto the matching handle of
 * a replacement entity.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Common.Project.RenderEngine
{
	//=====================
	//= TraceTapeMeasure  =
	//=====================
	public class TraceTapeMeasure : TraceElement
	{
		//===========
		//= Members =
		//===========
		float lengthH;
		/// <summary>
		/// Cached leg lengths in world units: width is horizontal, height is vertical and lengthH
		/// is the diagonal. CalculateLengths is the only code that refreshes them.
		/// </summary>
		float width;
		float height;
		EntityHandle attachedToHandle1;
		EntityHandle attachedToHandle2;
		/// <summary>
		/// A null entity means that end is free; the paired handle names the point on the entity
		/// that the end is fixed to.
		/// </summary>
		CircuitEntity attachedEntity1;
		CircuitEntity attachedEntity2;

		//=============
		//= Construct =
		//=============
		public TraceTapeMeasure(TraceViewer traceViewer, TapeMeasure tapeMeasure)
			: base(traceViewer, tapeMeasure, TraceElementType.TapeMeasure)
		{
		}

		//===========
		//= Methods =
		//===========
		public override TraceElement Clone()
		{
			TapeMeasure c = this.element as TapeMeasure;
			TraceTapeMeasure clone = new TraceTapeMeasure(this.traceViewer, new TapeMeasure(c.Location1, c.Location2)) { screenPosition = this.screenPosition, selected = this.selected, index = this.index };
			// The clone recomputes its lengths from its own endpoints, and its attached entities
			// are copies made by CloneEntity, not the originals.
			clone.CalculateLengths();
			clone.attachedEntity1 = this.attachedEntity1 != null ? TraceCircuitControl.CloneEntity(this.attachedEntity1) : null;
			clone.attachedEntity2 = this.attachedEntity2 != null ? TraceCircuitControl.CloneEntity(this.attachedEntity2) : null;
			clone.attachedToHandle1 = this.attachedToHandle1;
			clone.attachedToHandle2 = this.attachedToHandle2;
			return clone; 
		}

		//================
		//= Properties   =
		//================
		public float Width
		{
			get { return this.width; }
		}
		public float Height
		{
			get { return this.height; }
		}
		public PointD Location1
		{
			get 
			{ 
				TapeMeasure tapeMeasure = this.element as TapeMeasure;
				return new PointD(tapeMeasure.Location1.X, tapeMeasure.Location1.Y);
			}
			set
			{
				(this.element as TapeMeasure).Location1 = value.ToPointF();
				this.UpdatePosition();
			}
		}
		public PointD Location2
		{
			get 
			{ 
				TapeMeasure tapeMeasure = this.element as TapeMeasure;
				return new PointD(tapeMeasure.Location2.X, tapeMeasure.Location2.Y);
			}
			set
			{
				(this.element as TapeMeasure).Location2 = value.ToPointF();
				this.UpdatePosition();
			}
		}
		public EntityHandle AttachedToHandle1
		{
			get { return this.attachedToHandle1; }
		}
		public EntityHandle AttachedToHandle2
		{
			get { return this.attachedToHandle2; }
		}
		public CircuitEntity AttachedEntity1
		{
			get { return this.attachedEntity1; }
			set { this.attachedEntity1 = value; }
		}
		public CircuitEntity AttachedEntity2
		{
			get { return this.attachedEntity2; }
			set { this.attachedEntity2 = value; }
		}

		//===============
		//= Overridden  =
		//===============
		public override RectangleF GetBoundsRec()
		{
			// Example: Location1 (10, 40) and Location2 (30, 20) give (10, 20, 20, 20), whichever
			// end is which.
			PointF location = new PointF((float)Math.Min(this.Location1.X, this.Location2.X), (float)Math.Min(this.Location1.Y, this.Location2.Y));
			SizeF size = new SizeF((float)Math.Abs(this.Location2.X - this.Location1.X), (float)Math.Abs(this.Location2.Y - this.Location1.Y));
			return new RectangleF(location, size);
		}

		public void AttachEntity(CircuitEntity entity, PointD location, EntityHandle handle, TraceTapeMeasureHandle tapeHandle)
		{
			if (entity == null) { throw new ArgumentNullException("entity"); }
			// A tape handle other than Location1 or Location2 changes nothing; assigning the
			// location also refreshes the screen rectangle and lengths.
			if (tapeHandle == TraceTapeMeasureHandle.Location1)
			{
				this.attachedEntity1 = entity;
				this.attachedToHandle1 = handle;
				this.Location1 = location;
			}
			else if (tapeHandle == TraceTapeMeasureHandle.Location2)
			{
				this.attachedEntity2 = entity;
				this.attachedToHandle2 = handle;
				this.Location2 = location;
			}
		}
		public void UpdateAttached(CircuitEntity originalEntity, CircuitEntity newEntity)
		{
			// Because of the else-if, when one entity holds both ends, a single call moves only
			// end 1.
			if (this.attachedEntity1 == originalEntity)
			{
				// The end moves to where the same handle lies on the replacement entity.
				PointD newHandlePoint = this.traceViewer.GetEntityHandlePoint(newEntity, this.attachedToHandle1);
				this.AttachEntity(newEntity, newHandlePoint, this.attachedToHandle1, TraceTapeMeasureHandle.Location1);
			}
			else if (this.attachedEntity2 == originalEntity)
			{
				PointD newHandlePoint = this.traceViewer.GetEntityHandlePoint(newEntity, this.attachedToHandle2);
				this.AttachEntity(newEntity, newHandlePoint, this.attachedToHandle2, TraceTapeMeasureHandle.Location2);
			}
		}
		public void Detach(TraceTapeMeasureHandle tapeHandle)
		{
			if (tapeHandle == TraceTapeMeasureHandle.Location1)
			{
				// Detaching keeps the current location; only the link to the entity is cleared.
				this.attachedEntity1 = null;
				this.attachedToHandle1 = EntityHandle.None;
			}
			else if (tapeHandle == TraceTapeMeasureHandle.Location2)
			{
				this.attachedEntity2 = null;
				this.attachedToHandle2 = EntityHandle.None;
			}
		}
		public bool IsAttached
		{
			get { return this.attachedEntity1 != null || this.attachedEntity2 != null; }
		}
		public override void UpdatePosition()
		{
			TapeMeasure tm = this.element as TapeMeasure;
			PointF p1 = (this.traceViewer as DesignEditor).WorldToScreen(tm.Location1);
			PointF p2 = (this.traceViewer as DesignEditor).WorldToScreen(tm.Location2);
			this.screenPosition = new RectangleF(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Abs(p1.X - p2.X), Math.Abs(p1.Y - p2.Y));
			this.CalculateLengths();
		}
		private void CalculateLengths()
		{
			TapeMeasure tm = this.element as TapeMeasure;
			// The corner (Location2.X, Location1.Y) splits the path; e.g. ends (0, 0) and (30, 40)
			// give legs from (0, 0) to (30, 0) and from (30, 0) to (30, 40).
			this.width = MathUtil.Distance(new PointF(tm.Location1.X, tm.Location1.Y), new PointF(tm.Location2.X, tm.Location1.Y));
			this.height = MathUtil.Distance(new PointF(tm.Location2.X, tm.Location1.Y), new PointF(tm.Location2.X, tm.Location2.Y));
			this.lengthH = MathUtil.Distance(tm.Location1, tm.Location2);
		}
		public override void Paint(Graphics g, bool flattened)
		{
			// The caller's smoothing mode is restored at the end, since DrawLines switches
			// antialiasing off and on.
			SmoothingMode mode = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			TapeMeasure tm = this.element as TapeMeasure;
			PointF p1 = (this.traceViewer as DesignEditor).WorldToScreen(tm.Location1);
			PointF p2 = (this.traceViewer as DesignEditor).WorldToScreen(tm.Location2);
			// There are three passes over the same lines: a 3-pixel translucent black shadow, a
			// 1-pixel yellow line, then a translucent dotted overlay with 1 on and 5 off.
			Pen pen = new Pen(Color.FromArgb(160, 0, 0, 0), 3);
			this.DrawLines(g, pen, p1, p2);
			pen.Color = Color.Yellow;
			pen.Width = 1;
			this.DrawLines(g, pen, p1, p2);
			pen.Color = Color.FromArgb(92, Color.Black);
			pen.DashOffset = 5;
			pen.DashStyle = DashStyle.Custom;
			pen.DashPattern = new float[]{1, 5};
			this.DrawLines(g, pen, p1, p2);

			// Handles show whenever the viewer's selection type is TapeMeasure, not only for this
			// measure; red marks an attached end and yellow a free end.
			if (this.traceViewer.SelectedObject == SelectedObject.TapeMeasure)
			{
				RenderUtil.PaintHandle(g, p1, 9, this.attachedEntity1 != null ? Color.Red : Color.Yellow, false);
				RenderUtil.PaintHandle(g, p2, 9, this.attachedEntity2 != null ? Color.Red : Color.Yellow, false);
			}
			else
			{
				this.DrawTick(g, p1, this.attachedEntity1 != null ? Color.Red : Color.Yellow);
				this.DrawTick(g, p2, this.attachedEntity2 != null ? Color.Red : Color.Yellow);
			}

			PointF pt = MathUtil.MidPoint(p1, p2);
			this.DrawTick(g, pt, Color.White);
			Imaging.DrawTextWithBackground(g, CoreGlobals.SizeValueToString(this.lengthH), this.traceViewer.Font, pt);

			// Width is labelled at the middle of the horizontal leg, and height below it at the
			// middle of the vertical leg.
			pt = MathUtil.MidPoint(p1, new PointF(p2.X, p1.Y));
			this.DrawTick(g, pt, Color.White);
			Imaging.DrawTextWithBackground(g, CoreGlobals.SizeValueToString(this.width), this.traceViewer.Font, pt);

			pt = MathUtil.MidPoint(p2, new PointF(p2.X, p1.Y));
			this.DrawTick(g, pt, Color.White);
			Imaging.DrawTextWithBackground(g, CoreGlobals.SizeValueToString(this.height), this.traceViewer.Font, pt);

			g.SmoothingMode = mode;
		}

		private void DrawLines(Graphics g, Pen pen, PointF screenPt1, PointF screenPt2)
		{
			g.DrawLine(pen, screenPt1, screenPt2);

			// The axis-aligned legs are drawn without antialiasing, a leg under 1 pixel is
			// skipped, and antialiasing is turned back on afterwards, as Paint expects.
			g.SmoothingMode = SmoothingMode.None;
			if (Math.Abs(screenPt1.X - screenPt2.X) >= 1) { g.DrawLine(pen, screenPt1.X, screenPt1.Y, screenPt2.X, screenPt1.Y); }
			if (Math.Abs(screenPt1.Y - screenPt2.Y) >= 1) { g.DrawLine(pen, screenPt2.X, screenPt1.Y, screenPt2.X, screenPt2.Y); }
			g.SmoothingMode = SmoothingMode.AntiAlias;
		}
		private void DrawTick(Graphics g, PointF point, Color color)
		{
			// The 5x5 square starts 2 pixels up and left so the point falls on its middle pixel.
			RectangleF tick = new RectangleF(point.X - 2, point.Y - 2, 5, 5);
			g.FillRectangle(new SolidBrush(color), tick);
			g.DrawRectangle(Pens.Black, tick.X, tick.Y, tick.Width, tick.Height);
		}

		public override double HitTest(PointD point)
		{
			TapeMeasure tm = this.element as TapeMeasure;
			PointF p1 = (this.traceViewer as DesignEditor).WorldToScreen(tm.Location1);
			PointF p2 = (this.traceViewer as DesignEditor).WorldToScreen(tm.Location2);
			PointF p3 = new PointF(p2.X, p1.Y);
			bool hit = false;
			// A measure under 3 screen pixels wide is tested as a band 6 pixels wide; e.g. p1
			// (100, 100) and p2 (101, 200) accept X 97 to 103 with Y 100 to 200.
			if (Math.Abs(p1.X - p2.X) < 3)
			{
				hit = (point.X >= p1.X - 3) && (point.X <= p1.X + 3) && 
					(point.Y >= Math.Min(p1.Y, p2.Y)) && (point.Y <= Math.Max(p1.Y, p2.Y));
			}
			else if (Math.Abs(p1.Y - p2.Y) < 3)
			{
				hit = (point.Y >= p1.Y - 3) && (point.Y <= p1.Y + 3) &&
					(point.X >= Math.Min(p1.X, p2.X)) && (point.X <= Math.Max(p1.X, p2.X));
			}
			else
			{
				// Otherwise the whole triangle of p1, p2 and the corner counts, not just the drawn
				// lines.
				hit = Geometry.PointInPolygon(new PointF[] { p1, p2, p3 }, point.ToPointF());
			}
			// Unlike the guide's hit test, this returns no distance: 0 is a hit and 9999 a miss.
			return hit ? 0 : 9999;
		}

		//==============
		//= Internal   =
		//==============
		internal TraceTapeMeasureHandle HandleHitTest(PointD point)
		{
			PointD worldPt = new PointD(this.traceViewer.ScreenToWorld(point.ToPointF()));
			// The test runs in world units, and Location1 is checked first, so it wins when both
			// ends are near.
			if (this.traceViewer.PointsAreNear(worldPt, this.Location1)) { return TraceTapeMeasureHandle.Location1; }
			if (this.traceViewer.PointsAreNear(worldPt, this.Location2)) { return TraceTapeMeasureHandle.Location2; }
			return TraceTapeMeasureHandle.None;
		}
		internal void Relocate(double dX, double dY)
		{
			TapeMeasure tm = this.element as TapeMeasure;
			// Each setter refreshes in turn; the final UpdatePosition leaves position and lengths
			// matching both moved ends.
			this.Location1 = new PointD(tm.Location1.X + dX, tm.Location1.Y + dY);
			this.Location2 = new PointD(tm.Location2.X + dX, tm.Location2.Y + dY);
			this.UpdatePosition();
		}
		internal void Resize(PointD location1, PointD location2)
		{
			this.Location1 = location1;
			this.Location2 = location2;
			this.UpdatePosition();
		}

		//==============
		//= IContained =
		//==============
		public override PointD GetPositionDelta()
		{
			RectangleF boundsSR = (this.traceViewer as DesignEditor).WorldToScreen(this.GetBoundsRec());
			// The screen offset is divided by DesignScale, with the Y difference taken bounds
			// minus screen.
			return new PointD(
				(this.screenPosition.X - boundsSR.X) / this.traceViewer.DesignScale,
				(boundsSR.Y - this.screenPosition.Y) / this.traceViewer.DesignScale);
		}
		public override bool IsBoundedBy(RectangleF bounds)
		{
			//check and see if the bounding rec either contains the element rec or the element rec intersects the bounding rec 
			RectangleF boundsSR = (this.traceViewer as DesignEditor).WorldToScreen(this.GetBoundsRec());
			// Contains also covers a zero-width or zero-height measure lying on an edge of bounds,
			// which the strict comparisons of IntersectsWith reject.
			return bounds.Contains(boundsSR) || bounds.IntersectsWith(boundsSR);
		}
	}
}
