/*
 * Builds the cutting outlines for a set of shaped mat openings, such as a heart, diamond, triangle
 * and star, each fitted to the opening that starts at (BorderX, BorderYBottom) and spans InsideX
 * by InsideY. GetTemplateCircuits stores the menu info in the inherited info field, which every
 * template reads, and then picks a template by the pressed button. Each template walks the layers
 * from the highest index down. It gives each layer a closed path, cut with the tool for that
 * layer's bevel type and pushed outward by a reveal that adds up NextReveal of every layer already
 * drawn. Circuits are inserted at the front, so the returned list is ordered by layer index, and
 * the highest-indexed layer traces the opening itself.
 */
using System;
using Torriro.Common.Core;
using static System.Math;

namespace Torriro.Common.Project.DesignEngine.PictureFraming;

internal class Menu5 : WizTemplateMenuBase
{
	/// <summary>
	/// The info must be stored before dispatching because the templates read the field, not a
	/// parameter. Buttons 1 to 9 select Template501 to Template509, and any other value returns
	/// null.
	/// </summary>
	public override Circuits GetTemplateCircuits(WizTemplateMenuInfo info)
	{
		this.info = info;
		switch (info.CurrentButton)
		{
			case 1: return Template501();
			case 2: return Template502();
			case 3: return Template503();
			case 4: return Template504();
			case 5: return Template505();
			case 6: return Template506();
			case 7: return Template507();
			case 8: return Template508();
			case 9: return Template509();
		}

		return null;
	}

	private Circuits Template501()
	{
		if (info == null) { return null; }

        Circuits circuits = [];
		Circuit circuit;
		float reveal = 0f;
		int i;

		// The top of the heart is two lobes of radius halfRevealX. Because quarterRevealX is
		// halfRevealX − 0.0625, the lobe centres x4 and x5 sit exactly halfRevealX in from each
		// side. Example: InsideX = 8 gives halfRevealX ≈ 2.031 and quarterRevealX ≈ 1.969, so x4 =
		// BorderX + 2.031.
		float halfRevealX = (info.InsideX + 0.125f) / 4f;
		float quarterRevealX = halfRevealX - 0.0625f;

		// sheetinDrop is the height of the lobe centres above the bottom point, so the lobe tops
		// land exactly on InsideY.
		float sheetinDrop = info.InsideY - halfRevealX;
		float slope, radius;
		float halfInnerX = info.InsideX / 2f;
		if (halfInnerX != 0f)
			slope = sheetinDrop / halfInnerX;
		else
			slope = 0;

		// radius is chosen so that a circle centred at (BorderX + radius, x3) passes through both
		// the left point (BorderX, x3) and the bottom centre (x2, BorderYBottom). Solving
		// (InsideX/2 − r)² + sheetinDrop² = r² gives r = InsideX/4 + sheetinDrop²/InsideX, which
		// is what slope × sheetinDrop/2 supplies. A zero InsideX leaves slope at 0 rather than
		// dividing by zero.
		radius = info.InsideX / 4 + slope * (sheetinDrop / 2);

		float radiusInnerX = radius - (info.InsideX / 2);
		// temp is the distance from that side-circle centre to the bottom centre, which equals
		// radius for a non-zero InsideX. It is grown by reveal on each layer to place the bottom
		// point.
		var temp = radiusInnerX * radiusInnerX + sheetinDrop * sheetinDrop;
		if (temp > 0f) temp = sqrt(temp);

		float centerDiff = info.InsideX / 2f - quarterRevealX;
		float centerSum = info.InsideX / 2f + quarterRevealX;

		float x1 = info.BorderX + radius;
		float x2 = info.BorderX + info.InsideX / 2f;
		float x3 = info.BorderYBottom + sheetinDrop;

		float x4 = info.BorderX + centerDiff;
		float x5 = info.BorderX + centerSum;

        // Example with three layers: i runs 2, 1, 0. Layer 2 gets reveal 0, layer 1 gets
        // NextReveal(2), and layer 0 gets NextReveal(2) + NextReveal(1); inserting at the front
        // leaves the list ordered 0, 1, 2.
        for (int p = 0; p < info.NumOfLayers; ++p)
		{
			i = info.NumOfLayers - p - 1;
			circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]), i);
			circuit.Path.StartFigure();

			float x = info.BorderX - reveal;
			float y = info.BorderX + info.InsideX + reveal;
			float heightTop = info.BorderYBottom + info.InsideY + reveal;

			// heightBottom is where the two enlarged lobe circles, radius halfRevealX + reveal
			// around x4 and x5, cross the centre line, forming the notch between the lobes.
			float heightSampleBottom = (halfRevealX + reveal) * (halfRevealX + reveal) - quarterRevealX * quarterRevealX;
			if (heightSampleBottom > 0f)
				heightSampleBottom = sqrt(heightSampleBottom);
			float heightBottom = info.BorderYBottom + sheetinDrop + heightSampleBottom;

			// varY is the bottom point, where the enlarged side circle of radius temp + reveal
			// meets the centre line x2 below its centre. With reveal 0 it is BorderYBottom.
			float sampleVarY = (temp + reveal) * (temp + reveal) - (info.InsideX / 2f - radius) * (info.InsideX / 2f - radius);
			if (sampleVarY > 0f)
				sampleVarY = sqrt(sampleVarY);
			float varY = info.BorderYBottom + sheetinDrop - sampleVarY;

			// value is the lower crossing of the enlarged side circle with the vertical x = x4,
			// used as the through-point of each side arc. When the circle does not reach x4, the
			// centre height x3 is used instead.
			float sampleValue = (radius + reveal) * (radius + reveal) - (x4 - x1) * (x4 - x1);
			float value;
            if (sampleValue <= 0f)
				value = x3;
			else
				value = x3 - sqrt((radius + reveal) * (radius + reveal) - (x4 - x1) * (x4 - x1));

            // Draw circuit
            circuit.PathStart(x2, varY);
			// Each PathArc call gets a point on the arc and the arc's end point. The four arcs run
			// up the left side, over the left lobe into the notch, over the right lobe, and back
			// down to the bottom point, with the right half mirroring the left about x2.
			circuit.PathArc(x4, value, x, x3);
			circuit.PathArc(x4, heightTop, x2, heightBottom);
			circuit.PathArc(x5, heightTop, y, x3);
			circuit.PathArc(x5, value, x2, varY);
			circuit.Path.CloseFigure();

			// Set picture frame markers
			circuit.Path.SetMarkers();

			// Get reveal length
			reveal += NextReveal(i);
			circuits.Insert(0, circuit);
		}
		return circuits;
	}

	private Circuits Template502()
	{
		if (info == null) { return null; }

        // Diamond

        Circuits circuits = [];
		Circuit circuit;
		float reveal = 0f;

		for (int p = 0; p < info.NumOfLayers; ++p)
		{
			int layer = info.NumOfLayers - p - 1;
			circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[layer]), layer);

			circuit.Path.StartFigure();
			float halfInnerDifference, doubleInnerDifference;
			// Pushing each diamond edge out by reveal moves the side vertices sideways by
			// reveal/sin(a) and the top and bottom vertices by reveal/cos(a), where a is the edge
			// angle from horizontal. Example: a square opening gives a = 45°, so every vertex
			// moves about 1.414 × reveal. A zero width or height skips the trigonometry and
			// repeats the unenlarged outline.
			if (info.InsideX > 0f && info.InsideY > 0f)
			{
				float slopeCalculation = atan(info.InsideY / 2f / (info.InsideX / 2f)); // Slope calculation
				halfInnerDifference = reveal / sin(slopeCalculation);
				doubleInnerDifference = reveal / cos(slopeCalculation);
            }
			else
			{
				halfInnerDifference = 0f;
				doubleInnerDifference = 0f;
			}

			float x = info.BorderX - halfInnerDifference;
			float y = info.BorderYBottom + info.InsideY / 2f;
			circuit.PathStart(x, y);

			x = info.BorderX + info.InsideX / 2f;
			y = info.BorderYBottom + info.InsideY + doubleInnerDifference;
			circuit.PathLine(x, y);

			x = info.BorderX + info.InsideX + halfInnerDifference;
			y = info.BorderYBottom + info.InsideY / 2f;
			circuit.PathLine(x, y);

			x = info.BorderX + info.InsideX / 2f;
			y = info.BorderYBottom - doubleInnerDifference;
			circuit.PathLine(x, y);

			x = info.BorderX - halfInnerDifference;
			y = info.BorderYBottom + info.InsideY / 2f;
			circuit.PathLine(x, y);

			circuit.Path.CloseFigure();
			circuit.Path.SetMarkers();

			reveal += NextReveal(layer);
			circuits.Insert(0, circuit);
		}
		return circuits;
	}

	private Circuits Template503()
	{
		if (info == null) { return null; }

        Circuits circuits = [];
		Circuit circuit;
		float reveal = 0f;

		for (int p = 0; p < info.NumOfLayers; ++p)
		{
			int layer = info.NumOfLayers - p - 1;
			circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[layer]), layer);
			circuit.Path.StartFigure();

			float x, y;
			float second;
			// second is the distance from a square corner to the midpoint of a quarter circle of
			// radius Var[0] + reveal, since 1 − cos 45° ≈ 0.2929. This keeps each layer's rounded
			// corner concentric with a centre Var[0] in from both edges. Example: Var[0] = 1 and
			// reveal = 0.25 give second ≈ 0.366.
			second = 0.2929f * (reveal + info.Var[0]);

			x = info.BorderX - reveal;
			y = info.BorderYBottom - reveal;
			// Starting at the square bottom-left corner, the outline rounds only the top-left and
			// bottom-right corners; the top-right and bottom-left stay square.
			circuit.PathStart(x, y);

			y = info.BorderYBottom + info.InsideY - info.Var[0];
			circuit.PathLine(x, y);

			float secondX = info.BorderX - reveal + second;
			float secondY = info.BorderYBottom + info.InsideY + reveal - second;
			x = info.BorderX + info.Var[0];
			y = info.BorderYBottom + info.InsideY + reveal;
			circuit.PathArc(secondX, secondY, x, y);

			x = info.BorderX + info.InsideX + reveal;
			circuit.PathLine(x, y);

			y = info.BorderYBottom + info.Var[0];
			circuit.PathLine(x, y);

			secondX = info.BorderX + info.InsideX + reveal - second;
			secondY = info.BorderYBottom - reveal + second;
			x = info.BorderX + info.InsideX - info.Var[0];
			y = info.BorderYBottom - reveal;
			circuit.PathArc(secondX, secondY, x, y);

			x = info.BorderX - reveal;
			circuit.PathLine(x, y);

			circuit.Path.CloseFigure();
			circuit.Path.SetMarkers();

			reveal += NextReveal(layer);
			circuits.Insert(0, circuit);
		}
		return circuits;
	}

	private Circuits Template504()
	{
		if (info == null) { return null; }

		Circuits circuits = [];
		Circuit circuit;
		float reveal = 0f;

		for (int p = 0; p < info.NumOfLayers; ++p)
		{
			int i = info.NumOfLayers - p - 1;
			circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]), i);
			circuit.Path.StartFigure();

			float slope;
			float triTibble;
			// slope is the base angle of the upward triangle. Offsetting both edges at a base
			// corner moves it along the bisector, reveal/tan(slope/2) sideways, while the apex
			// rises by reveal/cos(slope). Example: InsideX = 2 and InsideY = 1.732 give 60°, so
			// the corners move out 1.732 × reveal and the apex moves up 2 × reveal.
			if (info.InsideX > 0f && info.InsideY > 0f)
			{
				slope = atan(info.InsideY / (info.InsideX / 2f)); // Slope calculation
				triTibble = reveal / tan(slope / 2f);
			}
			else
			{
				slope = 0f;
				triTibble = 0f;
			}

            float x = info.BorderX - triTibble;
			float y = info.BorderYBottom - reveal;
			circuit.PathStart(x, y);

			y = info.BorderYBottom + info.InsideY + reveal / cos(slope);
			x = info.BorderX + info.InsideX / 2f;
			circuit.PathLine(x, y);

			x = info.BorderX + info.InsideX + triTibble;
			y = info.BorderYBottom - reveal;
			circuit.PathLine(x, y);

			x = info.BorderX - triTibble;
			circuit.PathLine(x, y);

			circuit.Path.CloseFigure();
			circuit.Path.SetMarkers();

			reveal += NextReveal(i);
			circuits.Insert(0, circuit);
		}
		return circuits;
	}

	private Circuits Template505()
	{
		if (info == null) { return null; }

        Circuits circuits = [];
		Circuit circuit;
		float reveal = 0f;

		// Limit the arch height
		if (info.Var[0] < 0f) info.Var[0] = 0f;
		// The clamped arch height is written back into info.Var[0]. It may not exceed half the
		// width, which gives a semicircle, nor the opening height.
		if (info.Var[0] > info.InsideX * 0.5f) info.Var[0] = info.InsideX * 0.5f;
		if (info.Var[0] > info.InsideY) info.Var[0] = info.InsideY;

		// Center x value
		float halfCentreOuterCalc = info.BorderX + info.InsideX / 2f;
		// outerCurve is the radius of the circle with chord InsideX and rise Var[0], (InsideX²/4 +
		// h²)/(2h). Example: InsideX = 8 and Var[0] = 2 give 5. A zero rise uses a fixed radius of
		// 1000 instead, giving an almost flat top.
		float outerCurve;
		if (info.Var[0] != 0f)
			outerCurve = (0.25f * info.InsideX * info.InsideX + info.Var[0] * info.Var[0]) / (2 * info.Var[0]);
		else
			outerCurve = 1000f;

        // slopeOutCalc is the angle from vertical of each straight side, which runs from the
        // bottom point up to where the arch begins, Var[0] below the top corners.
        float slopeOutCalc = atan2(0.5f * info.InsideX, info.InsideY - info.Var[0]);
		for (int p = 0; p < info.NumOfLayers; ++p)
		{
			int layer = info.NumOfLayers - p - 1;
			circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[layer]), layer);
			circuit.Path.StartFigure();

			// Each layer's circle has radius outerCurve + reveal and its top is raised by reveal,
			// so its centre stays put. The bottom point drops by reveal/sin(slopeOutCalc), which
			// moves both sides out by reveal.
			float revelCalculation = outerCurve + reveal;
			float revelCalc = info.BorderYBottom + info.InsideY + reveal;

			float difference = info.BorderYBottom - reveal / sin(slopeOutCalc);

			// sampleSum comes from the law of sines in the triangle formed by the circle centre,
			// the bottom point and the junction. The angle at the junction is asin(sin(side angle)
			// × centre-to-bottom distance / radius). The junction then lies at slopeOutCalc +
			// sampleSum from vertical around the centre, and x2 mirrors it about the centre line.
			float sampleSum = asin(sin(slopeOutCalc) * (revelCalc - revelCalculation - difference) / revelCalculation);

			float y = revelCalc - revelCalculation + revelCalculation * cos(slopeOutCalc + sampleSum);
			float x = halfCentreOuterCalc - revelCalculation * sin(slopeOutCalc + sampleSum);
			float x2 = halfCentreOuterCalc + halfCentreOuterCalc - x;

			// Draw circuit
			circuit.PathStart(halfCentreOuterCalc, difference);
			circuit.PathLine(x, y);
			circuit.PathArc(halfCentreOuterCalc, revelCalc, x2, y);
			circuit.PathLine(halfCentreOuterCalc, difference);

			// Close the figure
			circuit.Path.CloseFigure();
			circuit.Path.SetMarkers();

			reveal += NextReveal(layer);
			circuits.Insert(0, circuit);
		}
		return circuits;
	}

	private Circuits Template506()
	{
		if (info == null) { return null; }

        // Star

        Circuits circuits = [];
		Circuit circuit;
		float reveal = 0f;
		int i;

        // Var[0] is rounded to the number of points, with at least 3. Var[1] sets the depth of the
        // points and is capped at 100.
        int points = Convert.ToInt32(info.Var[0]);
        float percent = info.Var[1];
        if (points < 3) { points = 3; }
        float[] x1 = new float[points];
        float[] y1 = new float[points];
        float[] x2 = new float[points];
        float[] y2 = new float[points];
        float[] xp1 = new float[points];
        float[] yp1 = new float[points];
        float[] xp2 = new float[points];
        float[] yp2 = new float[points];

        if (percent > 100f) percent = 100f;
        // t is the inner-vertex radius on a unit outer circle. At percent 0 it equals
        // cos(π/points), which puts each inner vertex on the chord between neighbouring points. At
        // 100 it is one eleventh of that. Example: 5 points at 50% give t ≈ 0.545 × 0.809 ≈ 0.441.
        float t = (1f - percent / 110f) * cos(Convert.ToSingle(PI) / points);
		// Outer points start at the top and step clockwise by 2π/points, and each inner point lies
		// half a step further on.
		for (int p = 0; p < points; ++p)
            {
                float theta = Convert.ToSingle(PI) / 2f - p * 2f * Convert.ToSingle(PI) / points;
                x1[p] = cos(theta);
                y1[p] = sin(theta);
                theta -= Convert.ToSingle(PI) / points;
                x2[p] = t * cos(theta);
                y2[p] = t * sin(theta);
            }
        int control, control2;
        float Var0, Var1, calcHeight, calc1, calc2;

        // Var0 scales x so that the right-side point with index (points+1)/4 reaches half the
        // width. Var1 scales y so that the span from the top point to the lowest point, index
        // points/2, equals InsideY. calcHeight then centres that span. Example: for 5 points the
        // lowest y is −0.809, so Var1 = InsideY/1.809.
        Var0 = 0.5f * info.InsideX / x1[(points + 1) / 4];
        Var1 = info.InsideY / (1f - y1[points / 2]);
        calcHeight = info.InsideY * (0.5f + y1[points / 2] / 2f) / (1f - y1[points / 2]);
        calc1 = 0f;
		// Var[2] = 1 keeps the star's proportions by using the smaller scale on both axes. Var[2]
		// = 2 scales so that each outer-to-inner edge is Var[3] long. Any other value stretches
		// width and height independently.
		if (info.Var[2] == 1f)
		{
			if (Var1 < Var0)
				Var0 = Var1;
			else
				Var1 = Var0;
		}
		else if (info.Var[2] == 2f)
		{
			Var0 = info.Var[3] / hypot(x1[0] - x2[0], y1[0] - y2[0]);
			Var1 = Var0;
		}
		// After this transform, calc1, calcHeight and Var0 are reused as scratch values in the
		// offset loop below.
		for (int p = 0; p < points; ++p)
		{
			x2[p] = x2[p] * Var0 - calc1 + info.InsideX / 2f + info.BorderX;
			y2[p] = y2[p] * Var1 - calcHeight + info.InsideY / 2f + info.BorderYBottom;
			x1[p] = x1[p] * Var0 - calc1 + info.InsideX / 2f + info.BorderX;
			y1[p] = y1[p] * Var1 - calcHeight + info.InsideY / 2f + info.BorderYBottom;
		}
		for (int p = 0; p < info.NumOfLayers; ++p)
		{
			i = info.NumOfLayers - p - 1;
			circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]), i);
			circuit.Path.StartFigure();
			// xp1[j] is where the two edges meeting at outer point j cross once each has been
			// pushed outward by reveal, and xp2[j] is the same for inner point j. Each edge is
			// written as a·x + b·y = c with (a, b) normal to it and shifted by reveal along that
			// normal. Each pair of edges is then solved by Cramer's rule with sampleX as the
			// determinant.
			for (int j = 0; j < points; ++j)
			{
				control = j - 1;
				if (control < 0)
				{
					control += points;
				}
				calc2 = y1[j] - y2[control];
				calcHeight = x2[control] - x1[j];
				Var0 = reveal / sqrt(calc2 * calc2 + calcHeight * calcHeight);
				calc1 = calc2 * (x1[j] - calc2 * Var0) + calcHeight * (y1[j] - calcHeight * Var0);
				var innerSin = y2[j] - y1[j];
				var innerCos = x1[j] - x2[j];
				Var0 = reveal / sqrt(innerSin * innerSin + innerCos * innerCos);
				var moreSin = innerSin * (x1[j] - innerSin * Var0) + innerCos * (y1[j] - innerCos * Var0);
				var sampleX = calc2 * innerCos - calcHeight * innerSin;
				// Parallel edges give a zero determinant, so the average of the neighbouring inner
				// offset points is used instead.
				if (sampleX == 0f)
				{
					xp1[j] = (xp2[j] + xp2[control]) / 2f;
					yp1[j] = (yp2[j] + yp2[control]) / 2f;
				}
				else
				{
					xp1[j] = (calc1 * innerCos - calcHeight * moreSin) / sampleX;
					yp1[j] = (calc2 * moreSin - calc1 * innerSin) / sampleX;
				}
				control = j + 1;
				if (control == points)
				{
					control = 0;
				}
				calc2 = y2[j] - y1[j];
				calcHeight = x1[j] - x2[j];
				Var0 = reveal / sqrt(calc2 * calc2 + calcHeight * calcHeight);
				calc1 = calc2 * (x2[j] - calc2 * Var0) + calcHeight * (y2[j] - calcHeight * Var0);
				innerSin = y1[control] - y2[j];
				innerCos = x2[j] - x1[control];
				Var0 = reveal / sqrt(innerSin * innerSin + innerCos * innerCos);
				moreSin = innerSin * (x2[j] - innerSin * Var0) + innerCos * (y2[j] - innerCos * Var0);
				sampleX = calc2 * innerCos - calcHeight * innerSin;
				if (sampleX == 0f)
				{
					xp2[j] = (xp1[j] + xp1[control]) / 2f;
					yp2[j] = (yp1[j] + yp1[control]) / 2f;
				}
				else
				{
					xp2[j] = (calc1 * innerCos - calcHeight * moreSin) / sampleX;
					yp2[j] = (calc2 * moreSin - calc1 * innerSin) / sampleX;
				}
			}

			// The outline starts at the outer point with index points × 5 / 8, which is 3 for five
			// points, and alternates inner and outer points once round. At percent 0 the inner
			// points are skipped, leaving a polygon through the outer points.
			control2 = points * 5 / 8;
			circuit.PathStart(xp1[control2], yp1[control2]);
			for (int j = 0; j < points; ++j)
			{
				if (percent != 0f) circuit.PathLine(xp2[control2], yp2[control2]);
                control2++;
				if (control2 == points)
				{
					control2 = 0;
				}
				circuit.PathLine(xp1[control2], yp1[control2]);
			}
			circuit.Path.CloseFigure();
			circuit.Path.SetMarkers();

			reveal += NextReveal(i);
			circuits.Insert(0, circuit);
		}
		return circuits;
	}

	private Circuits Template507()
	{
		if (info == null) { return null; }

        Circuits circuits = [];
		Circuit circuit;
		float reveal = 0f;
		int i;

		// y1 holds x coordinates: y1[0] is leftmost, y1[1] is the notch tip and y1[2] is the right
		// edge. y2 holds y coordinates from bottom to top, with y2[2] the centre line and y2[3]
		// and y2[4] mirroring y2[1] and y2[0] about it.
		float[] y1 = new float[3];
		float[] y2 = new float[5];

		float var0 = info.Var[0];
		float var1 = info.Var[1];
		// var1 is the rise of the slanted top and bottom edges across the full width, capped at
		// half the height, where the edges meet. var0 is the notch depth, capped at the width.
		if (var1 > info.InsideY / 2f) var1 = info.InsideY / 2f;
		if (var0 > info.InsideX) var0 = info.InsideX;

		y2[2] = info.BorderYBottom + info.InsideY / 2f;

		for (int p = 0; p < info.NumOfLayers; ++p)
		{
			i = info.NumOfLayers - p - 1;
			circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]), i);
			circuit.Path.StartFigure();

			// The bottom-right corner has interior angle 90° − a, where a = atan(var1/InsideX).
			// Offsetting both of its edges by reveal moves it down by reveal/tan(45° − a/2).
			// Example: var1 = 0 gives tan 45° = 1, so the corner drops by exactly reveal.
			float calcHeight1 = (float)(Math.PI / 4 - Math.Atan2(var1, info.InsideX) / 2);
			float calcHeight2 = (float)Math.Tan(calcHeight1);
            y2[0] = info.BorderYBottom - reveal / calcHeight2;
			y2[4] = 2f * y2[2] - y2[0];

			y1[2] = info.BorderX + info.InsideX + reveal;

			// When var1 is half the height, the slanted edges meet on the centre line. A
			// left-pointing triangle is drawn, the notch is ignored, and the tip moves left by
			// reveal/sin(a).
			if (var1 == 0.5 * info.InsideY)
			{
				var sine = Math.Sin(Math.Atan2(var1, info.InsideX));
				y1[0] = info.BorderX - (float)(reveal / sine);
				circuit.PathStart(y1[2], y2[0]);
				circuit.PathLine(y1[0], y2[2]);
				circuit.PathLine(y1[2], y2[4]);
				circuit.PathLine(y1[2], y2[0]);
			}
			else if (var0 == 0f)
			{
				// Without a notch the left side is vertical with height InsideY − 2·var1, and the
				// slanted edges keep slope var1/InsideX across the widened layer.
				y1[0] = info.BorderX - reveal;
				y2[1] = y2[0] + var1 * (info.InsideX + 2f * reveal) / info.InsideX;
				y2[3] = 2f * y2[2] - y2[1];
				circuit.PathStart(y1[2], y2[0]);
				circuit.PathLine(y1[0], y2[1]);
				circuit.PathLine(y1[0], y2[3]);
				circuit.PathLine(y1[2], y2[4]);
				circuit.PathLine(y1[2], y2[0]);
			}
			else
			{
				// Otherwise the notch edges run from the left corners to the tip at BorderX + var0
				// on the centre line. The tip moves left by reveal/sin of the notch angle, and
				// y1[0] is where the offset bottom edge meets the offset notch edge.
				float notchSlope = (info.InsideY / 2f - var1) / var0;
				float edgeSlope = var1 / info.InsideX;
				float revealShift = reveal / (float)Math.Sin(Math.Atan2(info.InsideY / 2f - var1, var0));
				y1[1] = info.BorderX + var0 - revealShift;
				// When the two slopes sum to zero they cannot be intersected this way, so y1[0] is
				// taken where the bottom edge reaches the centre line.
				if (edgeSlope + notchSlope == 0f)
				{
					y1[0] = y1[2] + (y2[0] - y2[2]) / edgeSlope;
				}
				else
				{
					y1[0] = (y1[2] * edgeSlope + y2[0] + y1[1] * notchSlope - y2[2]) / (edgeSlope + notchSlope);
				}
				y2[1] = edgeSlope * (y1[2] - y1[0]) + y2[0];
				y2[3] = 2f * y2[2] - y2[1];

				// If that corner lands on or above the centre line, the offset notch has closed up
				// and the layer is drawn as the left-pointing triangle.
				if (y2[1] >= y2[2])
				{
					y1[0] = y1[2] - (y2[2] - y2[0]) / edgeSlope;
					circuit.PathStart(y1[2], y2[0]);
					circuit.PathLine(y1[0], y2[2]);
					circuit.PathLine(y1[2], y2[4]);
					circuit.PathLine(y1[2], y2[0]);
				}
				else
				{
					circuit.PathStart(y1[2], y2[0]);
					circuit.PathLine(y1[0], y2[1]);
					circuit.PathLine(y1[1], y2[2]);
					circuit.PathLine(y1[0], y2[3]);
					circuit.PathLine(y1[2], y2[4]);
					circuit.PathLine(y1[2], y2[0]);
				}
			}


			circuit.Path.CloseFigure();
			circuit.Path.SetMarkers();

			reveal += NextReveal(i);
			circuits.Insert(0, circuit);
		}
		return circuits;
	}

	private Circuits Template508()
	{
		if (info == null) { return null; }

		Circuits circuits = [];
		Circuit circuit;
		float PI = (float)Math.PI;

		float var0 = info.Var[0];
		float var1 = info.Var[1];
		float var2 = info.Var[2];
		// var0 is clamped to 0–99, var2 to −99–99 and var1 to 0–100.
		if (var0 < 0f) { var0 = 0f; }
		if (var0 > 99f) { var0 = 99f; }
		if (var2 < -99f) { var2 = -99f; }
		if (var2 > 99f) { var2 = 99f; }
		if (var1 < 0f) { var1 = 0f; }
		if (var1 > 100f) { var1 = 100f; }
		float reveal = 0f;

		for (int i = 0; i < info.NumOfLayers; i++)
		{
			int p = info.NumOfLayers - i - 1;
			circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[p]), p);
			circuit.Path.StartFigure();

			// The lobes are ellipses centred at height ys. var2 moves ys between about 0.5 and 1.0
			// of InsideY, with 0.75 at var2 = 0. ming is their vertical semi-axis, reaching the
			// top of the opening.
			float ys = info.BorderYBottom + (0.75f + var2 / 400f) * info.InsideY;
            float ming = info.BorderYBottom + info.InsideY - ys;

            float center = info.BorderX + 0.5f * info.InsideX;
			// Each lobe is a circle of radius ming, centred m left of the centre line, squeezed
			// horizontally by 0.5·InsideX/(m + ming) so it reaches BorderX. xreset is the
			// resulting horizontal semi-axis and xh the left lobe centre. var0 = 0 gives m = 0,
			// one ellipse centred on the centre line. var0 near 99 gives m ≈ ming, lobes a
			// quarter-width across that meet at height ys.
			float x = info.BorderYBottom + info.InsideY - ming * var0 / 100f - ys;
			float m = (float)Sqrt(ming * ming - x * x);
			float xreset = m + ming != 0f ? ming * 0.5f * info.InsideX / (m + ming) : 0f;
			float xh = info.BorderX + xreset;

			float xi = center;
			float yi = info.BorderYBottom;
			x = ys;
			float y = info.BorderX + info.InsideX / 2f - m;
			float L = ming;
			// The tangent from the bottom point (xi, yi) is found on the unsqueezed circle.
			// tangentLength comes from Pythagoras, and sum adds atan(L/tangentLength) to the
			// direction of the circle centre, giving the touch point (caller, call). Squeezing x
			// about the centre line gives sampleX, and because scaling keeps tangency this line
			// touches the lobe. quart is the parametric angle of that point.
			float tangentLength = (float)Sqrt((xi - y) * (xi - y) + (yi - x) * (yi - x) - L * L);
			float sum = xi - y != 0f && tangentLength != 0f ? atan2(x - yi, y - xi) + atan(L / tangentLength) : 0f;
			float caller = xi + tangentLength * cos(sum);
			float call = yi + tangentLength * sin(sum);
			float sampleX = m + ming != 0f ? info.BorderX + 0.5f * info.InsideX + 0.5f * info.InsideX * (caller - info.BorderX - 0.5f * info.InsideX) / (m + ming) : 0f;
			float quart = atan2(xreset * (call - ys), ming * (sampleX - xh));
			// mTheta and mMinus are the lobe semi-axes grown by reveal. pair is the parametric
			// angle where the enlarged left lobe reaches x = xi, and the right lobe uses π − pair.
			float mTheta = xreset + reveal;
			float mMinus = ming + reveal;
			float pair = mTheta != 0 ? (float)Math.Acos((xi - xh) / mTheta) : 0;
			// Straight sides: the tangent point is pushed perpendicular to the tangent by reveal
			// and re-projected onto the enlarged lobe at angle yCall2. Y is where the parallel
			// line through that point meets the centre line.
			if (var1 == 0f)
			{
				float yReset = yi - call;
				float xReset = sampleX - xi;
				float resetTheta2 = reveal * yReset / (float)Sqrt(yReset * yReset + xReset * xReset);
				float revealY = reveal * xReset / (float)Sqrt(yReset * yReset + xReset * xReset);
				float xCall3 = sampleX + resetTheta2;
				float yCall3 = call + revealY;
				float yCall2 = atan2((yCall3 - ys) * mTheta, mMinus * (xCall3 - xh));
				xCall3 = xh + mTheta * (float)Math.Cos(yCall2);
				yCall3 = ys + mMinus * (float)Math.Sin(yCall2);
				float X = xi;
				float Y = (yReset * xCall3 + xReset * yCall3 - yReset * xi) / (float)xReset;
				circuit.PathStart(X, Y);
				circuit.PathLine(xCall3, yCall3);
				// The arcs follow the left lobe from the tangent point past its leftmost point and
				// top to the centre line, then the right lobe over its top and down to the
				// mirrored point. They are skipped when a semi-axis is zero.
				if (mTheta != 0 && mMinus != 0)
				{
					circuit.PathEllipArc(mTheta, mMinus, yCall2, -PI);
					circuit.PathEllipArc(mTheta, mMinus, PI, PI / 2);
					circuit.PathEllipArc(mTheta, mMinus, PI / 2d, pair);
					circuit.PathEllipArc(mTheta, mMinus, PI - pair, PI / 2);
					circuit.PathEllipArc(mTheta, mMinus, PI / 2d, 0.0);
					circuit.PathEllipArc(mTheta, mMinus, 0.0, -(double)PI - yCall2);
				}
				circuit.PathLine(X, Y);
			}
			else if (var1 > 0f)
			{
				float A0 = ys - yi;
				float B0 = xi - 0.5f * (A0 * A0 + xi * xi - info.BorderX * info.BorderX) / (xi - info.BorderX);
				float seaA = atan2(-B0, -A0);
				if (seaA < 0f) seaA += 2 * PI;
				float seaB = PI * var1 / 100f + (100f - var1) * (float)Atan2(call - yi, sampleX - xi) / 100f;
				// Here each side is an ellipse quarter centred at height ys that runs from the
				// bottom point to (BorderX, ys). Its centre x, C1, moves from C2 towards xi as
				// seaB nears π. D1 and sampleCalc are its semi-axes, and both grow by reveal per
				// layer.
				if (seaB >= seaA)
				{
					float C2 = ((A0 * A0 + xi * xi - info.BorderX * info.BorderX) / (2 * (xi - info.BorderX)));
					float C1 = ((seaB - seaA) / (PI - seaA)) * (xi - C2) + C2;
					float D1 = C1 - info.BorderX;
					float sampleCalc = -(float)(yi - ys) / (float)Sin(Acos((double)((xi - C1) / D1)));
					call = ys;
					sampleX = info.BorderX;
					float theta2 = D1 + reveal;
					float theta3 = sampleCalc + reveal;
					float sampleAcos = -(float)Acos((double)((xi - C1) / theta2));
					float X = xi;
					float Y = ys + theta3 * (float)Math.Sin(sampleAcos);
					circuit.PathStart(X, Y);
					circuit.PathEllipArc((double)theta2, (double)theta3, sampleAcos, -(double)PI);
					circuit.PathEllipArc(mTheta, mMinus, PI, pair);
					circuit.PathEllipArc(mTheta, mMinus, PI - pair, 0.0);
					circuit.PathEllipArc((double)theta2, (double)theta3, 0.0, -(double)PI - sampleAcos);
				}
				else
				{
					// Here each side is a circular arc from the bottom point meeting the lobe at
					// parametric angle angle, interpolated from quart using seaB. Its centre
					// (yCalc, xCalc) is where the lobe normal there crosses the perpendicular
					// bisector of the chord to the bottom point, so the arc is tangent to the
					// lobe. Each layer scales the radius by (radCalc + reveal)/radCalc.
					sum = (float)Atan2(call - yi, sampleX - xi);
					float angle = (seaB - sum) * (quart + PI) / (sum - seaA) + quart;
					float pointX = xh + xreset * (float)Math.Cos(angle);
					float pointY = ys + ming * (float)Math.Sin(angle);
					float pointDif = -ming * (float)Math.Cos(angle);
					float pointRy = xreset * (float)Math.Sin(angle);
					float minusY = pointRy * pointX + pointDif * pointY;
					float pointUsigned = yi - pointY;
					float pointBifo = pointX - xi;
					float calcPointHypt = -pointBifo;
					float calcPointX = pointUsigned;
                    float centerCalcPoints = calcPointHypt * (pointX + xi) / 2 + calcPointX * (pointY + yi) / 2;
					float xCalc = (calcPointHypt * minusY - pointRy * centerCalcPoints) / (calcPointHypt * pointDif - pointRy * calcPointX);
					float yCalc = (calcPointX * minusY - centerCalcPoints * pointDif) / (calcPointX * pointRy - calcPointHypt * pointDif);
					float radCalc = hypot(pointX - yCalc, pointY - xCalc);
					float radAngCalc = (float)Atan2(pointBifo, pointUsigned);
					// This arc point lies along atan2(pointBifo, pointUsigned), perpendicular to
					// the chord. Scaled out, it becomes the through-point (xPCalc, yPCalc), and
					// 2·xi − xPCalc mirrors it for the right side.
					float innerXCalcPoint = yCalc + radCalc * (float)Math.Cos((double)radAngCalc);
					float innerYCalcPoint = xCalc + radCalc * (float)Math.Sin((double)radAngCalc);
					float radCalc2 = (radCalc + reveal) / radCalc;
					float X = xi;
					float Y = xCalc - radCalc2 * radCalc * (float)Sin(Acos((double)((xi - yCalc) / (radCalc * radCalc2))));
					float xPCalc = yCalc + radCalc2 * (innerXCalcPoint - yCalc);
					float yPCalc = xCalc + radCalc2 * (innerYCalcPoint - xCalc);
					float xCalcPoint = xh + mTheta * (float)Math.Cos(angle);
					float yCalcPoint = ys + mMinus * (float)Math.Sin(angle);

					circuit.PathStart(X, Y);
					circuit.PathArc(xPCalc, yPCalc, xCalcPoint, yCalcPoint);
					circuit.PathEllipArc(mTheta, mMinus, angle, pair - 2 * PI);
					circuit.PathEllipArc(mTheta, mMinus, PI - pair, -PI - angle);
					circuit.PathArc(2 * xi - xPCalc, yPCalc, X, Y);
				}
			}

			circuit.Path.CloseFigure();
			circuit.Path.SetMarkers();

			reveal += NextReveal(p);
			circuits.Insert(0, circuit);
		}
		return circuits;
	}

	private Circuits Template509()
	{
		if (info == null) { return null; }

		Circuits circuits = [];
		Circuit circuit;
		float var0 = info.Var[0];
		float var1 = info.Var[1];
		float var2 = info.Var[2];
		// var0 is the rise of the top arch, clamped to at most half the width and at most the
		// height. var1 is the signed rise of a bottom arc, and var2 is that arc's chord width.
		if (var0 < 0f) { var0 = 0f; }
		if (var0 > info.InsideX * 0.5f) { var0 = info.InsideX * 0.5f; }
		if (var0 > info.InsideY) { var0 = info.InsideY; }
		float reveal = 0f;

		float left = info.BorderX;
		float center = info.BorderX + info.InsideX / 2f;
		float topY = info.BorderYBottom + info.InsideY - var0;
		float bottomY = info.BorderYBottom + info.InsideY;

		// The top arc is the circle through (left, topY) and the top centre (center, bottomY)
		// whose centre lies on the centre line. yFunc0 is the chord's perpendicular bisector, and
		// solving it at x = center gives the centre height, stored in x, with radius y. Example:
		// InsideX = 8 and var0 = 2 put the centre 5 below the top.
		float dx0 = left - center;
		float dy0 = topY - bottomY;
		float yFunc0 = dx0 * (left + center) / 2 + dy0 * (topY + bottomY) / 2;

		float x, y;

		if (var0 == 0f)
		{
			x = 0f;
		}
		else
		{
			x = (yFunc0 - dx0 * (info.BorderX + info.InsideX / 2f)) / dy0;
		}

		y = bottomY - x;
		float arcX = info.BorderX + info.InsideX / 2f + var2 / 2;
		float arcY = info.BorderX + info.InsideX / 2f;
		float arc2X = info.BorderX + info.InsideX / 2f - var2 / 2;
		float arcTopY = info.BorderYBottom;
		float arcBottomY = info.BorderYBottom + var1;
		float arc2Y = info.BorderYBottom;

		// The bottom arc passes through (center, BorderYBottom + var1) and through the point
		// var2/2 right of centre on BorderYBottom. x2 is its centre height and R2 its radius. A
		// positive var1 raises the bottom into the opening and a negative one lowers it.
		float dx1 = arcX - arcY;
		float dy1 = arcTopY - arcBottomY;
		float yFunc1 = dx1 * (arcX + arcY) / 2 + dy1 * (arcTopY + arcBottomY) / 2;

		float x2, R2;
		if (var1 == 0f)
		{
			x2 = info.BorderYBottom;
			R2 = 0f;
		}
		else
		{
			x2 = (yFunc1 - dx1 * (info.BorderX + info.InsideX / 2f)) / dy1;
			R2 = Abs(arcBottomY - x2);
		}

		// Each straight side runs from (left, topY) down to (arc2X, BorderYBottom) and is kept as
		// dy2·X + dx2·Y = constant. On each layer its midpoint is pushed outward by reveal along
		// the normal, giving the offset constant MMinus.
		var halfPoint = (left + arc2X) / 2f;
		var intersectionY = (topY + arc2Y) / 2f;
		var dy2 = topY - arc2Y;
		var dx2 = arc2X - left;


		for (int p = 0; p < info.NumOfLayers; ++p)
		{
			int i = info.NumOfLayers - p - 1;
			circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]), i);

			circuit.Path.StartFigure();
			bool calcBool = false;

			var newTheta = (float)Math.Atan2(-dx2, -dy2);
			var lE2 = halfPoint + reveal * (float)Math.Cos(newTheta);
			var m2 = intersectionY + reveal * (float)Math.Sin(newTheta);
			var MMinus = dy2 * lE2 + dx2 * m2;

			float sideX, sideY, sampleY, calcY;

			float radius = bottomY + reveal;
			float midX = 0f;
			float midY = 0f;
			// A flat top is a horizontal line at bottomY + reveal. Otherwise Newton's method finds
			// the angle where the enlarged arch circle (radius y + reveal, centre (center, x))
			// meets the offset side, stopping once the residual or the step is within 0.0001.
			// midX, midY is the arch point halfway across, used as the arc's through-point.
			if (var0 == 0f)
			{
				sideY = radius;
				sideX = (MMinus - dx2 * sideY) / dy2;
			}
			else
			{
				float InnerRadius = y + reveal;
				float sampleR = 0f;
				sampleY = atan2(topY - x, left - center);
				calcY = dy2 * (center + InnerRadius * (float)Math.Cos(sampleY))
					+ dx2 * (x + InnerRadius * (float)Math.Sin(sampleY));

				while (Abs(MMinus - calcY) > 0.0001 && Abs(sampleR - sampleY) > 0.0001)
				{
					sampleR = sampleY;
					sampleY += (MMinus - calcY) / (dx2 * InnerRadius * (float)Math.Cos(sampleY) - dy2 * InnerRadius * (float)Math.Sin(sampleY));
					calcY = dy2 * (center + InnerRadius * (float)Math.Cos(sampleY))
						+ dx2 * (x + InnerRadius * (float)Math.Sin(sampleY));
				}
				sideX = center + InnerRadius * (float)Math.Cos(sampleY);
				sideY = x + InnerRadius * (float)Math.Sin(sampleY);
				midX = (sideX + center) / 2f;
				midY = x + InnerRadius * (float)Math.Sin(Math.Acos((double)((midX - center) / InnerRadius)));
			}

			float theta = 0f;
			float x3 = 0f, y3 = 0f;
			float bottomArcY = arcBottomY - reveal;
			float arcEndX = 0f, arcEndY = 0f;
			// A flat bottom lies reveal below BorderYBottom. A lowered bottom grows its circle by
			// reveal and finds where it crosses the side by Newton's method, to a tolerance of
			// 0.001 times CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches.
			if (var1 == 0f)
			{
				y3 = info.BorderYBottom - reveal;
				x3 = (MMinus - dx2 * y3) / dy2;
				theta = 0f;
			}
			else if (var1 < 0f)
			{
				theta = R2 + reveal;
				sampleY = (float)Math.Atan2(arc2Y - x2, arc2X - arcY);
				calcY = dy2 * (arcY + theta * (float)Math.Cos(sampleY)) + dx2 * (x2 + theta * (float)Math.Sin(sampleY));
				float sampleCalc = 1f;
				float calcRaw = 0.001f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
				while (Abs(sampleCalc) > calcRaw)
				{
					sampleY += (MMinus - calcY) / (dx2 * theta * cos(sampleY) - dy2 * theta * sin(sampleY));
					sampleCalc = dy2 * (arcY + theta * cos(sampleY)) + dx2 * (x2 + theta * sin(sampleY)) - calcY;
					calcY += sampleCalc;
				}
				arcEndX = arcY + theta * (float)Math.Cos(sampleY);
				arcEndY = x2 + theta * (float)Math.Sin(sampleY);
				x3 = arcY + theta * (float)Math.Cos(sampleY);
				y3 = x2 + theta * (float)Math.Sin(sampleY);
			}
			else if (var1 > 0f)
			{
				// A raised bottom shrinks its circle by reveal, and once the radius reaches zero
				// the sides simply meet the centre line. Otherwise the arc stops at the angle of
				// its original end point, and a straight segment continues along the arc's tangent
				// until it meets the offset side. calcY is linear in step, so the loop normally
				// ends after one correction.
				theta = R2 - reveal;
				if (theta <= 0f)
				{
					x3 = info.BorderX + info.InsideX / 2f;
					y3 = (MMinus - dy2 * x3) / dx2;
				}
				else
				{
					calcBool = true;
					sampleY = (float)Math.Atan2(arc2Y - x2, arc2X - arcY);
					arcEndX = arcY + theta * (float)Math.Cos(sampleY);
					arcEndY = x2 + theta * (float)Math.Sin(sampleY);
					float step = 0f;
					x3 = arcEndX + step * (arc2Y - x2);
					y3 = arcEndY + step * (arcY - arc2X);
					calcY = dy2 * x3 + dx2 * y3;
					float calc2 = 0.1f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;

					while (Math.Abs(calcY - MMinus) > calc2)
					{
						step -= (calcY - MMinus) / (dy2 * (arc2Y - x2) + dx2 * (arcY - arc2X));
						x3 = arcEndX + step * (arc2Y - x2);
						y3 = arcEndY + step * (arcY - arc2X);
						calcY = dy2 * x3 + dx2 * y3;
					}
				}
			}

			// The right-hand points mirror the left ones about the centre line x = BorderX +
			// InsideX/2.
			float arcStartY = arcEndY;
			float arcStartX = 2f * info.BorderX + info.InsideX - arcEndX;
			float rightSideY = sideY;
			float rightStartY = y3;
			float rightSideX = 2f * info.BorderX + info.InsideX - sideX;
			float rightStartX = 2f * info.BorderX + info.InsideX - x3;
			float rightMidX = (rightSideX + center) / 2f;
			float rightMidY = midY;
			// The outline goes up the left side, across the top and down the right side, then
			// closes along the bottom. The bottom is a straight line when theta is zero or less, a
			// segment, arc and segment for a raised arc that has not shrunk away, or a single arc
			// through (center, bottomArcY) for a lowered one.
			circuit.PathStart(x3, y3);
			circuit.PathLine(sideX, sideY);

			if (var0 == 0f) circuit.PathLine(rightSideX, rightSideY);
			else
			{
				circuit.PathArc(midX, midY, center, radius);
				circuit.PathArc(rightMidX, rightMidY, rightSideX, rightSideY);
			}
			circuit.PathLine(rightStartX, rightStartY);

			if (theta <= 0)
			{
				circuit.PathLine(x3, y3);
			}
			else if (var1 == 0f)
			{
				circuit.PathLine(x3, y3);
			}
			else if (calcBool)
			{
				circuit.PathLine(arcStartX, arcStartY);
				circuit.PathArc(arcY, bottomArcY, arcEndX, arcEndY);
				circuit.PathLine(x3, y3);
			}
			else
			{
				circuit.PathArc(arcY, bottomArcY, x3, y3);
			}

			circuit.Path.CloseFigure();
			circuit.Path.SetMarkers();

			reveal += NextReveal(i);
			circuits.Insert(0, circuit);
		}
		return circuits;
	}
}
