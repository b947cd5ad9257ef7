/*
 * Moves, measures and snaps the selected guides as a group. MoveElement passes world deltas to a
 * TraceGuide's Relocate. GetSelectedBounds reduces the selection to the span the guide positions
 * cover. CheckForSnaps gathers candidates from the parent circuit of every visible object and from
 * every tape measure, then runs ProcessSnaps and CleanUp in that order. A side of a target is
 * tested only when GetLocationsInViewPort reports it. AddSnap keeps a candidate only within 8
 * screen pixels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.UI;

namespace Torriro.Common.Project.RenderEngine
{
	//=======================
	//= TraceGuideControl   =
	//=======================
	public class TraceGuideControl : TraceElementControl
	{
		//=============
		//= Construct =
		//=============
		public TraceGuideControl(TraceViewer traceViewer)
			: base(traceViewer)
		{
		}

		//===========
		//= Methods =
		//===========
		public override void MoveElement(TraceElement element, double dX, double dY)
		{
			(element as TraceGuide).Relocate(dX, dY);
		}

		public override RectangleF GetSelectedBounds()
		{
			// A single guide returns its full-span bounds unchanged.
			if (this.selected.Count == 1)
			{
				return this.selected[0].GetBoundsRec();
			}
			SizeF pictureBounds = (this.Container as TraceViewer).DesignSize;
			float left = 1000000f;
			float top = 1000000f;
			float right = -1000000f;
			float bottom = -1000000f;
			for (int i = 0; i < this.selected.Count; i++)
			{
				RectangleF rec = this.selected[i].GetBoundsRec();
				// Edges at 0 or at the design size are skipped because every guide spans the whole
				// design on one axis; e.g. on an 800x600 design a horizontal guide (0, 40, 800, 0)
				// and a vertical guide (100, 0, 0, 600) give (100, 40, 0, 0).
				if (rec.Left < left && rec.Left > 0) { left = rec.Left; }
				if (rec.Top < top && rec.Top > 0) { top = rec.Top; }
				if (rec.Right > right && rec.Right < pictureBounds.Width) { right = rec.Right; }
				if (rec.Bottom > bottom && rec.Bottom < pictureBounds.Height) { bottom = rec.Bottom; }
			}
			// If no edge qualified on an axis, as with only horizontal guides or an empty
			// selection, the ±1000000 starting values remain and that size comes out negative.
			return new RectangleF(left, top, right - left, bottom - top);
		}

		public override Snaps CheckForSnaps()
		{
			Snaps snaps = new Snaps();
			TraceViewer traceViewer = this.Container as TraceViewer;
			foreach (TraceObject traceObject in traceViewer.VisibleObjects)
			{
				// A circuit is visited once per visible object whose Parent it is.
				this.AddCircuitSnaps(snaps, traceObject.Parent);
			}
			foreach (TraceTapeMeasure tapeMeasure in traceViewer.TapeMeasures)
			{
				this.AddTapeMeasureSnaps(snaps, tapeMeasure);
			}
			snaps.ProcessSnaps(this);
			snaps.CleanUp();
			return snaps;
		}

		private void AddCircuitSnaps(Snaps snaps, TraceCircuit circuit)
		{
			List<SnapLocation> snapLocsToTest = this.GetLocationsInViewPort(circuit.ScreenPosition);
			// Deltas are in screen pixels: the selection's outermost point on a side minus the
			// same side of the circuit's screen rectangle.
			if (snapLocsToTest.IndexOf(SnapLocation.Left) != -1)
			{ this.AddSnap(snaps, this.LeftMost.X - circuit.ScreenPosition.Location.X, SnapLocation.Left, this.LeftMostPoints, circuit.LeftMostPoints, HandleLocation.CenterLeft); }
			if (snapLocsToTest.IndexOf(SnapLocation.Right) != -1)
			{ this.AddSnap(snaps, this.RightMost.X - (circuit.ScreenPosition.Location.X + circuit.ScreenPosition.Width), SnapLocation.Right, this.RightMostPoints, circuit.RightMostPoints, HandleLocation.CenterRight); }
			// For Top and Bottom the closest points come from the circuit's opposite extreme:
			// bottom-most points for Top and top-most points for Bottom.
			if (snapLocsToTest.IndexOf(SnapLocation.Top) != -1)
			{ this.AddSnap(snaps, this.TopMost.Y - circuit.ScreenPosition.Location.Y, SnapLocation.Top, this.TopMostPoints, circuit.BottomMostPoints, HandleLocation.TopCenter); }
			if (snapLocsToTest.IndexOf(SnapLocation.Bottom) != -1)
			{ this.AddSnap(snaps, this.BottomMost.Y - (circuit.ScreenPosition.Location.Y + circuit.ScreenPosition.Height), SnapLocation.Bottom, this.BottomMostPoints, circuit.TopMostPoints, HandleLocation.BottomCenter); }
			PointF clicked = new PointF(
				circuit.ScreenPosition.Location.X + (circuit.ScreenPosition.Width / 2),
				circuit.ScreenPosition.Location.Y + (circuit.ScreenPosition.Height / 2));
			// A closed circuit also offers the centre of its screen rectangle as a target on all
			// four sides, provided that centre is in the viewport.
			if (circuit.Circuit.Closed && this.IsPointInViewPort(clicked))
			{
				this.AddSnap(snaps, this.LeftMost.X - clicked.X, SnapLocation.Left, this.LeftMostPoints, new PointF[]{ clicked }, HandleLocation.CenterLeft);
				this.AddSnap(snaps, this.RightMost.X - clicked.X, SnapLocation.Right, this.RightMostPoints, new PointF[]{ clicked }, HandleLocation.CenterRight);
				this.AddSnap(snaps, this.TopMost.Y - clicked.Y, SnapLocation.Top, this.TopMostPoints, new PointF[]{ clicked }, HandleLocation.TopCenter);
				this.AddSnap(snaps, this.BottomMost.Y - clicked.Y, SnapLocation.Bottom, this.BottomMostPoints, new PointF[]{ clicked }, HandleLocation.BottomCenter);
			}
		}

		private void AddTapeMeasureSnaps(Snaps snaps, TraceTapeMeasure tapeMeasure)
		{
			// Unlike circuits, tape measures are skipped entirely when the selection bounds fall
			// outside the viewport.
			if (!this.IsBoundsInViewPort(this.SelectionBounds)) { return; }
			List<SnapLocation> snapLocsToTest = this.GetLocationsInViewPort(tapeMeasure.ScreenPosition);
			if (snapLocsToTest.IndexOf(SnapLocation.Left) != -1)
			{ this.AddSnap(snaps, this.LeftMost.X - tapeMeasure.ScreenPosition.Location.X, SnapLocation.Left, this.LeftMostPoints, tapeMeasure.LeftMostPoints, HandleLocation.CenterLeft); }
			if (snapLocsToTest.IndexOf(SnapLocation.Right) != -1)
			{ this.AddSnap(snaps, this.RightMost.X - (tapeMeasure.ScreenPosition.Location.X + tapeMeasure.ScreenPosition.Width), SnapLocation.Right, this.RightMostPoints, tapeMeasure.RightMostPoints, HandleLocation.CenterRight); }
			if (snapLocsToTest.IndexOf(SnapLocation.Top) != -1)
			{ this.AddSnap(snaps, this.TopMost.Y - tapeMeasure.ScreenPosition.Location.Y, SnapLocation.Top, this.TopMostPoints, tapeMeasure.BottomMostPoints, HandleLocation.TopCenter); }
			if (snapLocsToTest.IndexOf(SnapLocation.Bottom) != -1)
			{ this.AddSnap(snaps, this.BottomMost.Y - (tapeMeasure.ScreenPosition.Location.Y + tapeMeasure.ScreenPosition.Height), SnapLocation.Bottom, this.BottomMostPoints, tapeMeasure.TopMostPoints, HandleLocation.BottomCenter); }
		}

		private void AddSnap(Snaps snaps, float delta, SnapLocation snapLocation, PointF[] selectionPts, PointF[] circuitPts, HandleLocation anchorHandle)
		{
			PointF pt1;
			PointF pt2;
			// The closest pair is found before the distance check and becomes the snap's two
			// endpoints.
			Geometry.FindClosestPoints(selectionPts, circuitPts, out pt1, out pt2);
			// Example: LeftMost.X 105 against a circuit edge at 100 gives delta 5 and a snap; at
			// 110 the delta is 10 and nothing is added. Tape-measure snaps are also recorded as
			// SnapTargetType.Circuit.
			if (Math.Abs(delta) <= 8) { snaps.Add(new Snap(snapLocation, SnapTargetType.Circuit, HandleLocation.None, false, pt1, pt2, anchorHandle, this)); }
		}
	}
}
