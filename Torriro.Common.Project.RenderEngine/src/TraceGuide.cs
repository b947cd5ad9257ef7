/*
 * Wraps a Guide, a straight line with a direction and a world-space location, so the trace viewer
 * can move, draw and hit-test it. Assigning Location writes through to the Guide and recomputes
 * screenPosition through UpdatePosition, which needs traceViewer to be a DesignEditor for the
 * world-to-screen conversion. The line always spans the whole design: GetBoundsRec does so in
 * world units, UpdatePosition across the design stage, and Paint across the stage plus a margin.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Common.Project.RenderEngine
{
	//================
	//= TraceGuide   =
	//================
	public class TraceGuide : TraceElement
	{
		//=============
		//= Construct =
		//=============
		public TraceGuide(TraceViewer traceViewer, Guide guide)
			: base(traceViewer, guide, TraceElementType.Guide)
		{
		}

		//===========
		//= Methods =
		//===========
		public override TraceElement Clone()
		{
			Guide guide = this.element as Guide;
			// The clone gets its own Guide with the same direction and location, so moving the
			// clone leaves this guide untouched.
			return new TraceGuide(this.traceViewer, new Guide(guide.Direction, guide.Location)) { screenPosition = this.screenPosition, selected = this.selected, index = this.index };
		}

		//================
		//= Properties   =
		//================
		public PointD Location
		{
			get 
			{ 
				Guide guide = this.element as Guide;
				// Returns a fresh copy; only assigning Location moves the guide.
				return new PointD(guide.Location.X, guide.Location.Y);
			}
			set
			{
				(this.element as Guide).Location = value.ToPointF();
				this.UpdatePosition();
			}
		}
		public GuideDirection Direction
		{
			get { return (this.element as Guide).Direction; }
			set { (this.element as Guide).Direction = value; }
		}

		//===============
		//= Overridden  =
		//===============
		public override RectangleF GetBoundsRec()
		{
			// Bounds are zero-thick and run the full design size; e.g. a horizontal guide at Y 50
			// on an 800-wide design gives (0, 50, 800, 0).
			if (this.Direction == GuideDirection.Horizontal)
			{ return new RectangleF(0, (float)this.Location.Y, this.traceViewer.DesignSize.Width, 0); }
			else
			{ return new RectangleF((float)this.Location.X, 0, 0, this.traceViewer.DesignSize.Height); }
		}

		public override void UpdatePosition()
		{
			Guide guide = this.element as Guide;
			PointF loc = (this.traceViewer as DesignEditor).WorldToScreen(guide.Location);
			if (guide.Direction == GuideDirection.Horizontal)
			{ this.screenPosition = new RectangleF(this.traceViewer.DesignStage.X, loc.Y, this.traceViewer.DesignStage.Width, 0); }
			else
			{ this.screenPosition = new RectangleF(loc.X, this.traceViewer.DesignStage.Y, 0, this.traceViewer.DesignStage.Height); }
		}

		public override void Paint(Graphics g, bool flattened)
		{
			RectangleF bounds = this.traceViewer.DesignStage;
			int padding = (this.traceViewer.BoundsPadding * this.traceViewer.DesignScale).ToInt<float>();
			// Example: BoundsPadding 10 at DesignScale 1.5 gives padding 15, so the stage grows by
			// 33 pixels on every side.
			bounds.Inflate(18 + padding, 18 + padding);
			bounds.Offset(this.traceViewer.AutoScrollPosition.X, this.traceViewer.AutoScrollPosition.Y);
			// The 3-pixel translucent black pen draws a shadow first, then the 1-pixel red pen
			// draws over it.
			Pen pen = new Pen(Color.FromArgb(64, 0, 0, 0), 3);
			Pen pen2 = new Pen(Color.Red, 1);

			Guide guide = this.element as Guide;
			PointF loc = (this.traceViewer as DesignEditor).WorldToScreen(guide.Location);
			if (guide.Direction == GuideDirection.Horizontal)
			{
				g.DrawLine(pen, bounds.Left + 1, loc.Y, bounds.Right - 1, loc.Y);
				g.DrawLine(pen2, bounds.Left + 1, loc.Y, bounds.Right - 1, loc.Y);
				if (this.selected)
				{
					RenderUtil.PaintHandle(g, new PointF(bounds.X, loc.Y), 9, Color.Red, false);
					RenderUtil.PaintHandle(g, new PointF(bounds.Right, loc.Y), 9, Color.Red, false);
				}
			}
			else
			{
				g.DrawLine(pen, loc.X, bounds.Top + 1, loc.X, bounds.Bottom - 2);
				g.DrawLine(pen2, loc.X, bounds.Top + 1, loc.X, bounds.Bottom - 2);
				if (this.selected)
				{
					RenderUtil.PaintHandle(g, new PointF(loc.X, bounds.Y), 9, Color.Red, false);
					RenderUtil.PaintHandle(g, new PointF(loc.X, bounds.Bottom), 9, Color.Red, false);
				}
			}
		}

		public override double HitTest(PointD point)
		{
			Guide guide = this.element as Guide;
			PointF loc = this.traceViewer.WorldToScreen(this.Location);
			// Only the distance across the line counts, in screen pixels; e.g. a horizontal guide
			// at screen Y 120 gives 2 for a point at Y 122 and 9999 for Y 125.
			double dist = guide.Direction == GuideDirection.Horizontal ? Math.Abs(loc.Y - point.Y) : Math.Abs(loc.X - point.X);
			return dist > 3 ? 9999 : dist;
		}

		//==============
		//= Public     =
		//==============
		public void Relocate(double dX, double dY)
		{
			Guide guide = this.element as Guide;
			this.Location = new PointD(guide.Location.X + dX, guide.Location.Y + dY);
			this.UpdatePosition();
		}

		//==============
		//= IContained =
		//==============
		public override PointD GetPositionDelta()
		{
			RectangleF boundsSR = (this.traceViewer as DesignEditor).WorldToScreen(this.GetBoundsRec());
			// The screen offset is divided by DesignScale to get world units; X is screen minus
			// bounds while Y is bounds minus screen.
			return new PointD(
				(this.screenPosition.X - boundsSR.X) / this.traceViewer.DesignScale,
				(boundsSR.Y - this.screenPosition.Y) / this.traceViewer.DesignScale);
		}
		public override bool IsBoundedBy(RectangleF bounds)
		{
			//check and see if the bounding rec either contains the element rec or the element rec intersects the bounding rec 
			RectangleF boundsSR = (this.traceViewer as DesignEditor).WorldToScreen(this.GetBoundsRec());
			// Contains still matters: a zero-thick guide lying exactly on an edge of bounds fails
			// IntersectsWith's strict comparisons but passes Contains when its span fits inside.
			return bounds.Contains(boundsSR) || bounds.IntersectsWith(boundsSR);
		}
	}
}
