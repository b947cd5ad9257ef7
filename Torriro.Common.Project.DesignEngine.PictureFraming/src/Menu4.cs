/*
 * Builds the cutting outlines for a family of decorative frame openings. GetTemplateCircuits
 * stores the request in the info field and dispatches on the selected button to one private
 * builder. Each builder reads BorderX, BorderYBottom, InsideX, InsideY and the shape parameters in
 * info.Var, then walks the layers from the highest index down to 0. After each layer it adds
 * NextReveal(n) to a running offset dim, so each later outline is pushed out from the border line
 * by that sum. Each new Circuit is inserted at the front, so the result starts with layer 0's
 * circuits. Several builders clamp entries of info.Var in place before using them.
 */
using System;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	/// <summary>
	/// Decorative routings and depth routings
	/// </summary>
	class Menu4 : WizTemplateMenuBase
	{
		/// <summary>
		/// Buttons 1 to 9 and 11 to 13 map to Template401 to Template413. Each template method
		/// takes no arguments and reads the info field, so the field must hold this request before
		/// the switch runs.
		/// </summary>
		public override Circuits GetTemplateCircuits(WizTemplateMenuInfo info)
		{
			this.info = info;
			switch (info.CurrentButton)
			{
				case 1:
					return Template401();
				case 2:
					return Template402();
				case 3:
					return Template403();
				case 4:
					return Template404();
				case 5:
					return Template405();
				case 6:
					return Template406();
				case 7:
					return Template407();
				case 8:
					return Template408();
				case 9:
					return Template409();
				case 11:
					return Template411();
				case 12:
					return Template412();
				case 13:
					return Template413();
				// Button 10 has no case, so it and any other unmatched value produce null rather
				// than an empty collection.
				default:
					return null;
			}
		}

		#region Template 401
		/// <summary>
		/// Draws a rectangle whose corners each carry a notch of two arcs of radius r1 = Var[0] +
		/// dim, which meet at an inner point (ix, iy). The straight sides stop at wx/wy, 2 * Var[0]
		/// in from each corner. The first branch runs while dim is 0 or positive. The else branch
		/// runs only after the summed reveals have made dim negative; there the notch tip becomes
		/// right-angle steps offset by r1 and the ix/iy root is not used.
		/// </summary>
		private Circuits Template401()
		{
			if (info == null)
			{
				return null;
			}

			Circuits cs = new Circuits();
			Circuit c;

			// dim is 0 for the first layer drawn, so that outline lies exactly on the border line;
			// later layers sit dim outside it.
			float dim = 0;  // Goes 0 -> distance to border
			// The clamp writes back into info.Var, so every later read of Var[0] in this method
			// sees at least 0.
			if (info.Var[0] < 0) { info.Var[0] = 0; }   // Outside
			int n;
			float ox1, mx1, ix1, cx1;
			// wx1/wx2 and wy1/wy2 are the same for every layer; only the corner points derived
			// from dim and r1 move outward.
			float wx1 = info.BorderX + (2 * info.Var[0]);
			float wx2 = info.BorderX + info.InsideX - (2 * info.Var[0]);
			float cx2, ix2, mx2, ox2, oy1, my1, iy1, cy1;
			float wy1 = info.BorderYBottom + (2 * info.Var[0]);
			float wy2 = info.BorderYBottom + info.InsideY - (2 * info.Var[0]);
			float cy2, iy2, my2, oy2, r1, offset;
			// i counts up while n counts down, so the highest layer index is drawn first with dim
			// 0 and layer 0 is drawn last with the largest dim.
			for (int i = 0; i < info.NumOfLayers; i++)
			{
				n = info.NumOfLayers - i - 1;
				// Each layer is cut with the tool chosen from that layer's own bevel type.
				c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
				c.Path.StartFigure();
				if (dim >= 0)
				{
					// r1 grows by the same dim that pushes the edges outward, so each layer's
					// notch arcs stay parallel to the previous layer's.
					r1 = info.Var[0] + dim; ox1 = info.BorderX - dim;
					ox2 = info.BorderX + info.InsideX + dim; oy1 = info.BorderYBottom - dim;
					oy2 = info.BorderYBottom + info.InsideY + dim;
					// 0.7071 is cos 45 degrees and 0.2929 is 1 - 0.7071. The cx/cy and mx/my
					// points are the 45 degree points that PathArc receives as the first pair of
					// each corner arc.
					offset = 0.7071f * r1;
					cx1 = wx1 - offset;
					cy1 = wy1 - offset;
					cx2 = wx2 + offset;
					cy2 = wy2 + offset;
					offset = 0.2929f * r1;
					mx1 = ox1 + offset;
					my1 = oy1 + offset;
					mx2 = ox2 - offset;
					my2 = oy2 - offset;
					// Worked example with BorderX and BorderYBottom 2, Var[0] 1, dim 0: ox1 = 2,
					// wx1 = 4, r1 = 1, and offset = 0.7071 * sqrt(1 - 0.5) + 0.5 = 1, so ix1 = iy1
					// = 3. The points (3,3), (2.2929,3.2929) and (2,4) all lie 1 from (3,4). The
					// closing arc's points lie 1 from (4,3), so the two arcs meet at (3,3).
					offset = 0.7071f * (float)Math.Sqrt((r1 * r1) - (info.Var[0] * info.Var[0] / 2)) + (info.Var[0] / 2);
					ix1 = wx1 - offset; iy1 = wy1 - offset;
					ix2 = wx2 + offset;
					iy2 = wy2 + offset;
					// The path goes up the left side, across the top, down the right side and back
					// along the bottom. It enters and leaves every corner through its notch point.
					c.PathStart(ix1, iy1); c.PathArc(mx1, cy1, ox1, wy1); c.PathLine(ox1, wy2);
					c.PathArc(mx1, cy2, ix1, iy2); c.PathArc(cx1, my2, wx1, oy2); c.PathLine(wx2, oy2);
					c.PathArc(cx2, my2, ix2, iy2); c.PathArc(mx2, cy2, ox2, wy2); c.PathLine(ox2, wy1);
					c.PathArc(mx2, cy1, ix2, iy1); c.PathArc(cx2, my1, wx2, oy1); c.PathLine(wx1, oy1);
					c.PathArc(cx1, my1, ix1, iy1);
				}
				else
				{
					// The corner points are computed exactly as in the first branch; only the path
					// between them differs.
					r1 = info.Var[0] + dim; ox1 = info.BorderX - dim;
					ox2 = info.BorderX + info.InsideX + dim; oy1 = info.BorderYBottom - dim;
					oy2 = info.BorderYBottom + info.InsideY + dim;
					offset = 0.7071f * r1;
					cx1 = wx1 - offset;
					cy1 = wy1 - offset;
					cx2 = wx2 + offset;
					cy2 = wy2 + offset;
					offset = 0.2929f * r1;
					mx1 = ox1 + offset;
					my1 = oy1 + offset;
					mx2 = ox2 - offset;
					my2 = oy2 - offset;
					// The notch tip is replaced by the square (wx1 - r1, wy1 - r1), reached by
					// lines from the arc ends at ox1 + r1 and oy1 + r1.
					c.PathStart(wx1 - r1, wy1 - r1);
					c.PathLine(ox1 + r1, wy1 - r1);
					c.PathArc(mx1, cy1, ox1, wy1); c.PathLine(ox1, wy2);
					c.PathArc(mx1, cy2, ox1 + r1, wy2 + r1);
					c.PathLine(wx1 - r1, wy2 + r1);
					c.PathLine(wx1 - r1, oy2 - r1);
					c.PathArc(cx1, my2, wx1, oy2); c.PathLine(wx2, oy2);
					c.PathArc(cx2, my2, wx2 + r1, oy2 - r1);
					c.PathLine(wx2 + r1, wy2 + r1);
					c.PathLine(ox2 - r1, wy2 + r1);
					c.PathArc(mx2, cy2, ox2, wy2); c.PathLine(ox2, wy1);
					c.PathArc(mx2, cy1, ox2 - r1, wy1 - r1);
					c.PathLine(wx2 + r1, wy1 - r1);
					c.PathLine(wx2 + r1, oy1 + r1);
					c.PathArc(cx2, my1, wx2, oy1); c.PathLine(wx1, oy1);
					c.PathArc(cx1, my1, wx1 - r1, oy1 + r1);
					c.PathLine(wx1 - r1, wy1 - r1);
				}
				c.Path.CloseFigure();
				c.Path.SetMarkers();
				// dim is advanced only after the layer is built, so the reveal of layer n sets how
				// far out layer n - 1 sits.
				dim += NextReveal(n);
				cs.Insert(0, c);
			}

			return cs;
		}
		#endregion
		#region Template 402
		/// <summary>
		/// Cuts every corner with an arc from one fixed circle centred at (cx, cy), sumReveal
		/// outside the opening's lower-left corner. The other three corners are mirror images of
		/// that one. Each layer's radius r1 shrinks by exactly the dim that moves its edges
		/// outward, so the corner arcs of all layers are concentric. Var[0] is not clamped here.
		/// </summary>
		private Circuits Template402()
		{
			if (info == null)
			{
				return null;
			}

			Circuits cs = new Circuits();
			Circuit c;

			float dim = 0;  // Goes 0 -> distance to border
			int n;
			float sumReveal = 0;
			float r, r1, cx, cy;
			float ox1, oy1, ox2, oy2, mx1, my1, mx2, my2, ex1, ex2, ey1, ey2;

			// The sum covers the reveals of all layers except the highest index, and at most the
			// first five of them. With a single layer the sum is 0.
			for (int i = 0; i < info.NumOfLayers - 1; i++)
			{
				if (i < 5)
				{
					sumReveal += info.Reveal[i];
				}
			}
			// r is the distance from (cx, cy) to the point Var[0] along the bottom border line.
			// For the layer drawn at dim 0 the arc therefore meets the edge Var[0] from the
			// corner. Example: sumReveal 1, Var[0] 3 gives r = sqrt(1 + 16) ≈ 4.123.
			r = sqrt(Math.Abs(sumReveal * sumReveal + (sumReveal + info.Var[0]) * (sumReveal + info.Var[0])));
			cx = info.BorderX - sumReveal;
			cy = info.BorderYBottom - sumReveal;


			for (int i = 0; i < info.NumOfLayers; i++)
			{
				n = info.NumOfLayers - i - 1;
				c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
				c.Path.StartFigure();
				// With the same centre, a smaller radius and edges further out, the arc cuts less
				// deep into each successive layer's corner.
				r1 = r - dim;
				ox1 = info.BorderX - dim;
				oy1 = info.BorderYBottom - dim;
				ox2 = info.BorderX + info.InsideX + dim;
				oy2 = info.BorderYBottom + info.InsideY + dim;
				// (mx1, my1) is the 45 degree point of the circle of radius r1 about (cx, cy). It
				// is passed as each arc's first PathArc pair.
				mx1 = cx + 0.7071f * r1;
				my1 = cy + 0.7071f * r1;
				// ex1 is where that circle crosses the bottom edge y = oy1. Example with sumReveal
				// 0, Var[0] 3, dim 0: oy1 - cy = 0, so ex1 = BorderX + 3. Math.Abs keeps sqrt's
				// argument non-negative if r1 falls below |oy1 - cy|.
				ex1 = sqrt(Math.Abs(r1 * r1 - (oy1 - cy) * (oy1 - cy))) + cx;
				// ox1 + ox2 - v mirrors a point across the opening's vertical centre line, and oy1
				// + oy2 - v does the same across the horizontal one. ey1 copies the bottom-edge
				// inset ex1 - ox1 onto the left edge.
				ex2 = ox1 + ox2 - ex1;
				mx2 = ox1 + ox2 - mx1;
				ey1 = oy1 + ex1 - ox1;
				ey2 = oy1 + oy2 - ey1;
				my2 = oy1 + oy2 - my1;
				// The path starts on the bottom edge at ex1, arcs round the lower-left corner to
				// the left edge, and continues through the other corners in turn.
				c.PathStart(ex1, oy1);
				c.PathArc(mx1, my1, ox1, ey1);
				c.PathLine(ox1, ey2);
				c.PathArc(mx1, my2, ex1, oy2);
				c.PathLine(ex2, oy2);
				c.PathArc(mx2, my2, ox2, ey2);
				c.PathLine(ox2, ey1);
				c.PathArc(mx2, my1, ex2, oy1);
				c.PathLine(ex1, oy1);
				c.Path.CloseFigure();
				c.Path.SetMarkers();
				dim += NextReveal(n);
				cs.Insert(0, c);
			}
			return cs;
		}
		#endregion
		#region Template 403
		/// <summary>
		/// Gives each corner a lobe cut by an arc of radius Var[0] + dim about the point Var[0] +
		/// Var[1] in from the corner on both axes. Short straight legs join the arc to the edges.
		/// Var[0] is clamped to at least 0. The first branch draws one arc per corner. The else
		/// branch runs only once dim is negative; it adds points 8 and 9 and extra steps around the
		/// arc.
		/// </summary>
		private Circuits Template403()
		{
			if (info == null)
			{
				return null;
			}

			Circuits cs = new Circuits();
			Circuit c;

			float dim = 0;  // Goes 0 -> distance to border
			int n;

			// Shape from inside to outside
			float[] st4x = new float[10];
			float[] st4y = new float[10];
			if (info.Var[0] < 0) { info.Var[0] = 0; }   // Outside

			// Vertices
			float st4ox = info.BorderX + info.Var[0] + info.Var[1];

			for (int i = 0; i < info.NumOfLayers; i++)
			{
				n = info.NumOfLayers - i - 1;
				c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
				c.Path.StartFigure();
				if (dim >= 0)
				{
					// Gather points
					st4x[0] = info.BorderX - dim;
					st4y[0] = info.BorderYBottom - dim;
					st4x[7] = info.BorderX + info.InsideX + dim;
					st4y[7] = info.BorderYBottom + info.InsideY + dim;
					// Every y value is st4y[0] plus the matching x inset from st4x[0], so each
					// corner is symmetric about its diagonal and the arc's centre sits at st4ox on
					// both axes.
					st4x[2] = st4ox - 0.7071f * (info.Var[0] + dim);
					st4x[3] = st4ox - dim;
					st4y[2] = st4y[0] + st4x[2] - st4x[0];
					st4y[3] = st4y[0] + st4x[3] - st4x[0];
					// st4x[1] puts (st4x[3], st4y[1]) on the circle: (dim)^2 + Var[0] * (Var[0] +
					// 2 * dim) = (Var[0] + dim)^2. Example with BorderX and BorderYBottom 0,
					// Var[0] 2, Var[1] 1, dim 0: centre (3,3), radius 2, x[1] = 1, x[2] = 1.586,
					// x[3] = 3. The arc runs from (3,1) through (1.586,1.586) to (1,3).
					st4x[1] = st4ox - sqrt(info.Var[0] * (info.Var[0] + 2 * dim));
					st4y[1] = st4y[0] + st4x[1] - st4x[0];
					// Indices 4 to 7 reflect 3 to 0 across the opening's centre lines using
					// st4x[7] + st4x[0] - v, so point 4 mirrors 3, point 5 mirrors 2 and point 6
					// mirrors 1.
					st4x[4] = st4x[7] + st4x[0] - st4x[3];
					st4x[5] = st4x[7] + st4x[0] - st4x[2];
					st4x[6] = st4x[7] + st4x[0] - st4x[1];
					st4y[4] = st4y[7] + st4y[0] - st4y[3];
					st4y[5] = st4y[7] + st4y[0] - st4y[2];
					st4y[6] = st4y[7] + st4y[0] - st4y[1];
					// The path starts on the bottom edge at x[3], climbs the leg to the arc,
					// curves round to the left leg and out to the left edge. It then repeats that
					// pattern at the top-left, top-right and bottom-right corners.
					c.PathStart(st4x[3], st4y[0]);
					c.PathLine(st4x[3], st4y[1]);
					c.PathArc(st4x[2], st4y[2], st4x[1], st4y[3]);
					c.PathLine(st4x[0], st4y[3]);
					c.PathLine(st4x[0], st4y[4]);
					c.PathLine(st4x[1], st4y[4]);
					c.PathArc(st4x[2], st4y[5], st4x[3], st4y[6]);
					c.PathLine(st4x[3], st4y[7]);
					c.PathLine(st4x[4], st4y[7]);
					c.PathLine(st4x[4], st4y[6]);
					c.PathArc(st4x[5], st4y[5], st4x[6], st4y[4]);
					c.PathLine(st4x[7], st4y[4]);
					c.PathLine(st4x[7], st4y[3]);
					c.PathLine(st4x[6], st4y[3]);
					c.PathArc(st4x[5], st4y[2], st4x[4], st4y[1]);
					c.PathLine(st4x[4], st4y[0]);
					c.PathLine(st4x[3], st4y[0]);
				}
				else
				{
					// Gather points
					st4x[0] = info.BorderX - dim;
					st4y[0] = info.BorderYBottom - dim;
					st4x[7] = info.BorderX + info.InsideX + dim;
					st4y[7] = info.BorderYBottom + info.InsideY + dim;
					st4x[2] = st4ox - 0.7071f * (info.Var[0] + dim);
					st4x[3] = st4ox - dim;
					// x[8] is the circle's centre column itself, and x[1] becomes a fixed Var[1]
					// in from the outline. The arc ends then join the legs through extra straight
					// steps instead of chord points.
					st4x[8] = st4ox;
					st4y[2] = st4y[0] + st4x[2] - st4x[0];
					st4y[8] = st4y[0] + st4x[8] - st4x[0];
					st4y[3] = st4y[0] + st4x[3] - st4x[0];
					st4x[1] = st4x[0] + info.Var[1];
					st4y[1] = st4y[0] + st4x[1] - st4x[0];
					st4x[4] = st4x[7] + st4x[0] - st4x[3];
					st4x[9] = st4x[7] + st4x[0] - st4x[8];
					st4x[5] = st4x[7] + st4x[0] - st4x[2];
					st4x[6] = st4x[7] + st4x[0] - st4x[1];
					st4y[4] = st4y[7] + st4y[0] - st4y[3];
					st4y[9] = st4y[7] + st4y[0] - st4y[8];
					st4y[5] = st4y[7] + st4y[0] - st4y[2];
					st4y[6] = st4y[7] + st4y[0] - st4y[1];
					c.PathStart(st4x[3], st4y[0]);
					c.PathLine(st4x[3], st4y[1]);
					c.PathLine(st4x[8], st4y[1]);
					c.PathArc(st4x[2], st4y[2], st4x[1], st4y[8]);
					c.PathLine(st4x[1], st4y[3]);
					c.PathLine(st4x[0], st4y[3]);
					c.PathLine(st4x[0], st4y[4]);
					c.PathLine(st4x[1], st4y[4]);
					c.PathLine(st4x[1], st4y[9]);
					c.PathArc(st4x[2], st4y[5], st4x[8], st4y[6]);
					c.PathLine(st4x[3], st4y[6]);
					c.PathLine(st4x[3], st4y[7]);
					c.PathLine(st4x[4], st4y[7]);
					c.PathLine(st4x[4], st4y[6]);
					c.PathLine(st4x[9], st4y[6]);
					c.PathArc(st4x[5], st4y[5], st4x[6], st4y[9]);
					c.PathLine(st4x[6], st4y[4]);
					c.PathLine(st4x[7], st4y[4]);
					c.PathLine(st4x[7], st4y[3]);
					c.PathLine(st4x[6], st4y[3]);
					c.PathLine(st4x[6], st4y[8]);
					c.PathArc(st4x[5], st4y[2], st4x[9], st4y[1]);
					c.PathLine(st4x[4], st4y[1]);
					c.PathLine(st4x[4], st4y[0]);
					c.PathLine(st4x[3], st4y[0]);
				}
				c.Path.CloseFigure();
				c.Path.SetMarkers();
				dim += NextReveal(n);
				cs.Insert(0, c);
			}

			return cs;
		}
		#endregion
		#region Template 404
		/// <summary>
		/// Gives each corner a rounded step. The straight sides stop at cx/cy, 2 * Var[0] + Var[1]
		/// in from the corner, and each corner is made of a square step at (sx, sy) plus two arcs
		/// of radius r1 = Var[0] + dim. Var[0] is clamped to at least 0. The kx/ky points, Var[0]
		/// in from the border line, are used only in the else branch, which runs once dim is
		/// negative.
		/// </summary>
		private Circuits Template404()
		{
			if (info == null)
			{
				return null;
			}

			Circuits cs = new Circuits();
			Circuit c;

			float dim = 0;  // Goes 0 -> distance to border
			if (info.Var[0] < 0) { info.Var[0] = 0; }   // Outside
			int n;
			float r1, ox1, ax1, sx1, tx1, mx1;
			// cx1, cx2, cy1 and cy2 stay fixed across layers; only the o, a, s, t and m points
			// move with dim.
			float cx1 = info.BorderX + (2 * info.Var[0]) + info.Var[1];
			float cx2 = info.BorderX + info.InsideX - (2 * info.Var[0]) - info.Var[1];
			float mx2, tx2, sx2, ax2, ox2, oy1, ay1, sy1, ty1, my1;
			float cy1 = info.BorderYBottom + (2 * info.Var[0]) + info.Var[1];
			float cy2 = info.BorderYBottom + info.InsideY - (2 * info.Var[0]) - info.Var[1];
			float my2, ty2, sy2, ay2, oy2;
			float kx1 = info.Var[0] + info.BorderX;
			float kx2 = info.BorderX + info.InsideX - info.Var[0];
			float ky1 = info.Var[0] + info.BorderYBottom;
			float ky2 = info.BorderYBottom + info.InsideY - info.Var[0];

			for (int i = 0; i < info.NumOfLayers; i++)
			{
				n = info.NumOfLayers - i - 1;
				c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
				c.Path.StartFigure();
				if (dim >= 0)
				{
					r1 = info.Var[0] + dim;
					ox1 = info.BorderX - dim;
					oy1 = info.BorderYBottom - dim;
					ox2 = info.BorderX + info.InsideX + dim;
					oy2 = info.BorderYBottom + info.InsideY + dim;
					ax1 = ox1 + 0.2929f * r1;
					// sx1 moves outward with ox1 and always stays exactly Var[0] inside it.
					sx1 = info.BorderX + info.Var[0] - dim;
					sy1 = sx1 + oy1 - ox1;
					// The subtracted term works out to -dim, so tx1 = cx1 - sqrt(r1^2 - dim^2).
					// Example with BorderX and BorderYBottom 0, Var[0] 2, Var[1] 1, dim 0: cx1 =
					// 5, r1 = 2, sx1 = 2, tx1 = 3, ax1 = 0.586, my1 = 3.586. The arc from (2,3)
					// through (0.586,3.586) to (0,5) then stays 2 from (2,5).
					tx1 = cx1 - sqrt((r1 * r1) - (sy1 - info.BorderYBottom - info.Var[0]) * (sy1 - info.BorderYBottom - info.Var[0]));
					mx1 = cx1 - 0.7071f * r1;
					// Right and top points mirror the left and bottom ones through ox2 + ox1 - v
					// and oy2 + oy1 - v. The y values copy x insets with v + oy1 - ox1.
					mx2 = ox2 + ox1 - mx1;
					tx2 = ox2 + ox1 - tx1;
					sx2 = ox2 + ox1 - sx1;
					ax2 = ox2 + ox1 - ax1;
					ay1 = ax1 + oy1 - ox1;
					ty1 = tx1 + oy1 - ox1;
					my1 = mx1 + oy1 - ox1;
					my2 = oy2 + oy1 - my1;
					ty2 = oy2 + oy1 - ty1;
					sy2 = oy2 + oy1 - sy1;
					ay2 = oy2 + oy1 - ay1;
					// Every corner is a leg from the step, an arc out to one side, a straight
					// side, then an arc back to the next step's leg.
					c.PathStart(sx1, sy1);
					c.PathLine(sx1, ty1);
					c.PathArc(ax1, my1, ox1, cy1);
					c.PathLine(ox1, cy2);
					c.PathArc(ax1, my2, sx1, ty2);
					c.PathLine(sx1, sy2);
					c.PathLine(tx1, sy2);
					c.PathArc(mx1, ay2, cx1, oy2);
					c.PathLine(cx2, oy2);
					c.PathArc(mx2, ay2, tx2, sy2);
					c.PathLine(sx2, sy2);
					c.PathLine(sx2, ty2);
					c.PathArc(ax2, my2, ox2, cy2);
					c.PathLine(ox2, cy1);
					c.PathArc(ax2, my1, sx2, ty1);
					c.PathLine(sx2, sy1);
					c.PathLine(tx2, sy1);
					c.PathArc(mx2, ay1, cx2, oy1);
					c.PathLine(cx1, oy1);
					c.PathArc(mx1, ay1, tx1, sy1);
					c.PathLine(sx1, sy1);
				}
				else
				{
					r1 = info.Var[0] + dim;
					ox1 = info.BorderX - dim;
					oy1 = info.BorderYBottom - dim;
					ox2 = info.BorderX + info.InsideX + dim;
					oy2 = info.BorderYBottom + info.InsideY + dim;
					ax1 = ox1 + 0.2929f * r1;
					sx1 = info.BorderX + info.Var[0] - dim;
					sy1 = sx1 + oy1 - ox1;
					// Here tx1 is simply cx1 - r1, and each arc end is joined to its leg through a
					// kx/ky point instead of meeting it directly.
					tx1 = cx1 - r1;
					mx1 = cx1 - 0.7071f * r1;
					mx2 = ox2 + ox1 - mx1;
					tx2 = ox2 + ox1 - tx1;
					sx2 = ox2 + ox1 - sx1;
					ax2 = ox2 + ox1 - ax1;
					ay1 = ax1 + oy1 - ox1;
					ty1 = tx1 + oy1 - ox1;
					my1 = mx1 + oy1 - ox1;
					my2 = oy2 + oy1 - my1;
					ty2 = oy2 + oy1 - ty1;
					sy2 = oy2 + oy1 - sy1;
					ay2 = oy2 + oy1 - ay1;
					c.PathStart(sx1, sy1);
					c.PathLine(sx1, ty1);
					c.PathLine(kx1, ty1);
					c.PathArc(ax1, my1, ox1, cy1);
					c.PathLine(ox1, cy2);
					c.PathArc(ax1, my2, kx1, ty2);
					c.PathLine(sx1, ty2);
					c.PathLine(sx1, sy2);
					c.PathLine(tx1, sy2);
					c.PathLine(tx1, ky2);
					c.PathArc(mx1, ay2, cx1, oy2);
					c.PathLine(cx2, oy2);
					c.PathArc(mx2, ay2, tx2, ky2);
					c.PathLine(tx2, sy2);
					c.PathLine(sx2, sy2);
					c.PathLine(sx2, ty2);
					c.PathLine(kx2, ty2);
					c.PathArc(ax2, my2, ox2, cy2);
					c.PathLine(ox2, cy1);
					c.PathArc(ax2, my1, kx2, ty1);
					c.PathLine(sx2, ty1);
					c.PathLine(sx2, sy1);
					c.PathLine(tx2, sy1);
					c.PathLine(tx2, ky1);
					c.PathArc(mx2, ay1, cx2, oy1);
					c.PathLine(cx1, oy1);
					c.PathArc(mx1, ay1, tx1, ky1);
					c.PathLine(tx1, sy1);
					c.PathLine(sx1, sy1);
				}
				c.Path.CloseFigure();
				c.Path.SetMarkers();
				dim += NextReveal(n);
				cs.Insert(0, c);
			}
			return cs;
		}
		#endregion
		#region Template 405
		/// <summary>
		/// Gives each corner a notch of two arcs that meet at (st5x[3], st5y[3]). The notch is set
		/// against a corner square whose vertices lie Var[0] + Var[1] and 2 * Var[0] + Var[1] in
		/// from the border. Var[0] is clamped to at least 0. When dim is negative, the else branch
		/// uses those vertices directly and adds Var[1] steps, with sixteen points per axis instead
		/// of twelve.
		/// </summary>
		private Circuits Template405()
		{
			if (info == null)
			{
				return null;
			}

			Circuits cs = new Circuits();
			Circuit c;

			float dim = 0;  // Goes 0 -> distance to border
			int n;

			// Shape from inside to outside
			float[] st5x = new float[16];
			float[] st5y = new float[16];
			if (info.Var[0] < 0) { info.Var[0] = 0; }   // Outside
			// Vertices
			float[] st5vx = new float[4];
			float[] st5vy = new float[4];
			// The vertex pairs on each axis are Var[0] apart. Example: BorderX 0, InsideX 20,
			// Var[0] 2, Var[1] 1 gives 3, 5, 15 and 17.
			st5vx[0] = info.BorderX + info.Var[0] + info.Var[1];
			st5vx[1] = st5vx[0] + info.Var[0];
			st5vy[0] = info.BorderYBottom + info.Var[0] + info.Var[1];
			st5vy[1] = st5vy[0] + info.Var[0];
			st5vx[3] = info.BorderX + info.InsideX - info.Var[0] - info.Var[1];
			st5vx[2] = st5vx[3] - info.Var[0];
			st5vy[3] = info.BorderYBottom + info.InsideY - info.Var[0] - info.Var[1];
			st5vy[2] = st5vy[3] - info.Var[0];

			for (int i = 0; i < info.NumOfLayers; i++)
			{
				n = info.NumOfLayers - i - 1;
				c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
				c.Path.StartFigure();
				if (dim >= 0)
				{
					float r1 = info.Var[0] + dim;

					// Gather points
					st5x[0] = info.BorderX - dim;
					st5y[0] = info.BorderYBottom - dim;
					st5x[11] = info.BorderX + info.InsideX + dim;
					st5y[11] = info.BorderYBottom + info.InsideY + dim;

					st5x[5] = st5vx[1] - dim;
					st5y[5] = st5vy[1] - dim;

					// This is st5vx[0] minus the half-chord of a circle of radius r1 cut at
					// distance dim. At dim 0 it equals BorderX + Var[1].
					st5x[1] = info.BorderX + info.Var[0] + info.Var[1] - sqrt((r1 * r1) - (dim * dim));
					st5x[2] = st5vx[0] - 0.7071f * r1;
					st5x[4] = st5x[2] + info.Var[0];
					// Example with BorderX and BorderYBottom 0, Var[0] 2, Var[1] 1, dim 0: r1 = 2,
					// x[1] = 1, x[2] = 1.586, x[3] = 3 + 1 - 0.7071 * sqrt(2) = 3, x[4] = 3.586,
					// x[5] = 5. The first arc's points stay 2 from (5,3), and the second arc's
					// points stay 2 from (3,5).
					st5x[3] = st5vx[0] + 0.5f * info.Var[0] - 0.7071f * sqrt((r1 * r1) - 0.5f * (info.Var[0] * info.Var[0]));
					st5x[6] = st5x[0] + st5x[11] - st5x[5];
					st5x[7] = st5x[0] + st5x[11] - st5x[4];
					st5x[8] = st5x[0] + st5x[11] - st5x[3];
					st5x[9] = st5x[0] + st5x[11] - st5x[2];
					st5x[10] = st5x[0] + st5x[11] - st5x[1];

					// The y values copy each x inset from st5x[0], keeping the bottom-left corner
					// symmetric about its diagonal.
					st5y[1] = st5x[1] - st5x[0] + st5y[0];
					st5y[2] = st5x[2] - st5x[0] + st5y[0];
					st5y[3] = st5x[3] - st5x[0] + st5y[0];
					st5y[4] = st5x[4] - st5x[0] + st5y[0];

					// The top and right points reflect the lower ones across the centre lines, so
					// all four notches match.
					st5y[6] = st5y[0] + st5y[11] - st5y[5];
					st5y[7] = st5y[0] + st5y[11] - st5y[4];
					st5y[8] = st5y[0] + st5y[11] - st5y[3];
					st5y[9] = st5y[0] + st5y[11] - st5y[2];
					st5y[10] = st5y[0] + st5y[11] - st5y[1];

					// Draw
					c.PathStart(st5x[5], st5y[0]);       // Start horizontal - bottom
					c.PathLine(st5x[5], st5y[1]);
					c.PathArc(st5x[4], st5y[2], st5x[3], st5y[3]);
					c.PathArc(st5x[2], st5y[4], st5x[1], st5y[5]);
					c.PathLine(st5x[0], st5y[5]);  // Left
					c.PathLine(st5x[0], st5y[6]);
					c.PathLine(st5x[1], st5y[6]);
					c.PathArc(st5x[2], st5y[7], st5x[3], st5y[8]);
					c.PathArc(st5x[4], st5y[9], st5x[5], st5y[10]);
					c.PathLine(st5x[5], st5y[11]); // top - and back right
					c.PathLine(st5x[6], st5y[11]);
					c.PathLine(st5x[6], st5y[10]);
					c.PathArc(st5x[7], st5y[9], st5x[8], st5y[8]);
					c.PathArc(st5x[9], st5y[7], st5x[10], st5y[6]);
					c.PathLine(st5x[11], st5y[6]); // Sort of horizontal at right side
					c.PathLine(st5x[11], st5y[5]);
					c.PathLine(st5x[10], st5y[5]);
					c.PathArc(st5x[9], st5y[4], st5x[8], st5y[3]); // Sorta clever little jig to do at the "inner corner"
					c.PathArc(st5x[7], st5y[2], st5x[6], st5y[1]);
					c.PathLine(st5x[6], st5y[0]);  // Home down the bottom
					c.PathLine(st5x[5], st5y[0]);
				}
				else
				{
					float r1 = info.Var[0] + dim;

					// The four vertices become fixed points 3, 6, 9 and 12 on each axis. The other
					// points are offsets from them by dim, r1 or 0.7071 * r1, plus Var[1] steps in
					// from the outline at 1 and 14.
					st5x[3] = st5vx[0];
					st5x[6] = st5vx[1];
					st5x[9] = st5vx[2];
					st5x[12] = st5vx[3];

					st5y[3] = st5vy[0];
					st5y[6] = st5vy[1];
					st5y[9] = st5vy[2];
					st5y[12] = st5vy[3];

					// Gather points
					st5x[0] = info.BorderX - dim;
					st5y[0] = info.BorderYBottom - dim;
					st5x[15] = info.BorderX + info.InsideX + dim;
					st5y[15] = info.BorderYBottom + info.InsideY + dim;
					st5x[1] = st5x[0] + info.Var[1];
					st5y[1] = st5y[0] + info.Var[1];
					st5x[14] = st5x[15] - info.Var[1];
					st5y[14] = st5y[15] - info.Var[1];
					st5x[7] = st5x[6] - dim;
					st5x[8] = st5x[9] + dim;
					st5y[7] = st5y[6] - dim;
					st5y[8] = st5y[9] + dim;
					st5x[4] = st5x[6] - r1;
					st5y[4] = st5y[6] - r1;
					st5x[11] = st5x[9] + r1;
					st5y[11] = st5y[9] + r1;
					st5x[2] = st5x[3] - 0.7071f * r1;
					st5y[2] = st5y[3] - 0.7071f * r1;
					st5x[5] = st5x[6] - 0.7071f * r1;
					st5y[5] = st5y[6] - 0.7071f * r1;
					st5x[10] = st5x[9] + 0.7071f * r1;
					st5x[13] = st5x[12] + 0.7071f * r1;
					st5y[10] = st5y[9] + 0.7071f * r1;
					st5y[13] = st5y[12] + 0.7071f * r1;

					// Draw
					c.PathStart(st5x[7], st5y[0]);       // Start vertical - bottom
					c.PathLine(st5x[7], st5y[1]);
					c.PathLine(st5x[6], st5y[1]);
					c.PathArc(st5x[5], st5y[2], st5x[4], st5y[3]);
					c.PathLine(st5x[4], st5y[4]);
					c.PathLine(st5x[3], st5y[4]);
					c.PathArc(st5x[2], st5y[5], st5x[1], st5y[6]);
					c.PathLine(st5x[1], st5y[7]);
					c.PathLine(st5x[0], st5y[7]);   // go across to left
					c.PathLine(st5x[0], st5y[8]);  // and back up
					c.PathLine(st5x[1], st5y[8]);
					c.PathLine(st5x[1], st5y[9]);
					c.PathArc(st5x[2], st5y[10], st5x[3], st5y[11]);
					c.PathLine(st5x[4], st5y[11]);
					c.PathLine(st5x[4], st5y[12]);
					c.PathArc(st5x[5], st5y[13], st5x[6], st5y[14]);
					c.PathLine(st5x[7], st5y[14]);   // go across to top
					c.PathLine(st5x[7], st5y[15]);  // and back down
					c.PathLine(st5x[8], st5y[15]);  // across right side
					c.PathLine(st5x[8], st5y[14]);  // up again
					c.PathLine(st5x[9], st5y[14]);
					c.PathArc(st5x[10], st5y[13], st5x[11], st5y[12]);
					c.PathLine(st5x[11], st5y[11]);
					c.PathLine(st5x[12], st5y[11]);
					c.PathArc(st5x[13], st5y[10], st5x[14], st5y[9]);
					c.PathLine(st5x[14], st5y[8]);
					c.PathLine(st5x[15], st5y[8]);  // horizontal at right side
					c.PathLine(st5x[15], st5y[7]);
					c.PathLine(st5x[14], st5y[7]);
					c.PathLine(st5x[14], st5y[6]);
					c.PathArc(st5x[13], st5y[5], st5x[12], st5y[4]);
					c.PathLine(st5x[11], st5y[4]);
					c.PathLine(st5x[11], st5y[3]);
					c.PathArc(st5x[10], st5y[2], st5x[9], st5y[1]);
					c.PathLine(st5x[8], st5y[1]);
					c.PathLine(st5x[8], st5y[0]);
					c.PathLine(st5x[7], st5y[0]);  // Home across the bottom
				}
				c.Path.CloseFigure();
				c.Path.SetMarkers();
				dim += NextReveal(n);
				cs.Insert(0, c);
			}

			return cs;
		}
		#endregion
		#region Template 406
		/// <summary>
		/// Draws the same kind of lobed corner as Template403, but in a single branch for any sign
		/// of dim. The leg position comes from dx, which is fixed for all layers.
		/// </summary>
		private Circuits Template406()
		{
			if (info == null)
			{
				return null;
			}

			Circuits cs = new Circuits();
			Circuit c;

			float dim = 0;  // Goes 0 -> distance to border
			int n;

			// Shape from inside to outside
			float[] st4x = new float[8];
			float[] st4y = new float[8];
			if (info.Var[0] < 0) { info.Var[0] = 0; }   // Outside
			// Var[2] is first capped at Var[0] and then raised to at least Var[1]. If Var[1]
			// exceeds Var[0], the second clamp wins and Var[2] ends up equal to Var[1].
			if (info.Var[2] > info.Var[0]) { info.Var[2] = info.Var[0]; }   // not to wide
			if (info.Var[2] < info.Var[1]) { info.Var[2] = info.Var[1]; }   // not smaller than corner 3px chamfer

			// Vertices
			float st4ox = info.BorderX + info.Var[1] + info.Var[0];
			// dx, measured from BorderX, is where a circle of radius Var[0] about (st4ox,
			// BorderYBottom + Var[0] + Var[1]) crosses the line Var[2] above the border, on the
			// side of the centre away from the corner. Example Var[0] 4, Var[1] 1, Var[2] 2:
			// sqrt(16 - 9) ≈ 2.646, so dx ≈ 7.646.
			float dx = st4ox + sqrt(Math.Abs((info.Var[0] * info.Var[0]) - ((st4ox - info.BorderX - info.Var[2]) * (st4ox - info.BorderX - info.Var[2])))) - info.BorderX;

			for (int i = 0; i < info.NumOfLayers; i++)
			{
				n = info.NumOfLayers - i - 1;
				c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
				c.Path.StartFigure();
				float r1 = info.Var[0] + dim;
				// Gather points
				st4x[0] = info.BorderX - dim;
				st4x[7] = info.BorderX + info.InsideX + dim;
				st4y[0] = info.BorderYBottom - dim;
				st4y[7] = info.BorderYBottom + info.InsideY + dim;
				// The leg moves inward as dim grows while the outer edge moves outward.
				st4x[3] = info.BorderX + dx - dim;
				st4y[3] = info.BorderYBottom + dx - dim;
				st4x[2] = st4ox - 0.7071f * (info.Var[0] + dim);
				st4y[2] = st4x[2] - st4x[0] + st4y[0];
				// st4x[1] places (st4x[3], st4y[1]) on the circle of radius r1 about the corner
				// centre, because st4y[1] - centre y equals st4x[1] - st4ox. Math.Abs keeps the
				// root's argument non-negative.
				st4x[1] = st4ox - sqrt(Math.Abs(r1 * r1 - (st4x[3] - st4ox) * (st4x[3] - st4ox)));
				st4y[1] = st4y[0] + st4x[1] - st4x[0];
				st4x[4] = st4x[7] + st4x[0] - st4x[3];
				st4y[4] = st4y[7] + st4y[0] - st4y[3];
				st4x[5] = st4x[7] + st4x[0] - st4x[2];
				st4y[5] = st4y[7] + st4y[0] - st4y[2];
				st4x[6] = st4x[7] + st4x[0] - st4x[1];
				st4y[6] = st4y[7] + st4y[0] - st4y[1];
				// Draw
				c.PathStart(st4x[3], st4y[0]);       // Start horizontal - bottom
				c.PathLine(st4x[3], st4y[1]);
				c.PathArc(st4x[2], st4y[2], st4x[1], st4y[3]); // Corner
				c.PathLine(st4x[0], st4y[3]); // Left
				c.PathLine(st4x[0], st4y[4]);
				c.PathLine(st4x[1], st4y[4]);
				c.PathArc(st4x[2], st4y[5], st4x[3], st4y[6]);
				c.PathLine(st4x[3], st4y[7]);  // top - and back right
				c.PathLine(st4x[4], st4y[7]);
				c.PathLine(st4x[4], st4y[6]);
				c.PathArc(st4x[5], st4y[5], st4x[6], st4y[4]);
				c.PathLine(st4x[7], st4y[4]); // Sort of horizontal at right side
				c.PathLine(st4x[7], st4y[3]);
				c.PathLine(st4x[6], st4y[3]);
				c.PathArc(st4x[5], st4y[2], st4x[4], st4y[1]);
				c.PathLine(st4x[4], st4y[0]);  // Home down the bottom
				c.PathLine(st4x[3], st4y[0]);
				c.Path.CloseFigure();
				c.Path.SetMarkers();
				dim += NextReveal(n);
				cs.Insert(0, c);
			}

			return cs;
		}
		#endregion
		#region Template 407
		/// <summary>
		/// Places eight arc notches, two per corner: one on the bottom or top side spanning x[4] to
		/// x[6], and one on the left or right side spanning y[4] to y[6]. Each notch is an arc of
		/// radius Var[0] + dim about (st4ox, st4oy). Var[0] and Var[2] are clamped as in
		/// Template406. Var[3] sets the notch's near end x[4], which moves toward the opening's
		/// middle as dim grows while x[6] moves outward.
		/// </summary>
		private Circuits Template407()
		{
			if (info == null)
			{
				return null;
			}

			Circuits cs = new Circuits();
			Circuit c;

			float dim = 0;  // Goes 0 -> distance to border
			int n;

			// Shape from inside to outside
			float[] st4x = new float[14];
			float[] st4y = new float[14];
			if (info.Var[0] < 0) { info.Var[0] = 0; }   // Outside
			if (info.Var[2] > info.Var[0]) { info.Var[2] = info.Var[0]; }   // not to wide
			if (info.Var[2] < info.Var[1]) { info.Var[2] = info.Var[1]; }   // not smaller than corner 3px chamfer

			// Vertices
			float r1, dimx;
			float st4ox = info.BorderX + info.Var[1] + info.Var[0];
			float st4oy = info.BorderYBottom + info.Var[1] + info.Var[0];
			// The product equals Var[0]^2 - (Var[0] + Var[1] - Var[2])^2, so dimx matches
			// Template406's dx. Example Var[0] 4, Var[1] 1, Var[2] 2 gives 7 and dimx ≈ 7.646. A
			// negative product skips the root, since Math.Sqrt returns NaN for negative input.
			if ((info.Var[2] - info.Var[1]) * (info.Var[0] + info.Var[0] + info.Var[1] - info.Var[2]) < 0) { dimx = (info.Var[1] + info.Var[0]); }
			else { dimx = (info.Var[1] + info.Var[0]) + Convert.ToSingle(Math.Sqrt((info.Var[2] - info.Var[1]) * (info.Var[0] + info.Var[0] + info.Var[1] - info.Var[2]))); }

			for (int i = 0; i < info.NumOfLayers; i++)
			{
				n = info.NumOfLayers - i - 1;
				c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
				c.Path.StartFigure();
				r1 = info.Var[0] + dim;
				// Gather points
				st4x[0] = info.BorderX - dim;
				st4y[0] = info.BorderYBottom - dim;

				st4x[4] = info.BorderX + dim + info.Var[3];
				st4y[4] = info.BorderYBottom + dim + info.Var[3];
				st4x[6] = info.BorderX + dimx - dim;
				st4y[6] = info.BorderYBottom + dimx - dim;

				// st4x[5] is the middle of the notch. Since y[5] - st4oy equals x[5] - st4ox,
				// (x[5], y[1]) is the arc's lowest point on the circle.
				st4x[5] = (st4x[4] + st4x[6]) / 2;
				st4y[5] = (st4y[4] + st4y[6]) / 2;

				// When the line lies outside the circle, the coordinate falls back to the centre's
				// value instead of taking the root of a negative number.
				if (Math.Abs(st4y[5] - st4oy) > Math.Abs(r1)) { st4x[1] = st4ox; }
				else { st4x[1] = st4ox - Convert.ToSingle(Math.Sqrt(r1 * r1 - (st4y[5] - st4oy) * (st4y[5] - st4oy))); }

				if (Math.Abs(st4x[6] - st4ox) > Math.Abs(r1)) { st4y[2] = st4oy; }
				else { st4y[2] = st4oy - Convert.ToSingle(Math.Sqrt(r1 * r1 - (st4x[6] - st4ox) * (st4x[6] - st4ox))); }

				if (Math.Abs(st4x[4] - st4ox) > Math.Abs(r1)) { st4y[3] = st4oy; }
				else { st4y[3] = st4oy - Convert.ToSingle(Math.Sqrt(r1 * r1 - (st4x[4] - st4ox) * (st4x[4] - st4ox))); }

				// These copy values between the axes along the diagonal, so the side notch is the
				// bottom notch reflected across the corner's diagonal.
				st4y[1] = st4y[0] + st4x[1] - st4x[0];
				st4x[2] = st4x[0] + st4y[2] - st4y[0];
				st4x[3] = st4x[0] + st4y[3] - st4y[0];

				st4x[13] = info.BorderX + info.InsideX + dim;
				st4y[13] = info.BorderYBottom + info.InsideY + dim;
				// Points 7 to 12 mirror points 6 to 1 across the opening's centre lines, and 13 is
				// the far outline corner.
				st4x[12] = st4x[13] - st4x[1] + st4x[0];
				st4x[11] = st4x[13] - st4x[2] + st4x[0];
				st4x[10] = st4x[13] - st4x[3] + st4x[0];
				st4x[9] = st4x[13] - st4x[4] + st4x[0];
				st4x[8] = st4x[13] - st4x[5] + st4x[0];
				st4x[7] = st4x[13] - st4x[6] + st4x[0];

				st4y[12] = st4y[13] - st4y[1] + st4y[0];
				st4y[11] = st4y[13] - st4y[2] + st4y[0];
				st4y[10] = st4y[13] - st4y[3] + st4y[0];
				st4y[9] = st4y[13] - st4y[4] + st4y[0];
				st4y[8] = st4y[13] - st4y[5] + st4y[0];
				st4y[7] = st4y[13] - st4y[6] + st4y[0];
				// Draw
				c.PathStart(st4x[0], st4y[0]);       // Start horizontal - bottom
				c.PathLine(st4x[0], st4y[4]);
				c.PathLine(st4x[3], st4y[4]);
				c.PathArc(st4x[1], st4y[5], st4x[2], st4y[6]);
				c.PathLine(st4x[0], st4y[6]); // Left
				c.PathLine(st4x[0], st4y[7]);
				c.PathLine(st4x[2], st4y[7]);
				c.PathArc(st4x[1], st4y[8], st4x[3], st4y[9]);
				c.PathLine(st4x[0], st4y[9]); // Left
				c.PathLine(st4x[0], st4y[13]);
				c.PathLine(st4x[4], st4y[13]);
				c.PathLine(st4x[4], st4y[10]);
				c.PathArc(st4x[5], st4y[12], st4x[6], st4y[11]); // Corner
				c.PathLine(st4x[6], st4y[13]);  // top - and back right
				c.PathLine(st4x[7], st4y[13]);
				c.PathLine(st4x[7], st4y[11]);
				c.PathArc(st4x[8], st4y[12], st4x[9], st4y[10]);
				c.PathLine(st4x[9], st4y[13]);
				c.PathLine(st4x[13], st4y[13]);
				c.PathLine(st4x[13], st4y[9]);
				c.PathLine(st4x[10], st4y[9]);
				c.PathArc(st4x[12], st4y[8], st4x[11], st4y[7]);
				c.PathLine(st4x[13], st4y[7]);
				c.PathLine(st4x[13], st4y[6]);
				c.PathLine(st4x[11], st4y[6]);
				c.PathArc(st4x[12], st4y[5], st4x[10], st4y[4]);
				c.PathLine(st4x[13], st4y[4]);
				c.PathLine(st4x[13], st4y[0]);
				c.PathLine(st4x[9], st4y[0]);
				c.PathLine(st4x[9], st4y[3]);
				c.PathArc(st4x[8], st4y[1], st4x[7], st4y[2]);
				c.PathLine(st4x[7], st4y[0]);
				c.PathLine(st4x[6], st4y[0]);
				c.PathLine(st4x[6], st4y[2]);
				c.PathArc(st4x[5], st4y[1], st4x[4], st4y[3]);
				c.PathLine(st4x[4], st4y[0]);
				c.PathLine(st4x[0], st4y[0]);
				c.Path.CloseFigure();
				c.Path.SetMarkers();
				dim += NextReveal(n);
				cs.Insert(0, c);
			}

			return cs;
		}
		#endregion
		#region Template 408
		/// <summary>
		/// Puts two arc bumps on each side, one near each end. Each is centred along the side at
		/// x[3], and its apex lies Var[0] beyond the edge (x[0] = x[1] - Var[0]). A negative Var[0]
		/// makes inward dips, and exactly 0 gives a plain rectangle.
		/// </summary>
		private Circuits Template408()
		{
			if (info == null)
			{
				return null;
			}
			Circuits cs = new Circuits();
			Circuit c;
			float dim = 0;  // Goes 0 -> distance to border
			int n;
			float sumReveal = 0;
			// Shape from inside to outside
			float[] st4x = new float[10];
			float[] st4y = new float[10];
			if (info.Var[0] > 0)
			{
				st4x[3] = info.BorderX + info.Var[0] + info.Var[1];
			}
			else
			{
				// Unlike Template402, every reveal except the highest index is summed, with no cap
				// of five.
				for (int i = 0; i < info.NumOfLayers - 1; i++)
				{
					sumReveal += info.Reveal[i];
				}
				// Example: Var[0] -2, Var[1] 1, sumReveal 1 gives sqrt(-2 * (-2 - 2)) = sqrt(8) ≈
				// 2.83, so x[3] = BorderX + 3.83.
				st4x[3] = info.BorderX + info.Var[1] + sqrt(info.Var[0] * (info.Var[0] - (2 * sumReveal)));
			}
			for (int i = 0; i < info.NumOfLayers; i++)
			{
				n = info.NumOfLayers - i - 1;
				c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
				c.Path.StartFigure();
				st4x[1] = info.BorderX - dim;
				st4y[1] = info.BorderYBottom - dim;
				st4x[8] = info.BorderX + info.InsideX + dim;
				st4y[8] = info.BorderYBottom + info.InsideY + dim;
				st4x[0] = info.BorderX - dim - info.Var[0];
				st4y[0] = info.BorderYBottom - dim - info.Var[0];
				// For positive Var[0] this is the half-chord of a circle of radius Var[0] + dim
				// cut at distance dim. Example Var[0] 3: dim 0 gives 3, a semicircle; dim 4 gives
				// sqrt(49 - 16) ≈ 5.74, a wider bump of the same height.
				if (info.Var[0] > 0) st4x[2] = st4x[3] - sqrt(((info.Var[0] + dim) * (info.Var[0] + dim)) - (dim * dim));
				else st4x[2] = st4x[3] - sqrt(info.Var[0] * (info.Var[0] - (2 * (sumReveal - dim))));
				st4y[3] = st4y[1] + st4x[3] - st4x[1];
				st4y[2] = st4y[1] + st4x[2] - st4x[1];
				// x[4] reflects x[2] through the bump's middle x[3], giving the far end of the
				// chord.
				st4x[4] = 2 * st4x[3] - st4x[2];
				st4y[4] = 2 * st4y[3] - st4y[2];
				// Points 5 to 9 mirror points 4 to 0 across the opening's centre lines, so the
				// right and top bumps match the left and bottom ones.
				st4x[9] = st4x[8] + st4x[1] - st4x[0];
				st4x[7] = st4x[8] + st4x[1] - st4x[2];
				st4x[6] = st4x[8] + st4x[1] - st4x[3];
				st4x[5] = st4x[8] + st4x[1] - st4x[4];
				st4y[9] = st4y[8] + st4y[1] - st4y[0];
				st4y[7] = st4y[8] + st4y[1] - st4y[2];
				st4y[6] = st4y[8] + st4y[1] - st4y[3];
				st4y[5] = st4y[8] + st4y[1] - st4y[4];
				// Draw
				if (info.Var[0] == 0)
				{
					// Only an exact 0 takes this path; the bump points computed above are then
					// ignored.
					c.PathRect(st4x[1], st4y[1], st4x[8], st4y[8]);
				}
				else
				{
					c.PathStart(st4x[1], st4y[1]);
					c.PathLine(st4x[1], st4y[2]);
					c.PathArc(st4x[0], st4y[3], st4x[1], st4y[4]);
					c.PathLine(st4x[1], st4y[5]);
					c.PathArc(st4x[0], st4y[6], st4x[1], st4y[7]);
					c.PathLine(st4x[1], st4y[8]);
					c.PathLine(st4x[2], st4y[8]);
					c.PathArc(st4x[3], st4y[9], st4x[4], st4y[8]);
					c.PathLine(st4x[5], st4y[8]);
					c.PathArc(st4x[6], st4y[9], st4x[7], st4y[8]);
					c.PathLine(st4x[8], st4y[8]);
					c.PathLine(st4x[8], st4y[7]);
					c.PathArc(st4x[9], st4y[6], st4x[8], st4y[5]);
					c.PathLine(st4x[8], st4y[4]);
					c.PathArc(st4x[9], st4y[3], st4x[8], st4y[2]);
					c.PathLine(st4x[8], st4y[1]);
					c.PathLine(st4x[7], st4y[1]);
					c.PathArc(st4x[6], st4y[0], st4x[5], st4y[1]);
					c.PathLine(st4x[4], st4y[1]);
					c.PathArc(st4x[3], st4y[0], st4x[2], st4y[1]);
					c.PathLine(st4x[1], st4y[1]);
				}
				c.Path.CloseFigure();
				c.Path.SetMarkers();
				dim += NextReveal(n);
				cs.Insert(0, c);
			}
			return cs;
		}
		#endregion
		#region Template 409
		/// <summary>
		/// Every layer except layer 0 is a plain rectangle at distance dim outside the border.
		/// Layer 0 is widened by Var[0] on each side between quarter-circle shoulders of radius
		/// Var[0]. Each corner keeps the rectangle's own corner with stubs Var[1] long along both
		/// sides.
		/// </summary>
		private Circuits Template409()
		{
			if (info == null)
			{
				return null;
			}

			Circuits cs = new Circuits();
			Circuit c;

			float dim = 0;  // Goes 0 -> distance to border
			int n;
			float x0, x1, x2, x3, x4, x5, x6, x7, x8, x9, x10, x11;
			float y0, y1, y2, y3, y4, y5, y6, y7, y8, y9, y10, y11;

			for (int i = 0; i < info.NumOfLayers; i++)
			{
				n = info.NumOfLayers - i - 1;
				c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
				c.Path.StartFigure();
				// The condition is false only on the final pass, where n is 0.
				if (i != info.NumOfLayers - 1)
				{
					x0 = info.BorderX - dim; y0 = info.BorderYBottom - dim;
					x11 = info.BorderX + info.InsideX + dim;
					y11 = info.BorderYBottom + info.InsideY + dim;
					c.PathRect(x0, y0, x11, y11);
				}
				else
				{
					x0 = info.BorderX - dim - info.Var[0];
					x11 = info.BorderX + dim + info.InsideX + info.Var[0];
					y0 = info.BorderYBottom - dim - info.Var[0];
					y11 = info.BorderYBottom + info.InsideY + dim + info.Var[0];
					// Example with BorderX and BorderYBottom 10, Var[0] 2, Var[1] 1, dim 0: x0 =
					// 8, x1 = 8.586, x2 = 10, x3 = 11, x4 = 11.586, x5 = 13. The shoulder from
					// (10,11) through (8.586,11.586) to (8,13) stays 2 from (10,13).
					x1 = x0 + 0.2929f * info.Var[0];
					x2 = x0 + info.Var[0];
					x3 = x2 + info.Var[1];
					x4 = x3 + 0.2929f * info.Var[0];
					x5 = x3 + info.Var[0];
					// The far-side points mirror the near ones through x11 + x0 - v, and the y
					// values copy the x insets.
					x6 = x11 - x5 + x0;
					x7 = x11 - x4 + x0;
					x8 = x11 - x3 + x0;
					x9 = x11 - x2 + x0;
					x10 = x11 - x1 + x0;
					y1 = y0 + x1 - x0;
					y2 = y0 + x2 - x0;
					y3 = y0 + x3 - x0;
					y4 = y0 + x4 - x0;
					y5 = y0 + x5 - x0;
					y6 = y11 - y5 + y0;
					y7 = y11 - y4 + y0;
					y8 = y11 - y3 + y0;
					y9 = y11 - y2 + y0;
					y10 = y11 - y1 + y0;
					// The path starts at the rectangle's lower-left corner, follows the stub,
					// swings out through a shoulder to the widened side and back in, and repeats
					// this on each side.
					c.PathStart(x2, y2);
					c.PathLine(x2, y3);
					c.PathArc(x1, y4, x0, y5);
					c.PathLine(x0, y6);
					c.PathArc(x1, y7, x2, y8);
					c.PathLine(x2, y9);
					c.PathLine(x3, y9);
					c.PathArc(x4, y10, x5, y11);  // Outer corner
					c.PathLine(x6, y11);
					c.PathArc(x7, y10, x8, y9);
					c.PathLine(x9, y9);
					c.PathLine(x9, y8);
					c.PathArc(x10, y7, x11, y6);
					c.PathLine(x11, y5);
					c.PathArc(x10, y4, x9, y3);
					c.PathLine(x9, y2);
					c.PathLine(x8, y2);
					c.PathArc(x7, y1, x6, y0);
					c.PathLine(x5, y0);
					c.PathArc(x4, y1, x3, y2);
					c.PathLine(x2, y2);
				}
				c.Path.CloseFigure();
				c.Path.SetMarkers();
				dim += NextReveal(n);
				cs.Insert(0, c);
			}
			return cs;
		}
		#endregion
		#region Template 411
		/// <summary>
		/// Every layer except layer 0 is a plain rectangle. Layer 0 is cut as nine separate
		/// circuits: a frame rectangle, four triangles and four quadrilaterals. All of them are
		/// built from one profile R of offsets measured from the border line and mirrored to the
		/// far sides. R[5] and R[8] are the through points of the two curved edges, and the slope
		/// case decides how each is found. An exact slope of 0 or 2.4 sets mirryx or mirryy, which
		/// draws that edge straight instead.
		/// </summary>
		private Circuits Template411()
		{
			if (info == null)
			{
				return null;
			}

			Circuits cs = new Circuits();
			Circuit c;

			float dim = 0;  // Goes 0 -> distance to border
			int n;

			bool mirryx = false;
			bool mirryy = false;

			for (int i = 0; i < info.NumOfLayers; i++)
			{
				n = info.NumOfLayers - i - 1;

				if (i < info.NumOfLayers - 1)
				{
					// only one internal backing layer
					c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
					c.Path.StartFigure();
					c.PathRect(info.BorderX - dim, info.BorderYBottom - dim, info.BorderX + info.InsideX + dim, info.BorderYBottom + info.InsideY + dim);
					c.Path.CloseFigure();
					c.Path.SetMarkers();
					cs.Insert(0, c);
				}
				else
				{
					float[] x = new float[20];
					float[] y = new float[20];
					float[] R = new float[10];
					float xc = 0, yc = 0;
					float r, dx, dy;
					float depth = info.Var[0];
					float dxx = info.Var[1];
					// A non-positive Var[1] becomes 0.125, so R[1] - R[2] is never 0 and the slope
					// divisions stay finite.
					if (dxx <= 0) dxx = 0.125f;
					float dx1 = info.Var[2];
					float dy1 = info.Var[3];
					float dx2 = info.Var[4];
					float dy2 = info.Var[5];
					// Profile example: depth 1, dxx 1, dy1 0, dy2 0, dx1 1, dx2 1 gives R[1] -1,
					// R[2] -2, R[3] -1.5, R[4] -1, R[6] -2, R[7] 0, R[9] -1.
					R[0] = 0;
					R[1] = -depth;
					R[2] = R[1] - dxx;
					R[3] = (R[1] + R[2]) / 2;
					R[4] = R[1] + dy1;
					R[6] = R[2] + dy2;
					R[7] = R[4] + dx1;
					R[9] = R[6] + dx2;
					// first trianlge arc
					float slope = (R[6] - R[4]) / (R[1] - R[2]);
					// The cases run from steep to shallow. Each finds a circle centre and takes
					// the positive or negative root to place R[5], as the inline notes mark.
					if (slope >= 5)
					{
						// centre of arc is midway between top and bottom of vertical line
						xc = R[4];
						yc = 0.5f * (R[4] - R[6]) * (R[4] + R[6]) / (R[1] - R[2]) - R[3];
						dx = xc - R[4];
						dy = yc - R[1];
						r = dx * dx + dy * dy;
						dy = yc - R[3];
						R[5] = xc + sqrt(r - dy * dy);  // take +ve root for convex
					}
					else if (slope > 2.4f)
					{
						// centre of arc is at intersection of perpendicular bisectors of
						// vertical line of knot and triangle on radial line through lower
						// point of knot
						float Ax = (R[2] * R[2] - R[1] * R[1] + R[6] * R[6] - R[4] * R[4]) / 2;
						float Ay = 5 * R[2] - 12 * R[6];
						float By = -12 * (R[2] - R[1]) + 5 * (R[4] - R[6]);
						xc = ((R[2] - R[1]) * Ay - 5 * Ax) / By;
						yc = (-12 * Ax + (R[4] - R[6]) * Ay) / By;
						dx = xc - R[4];
						dy = yc - R[1];
						r = dx * dx + dy * dy;
						dy = yc - R[3];
						R[5] = xc + sqrt(r - dy * dy);  // take +ve root for convex
					}
					else if (slope == 2.4f)
					{
						// radial line through lower point of knot and vertical tangent at triangle apex
						mirryx = true;
						R[5] = (R[4] + R[6]) / 2;
					}
					else if (slope > 2.0 / 3)
					{
						// centre of arc is at intersection of perpendicular bisectors of
						// vertical line of knot and triangle on line parallel to radial
						// line, but through R[1],R[2]
						float Ax = (R[2] * R[2] - R[1] * R[1] + R[6] * R[6] - R[4] * R[4]) / 2;
						float Ay = 5 * R[2] - 12 * R[6];
						float By = -12 * (R[2] - R[1]) + 5 * (R[4] - R[6]);
						xc = ((R[2] - R[1]) * Ay - 5 * Ax) / By;
						yc = (-12 * Ax + (R[4] - R[6]) * Ay) / By;
						dx = xc - R[4];
						dy = yc - R[1];
						r = sqrt(dx * dx + dy * dy);
						dy = yc - R[3];
						R[5] = xc - sqrt(r * r - dy * dy); // take -ve root for concave
					}
					else if (slope > 0)
					{
						// approximate to circle centred on horizontal bisector of horizontal
						// line part of triangle
						xc = ((R[2] - R[1]) * (R[2] - R[1]) / (R[6] - R[4]) + R[4] + R[6]) / 2;
						dx = xc - R[4];
						dy = R[1] - R[3];
						R[5] = xc - sqrt(dx * dx - dy * dy);  // take -ve root for concave
					}
					else if (slope == 0)
					{
						// approximate to 90deg arc. No radius we can show!
						mirryx = true;
						R[5] = R[4];
					}
					else if (slope > -1)
					{
						// approximate to circle centred on horizontal bisector of horizontal
						// line part of triangle
						xc = ((R[2] - R[1]) * (R[2] - R[1]) / (R[6] - R[4]) + R[4] + R[6]) / 2;
						dx = xc - R[4];
						dy = R[1] - R[3];
						R[5] = xc + sqrt(dx * dx - dy * dy);
					}
					else
					{
						// approximate to circle centred on vertical bisector of horizontal
						// line part of triangle
						yc = (R[1] + R[2] - (R[4] - R[6]) * (R[4] - R[6]) / (R[2] - R[1])) / 2;
						dx = yc - R[2];
						dy = yc - R[3];
						R[5] = R[6] + sqrt(dx * dx - dy * dy);
					}
					// second triangle arc
					slope = (R[7] - R[9]) / (R[1] - R[2]);
					if (slope >= 5)
					{
						// centre of arc is midway between top and bottom of vertical line
						yc = (R[1] + R[2] + (R[7] - R[9]) * (R[7] - R[9]) / (R[2] - R[1])) / 2;
						dx = yc - R[1];
						dy = yc - R[3];
						R[8] = R[7] - sqrt(dx * dx - dy * dy); // take -ve root for concave
					}
					else if (slope > 2.4f)
					{
						// centre of arc is at intersection of perpendicular bisectors of
						// vertical line of knot and triangle on radial line through lower
						// point of knot
						float Ax = R[2] - R[1];
						float Ay = R[7] - R[9];
						float Bx = (Ay * (R[7] + R[9]) - Ax * (R[1] + R[2])) / 2;
						float Cx = 12 * R[9] + 5 * R[2];
						float By = 12 * Ax + 5 * Ay;
						// When By is 0 the division is skipped, and xc and yc keep whatever the
						// first edge left in them (0 if no branch set them).
						if (By != 0)
						{
							xc = (Ax * Cx + 5 * Bx) / By;
							yc = (Ay * Cx - 12 * Bx) / By;
						}
						dx = xc - R[9];
						dy = yc - R[2];
						r = dx * dx + dy * dy;
						dy = yc - R[3];
						R[8] = xc - sqrt(r - dy * dy); // take -ve root for concave
					}
					else if (slope == 2.4f)
					{
						mirryy = true;
						R[8] = (R[7] + R[9]) / 2;
					}
					else if (slope >= 2.0 / 3)
					{
						// centre of arc is at intersection of perpendicular bisectors of
						// vertical line of knot and triangle on parallel to radial line
						// through R[1],R[2]
						float Ax = R[2] - R[1];
						float Ay = R[7] - R[9];
						float Bx = (Ay * (R[7] + R[9]) - Ax * (R[1] + R[2])) / 2;
						float Cx = 12 * R[9] + 5 * R[2];
						float By = 12 * Ax + 5 * Ay;
						if (By != 0)
						{
							xc = (Ax * Cx + 5 * Bx) / By;
							yc = (Ay * Cx - 12 * Bx) / By;
						}
						dx = xc - R[9];
						dy = yc - R[2];
						r = dx * dx + dy * dy;
						dy = yc - R[3];
						R[8] = xc + sqrt(r - dy * dy); // take +ve root for convex
					}
					else if (slope > 0)
					{
						// approximate to circle centred on horizontal bisector of horizontal
						// line part of triangle
						xc = ((R[2] - R[1]) * (R[2] - R[1]) / (R[9] - R[7]) + R[7] + R[9]) / 2;
						dx = xc - R[7];
						dy = R[1] - R[3];
						R[8] = xc + sqrt(dx * dx - dy * dy);  // take +ve root for convex
					}
					else if (slope == 0)
					{
						// approximate to 90deg arc. No radius we can show!
						mirryy = true;
						R[8] = R[7];
					}
					else if (slope >= -1)
					{
						// approximate to circle centred on horizontal bisector of horizontal
						// line part of triangle
						xc = ((R[2] - R[1]) * (R[2] - R[1]) / (R[9] - R[7]) + R[7] + R[9]) / 2;
						dx = xc - R[7];
						dy = R[1] - R[3];
						R[8] = xc - sqrt(dx * dx - dy * dy);
					}
					else
					{
						// approximate to circle centred on vertical bisector of horizontal
						// line part of triangle
						yc = (R[1] + R[2] - (R[7] - R[9]) * (R[7] - R[9]) / (R[2] - R[1])) / 2;
						dx = yc - R[2];
						dy = yc - R[3];
						R[8] = R[9] - sqrt(dx * dx - dy * dy);
					}
					// apply to all
					for (int j = 0; j < 10; j++)
					{
						x[j] = R[j] + info.BorderX - dim;
						y[j] = R[j] + info.BorderYBottom - dim;
						x[19 - j] = info.InsideX - R[j] + info.BorderX + dim;
						y[19 - j] = info.InsideY - R[j] + info.BorderYBottom + dim;
					}
					// draw path
					c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
					c.Path.StartFigure();
					c.PathStart(x[12], y[1]);                 // top triangle
					// With mirryy set, the curved edge becomes a straight line to the same end
					// point, so the piece keeps its vertices.
					if (mirryy) c.PathLine(x[10], y[2]);
					else c.PathArc(x[11], y[3], x[10], y[2]);
					c.PathLine(x[9], y[2]);
					if (mirryy) c.PathLine(x[7], y[1]);
					else c.PathArc(x[8], y[3], x[7], y[1]);
					c.PathLine(x[12], y[1]);
					c.Path.CloseFigure();
					c.Path.SetMarkers();
					cs.Insert(0, c);
					c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
					c.Path.StartFigure();
					c.PathStart(x[2], y[2]);              // left triangle
					c.PathLine(x[2], y[6]);
					if (mirryx) c.PathLine(x[1], y[4]);
					else c.PathArc(x[3], y[5], x[1], y[4]);
					c.PathLine(x[1], y[1]);
					c.PathLine(x[4], y[1]);
					if (mirryx) c.PathLine(x[6], y[2]);
					else c.PathArc(x[5], y[3], x[6], y[2]);
					c.PathLine(x[2], y[2]);
					c.Path.CloseFigure();
					c.Path.SetMarkers();
					cs.Insert(0, c);
					c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
					c.Path.StartFigure();
					c.PathStart(x[17], y[2]);              // right triangle
					c.PathLine(x[13], y[2]);
					if (mirryx) c.PathLine(x[15], y[1]);
					else c.PathArc(x[14], y[3], x[15], y[1]);
					c.PathLine(x[18], y[1]);
					c.PathLine(x[18], y[4]);
					if (mirryx) c.PathLine(x[17], y[6]);
					else c.PathArc(x[16], y[5], x[17], y[6]);
					c.PathLine(x[17], y[2]);
					c.Path.CloseFigure();
					c.Path.SetMarkers();
					cs.Insert(0, c);
					c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
					c.Path.StartFigure();
					c.PathStart(x[18], y[12]);              // bottom triangle
					if (mirryy) c.PathLine(x[17], y[10]);
					else c.PathArc(x[16], y[11], x[17], y[10]);
					c.PathLine(x[17], y[9]);
					if (mirryy) c.PathLine(x[18], y[7]);
					else c.PathArc(x[16], y[8], x[18], y[7]);
					c.PathLine(x[18], y[12]);
					c.Path.CloseFigure();
					c.Path.SetMarkers();
					cs.Insert(0, c);
					c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
					c.Path.StartFigure();
					// The frame runs round the outline rectangle from (x[0], y[0]) to (x[19],
					// y[19]).
					c.PathStart(x[19], y[19]);              // frame (using 4 small quadrilaterals)
					c.PathLine(x[19], y[0]);
					c.PathLine(x[0], y[0]);
					c.PathLine(x[0], y[19]);
					c.PathLine(x[19], y[19]);
					c.Path.CloseFigure();
					c.Path.SetMarkers();
					cs.Insert(0, c);
					c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
					c.Path.StartFigure();
					c.PathStart(x[1], y[12]);                 // top quadrilateral
					c.PathLine(x[1], y[7]);
					if (mirryy) c.PathLine(x[2], y[9]);
					else c.PathArc(x[3], y[8], x[2], y[9]);
					c.PathLine(x[2], y[10]);
					if (mirryy) c.PathLine(x[1], y[12]);
					else c.PathArc(x[3], y[11], x[1], y[12]);
					c.Path.CloseFigure();
					c.Path.SetMarkers();
					cs.Insert(0, c);
					c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
					c.Path.StartFigure();
					c.PathStart(x[17], y[17]);              // right quadrilateral
					c.PathLine(x[17], y[13]);
					if (mirryx) c.PathLine(x[18], y[15]);
					else c.PathArc(x[16], y[14], x[18], y[15]);
					c.PathLine(x[18], y[18]);
					c.PathLine(x[15], y[18]);
					if (mirryx) c.PathLine(x[13], y[17]);
					else c.PathArc(x[14], y[16], x[13], y[17]);
					c.PathLine(x[17], y[17]);
					c.Path.CloseFigure();
					c.Path.SetMarkers();
					cs.Insert(0, c);
					c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
					c.Path.StartFigure();
					c.PathStart(x[12], y[18]);              // bottom quadrilateral
					c.PathLine(x[7], y[18]);
					if (mirryy) c.PathLine(x[9], y[17]);
					else c.PathArc(x[8], y[16], x[9], y[17]);
					c.PathLine(x[10], y[17]);
					if (mirryy) c.PathLine(x[12], y[18]);
					else c.PathArc(x[11], y[16], x[12], y[18]);
					c.Path.CloseFigure();
					c.Path.SetMarkers();
					cs.Insert(0, c);
					c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
					c.Path.StartFigure();
					c.PathStart(x[2], y[17]);              // left quadrilateral
					c.PathLine(x[6], y[17]);
					if (mirryx) c.PathLine(x[4], y[18]);
					else c.PathArc(x[5], y[16], x[4], y[18]);
					c.PathLine(x[1], y[18]);
					c.PathLine(x[1], y[15]);
					if (mirryx) c.PathLine(x[2], y[13]);
					else c.PathArc(x[3], y[14], x[2], y[13]);
					c.PathLine(x[2], y[17]);
					c.Path.CloseFigure();
					c.Path.SetMarkers();
					cs.Insert(0, c);
				}
				dim += NextReveal(n);
			}
			return cs;
		}
		#endregion
		#region Template 412
		/// <summary>
		/// Uses the same nine-piece layer-0 layout and the same profile setup as Template411, but
		/// with its own slope definitions, centre formulas and starting vertices for several
		/// pieces. The other layers are plain rectangles.
		/// </summary>
		private Circuits Template412()
		{
			if (info == null)
			{
				return null;
			}

			Circuits cs = new Circuits();
			Circuit c;

			float dim = 0;  // Goes 0 -> distance to border
			int n;

			bool mirryx = false;
			bool mirryy = false;

			for (int i = 0; i < info.NumOfLayers; i++)
			{
				n = info.NumOfLayers - i - 1;

				if (i < info.NumOfLayers - 1)
				{
					// only one internal backing layer
					c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
					c.Path.StartFigure();
					c.PathRect(info.BorderX - dim, info.BorderYBottom - dim, info.BorderX + info.InsideX + dim, info.BorderYBottom + info.InsideY + dim);
					c.Path.CloseFigure();
					c.Path.SetMarkers();
					cs.Insert(0, c);
				}
				else
				{
					float[] x = new float[20];
					float[] y = new float[20];
					float[] R = new float[10];
					float xc = 0, yc = 0;
					float r, dx, dy;
					float depth = info.Var[0];
					float dxx = info.Var[1];
					// As in Template411, a non-positive dxx becomes 0.125, keeping R[2] - R[1]
					// non-zero.
					if (dxx <= 0) dxx = 0.125f;
					float dx1 = info.Var[2];
					float dy1 = info.Var[3];
					float dx2 = info.Var[4];
					float dy2 = info.Var[5];
					R[0] = 0;
					R[1] = -depth;
					R[2] = R[1] - dxx;
					R[3] = (R[1] + R[2]) / 2;
					R[4] = R[1] + dy1;
					R[6] = R[2] + dy2;
					R[7] = R[4] + dx1;
					R[9] = R[6] + dx2;
					// Initial Arc of TRIGON
					float slope = (R[6] - R[4]) / (R[2] - R[1]);
					if (slope >= 5)
					{
						// centre of arc is midway between top and bottom of vertical line
						dx = R[6] - R[4];
						yc = 0.5f * dx * dx / (R[1] - R[2]) + R[3];
						dy = yc - R[1];
						r = dx * dx + dy * dy;
						dy = yc - R[3];
						R[5] = R[6] + sqrt(r - dy * dy);
					}
					else if (slope > 2.4f)
					{
						// centre of arc is at intersection of perpendicular bisectors of
						// vertical line of knot and triangle on radial line through lower
						// point of knot
						float Ax = ((R[6] - R[4]) * (R[6] + R[4]) - (R[2] - R[1]) * (R[2] + R[1])) / 2;
						float Ay = 12 * R[4] - 5 * R[1];
						float By = 5 * (R[6] - R[4]) - 12 * (R[2] - R[1]);
						xc = (Ax * 5 - (R[2] - R[1]) * Ay) / By;
						yc = ((R[6] - R[4]) * Ay - 12 * Ax) / By;
						dx = xc - R[4];
						dy = yc - R[1];
						r = dx * dx + dy * dy;
						dy = yc - R[3];
						R[5] = xc + sqrt(r - dy * dy); // take +ve root for concave
					}
					else if (slope == 2.4f)
					{
						// radial line through lower point of knot and vertical tangent at triangle apex
						mirryx = true;
						R[5] = (R[4] + R[6]) / 2;
					}
					else if (slope > 2.0 / 3)
					{
						// centre of arc is at intersection of perpendicular bisectors of
						// vertical line of knot and triangle on radial line through apex
						// of first triangle
						float Ax = R[4] - R[6];
						float Ay = R[2] - R[1];
						float Bx = (Ay * (R[2] + R[1]) - Ax * (R[6] + R[4])) / 2;
						float Cx = 12 * R[4] + 5 * R[1];
						float By = 5 * Ax + 12 * Ay;
						xc = (Ay * Cx - 5 * Bx) / By;
						yc = (Ax * Cx + 12 * Bx) / By;
						dx = xc - R[4];
						dy = yc - R[1];
						r = dx * dx + dy * dy;
						dy = yc - R[3];
						R[5] = xc - sqrt(r - dy * dy); // take -ve root for convex
					}
					else if (slope > 0)
					{
						// approximate to circle centred on horizontal bisector of horizontal line
						// part of triangle
						xc = (R[4] + R[6]) / 2 + (R[2] - R[1]) * (R[2] - R[3]) / (R[4] - R[6]);
						dx = xc - R[4];
						dy = R[2] - R[1];
						r = dx * dx + dy * dy;
						dy = R[2] - R[3];
						R[5] = xc - sqrt(r - dy * dy);    // take -ve root for convex
					}
					else if (slope == 0)
					{
						// approximate to 90deg arc. No radius we can show!
						mirryx = true;
						R[5] = R[4];
					}
					else if (slope > -1)
					{
						// approximate to circle centred on horizontal bisector of horizontal line
						// part of triangle
						xc = (R[4] + R[6]) / 2 + (R[2] - R[1]) * (R[2] - R[3]) / (R[4] - R[6]);
						dx = xc - R[4];
						dy = R[2] - R[1];
						r = dx * dx + dy * dy;
						dy = R[2] - R[3];
						R[5] = xc + sqrt(r - dy * dy);  // take +ve root for concave
					}
					else
					{
						// approximate to circle centred on vertical bisector of horizontal line
						// part of triangle
						float A1 = R[4] - R[6];
						yc = (A1 * A1 / (R[2] - R[1]) + R[1] + R[2]) / 2;
						dy = yc - R[1];
						r = dy * dy;
						dy = yc - R[3];
						R[5] = R[4] + sqrt(r - dy * dy);
					}

					// second triangle arc
					slope = (R[9] - R[7]) / (R[1] - R[2]);
					if (slope >= 5)
					{
						// centre of arc is midway between top and bottom of vertical line
						yc = R[3] + 0.5f * (R[9] - R[7]) * (R[9] - R[7]) / (R[1] - R[2]);
						dx = yc - R[2];
						dy = yc - R[3];
						R[8] = R[9] - sqrt(dx * dx - dy * dy); // take -ve root for concave
					}
					else if (slope > 2.4f)
					{
						// centre of arc is at intersection of perpendicular bisectors of
						// vertical line of knot and triangle on radial line through lower
						// point of knot
						float Ax = R[2] - R[1];
						float Ay = R[7] - R[9];
						float Bx = (Ay * (R[7] + R[9]) - Ax * (R[1] + R[2])) / 2;
						float Cx = 12 * R[7] - 5 * R[1];
						float By = 12 * Ax - 5 * Ay;
						// When By is 0, xc and yc again keep their earlier values.
						if (By != 0)
						{
							xc = (Ax * Cx - 5 * Bx) / By;
							yc = (Ay * Cx - 12 * Bx) / By;
						}
						dx = xc - R[9];
						dy = yc - R[2];
						r = dx * dx + dy * dy;
						dy = yc - R[3];
						R[8] = xc - sqrt(r - dy * dy); // take -ve root for concave
					}
					else if (slope == 2.4f)
					{
						mirryy = true;
						R[8] = (R[7] + R[9]) / 2;
					}
					else if (slope >= 2.0 / 3)
					{
						// centre of arc is at intersection of perpendicular bisectors of
						// vertical line of knot and triangle on radial line through apex
						float Ax = R[2] - R[1];
						float Ay = R[7] - R[9];
						float Bx = (Ay * (R[7] + R[9]) - Ax * (R[1] + R[2])) / 2;
						float Cx = 12 * R[7] - 5 * R[1];
						float By = 12 * Ax - 5 * Ay;
						if (By != 0)
						{
							xc = (Ax * Cx - 5 * Bx) / By;
							yc = (Ay * Cx - 12 * Bx) / By;
						}
						dx = xc - R[9];
						dy = yc - R[2];
						r = dx * dx + dy * dy;
						dy = yc - R[3];
						R[8] = xc + sqrt(r - dy * dy); // take +ve root for convex
					}
					else if (slope > 0)
					{
						// approximate to circle centred on horizontal bisector of horizontal line
						// part of triangle
						xc = 0.5f * (R[7] + R[9]) + (R[1] - R[2]) * (R[2] - R[3]) / (R[9] - R[7]);
						dx = R[9] - xc;
						dy = R[2] - R[3];
						R[8] = xc + sqrt(dx * dx - dy * dy); // take +ve root for convex
					}
					else if (slope == 0)
					{
						// approximate to 90deg arc. No radius we can show!
						mirryy = true;
						R[8] = R[7];
					}
					else if (slope >= -1)
					{
						// approximate to circle centred on horizontal bisector of horizontal line
						// part of triangle
						xc = 0.5f * (R[7] + R[9]) + (R[1] - R[2]) * (R[2] - R[3]) / (R[9] - R[7]);
						dx = R[9] - xc;
						dy = R[2] - R[3];
						R[8] = xc - sqrt(dx * dx - dy * dy); // take -ve root for concave
					}
					else
					{
						// approximate to circle centred on vertical bisector of horizontal line
						// part of triangle
						float A1 = R[7] - R[9];
						yc = 0.5f * A1 * A1 / (R[2] - R[1]) + R[3];
						dx = R[1] - yc;
						dy = yc - R[3];
						R[8] = R[7] - sqrt(dx * dx - dy * dy);
					}

					// apply to all
					for (int j = 0; j < 10; j++)
					{
						// The placement matches Template411; the far side is written as border +
						// inside + dim - R[j].
						x[j] = R[j] + info.BorderX - dim;
						y[j] = R[j] + info.BorderYBottom - dim;
						x[19 - j] = info.BorderX + info.InsideX + dim - R[j];
						y[19 - j] = info.BorderYBottom + info.InsideY + dim - R[j];
					}

					// draw path
					c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
					c.Path.StartFigure();
					if (mirryy) c.PathStart(x[10], y[2]);                // top triangle
					else c.PathStart(x[10], y[2]);
					c.PathLine(x[9], y[2]);
					if (mirryy) c.PathLine(x[7], y[1]);
					else c.PathArc(x[8], y[3], x[7], y[1]);
					c.PathLine(x[12], y[1]);
					if (mirryy) c.PathLine(x[10], y[2]);
					else c.PathArc(x[11], y[3], x[10], y[2]);
					c.Path.CloseFigure();
					c.Path.SetMarkers();
					cs.Insert(0, c);
					c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
					c.Path.StartFigure();
					c.PathStart(x[2], y[2]);          // left triangle
					c.PathLine(x[2], y[6]);
					if (mirryx) c.PathLine(x[1], y[4]);
					else c.PathArc(x[3], y[5], x[1], y[4]);
					c.PathLine(x[1], y[1]);
					c.PathLine(x[4], y[1]);
					if (mirryx) c.PathLine(x[6], y[2]);
					else c.PathArc(x[5], y[3], x[6], y[2]);
					c.PathLine(x[2], y[2]);
					c.Path.CloseFigure();
					c.Path.SetMarkers();
					cs.Insert(0, c);
					c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
					c.Path.StartFigure();
					c.PathStart(x[17], y[2]);                   // right triangle
					c.PathLine(x[13], y[2]);
					if (mirryx) c.PathLine(x[15], y[1]);
					else c.PathArc(x[14], y[3], x[15], y[1]);
					c.PathLine(x[18], y[1]);
					c.PathLine(x[18], y[4]);
					if (mirryx) c.PathLine(x[17], y[6]);
					else c.PathArc(x[16], y[5], x[17], y[6]);
					c.PathLine(x[17], y[2]);
					c.Path.CloseFigure();
					c.Path.SetMarkers();
					cs.Insert(0, c);
					c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
					c.Path.StartFigure();
					c.PathStart(x[17], y[10]);                   // bottom triangle
					c.PathLine(x[17], y[9]);
					if (mirryy) c.PathLine(x[18], y[7]);
					else c.PathArc(x[16], y[8], x[18], y[7]);
					c.PathLine(x[18], y[12]);
					if (mirryy) c.PathLine(x[17], y[10]);
					else c.PathArc(x[16], y[11], x[17], y[10]);
					c.Path.CloseFigure();
					c.Path.SetMarkers();
					cs.Insert(0, c);
					c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
					c.Path.StartFigure();
					c.PathStart(x[19], y[19]);                   // frame (using 4 small quadrilaterals)
					c.PathLine(x[19], y[0]);
					c.PathLine(x[0], y[0]);
					c.PathLine(x[0], y[19]);
					c.PathLine(x[19], y[19]);
					c.Path.CloseFigure();
					c.Path.SetMarkers();
					cs.Insert(0, c);
					c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
					c.Path.StartFigure();
					// The top quadrilateral starts at (x[2], y[10]) and closes back to it, walking
					// its vertices in the reverse of Template411's order.
					c.PathStart(x[2], y[10]);                   // top quadrilateral
					if (mirryy) c.PathLine(x[1], y[12]);
					else c.PathArc(x[3], y[11], x[1], y[12]);
					c.PathLine(x[1], y[7]);
					if (mirryy) c.PathLine(x[2], y[9]);
					else c.PathArc(x[3], y[8], x[2], y[9]);
					c.PathLine(x[2], y[10]);
					c.Path.CloseFigure();
					c.Path.SetMarkers();
					cs.Insert(0, c);
					c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
					c.Path.StartFigure();
					c.PathStart(x[17], y[17]);                 // right quadrilateral
					c.PathLine(x[17], y[13]);
					if (mirryx) c.PathLine(x[18], y[15]);
					else c.PathArc(x[16], y[14], x[18], y[15]);
					c.PathLine(x[18], y[18]);
					c.PathLine(x[15], y[18]);
					if (mirryx) c.PathLine(x[13], y[17]);
					else c.PathArc(x[14], y[16], x[13], y[17]);
					c.PathLine(x[17], y[17]);
					c.Path.CloseFigure();
					c.Path.SetMarkers();
					cs.Insert(0, c);
					c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
					c.Path.StartFigure();
					c.PathStart(x[10], y[17]);                  // bottom quadrilateral
					if (mirryy) c.PathLine(x[12], y[18]);
					else c.PathArc(x[11], y[16], x[12], y[18]);
					c.PathLine(x[7], y[18]);
					if (mirryy) c.PathLine(x[9], y[17]);
					else c.PathArc(x[8], y[16], x[9], y[17]);
					c.PathLine(x[10], y[17]);
					c.Path.CloseFigure();
					c.Path.SetMarkers();
					cs.Insert(0, c);
					c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
					c.Path.StartFigure();
					c.PathStart(x[2], y[17]);              // left quadrilateral
					c.PathLine(x[6], y[17]);
					if (mirryx) c.PathLine(x[4], y[18]);
					else c.PathArc(x[5], y[16], x[4], y[18]);
					c.PathLine(x[1], y[18]);
					c.PathLine(x[1], y[15]);
					if (mirryx) c.PathLine(x[2], y[13]);
					else c.PathArc(x[3], y[14], x[2], y[13]);
					c.PathLine(x[2], y[17]);
					c.Path.CloseFigure();
					c.Path.SetMarkers();
					cs.Insert(0, c);
				}
				dim += NextReveal(n);
			}
			return cs;
		}
		#endregion
		#region Template 413
		/// <summary>
		/// Builds one outline per layer whose bottom and top edges each end in a profile of arcs at
		/// both corners. The bottom profile comes from dx1, dy1 and dx2; the top uses depth, dxx
		/// and dy2 in the same roles. R and R1 become horizontal coordinates and x and y vertical
		/// ones. Each profile is computed for the left end, mirrored to the right through InsideX,
		/// and the top one is flipped through InsideY.
		/// </summary>
		private Circuits Template413()
		{
			if (info == null)
			{
				return null;
			}

			Circuits cs = new Circuits();
			Circuit c;

			float dim = 0;  // Goes 0 -> distance to border
			int n;

			float[] R = new float[10];
			float[] x = new float[5];
			float[] R1 = new float[10];
			float[] y = new float[5];

			float depth = info.Var[0];
			float dxx = info.Var[1];
			float dy2 = info.Var[2];
			float dx1 = info.Var[3];
			float dy1 = info.Var[4];
			float dx2 = info.Var[5];
			// Negative depth, dxx, dx1 and dy1 become 0.25. dy2 and dx2 are left as given and may
			// be negative.
			if (depth < 0) depth = 0.25f;  // multiple of dx
			if (dxx < 0) dxx = 0.25f;
			if (dx1 < 0) dx1 = 0.25f;
			if (dy1 < 0) dy1 = 0.25f;

			float[] b = new float[3];
			float[] c1 = new float[3];
			float[] d = new float[3];
			float[] e = new float[3];
			float[] rd = new float[3];
			float s;
			// xc/yc and xc1/yc1 hold extra arc points used only where a profile's sum is negative.
			// They are allocated once and reused on every layer.
			float[] xc = new float[4];
			float[] yc = new float[2];
			float[] xc1 = new float[4];
			float[] yc1 = new float[2];

			for (int i = 0; i < info.NumOfLayers; i++)
			{
				n = info.NumOfLayers - i - 1;
				c = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
				c.Path.StartFigure();

				// In this case all five profile points collapse onto the outline corner at -dim.
				if (dy1 == 0 || ((dx1 == 0) && (dx2 == 0)))
				{
					R[0] = -dim;
					x[0] = -dim;
					R[1] = R[0];
					x[1] = x[0];
					R[2] = R[0];
					x[2] = x[0];
					R[3] = R[0];
					x[3] = x[0];
					R[4] = R[0];
					x[4] = x[0];
				}
				else if (dx1 == 0)
				{
					// One circle centred at (b[1], dy1), where b[1] makes its radius -b[1] reach
					// both (0, dy1) and (-dx2, 0) at dim 0. Example dx2 2, dy1 2: b[1] = -0.5 * 8
					// / 2 = -2, and (-2,0) and (0,2) both lie 2 from (-2,2).
					b[1] = -0.5f * (dx2 * dx2 + dy1 * dy1) / dx2;
					c1[1] = dy1;
					rd[1] = Math.Abs(-b[1] - dim);
					x[4] = dy1;
					x[0] = -dim;
					R[0] = -dim;
					s = atan2(-c1[1], -dx2 - b[1]);
					// When dx2 is positive, the angle is held at or above -3π/8.
					if ((dx2 > 0) && (s < (-3 * Convert.ToSingle(Math.PI) / 8))) s = -3 * Convert.ToSingle(Math.PI) / 8;
					R[2] = b[1] + rd[1] * cos(s);
					x[2] = c1[1] + rd[1] * sin(s);
					if ((b[1] < 0) && (-dim < b[1])) { R[1] = R[0]; x[3] = x[4]; }
					else
					{
						if (dx2 > 0) s = s / 2; else s = s / 2 - Convert.ToSingle(Math.PI) / 2;
						R[1] = b[1] + rd[1] * cos(s);
						x[3] = c1[1] + rd[1] * sin(s);
					}
					// dx2 == -dy1 is an exact float comparison. Otherwise R[4] is shifted along,
					// or x[2] is reset to x[0] and R[2] is recomputed on the circle.
					if (dx2 == -dy1) R[4] = R[2];
					else if (dx2 > -dy1) R[4] = R[2] - (x[2] - x[0]) * (x[2] - x[4]) / (-R[2] + b[1]);
					else
					{
						x[2] = x[0];
						R[2] = b[1] + sqrt(rd[1] * rd[1] - (x[2] - c1[1]) * (x[2] - c1[1]));
						R[4] = R[2];
					}
					R[3] = 0;
					x[1] = 0;
				}
				else if ((dx1 + dx2) == 0)
				{
					// When the sum is zero, R[0] to R[2] coincide at -dim and x[2] to x[4] at dx1.
					// That leaves one arc about (-dx2, dx1) with radius dx1 + dim, whose 225
					// degree point is (R[3], x[1]).
					b[0] = -dx2;
					c1[0] = dx1;
					rd[0] = dx1 + dim;
					R[0] = -dim;
					R[1] = R[0];
					R[2] = R[0];
					R[3] = b[0] - rd[0] * 0.7071f;
					R[4] = -dx2;
					x[0] = -dim;
					x[1] = c1[0] - rd[0] * 0.7071f;
					x[2] = c1[0];
					x[3] = x[2];
					x[4] = x[2];
				}
				else if ((dx1 + dx2) < 0)
				{
					// There are two circles plus a third centre (b[2], c1[2]). The xc/yc pairs are
					// intermediate arc points found at half angles on circles 1 and 2.
					b[0] = -dx2;
					c1[0] = dx1;
					b[1] = ((dy1 - dx1 - dx2) * dx1 - 0.5f * (dy1 * dy1 + dx2 * dx2)) / (dx2 + dx1) / 2;
					c1[1] = dy1;
					rd[0] = Math.Abs(dx1 + dim);
					rd[1] = Math.Abs(-b[1] - dim);
					x[4] = dy1;
					R[4] = -dx2;
					R[0] = -dim;
					x[0] = -dim;
					R[2] = b[0] - rd[0];
					x[2] = c1[0];
					s = -3 * Convert.ToSingle(Math.PI) / 4;
					R[3] = b[0] + rd[0] * cos(s);
					x[1] = c1[0] + rd[0] * sin(s);
					b[2] = -b[1] - dx2 - dx1;
					c1[2] = c1[0];
					s = atan2(c1[2] - c1[1], b[2] - b[1]);
					R[1] = rd[1] * cos(s) + b[1];
					x[3] = rd[1] * sin(s) + c1[1];
					s = (s - Convert.ToSingle(Math.PI)) / 2;
					xc[0] = rd[1] * cos(s) + b[1];
					yc[0] = rd[1] * sin(s) + c1[1];
					rd[2] = R[2] - b[2];
					s = atan2(c1[1] - c1[2], b[1] - b[2]) / 2;
					xc[1] = rd[2] * cos(s) + b[2];
					yc[1] = rd[2] * sin(s) + c1[2];
				}
				else
				{
					b[0] = -dx2;
					c1[0] = dx1;
					// b[1] makes circle 0 (centre (-dx2, dx1), radius dx1 + dim) and circle 1
					// (centre (b[1], dy1), radius -b[1] - dim) touch. Their radii always sum to
					// dx1 - b[1], so they still touch as dim changes. Example dx1 1, dy1 2, dx2 1,
					// dim 0: b[1] = -0.25, the centres are 1.25 apart, equal to 1 + 0.25, and the
					// contact point (R[2], x[2]) ≈ (-0.4, 1.8).
					b[1] = -0.5f * (dx2 * dx2 + dy1 * dy1 - 2 * dy1 * dx1) / (dx2 + dx1);
					c1[1] = dy1;
					rd[0] = dx1 + dim;
					rd[1] = -b[1] - dim;
					x[4] = dy1;
					R[4] = -dx2;
					R[0] = -dim;
					x[0] = -dim;
					s = atan2(c1[1] - c1[0], b[1] - b[0]);
					R[2] = b[0] + rd[0] * cos(s);
					x[2] = c1[0] + rd[0] * sin(s);
					s = s / 2 - 5 * Convert.ToSingle(Math.PI) / 4;
					R[3] = b[0] + rd[0] * cos(s);
					x[1] = c1[0] + rd[0] * sin(s);
					s = atan2(c1[0] - c1[1], b[0] - b[1]) / 2;
					R[1] = b[1] + rd[1] * cos(s);
					x[3] = c1[1] + rd[1] * sin(s);
				}
				// Second trigon
				if (dxx == 0 || ((depth == 0) && (dy2 == 0)))
				{
					R1[0] = -dim;
					y[0] = -dim;
					R1[1] = R1[0];
					y[1] = y[0];
					R1[2] = R1[0];
					y[2] = y[0];
					R1[3] = R1[0];
					y[3] = y[0];
					R1[4] = R1[0];
					y[4] = y[0];
				}
				else if (depth == 0)
				{
					d[1] = -0.5f * (dy2 * dy2 + dxx * dxx) / dy2;
					e[1] = dxx;
					rd[1] = Math.Abs(-d[1] - dim);
					y[4] = dxx;
					y[0] = -dim;
					R1[0] = -dim;
					s = atan2(-e[1], -dy2 - d[1]);
					if ((dy2 > 0) && (s < (-3 * Convert.ToSingle(Math.PI) / 8))) s = -3 * Convert.ToSingle(Math.PI) / 8;
					R1[2] = d[1] + rd[1] * cos(s);
					y[2] = e[1] + rd[1] * sin(s);
					if (dy2 > 0) s = s / 2; else s = s / 2 - Convert.ToSingle(Math.PI) / 2;
					R1[1] = d[1] + rd[1] * cos(s);
					y[3] = e[1] + rd[1] * sin(s);
					if (dy2 == -dxx) R1[4] = R1[2];
					else if (dy2 > -dxx) R1[4] = R1[2] - (y[2] - y[0]) * (y[2] - y[4]) / (-R1[2] + d[1]);
					else
					{
						y[2] = y[0];
						R1[2] = d[1] + sqrt(rd[1] * rd[1] - (y[2] - e[1]) * (y[2] - e[1]));
						R1[4] = R1[2];
					}
					R1[3] = 0;
					y[1] = 0;
				}
				else if ((depth + dy2) == 0)
				{
					d[0] = -dy2;
					e[0] = depth;
					rd[0] = depth + dim;
					R1[0] = -dim;
					R1[1] = R1[0];
					R1[2] = R1[0];
					R1[3] = d[0] - rd[0] * 0.7071f;
					R1[4] = -dy2;
					y[0] = -dim;
					y[1] = e[0] - rd[0] * 0.7071f;
					y[2] = e[0];
					y[3] = y[2];
					y[4] = y[2];
				}
				else if ((depth + dy2) < 0)
				{
					d[0] = -dy2;
					e[0] = depth;
					d[1] = ((dxx - depth - dy2) * depth - 0.5f * (dxx * dxx + dy2 * dy2)) / (dy2 + depth) / 2;
					e[1] = dxx;
					rd[0] = Math.Abs(depth + dim);
					rd[1] = Math.Abs(-d[1] - dim);
					y[4] = dxx;
					R1[4] = -dy2;
					R1[0] = -dim;
					y[0] = -dim;
					R1[2] = d[0] - rd[0];
					y[2] = e[0];
					s = -3 * Convert.ToSingle(Math.PI) / 4;
					R1[3] = d[0] + rd[0] * cos(s);
					y[1] = e[0] + rd[0] * sin(s);
					d[2] = -d[1] - dy2 - depth;
					e[2] = e[0];
					s = atan2(e[2] - e[1], d[2] - d[1]);
					R1[1] = rd[1] * cos(s) + d[1];
					y[3] = rd[1] * sin(s) + e[1];
					s = (s - Convert.ToSingle(Math.PI)) / 2;
					xc1[0] = rd[1] * cos(s) + d[1];
					yc1[0] = rd[1] * sin(s) + e[1];
					rd[2] = R1[2] - d[2];
					s = atan2(e[1] - e[2], d[1] - d[2]) / 2;
					xc1[1] = rd[2] * cos(s) + d[2];
					yc1[1] = rd[2] * sin(s) + e[2];
				}
				else
				{
					d[0] = -dy2;
					e[0] = depth;
					d[1] = -0.5f * (dy2 * dy2 + dxx * dxx - 2 * dxx * depth) / (dy2 + depth);
					e[1] = dxx;
					rd[0] = depth + dim;
					rd[1] = -d[1] - dim;
					y[4] = dxx;
					R1[4] = -dy2;
					R1[0] = -dim;
					y[0] = -dim;
					s = atan2(e[1] - e[0], d[1] - d[0]);
					R1[2] = d[0] + rd[0] * cos(s);
					y[2] = e[0] + rd[0] * sin(s);
					s = s / 2 - 5 * Convert.ToSingle(Math.PI) / 4;
					R1[3] = d[0] + rd[0] * cos(s);
					y[1] = e[0] + rd[0] * sin(s);
					s = atan2(e[0] - e[1], d[0] - d[1]) / 2;
					R1[1] = d[1] + rd[1] * cos(s);
					y[3] = e[1] + rd[1] * sin(s);
				}

				// apply to all
				for (int j = 0; j < 5; j++)
				{
					R[9 - j] = info.InsideX - R[j];
					R1[9 - j] = info.InsideX - R1[j];
				}
				xc[2] = info.InsideX - xc[1];
				xc[3] = info.InsideX - xc[0];
				xc1[2] = info.InsideX - xc1[1];
				xc1[3] = info.InsideX - xc1[0];
				// Only y is flipped through InsideY, which moves the second profile to the top
				// edge; x stays measured up from the bottom.
				for (int j = 0; j < 5; j++)
				{
					y[j] = info.InsideY - y[j];
				}
				for (int j = 0; j < 2; j++)
				{
					yc1[j] = info.InsideY - yc1[j];
				}
				// These shifts run after the mirroring, so both ends of each profile are moved
				// from opening-relative offsets to absolute coordinates.
				for (int j = 0; j < 4; j++)
				{
					xc[j] += info.BorderX;
					xc1[j] += info.BorderX;
				}
				for (int j = 0; j < 2; j++)
				{
					yc[j] += info.BorderYBottom;
					yc1[j] += info.BorderYBottom;
				}
				for (int j = 0; j < 10; j++)
				{
					R[j] += info.BorderX;
					R1[j] += info.BorderX;
				}
				for (int j = 0; j < 5; j++)
				{
					x[j] += info.BorderYBottom;
					y[j] += info.BorderYBottom;
				}

				// The path goes up the left side to the top profile, through its left arcs, along
				// the top and its right arcs, down the right side, then through the bottom-right
				// arcs, the bottom edge and the bottom-left arcs.
				c.PathStart(R[0], x[4]);
				c.PathLine(R1[0], y[4]);
				// The tests follow the profile's case. A negative sum with depth non-zero draws
				// two arcs through xc1/yc1. A zero sum, or dxx 0, draws none, since those points
				// coincide there. Any other case draws one arc.
				if ((depth + dy2 != 0) && (dxx != 0))
				{
					if ((depth + dy2 < 0) && (depth != 0))
					{
						c.PathArc(xc1[0], yc1[0], R1[1], y[3]);
						c.PathArc(xc1[1], yc1[1], R1[2], y[2]);
					}
					else
					{
						c.PathArc(R1[1], y[3], R1[2], y[2]);
					}
				}
				// When depth is 0, the corner arc is replaced by a straight line to the top edge.
				if (depth == 0)
				{
					c.PathLine(R1[4], y[0]);
				}
				else
				{
					c.PathArc(R1[3], y[1], R1[4], y[0]);
				}
				c.PathLine(R1[5], y[0]);
				if (depth == 0)
				{
					c.PathLine(R1[7], y[2]);
				}
				else
				{
					c.PathArc(R1[6], y[1], R1[7], y[2]);
				}
				if ((depth + dy2 != 0) && (dxx != 0))
				{
					if ((depth + dy2 < 0) && (depth != 0))
					{
						c.PathArc(xc1[2], yc1[1], R1[8], y[3]);
						c.PathArc(xc1[3], yc1[0], R1[9], y[4]);
					}
					else
					{
						c.PathArc(R1[8], y[3], R1[9], y[4]);
					}
				}
				c.PathLine(R[9], x[4]);
				// The bottom profile follows the same pattern, keyed on dx1 + dx2 and dx1.
				if (dx1 + dx2 != 0)
				{
					if ((dx1 + dx2 < 0) && (dx1 != 0))
					{
						c.PathArc(xc[3], yc[0], R[8], x[3]);
						c.PathArc(xc[2], yc[1], R[7], x[2]);
					}
					else
					{
						c.PathArc(R[8], x[3], R[7], x[2]);
					}
				}
				if (dx1 == 0)
				{
					c.PathLine(R[5], x[0]);
				}
				else
				{
					c.PathArc(R[6], x[1], R[5], x[0]);
				}
				c.PathLine(R[4], x[0]);
				if (dx1 == 0)
				{
					c.PathLine(R[2], x[2]);
				}
				else
				{
					c.PathArc(R[3], x[1], R[2], x[2]);
				}
				if (dx1 + dx2 != 0)
				{
					if ((dx1 + dx2 < 0) && (dx1 != 0))
					{
						c.PathArc(xc[1], yc[1], R[1], x[3]);
						c.PathArc(xc[0], yc[0], R[0], x[4]);
					}
					else
					{
						c.PathArc(R[1], x[3], R[0], x[4]);
					}
				}
				c.Path.CloseFigure();
				c.Path.SetMarkers();
				dim += NextReveal(n);
				cs.Insert(0, c);
			}

			return cs;
		}
		#endregion
	}
}
