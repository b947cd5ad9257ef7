/*
 * Builds closed cut outlines for fifteen template shapes. GetTemplateCircuits stores the given
 * WizTemplateMenuInfo in the inherited info field and picks one private builder from
 * CurrentButton. Each builder reads the opening's left edge, bottom edge, width and height
 * (BorderX, BorderYBottom, InsideX, InsideY) and shape values from info.Var. It loops over the
 * layers from index NumOfLayers − 1 down to 0 and traces one figure per layer, pushed outward by
 * an offset that grows by NextReveal after each layer. Four builders (302, 303, 306, 308) write
 * clamped values back into info, so later calls see the adjusted values.
 */
using System;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    /// <summary>
    /// Only GetTemplateCircuits is public. Every builder takes no parameters and reads the info
    /// field, so the builders only see data that GetTemplateCircuits has stored first.
    /// </summary>
    class Menu3 : WizTemplateMenuBase
    {
        /// <summary>
        /// The builders read this.info, not an argument, so the field is assigned before the
        /// switch. Button numbers map one to one onto Template301 to Template315.
        /// </summary>
        public override Circuits GetTemplateCircuits(WizTemplateMenuInfo info)
        {
            this.info = info;

            switch (info.CurrentButton)
            {
                case 1: return Template301();
                case 2: return Template302();
                case 3: return Template303();
                case 4: return Template304();
                case 5: return Template305();
                case 6: return Template306();
                case 7: return Template307();
                case 8: return Template308();
                case 9: return Template309();
                case 10: return Template310();
                case 11: return Template311();
                case 12: return Template312();
                case 13: return Template313();
                case 14: return Template314();
                case 15: return Template315();
                // Any other button number, including zero and negative values, returns null rather
                // than an empty list, so callers must handle a null result.
                default: return null;
            }
        }
/// <summary>
/// Round-topped arch. Straight sides rise to InsideX/2 below the top, and a half circle of radius
/// InsideX/2 joins them. On later layers the circle keeps its centre and its radius grows by delay.
/// Example: BorderX 2, BorderYBottom 2, InsideX 8, InsideY 10 and delay 0.25 give a left point
/// (1.75, 8), an apex (6, 12.25) and a right point (10.25, 8). All three lie 4.25 from the centre
/// (6, 8).
/// </summary>
private Circuits Template301()
        {
            if (info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;

            // delay is the outward offset of the layer being traced. It is zero for the first
            // layer built and then holds the sum of the NextReveal values of the layers already
            // done.
            float delay = 0f;
            for (int i = 0; i < info.NumOfLayers; ++i)
            {
                // Layers run from the highest index down to 0, so the highest index gets no offset
                // and each lower index is traced farther out.
                int layer = info.NumOfLayers - i - 1;
                // The tool comes from the bevel of this layer index, so info.Bevels needs at least
                // NumOfLayers entries.
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[layer]), layer);

                circuit.Path.StartFigure();
                // The start is the bottom-left corner of the opening, moved out by delay on both
                // axes.
                float x1 = info.BorderX - delay;
                float y1 = info.BorderYBottom - delay;
                circuit.PathStart(x1, y1);

                // The side stops at the circle centre's height, which does not change with delay;
                // only the radius grows.
                y1 = info.BorderYBottom + info.InsideY - info.InsideX / 2f;
                circuit.PathLine(x1, y1);

                // The arc's points are the top centre raised by delay and the right side pushed
                // out by delay at the centre height. Both lie on the circle of radius InsideX/2 +
                // delay.
                float x2 = info.BorderX + info.InsideX / 2f;
                float y2 = info.BorderYBottom + info.InsideY + delay;
                float x3 = info.BorderX + info.InsideX + delay;
                circuit.PathArc(x2, y2, x3, y1);

                // This runs down the right side to the offset bottom and back along the bottom to
                // the start corner.
                y1 = info.BorderYBottom - delay;
                circuit.PathLine(x3, y1);
                circuit.PathLine(x1, y1);

                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                // The reveal is added after this layer is traced, so it moves the next,
                // lower-index layer and not this one.
                delay += NextReveal(layer);
                // Inserting at index 0 reverses the visiting order, so the returned list runs from
                // layer 0 up to NumOfLayers − 1.
                circuits.Insert(0, circuit);
            }
            return circuits;
        }

/// <summary>
/// Segmental arch of rise Var[0] across the full width, or a plain rectangle when Var[0] is zero.
/// The arch's circle keeps a fixed centre, and each layer adds delay to its radius.
/// </summary>
private Circuits Template302()
        {
            if (info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;

            float delay = 0f;
            int layer;
            float x1, y1, x2, y2;

            float radius = 0f;
            // A negative rise is flipped in place, so info.Var[0] stays positive for later calls
            // as well.
            if (info.Var[0] < 0f)
                info.Var[0] = -info.Var[0];
            if (info.Var[0] != 0f)
                radius = (info.InsideX * info.InsideX) / (8 * info.Var[0]) + info.Var[0] / 2f;

            // The centre sits one radius below the top edge, so the circle's highest point is the
            // top centre. The centre stays the same for every layer.
            float centerY = info.BorderYBottom + info.InsideY - radius;
            for (int i = 0; i < info.NumOfLayers; ++i)
            {
                layer = info.NumOfLayers - i - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[layer]), layer);

                circuit.Path.StartFigure();
                x1 = info.BorderX - delay;
                y1 = info.BorderYBottom - delay;
                circuit.PathStart(x1, y1);

                // With zero rise the top corners are square and sit at the top edge plus delay.
                if (info.Var[0] == 0f)
                {
                    y1 = info.BorderYBottom + info.InsideY + delay;
                    circuit.PathLine(x1, y1);
                    x1 = info.BorderX + info.InsideX + delay;
                    circuit.PathLine(x1, y1);
                }
                else
                {
                    // This is the height where the offset circle, radius + delay, meets the offset
                    // side, which lies InsideX/2 + delay from the centre line. Example: r 5,
                    // InsideX 8 and delay 0 give sqrt(25 − 16) = 3, so the sides stop 2 below the
                    // top, which matches the rise.
                    float tempxy = centerY + (float)Math.Sqrt((radius + delay) * (radius + delay) - (info.InsideX / 2f + delay) * (info.InsideX / 2f + delay));
                    y1 = tempxy;
                    circuit.PathLine(x1, y1);
                    x2 = info.BorderX + info.InsideX / 2f;
                    y2 = info.BorderYBottom + info.InsideY + delay;
                    x1 = info.BorderX + info.InsideX + delay;
                    y1 = tempxy;

                    circuit.PathArc(x2, y2, x1, y1);
                }

                // In both branches x1 is already the offset right side here, so these lines trace
                // the right edge down and then the bottom back to the start.
                y1 = info.BorderYBottom - delay;
                circuit.PathLine(x1, y1);
                x1 = info.BorderX - delay;
                circuit.PathLine(x1, y1);

                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                delay += NextReveal(layer);
                circuits.Insert(0, circuit);
            }
            return circuits;
        }

/// <summary>
/// Pointed arch. The sides rise to half height, and then two arcs meet at the top centre. The left
/// arc's circle is centred at half height, radius units right of BorderX, and passes through the
/// left side's midpoint and the top centre. The right arc mirrors it.
/// </summary>
private Circuits Template303()
        {
            if (info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;

            float delay = 0f;
            // InsideX is a divisor in the radius below, so a zero or negative width is replaced by
            // 0.0625 in info itself.
            if (info.InsideX <= 0f)
                info.InsideX = 0.0625f;
            int layer;
            float x1, y1, x2, y2;

            // The radius is chosen so that the circle centred at (BorderX + radius, half height)
            // passes through the top centre: radius·InsideX − InsideX²/4 equals InsideY²/4.
            // Example: InsideX 6 and InsideY 12 give 180/24 = 7.5; at x = 3 the height above mid
            // is sqrt(56.25 − 20.25) = 6 = InsideY/2.
            float radius = (info.InsideX * info.InsideX + info.InsideY * info.InsideY) / (4f * info.InsideX);

            for (int i = 0; i < info.NumOfLayers; ++i)
            {
                layer = info.NumOfLayers - i - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[layer]), layer);

                circuit.Path.StartFigure();
                // This is the squared offset radius; the circle's centre does not move with delay.
                float temprr = (radius + delay);
                temprr *= temprr;
                x1 = info.BorderX - delay;
                y1 = info.BorderYBottom - delay;
                circuit.PathStart(x1, y1);
                y1 = info.BorderYBottom + info.InsideY / 2f;
                // The sides end at half height on every layer, which is the centre height of both
                // arc circles.
                circuit.PathLine(x1, y1);

                x2 = info.BorderX + info.InsideX / 4f;
                // These are the heights on the offset circle at a quarter and at half of the
                // width. With the example above and delay 0, the quarter point is sqrt(56.25 − 36)
                // = 4.5 above half height.
                y2 = info.BorderYBottom + info.InsideY / 2f + (float)Math.Sqrt(temprr - (radius - info.InsideX / 4f) * (radius - info.InsideX / 4f));
                x1 = info.BorderX + info.InsideX / 2f;
                y1 = info.BorderYBottom + info.InsideY / 2f + (float)Math.Sqrt(temprr - (radius - info.InsideX / 2f) * (radius - info.InsideX / 2f));

                circuit.PathArc(x2, y2, x1, y1);

                // The right arc reuses y2, because by symmetry the three-quarter point has the
                // same height as the quarter point.
                x2 = info.BorderX + 3f * info.InsideX / 4f;
                x1 = info.BorderX + info.InsideX + delay;
                y1 = info.BorderYBottom + info.InsideY / 2f;
                circuit.PathArc(x2, y2, x1, y1);

                y1 = info.BorderYBottom - delay;
                circuit.PathLine(x1, y1);
                x1 = info.BorderX - delay;
                circuit.PathLine(x1, y1);

                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                delay += NextReveal(layer);
                circuits.Insert(0, circuit);
            }
            return circuits;
        }

/// <summary>
/// Arch of rise Var[1] spanning the width less Var[0] on each side, with flat shoulders at the
/// arch's springing height. When Var[1] is zero, the division is skipped and the radius is set to
/// 1000.
/// </summary>
private Circuits Template304()
        {
            if (info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;

            float delay = 0f;
            int layer;
            float x1, y1, x2, y2;
            float radius;
            if (info.Var[1] != 0f)
                radius = ((info.InsideX / 2f - info.Var[0]) * (info.InsideX / 2f - info.Var[0]) + info.Var[1] * info.Var[1]) / (2f * info.Var[1]);
            else
                radius = 1000f;

            // The centre lies one radius below the top edge and is fixed across layers.
            float centerY = info.BorderYBottom + info.InsideY - radius;
            for (int i = 0; i < info.NumOfLayers; ++i)
            {
                layer = info.NumOfLayers - i - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[layer]), layer);

                circuit.Path.StartFigure();
                float radius2 = radius + delay;
                x1 = info.BorderX - delay;
                y1 = info.BorderYBottom - delay;
                circuit.PathStart(x1, y1);

                // The shoulder height moves up with delay, so the rise stays Var[1] below the
                // offset top.
                y1 = info.BorderYBottom + info.InsideY + delay - info.Var[1];
                circuit.PathLine(x1, y1);

                // This is the left end of the arc, where the offset circle meets the shoulder
                // line. In the example at delay 0, y1 − centerY is 3 and sqrt(25 − 9) = 4, so the
                // arc starts at BorderX + 1, which is Var[0] in from the side.
                x1 = info.BorderX + info.InsideX / 2f - (float)Math.Sqrt(radius2 * radius2 - (y1 - centerY) * (y1 - centerY));
                circuit.PathLine(x1, y1);

                x2 = info.BorderX + info.InsideX / 2f;
                y2 = info.BorderYBottom + info.InsideY + delay;
                // The right arc end mirrors the left one about the centre line x2.
                x1 = 2 * x2 - x1;

                circuit.PathArc(x2, y2, x1, y1);

                // The right shoulder runs out to the offset right side at the same height.
                x1 = info.BorderX + info.InsideX + delay;
                circuit.PathLine(x1, y1);

                y1 = info.BorderYBottom - delay;
                circuit.PathLine(x1, y1);
                x1 = info.BorderX - delay;
                circuit.PathLine(x1, y1);

                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                delay += NextReveal(layer);
                circuits.Insert(0, circuit);
            }
            return circuits;
        }

/// <summary>
/// Same arch and shoulders as Template304, but the rise is Var[2]. It adds a square notch of side
/// Var[1] stepped into each bottom corner, so the sides start Var[1] above the offset bottom.
/// </summary>
private Circuits Template305()
        {
            if (info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;

            float delay = 0f;
            int layer;
            float x1, y1, x2, y2;
            float radius;
            if (info.Var[2] != 0f)
                radius = ((info.InsideX / 2f - info.Var[0]) * (info.InsideX / 2f - info.Var[0]) + info.Var[2] * info.Var[2]) / (2f * info.Var[2]);
            else
                radius = 1000f;

            float centerY = info.BorderYBottom + info.InsideY - radius;
            for (int i = 0; i < info.NumOfLayers; ++i)
            {
                layer = info.NumOfLayers - i - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[layer]), layer);

                circuit.Path.StartFigure();
                float radius2 = radius + delay;
                x1 = info.BorderX - delay;
                y1 = info.BorderYBottom + info.Var[1] - delay;
                circuit.PathStart(x1, y1);

                y1 = info.BorderYBottom + info.InsideY + delay - info.Var[2];
                circuit.PathLine(x1, y1);

                x1 = info.BorderX + info.InsideX / 2f - (float)Math.Sqrt(radius2 * radius2 - (y1 - centerY) * (y1 - centerY));
                circuit.PathLine(x1, y1);

                x2 = info.BorderX + info.InsideX / 2f;
                y2 = info.BorderYBottom + info.InsideY + delay;
                x1 = 2 * x2 - x1;

                circuit.PathArc(x2, y2, x1, y1);

                x1 = info.BorderX + info.InsideX + delay;
                circuit.PathLine(x1, y1);

                // Bottom notches: from the right side down to Var[1] above the offset bottom, in
                // by Var[1], down to the offset bottom, and across to Var[1] inside the left side.
                // Then the path goes up by Var[1] and out by Var[1], which lands exactly on the
                // starting point.
                y1 = info.BorderYBottom + info.Var[1] - delay;
                circuit.PathLine(x1, y1);
                x1 -= info.Var[1];
                circuit.PathLine(x1, y1);

                y1 -= info.Var[1];
                circuit.PathLine(x1, y1);
                x1 = info.BorderX + info.Var[1] - delay;
                circuit.PathLine(x1, y1);

                y1 += info.Var[1];
                circuit.PathLine(x1, y1);
                x1 -= info.Var[1];
                circuit.PathLine(x1, y1);

                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                delay += NextReveal(layer);
                circuits.Insert(0, circuit);
            }
            return circuits;
        }

/// <summary>
/// Straight sides. Each top corner is made of two quarter-circle arcs of radius Var[0] + delay. At
/// delay 0 they step in by Var[0] and up by Var[0] each, reaching a flat top between BorderX +
/// 2·Var[0] and its mirror point.
/// </summary>
private Circuits Template306()
        {
            if (info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;

            float delay = 0f;
            int layer;
            float x, y;
            // xs and ys hold the path points. xs[0] to xs[4] are on the left, and xs[5] to xs[9]
            // mirror them on the right in reverse order.
            float[] xs = new float[10];
            float[] ys = new float[6];

            // Negative values are clamped to zero in info.Var[0] itself.
            if (info.Var[0] < 0f)
                info.Var[0] = 0;

            // These points depend only on Var[0] and the opening, so they are set once. The arcs
            // grow outward from the fixed centres (BorderX + Var[0], ys[1]) and (xs[4], ys[1] +
            // Var[0]).
            xs[4] = info.BorderX + 2 * info.Var[0];
            xs[5] = info.BorderX + info.InsideX - 2 * info.Var[0];
            ys[1] = info.BorderYBottom + info.InsideY - 2 * info.Var[0];

            for (int i = 0; i < info.NumOfLayers; ++i)
            {
                layer = info.NumOfLayers - i - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[layer]), layer);

                circuit.Path.StartFigure();
                // 0.7071 is about cos 45°, so x is the horizontal and vertical distance from each
                // arc's centre to its 45° point.
                x = (info.Var[0] + delay) * 0.7071f;
                xs[0] = info.BorderX - delay;
                ys[0] = info.BorderYBottom - delay;

                xs[9] = info.BorderX + info.InsideX + delay;
                ys[5] = info.BorderYBottom + info.InsideY + delay;

                xs[1] = info.BorderX + info.Var[0] - x;
                ys[2] = ys[1] + x;
                ys[4] = xs[0] - xs[1] + ys[5];
                xs[3] = xs[4] - ys[2] + ys[1];
                // This is where the two arcs join. Both offset circles have radius R = Var[0] +
                // delay, and their centres are Var[0] apart on each axis. Solving (Var[0] − y)² +
                // y² = R² gives y = Var[0]/2 + sqrt(x² − Var[0]²/4). At delay 0 this is exactly
                // Var[0], so the arcs meet at (BorderX + Var[0], top − Var[0]).
                y = (float)Math.Sqrt(x * x - 0.25f * info.Var[0] * info.Var[0]) + info.Var[0] / 2f;
                ys[3] = ys[1] + y;
                xs[2] = xs[4] - y;
                // Right-side points mirror the left ones: xs[9] + xs[0] is 2·BorderX + InsideX,
                // which is the sum of any mirrored pair.
                xs[8] = xs[9] + xs[0] - xs[1];
                xs[7] = xs[9] + xs[0] - xs[2];
                xs[6] = xs[9] + xs[0] - xs[3];

                circuit.PathStart(xs[0], ys[0]);
                circuit.PathLine(xs[0], ys[1]);

                circuit.PathArc(xs[1], ys[2], xs[2], ys[3]);
                circuit.PathArc(xs[3], ys[4], xs[4], ys[5]);
                circuit.PathLine(xs[5], ys[5]);
                circuit.PathArc(xs[6], ys[4], xs[7], ys[3]);
                circuit.PathArc(xs[8], ys[2], xs[9], ys[1]);
                circuit.PathLine(xs[9], ys[0]);
                circuit.PathLine(xs[0], ys[0]);

                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                delay += NextReveal(layer);
                circuits.Insert(0, circuit);
            }
            return circuits;
        }

/// <summary>
/// Rounded top corners of radius Var[0] + delay sit below flat shoulders. A central arch of rise
/// Var[2] spans the middle, and at delay 0 its ends are Var[0] + Var[1] in from each side.
/// </summary>
private Circuits Template307()
        {
            if (info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;

            float delay = 0f;
            int layer;
            float x, y;
            float[] xs = new float[9];
            float[] ys = new float[7];

            ys[2] = info.BorderYBottom + info.Var[0];
            // The side height is where the corner arcs are centred: Var[0] below the shoulders,
            // which themselves sit Var[2] below the top.
            ys[3] = info.BorderYBottom + info.InsideY - info.Var[0] - info.Var[2];

            xs[2] = info.BorderX + info.Var[0];
            xs[4] = info.BorderX + info.InsideX / 2f;
            xs[6] = info.BorderX + info.InsideX - info.Var[0];
            // This is the half chord of the central arch.
            y = info.InsideX / 2f - info.Var[1] - info.Var[0];
            float radius;
            if (info.Var[2] != 0f)
                radius = (y * y / info.Var[2] + info.Var[2]) / 2f;
            else
                radius = info.Var[2] / 2f;

            for (int i = 0; i < info.NumOfLayers; ++i)
            {
                layer = info.NumOfLayers - i - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[layer]), layer);

                circuit.Path.StartFigure();

                xs[0] = info.BorderX - delay;
                xs[8] = info.BorderX + info.InsideX + delay;
                ys[0] = info.BorderYBottom - delay;
                ys[6] = info.BorderYBottom + info.InsideY + delay;

                xs[1] = xs[2] - 0.7071f * (info.Var[0] + delay);
                // This is the half chord of the offset circle, radius r + delay, measured Var[2]
                // below its top at top + delay: sqrt((2(r + delay) − h)·h). In the example at
                // delay 0 it is sqrt(9·1) = 3, which matches a.
                y = (float)Math.Sqrt((2f * (radius + delay) - info.Var[2]) * info.Var[2]);
                xs[3] = xs[4] - y;
                xs[5] = xs[4] + y;
                xs[7] = xs[6] + xs[2] - xs[1];

                // ys[4] is the 45° point on the top-left corner arc, whose centre is (xs[2],
                // ys[3]); xs[7] mirrors xs[1] for the right corner.
                ys[1] = ys[2] - xs[2] + xs[1];
                ys[4] = ys[3] + xs[2] - xs[1];
                // The shoulder line stays Var[2] below the offset top on every layer.
                ys[5] = ys[6] - info.Var[2];

                circuit.PathStart(xs[0], ys[0]);
                circuit.PathLine(xs[0], ys[3]);

                circuit.PathArc(xs[1], ys[4], xs[2], ys[5]);
                circuit.PathLine(xs[3], ys[5]);
                circuit.PathArc(xs[4], ys[6], xs[5], ys[5]);
                circuit.PathLine(xs[6], ys[5]);
                circuit.PathArc(xs[7], ys[4], xs[8], ys[3]);
                circuit.PathLine(xs[8], ys[0]);
                circuit.PathLine(xs[0], ys[0]);

                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                delay += NextReveal(layer);
                circuits.Insert(0, circuit);
            }
            return circuits;
        }

/// <summary>
/// Uses Template306's double-arc top corners and adds single quarter-circle bottom corners of
/// radius Var[0] + delay. These are centred at (BorderX + Var[0], BorderYBottom + Var[0]) and at
/// its mirror point. The path starts on the bottom edge at the left arc's end.
/// </summary>
private Circuits Template308()
        {
            if (info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;

            float delay = 0f;
            int layer;
            float x, y;
            float[] xs = new float[12];
            float[] ys = new float[8];

            if (info.Var[0] < 0f)
                info.Var[0] = 0;

            xs[4] = info.BorderX + 2f * info.Var[0];
            xs[5] = info.BorderX + info.InsideX - 2 * info.Var[0];
            ys[1] = info.BorderYBottom + info.InsideY - 2 * info.Var[0];

            // These are the fixed centres of the bottom arcs: xs[10] and xs[11] are Var[0] in from
            // each side, and ys[7] is Var[0] above the bottom.
            xs[10] = info.BorderX + info.Var[0];
            xs[11] = xs[5] + info.Var[0];
            ys[7] = info.BorderYBottom + info.Var[0];

            for (int i = 0; i < info.NumOfLayers; ++i)
            {
                layer = info.NumOfLayers - i - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[layer]), layer);

                circuit.Path.StartFigure();
                x = (info.Var[0] + delay) * 0.7071f;

                xs[0] = info.BorderX - delay;
                ys[0] = info.BorderYBottom - delay;

                xs[9] = info.BorderX + info.InsideX + delay;
                ys[5] = info.BorderYBottom + info.InsideY + delay;

                xs[1] = info.BorderX + info.Var[0] - x;
                ys[2] = ys[1] + x;
                ys[4] = xs[0] - xs[1] + ys[5];
                xs[3] = xs[4] - ys[2] + ys[1];
                y = (float)Math.Sqrt(x * x - 0.25f * info.Var[0] * info.Var[0]) + info.Var[0] / 2f;
                ys[3] = ys[1] + y;
                xs[2] = xs[4] - y;
                xs[8] = xs[9] + xs[0] - xs[1];
                xs[7] = xs[9] + xs[0] - xs[2];
                xs[6] = xs[9] + xs[0] - xs[3];

                // This is the 45° point of the bottom arcs. It reuses x from the top arcs because
                // both have radius Var[0] + delay.
                ys[6] = ys[7] - x;

                circuit.PathStart(xs[10], ys[0]);
                circuit.PathArc(xs[1], ys[6], xs[0], ys[7]);

                circuit.PathLine(xs[0], ys[1]);
                

                circuit.PathArc(xs[1], ys[2], xs[2], ys[3]);
                circuit.PathArc(xs[3], ys[4], xs[4], ys[5]);
                circuit.PathLine(xs[5], ys[5]);
                circuit.PathArc(xs[6], ys[4], xs[7], ys[3]);
                circuit.PathArc(xs[8], ys[2], xs[9], ys[1]);

                // The path goes down the right side to the bottom arc's centre height, around that
                // arc to the bottom edge, and back along the bottom to the start.
                circuit.PathLine(xs[9], ys[7]);
                circuit.PathArc(xs[8], ys[6], xs[11], ys[0]);

                circuit.PathLine(xs[10], ys[0]);

                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                delay += NextReveal(layer);
                circuits.Insert(0, circuit);
            }
            return circuits;
        }

/// <summary>
/// Template307's shape with rounded bottom corners added. A zero Var[0] drops all corner arcs and
/// gives square corners; a zero Var[1] drops the shoulder lines.
/// </summary>
private Circuits Template309()
        {
            if (info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;

            float delay = 0f;
            int layer;
            float x, y;
            float[] xs = new float[9];
            float[] ys = new float[7];

            ys[2] = info.BorderYBottom + info.Var[0];
            ys[3] = info.BorderYBottom + info.InsideY - info.Var[0] - info.Var[2];

            xs[2] = info.BorderX + info.Var[0];
            xs[4] = info.BorderX + info.InsideX / 2f;
            xs[6] = info.BorderX + info.InsideX - info.Var[0];
            y = info.InsideX / 2f - info.Var[1] - info.Var[0];
            float radius;
            if (info.Var[2] != 0f)
                radius = (y * y / info.Var[2] + info.Var[2]) / 2f;
            else
                radius = info.Var[2] / 2f;

            for (int i = 0; i < info.NumOfLayers; ++i)
            {
                layer = info.NumOfLayers - i - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[layer]), layer);

                circuit.Path.StartFigure();

                xs[0] = info.BorderX - delay;
                xs[8] = info.BorderX + info.InsideX + delay;
                ys[0] = info.BorderYBottom - delay;
                ys[6] = info.BorderYBottom + info.InsideY + delay;

                xs[1] = xs[2] - 0.7071f * (info.Var[0] + delay);
                y = (float)Math.Sqrt((2f * (radius + delay) - info.Var[2]) * info.Var[2]);
                xs[3] = xs[4] - y;
                xs[5] = xs[4] + y;
                xs[7] = xs[6] + xs[2] - xs[1];

                ys[1] = ys[2] - xs[2] + xs[1];
                ys[4] = ys[3] + xs[2] - xs[1];
                ys[5] = ys[6] - info.Var[2];


                // With a corner radius, the path starts on the bottom edge at the corner centre's
                // x. It rounds the bottom-left corner about (xs[2], ys[2]) before rounding the
                // top-left one.
                if (info.Var[0] != 0f)
                {
                    circuit.PathStart(xs[2], ys[0]);
                    circuit.PathArc(xs[1], ys[1], xs[0], ys[2]);
                    circuit.PathLine(xs[0], ys[3]);
                    circuit.PathArc(xs[1], ys[4], xs[2], ys[5]);
                }
                else
                {
                    circuit.PathStart(xs[0], ys[0]);
                    circuit.PathLine(xs[0], ys[5]);
                }
                // At delay 0 with Var[1] zero, the current point and xs[3] coincide in both corner
                // cases, because the arch's half chord is then InsideX/2 − Var[0]. The line is
                // therefore left out.
                if (info.Var[1] != 0f)
                    circuit.PathLine(xs[3], ys[5]);

                circuit.PathArc(xs[4], ys[6], xs[5], ys[5]);
                if (info.Var[0] != 0f)
                {
                    if (info.Var[1] != 0f)
                        circuit.PathLine(xs[6], ys[5]);
                    circuit.PathArc(xs[7], ys[4], xs[8], ys[3]);
                    circuit.PathLine(xs[8], ys[2]);
                    circuit.PathArc(xs[7], ys[1], xs[6], ys[0]);
                    circuit.PathLine(xs[2], ys[0]);
                }
                else
                {
                    // With square corners, the right side drops straight from the shoulder height
                    // to the offset bottom and returns along the bottom.
                    circuit.PathLine(xs[8], ys[5]);
                    circuit.PathLine(xs[8], ys[0]);
                    circuit.PathLine(xs[0], ys[0]);
                }

                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                delay += NextReveal(layer);
                circuits.Insert(0, circuit);
            }
            return circuits;
        }

/// <summary>
/// The top corners are cut at 45° by chamfers Var[0] long on each leg at delay 0. Offsetting a 45°
/// corner by delay moves each chamfer end along its edge by delay·tan 22.5°, about 0.4142·delay,
/// and the constants below encode this.
/// </summary>
private Circuits Template310()
        {
            if (info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;

            float delay = 0f;
            for (int i = 0; i < info.NumOfLayers; ++i)
            {
                int layer = info.NumOfLayers - i - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[layer]), layer);

                circuit.Path.StartFigure();
                float x1 = info.BorderX - delay;
                float y1 = info.BorderYBottom - delay;
                circuit.PathStart(x1, y1);

                // y1 starts here as BorderYBottom − delay, so the side ends at top − Var[0] +
                // 0.4142·delay. Example: Var[0] 1 and delay 0.25 put it at top − 0.896.
                y1 = (y1 + info.InsideY) - info.Var[0] + delay + 0.4142f * delay;
                circuit.PathLine(x1, y1);

                // 0.5858 is 1 − 0.4142. The chamfer lands on the offset top, top + delay, at
                // BorderX + Var[0] − 0.4142·delay.
                x1 = x1 + info.Var[0] + 0.5858f * delay;
                y1 = y1 + info.Var[0] + 0.5858f * delay;
                circuit.PathLine(x1, y1);

                // 0.8284 is 2 × 0.4142, so the top edge lengthens by the same amount at each end.
                x1 = x1 + info.InsideX - 2 * info.Var[0] + 0.8284f * delay;
                circuit.PathLine(x1, y1);

                // The mirror chamfer goes back down to the same end height on the right side.
                x1 = x1 + info.Var[0] + 0.5858f * delay;
                y1 = y1 - (info.Var[0] + 0.5858f * delay);
                circuit.PathLine(x1, y1);

                y1 = info.BorderYBottom - delay;
                circuit.PathLine(x1, y1);
                x1 = info.BorderX - delay;
                circuit.PathLine(x1, y1);


                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                delay += NextReveal(layer);
                circuits.Insert(0, circuit);
            }
            return circuits;
        }

/// <summary>
/// Rounded top corners joined by a flat top. The corners are quarter circles centred Var[0] in from
/// each side and Var[0] below the top, with radius Var[0] + delay.
/// </summary>
private Circuits Template311()
        {
            if (info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;

            float delay = 0f;
            for (int i = 0; i < info.NumOfLayers; ++i)
            {
                int layer = info.NumOfLayers - i - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[layer]), layer);

                circuit.Path.StartFigure();
                // This is the 45° offset for the corner arcs. Example: Var[0] 1 and delay 0.25
                // give x ≈ 0.884.
                float x = 0.7071f * (info.Var[0] + delay);
                float x1 = info.BorderX - delay;
                float y1 = info.BorderYBottom - delay;
                circuit.PathStart(x1, y1);

                // The side ends at the corner centre's height, which does not move with delay.
                y1 = info.BorderYBottom + info.InsideY - info.Var[0];
                circuit.PathLine(x1, y1);

                x1 = info.BorderX + info.Var[0];
                float x2 = x1 - x;
                float y2 = y1 + x;
                y1 = info.BorderYBottom + info.InsideY + delay;
                circuit.PathArc(x2, y2, x1, y1);

                x1 = info.BorderX + info.InsideX - info.Var[0];
                circuit.PathLine(x1, y1);

                // y2 is reused for the right arc's 45° point, because both corners share one
                // centre height.
                x2 = x1 + x;
                x1 = info.BorderX + info.InsideX + delay;
                y1 = info.BorderYBottom + info.InsideY - info.Var[0];
                circuit.PathArc(x2, y2, x1, y1);

                y1 = info.BorderYBottom - delay;
                circuit.PathLine(x1, y1);
                x1 = info.BorderX - delay;
                circuit.PathLine(x1, y1);


                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                delay += NextReveal(layer);
                circuits.Insert(0, circuit);
            }
            return circuits;
        }

/// <summary>
/// Each side bows outward in a shallow arc that reaches the offset edge at mid-side. The four
/// corners are stepped in by insetX horizontally and insetY vertically.
/// </summary>
private Circuits Template312()
        {
            if (info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;

            float delay = 0f;
            int layer;
            float x, y;
            float[] xs = new float[7];
            float[] ys = new float[7];

            // A zero width or height returns an empty list, not null, before any value is divided.
            if (info.InsideX == 0f || info.InsideY == 0f)
                return circuits;

            // These are the arc rises. insetX, used by the left and right arcs, is a ninth of the
            // height less 2·Var[0]; insetY, used by the top and bottom arcs, is a ninth of the
            // width less 2·Var[0].
            float insetX = (info.InsideY - 2f * info.Var[0]) / 9f;
            float insetY = (info.InsideX - 2f * info.Var[0]) / 9f;
            xs[3] = info.BorderX + info.InsideX / 2f;
            ys[3] = info.BorderYBottom + info.InsideY / 2f;

            float radiusX;
            // Chord-and-rise radius of the left and right arcs, with rise insetX over half chord
            // InsideY/2 − Var[0] − insetY. Example: InsideX = InsideY = 11 and Var[0] 1 give
            // insets of 1 and a half chord of 3.5, so radiusX = 0.5 + 12.25/2 = 6.625. A zero rise
            // falls back to 1000.
            if (insetX != 0f)
                radiusX = insetX / 2f + (info.InsideY / 2f - info.Var[0] - insetY) *
                      (info.InsideY / 2f - info.Var[0] - insetY) / (insetX * 2f);
            else
                radiusX = 1000f;
            float radiusY;
            if (insetY != 0f)
                radiusY = insetY / 2f + (info.InsideX / 2f - info.Var[0] - insetX) *
                             (info.InsideX / 2f - info.Var[0] - insetX) / (insetY * 2f);
            else
                radiusY = 1000f;
            // centerX is the x of the left arc's centre, whose y is ys[3]. centerY is the y of the
            // bottom arc's centre, whose x is xs[3]. The right and top arcs come from mirroring
            // through the opening's centre.
            float centerX = info.BorderX + radiusX;

            float centerY = info.BorderYBottom + radiusY;

            for (int i = 0; i < info.NumOfLayers; ++i)
            {
                layer = info.NumOfLayers - i - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[layer]), layer);

                circuit.Path.StartFigure();
                float rx = radiusX + delay;
                float ry = radiusY + delay;

                xs[0] = info.BorderX - delay;
                ys[0] = info.BorderYBottom - delay;

                xs[6] = info.BorderX + info.InsideX + delay;
                ys[6] = info.BorderYBottom + info.InsideY + delay;

                xs[1] = xs[0] + insetX;
                ys[1] = ys[0] + insetY;
                // xs[2] and ys[2] are where the offset bottom and left circles cross the inset
                // lines ys[1] and xs[1]. In the example at delay 0, centerX − xs[1] is 5.625 and
                // sqrt(43.89 − 31.64) = 3.5, so ys[2] = BorderYBottom + 2.
                xs[2] = xs[3] - (float)Math.Sqrt(ry * ry - (centerY - ys[1]) * (centerY - ys[1]));
                ys[2] = ys[3] - (float)Math.Sqrt(rx * rx - (centerX - xs[1]) * (centerX - xs[1]));
                // The arc ends are mirrored through the centre point (xs[3], ys[3]) to get the
                // right and top arcs.
                xs[4] = 2 * xs[3] - xs[2];
                ys[4] = 2 * ys[3] - ys[2];
                xs[5] = xs[6] - insetX;
                ys[5] = ys[6] - insetY;

                // The path starts at the inset bottom-left corner. It runs up the left side,
                // across the top, down the right side and back along the bottom, with a stepped
                // corner between each pair of arcs.
                circuit.PathStart(xs[1], ys[1]);

                circuit.PathLine(xs[1], ys[2]);
                circuit.PathArc(xs[0], ys[3], xs[1], ys[4]);
                circuit.PathLine(xs[1], ys[5]);
                circuit.PathLine(xs[2], ys[5]);
                circuit.PathArc(xs[3], ys[6], xs[4], ys[5]);
                circuit.PathLine(xs[5], ys[5]);
                circuit.PathLine(xs[5], ys[4]);
                circuit.PathArc(xs[6], ys[3], xs[5], ys[2]);
                circuit.PathLine(xs[5], ys[1]);
                circuit.PathLine(xs[4], ys[1]);
                circuit.PathArc(xs[3], ys[0], xs[2], ys[1]);
                circuit.PathLine(xs[1], ys[1]);

                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                delay += NextReveal(layer);
                circuits.Insert(0, circuit);
            }
            return circuits;
        }

/// <summary>
/// Flat shoulders sit Var[1] inside the offset top and bottom edges. One arch bulges out to the
/// offset top and a matching one to the offset bottom; at delay 0 both span the width less Var[0]
/// on each side.
/// </summary>
private Circuits Template313()
        {
            if (info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;

            float delay = 0f;
            int layer;
            float[] xs = new float[5];
            float[] ys = new float[4];

            float radius;
            if (info.Var[1] != 0f)
                radius = (info.Var[1] + (info.InsideX * info.InsideX / 4f + info.Var[0] * (info.Var[0] - info.InsideX)) / info.Var[1]) / 2f;
            else
                radius = 1000f;
            xs[2] = info.BorderX + info.InsideX / 2f;
            for (int i = 0; i < info.NumOfLayers; ++i)
            {
                layer = info.NumOfLayers - i - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[layer]), layer);

                circuit.Path.StartFigure();
                float rprime = radius + delay;

                xs[0] = info.BorderX - delay;
                ys[0] = info.BorderYBottom - delay;
                xs[4] = info.BorderX + info.InsideX + delay;
                ys[3] = info.BorderYBottom + info.InsideY + delay;
                ys[1] = ys[0] + info.Var[1];
                // This is the half chord of the offset circle Var[1] below its apex:
                // sqrt(Var[1]·(2(r + delay) − Var[1])). In the example at delay 0 it is sqrt(2 ×
                // 8) = 4, so the arch starts at BorderX + 1.
                xs[1] = xs[2] - (float)Math.Sqrt(info.Var[1] * (2f * rprime - info.Var[1]));
                // The top shoulder lies as far below ys[3] as ys[1] lies above ys[0], and xs[3]
                // mirrors xs[1] across the centre.
                ys[2] = ys[3] - ys[1] + ys[0];
                xs[3] = xs[4] - xs[1] + xs[0];

                circuit.PathStart(xs[0], ys[1]);
                circuit.PathLine(xs[0], ys[2]);
                circuit.PathLine(xs[1], ys[2]);
                circuit.PathArc(xs[2], ys[3], xs[3], ys[2]);
                circuit.PathLine(xs[4], ys[2]);
                circuit.PathLine(xs[4], ys[1]);
                circuit.PathLine(xs[3], ys[1]);
                circuit.PathArc(xs[2], ys[0], xs[1], ys[1]);
                circuit.PathLine(xs[0], ys[1]);

                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                delay += NextReveal(layer);
                circuits.Insert(0, circuit);
            }
            return circuits;
        }

/// <summary>
/// Seven values from Var[0] to Var[6] shape a feature centred on the top and bottom edges, an arc
/// on each side, and arcs and 45° segments near the corners. Points for the lower-left quarter are
/// worked out from a local origin at (BorderX, BorderYBottom). They are then shifted and mirrored
/// to get the other quarters, and the path is traced.
/// </summary>
private Circuits Template314()
        {
            if (info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;

            float delay = 0f;
            int layer;
            // xs[0..12] and ys[0..11] describe the lower-left quarter; xs[13..25] and ys[12..23]
            // are filled by mirroring.
            float[] xs = new float[26];
            float[] ys = new float[24];

            float x, y;

            float lineRadius = 0f, lineDelta = 0f, lineBeta = 0f, lineFactor = 0f;
            float tempBeta = (float)Math.PI;

            for (int i = 0; i < info.NumOfLayers; ++i)
            {
                layer = info.NumOfLayers - i - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[layer]), layer);

                // The values are reread and clamped into locals on every layer, so the clamps here
                // never change info.Var.
                x = info.Var[0];
                y = info.Var[1];

                float radiusX = info.Var[2];
                float radiusY = info.Var[3];
                float radiusLeft = info.Var[4];
                float radiusLeftPrime = info.Var[5];
                float radiusRight = info.Var[6];

                if (y < 0f)
                    y = 0f;
                if (radiusX < 0f)
                    radiusX = 0f;
                if (radiusY < 0f)
                    radiusY = 0f;

                if (radiusLeft < 0f)
                    radiusLeft = 0f;
                // radiusLeftPrime and radiusRight are capped at radiusLeft but may be negative,
                // and their signs choose the branches below.
                if (radiusLeftPrime > radiusLeft)
                    radiusLeftPrime = radiusLeft;
                if (radiusRight > radiusLeft)
                    radiusRight = radiusLeft;

                // A zero radiusLeft becomes 0.01 and forces both dependent values to zero, so the
                // zero-value branches below are the ones taken.
                if (radiusLeft == 0f)
                {
                    radiusLeft = 0.01f;
                    radiusLeftPrime = 0f;
                    radiusRight = 0f;
                }

                circuit.Path.StartFigure();
                // These are local coordinates. xs[12] is the left end of a centre flat as wide as
                // the clamped Var[1], and ys[4] is Var[0] above the offset bottom.
                xs[0] = 0f - delay;
                xs[12] = (info.InsideX / 2f - y / 2f);
                ys[0] = 0f - delay;
                ys[4] = 0f - delay + info.Var[0];

                if (radiusLeftPrime > 0f)
                {
                    // |lineRadius| = (radiusLeft² + radiusLeftPrime²)/(2·radiusLeftPrime) is the
                    // radius of an arc with half chord radiusLeft and rise radiusLeftPrime.
                    // Example: 3 and 1 give lineRadius −5, and the circle about (−5, ys[11])
                    // crosses heights ±3 at x = −1.
                    lineRadius = -(radiusLeft * radiusLeft + radiusLeftPrime * radiusLeftPrime) / (2 * radiusLeftPrime);
                    // The centre lies at negative x here, so the offset radius shrinks by delay.
                    // The point at angle 0 is (−delay, ys[11]), which is xs[0].
                    lineFactor = -lineRadius - delay;
                    // lineBeta is the angle from the centre to the arc's end, and tempBeta halves
                    // it to give the arc's middle point.
                    lineBeta = (float)Math.Atan2(-radiusLeft, -radiusLeftPrime - lineRadius);
                    tempBeta = lineBeta / 2f;
                    xs[1] = lineFactor * (float)Math.Cos(tempBeta) + lineRadius;
                    xs[2] = lineFactor * (float)Math.Cos(lineBeta) + lineRadius;
                    // lineDelta is the x of the arc's end at zero delay, taken on the circle of
                    // radius |lineRadius|.
                    lineDelta = Math.Abs(lineRadius) * (float)Math.Cos(lineBeta) + lineRadius;
                }
                else if (radiusLeftPrime < 0f)
                {
                    lineRadius = -(radiusLeft * radiusLeft + radiusLeftPrime * radiusLeftPrime) / (2 * radiusLeftPrime);
                    // The centre lies at positive x, so the offset radius grows by delay. The
                    // point at angle π is (−delay, ys[11]), and tempBeta lies midway between
                    // lineBeta and π.
                    lineFactor = lineRadius + delay;
                    lineBeta = (float)Math.Atan2(-radiusLeft, -radiusLeftPrime - lineRadius);
                    tempBeta = (lineBeta - (float)Math.PI) / 2f;
                    xs[1] = lineFactor * (float)Math.Cos(tempBeta) + lineRadius;
                    xs[2] = lineFactor * (float)Math.Cos(lineBeta) + lineRadius;
                    lineDelta = Math.Abs(lineRadius) * (float)Math.Cos(lineBeta) + lineRadius;
                }
                else
                {
                    // With no side arc, both arc points collapse onto xs[0].
                    lineRadius = 0f;
                    lineFactor = 0f;
                    lineBeta = 0f;
                    lineDelta = 0f;
                    xs[1] = xs[0];
                    xs[2] = xs[0];

                }

                float radiusPrimeY = lineDelta + 0.7071f * radiusY;
                xs[7] = radiusPrimeY + radiusLeft;

                float radiusLeft2;
                float alpha2;
                float radius2;
                if (radiusRight > 0f)
                {
                    // This is the same chord-and-rise radius with rise radiusRight. Subtracting
                    // delay from both this radius and ys[4] leaves the centre height radius2 =
                    // Var[0] − R fixed across layers.
                    radiusLeft2 = (radiusLeft * radiusLeft + radiusRight * radiusRight) / (2 * radiusRight) - delay;
                    radius2 = ys[4] - radiusLeft2;
                    alpha2 = (float)Math.Atan2(x - radiusRight - radius2, -radiusLeft);
                    xs[5] = radiusLeft2 * (float)Math.Cos(alpha2) + xs[7];
                    ys[6] = radiusLeft2 * (float)Math.Sin(alpha2) + radius2;
                    // This is the arc's middle point, halfway between angle alpha2 and π/2.
                    float tempAlpha = (alpha2 + (float)Math.PI / 2f) / 2f;

                    xs[6] = radiusLeft2 * (float)Math.Cos(tempAlpha) + xs[7];
                    ys[5] = radiusLeft2 * (float)Math.Sin(tempAlpha) + radius2;

                }
                else if (radiusRight < 0f)
                {
                    // Here delay is added to the radius and also cancels in radius2 = Var[0] + R,
                    // so the centre again stays fixed.
                    radiusLeft2 = -(radiusLeft * radiusLeft + radiusRight * radiusRight) / (2 * radiusRight) + delay;
                    radius2 = ys[4] + radiusLeft2;
                    alpha2 = (float)Math.Atan2(x - radiusRight - radius2, -radiusLeft);
                    xs[5] = radiusLeft2 * (float)Math.Cos(alpha2) + xs[7];
                    ys[6] = radiusLeft2 * (float)Math.Sin(alpha2) + radius2;
                    float tempAlpha;
                    // The two halfway angles differ by π. This branch picks the opposite bisector
                    // once radiusRight reaches −radiusLeft.
                    if (radiusRight <= -radiusLeft)
                        tempAlpha = alpha2 / 2f - 5f / 4f * (float)Math.PI;
                    else
                        tempAlpha = (alpha2 - (float)Math.PI / 2f) / 2f;

                    xs[6] = radiusLeft2 * (float)Math.Cos(tempAlpha) + xs[7];
                    ys[5] = radiusLeft2 * (float)Math.Sin(tempAlpha) + radius2;
                }
                else
                {
                    radiusLeft2 = 0f;
                    radius2 = ys[4];
                    ys[5] = ys[4];
                    ys[6] = ys[4];
                    // With no arc, the corner point moves along the edge by delay·tan 22.5°, as an
                    // offset 45° corner does.
                    xs[5] = radiusPrimeY - delay * (float)Math.Tan((float)Math.PI / 8f);
                    xs[6] = (xs[5] + xs[7]) / 2f;
                }
                // xs[8] lies radiusX beyond xs[7], and tempxy is the midpoint between xs[8] and
                // the centre flat's end xs[12].
                xs[8] = xs[7] + radiusX;
                float tempxy = (xs[8] + xs[12]) / 2f;

                if (x != 0f)
                {
                    // The two lobe arcs are centred at (xs[8], radiusText) and (xs[12], Var[0] −
                    // radiusText) in local coordinates. deltaYX and deltaYX2 are their radii,
                    // which move by delay in opposite directions; for negative Var[0], absolute
                    // distances are used instead.
                    float radiusText = ((xs[8] - xs[12]) * (xs[12] - xs[8]) + 3f * x * x) / x / 4f;
                    float alphaX, alpha3;
                    float alphaX2 = (float)Math.Atan2(x / 2f - radiusText, tempxy - xs[8]);
                    // alphaX lies halfway between alphaX2 and the vertical direction atan2(Var[0]
                    // − radiusText, 0). This makes (xs[9], ys[3]) the middle of the arc that ends
                    // directly below its centre at (xs[8], ys[4]).
                    alphaX = (alphaX2 + (float)Math.Atan2(x - radiusText, 0f)) / 2f;

                    float deltaYX=x - radiusText - delay, deltaYX2 = x - radiusText + delay;
                    if (x < 0f)
                    {
                        deltaYX = Math.Abs(radiusText - x) + delay;
                        deltaYX2 = Math.Abs(radiusText - x) - delay;
                    }
                    xs[10] = (xs[8] + deltaYX * (float)Math.Cos(alphaX2));
                    ys[2] = radiusText + deltaYX * (float)Math.Sin(alphaX2);

                    xs[9] = (xs[8] + deltaYX * (float)Math.Cos(alphaX));
                    ys[3] = radiusText + deltaYX * (float)Math.Sin(alphaX);

                    float alphaX3 = (float)(Math.Atan2(radiusText - x, 0f) + Math.Atan2(2f * radiusText - x, xs[8] - xs[12])) / 2f;
                    ys[1] = x - radiusText + deltaYX2 * (float)Math.Sin(alphaX3);
                    xs[11] = xs[12] + deltaYX2 * (float)Math.Cos(alphaX3);

                }
                else
                {
                    // When Var[0] is zero there is no lobe, and its points fall on the offset
                    // bottom ys[0], spaced between xs[8] and xs[12].
                    xs[10] = (xs[8] + xs[12]) / 2f;
                    ys[2] = ys[0];
                    xs[9] = (xs[8] + xs[10]) / 2f;
                    ys[3] = ys[0];
                    ys[1] = ys[0];
                    xs[11] = (xs[12] + xs[10]) / 2f;

                }

                float radiusLeft3;

                // All three branches give Var[0] − radiusRight.
                if (radiusRight > 0f)
                {
                    radiusLeft3 = x - radiusRight;

                }
                else if (radiusRight < 0f)
                {
                    radiusLeft3 = x - radiusRight;
                }
                else
                {
                    radiusLeft3 = x;
                }

                float xyRadius = radiusLeft3 + 0.7071f * radiusY;
                ys[11] = xyRadius + radiusLeft;

                // The corner diagonal is the line x + y = deltaX. Subtracting delay·√2 moves that
                // 45° line outward by exactly delay, because its perpendicular distance changes by
                // the shift divided by √2.
                float deltaX = (lineDelta + radiusPrimeY + xyRadius + radiusLeft3) / 2f - delay * 1.41421356f;


                if (radiusLeftPrime > 0f)
                {
                    ys[9] = lineFactor * (float)Math.Sin(lineBeta) + ys[11];
                    ys[10] = lineFactor * (float)Math.Sin(tempBeta) + ys[11];

                    // (xs[3], ys[8]) solves dx·X + dy·Y = dxy together with X + Y = deltaX. This
                    // is where the line through (xs[2], ys[9]) with normal (dx, dy) meets the
                    // corner diagonal.
                    float dx = lineDelta - lineRadius;
                    float dy = xyRadius - ys[11];
                    float dxy = dx * xs[2] + dy * ys[9];
                    float dydx = dy - dx;
                    xs[3] = (dy * deltaX - dxy) / dydx;
                    ys[8] = (dxy - dx * deltaX) / dydx;
                }
                else if (radiusLeftPrime < 0f)
                {
                    ys[9] = lineFactor * (float)Math.Sin(lineBeta) + ys[11];
                    ys[10] = lineFactor * (float)Math.Sin(tempBeta) + ys[11];
                    float dx = lineDelta - lineRadius;
                    float dy = xyRadius - ys[11];
                    float dxy = dx * xs[2] + dy * ys[9];
                    float dydx = dy - dx;
                    xs[3] = (dy * deltaX - dxy) / dydx;
                    ys[8] = (dxy - dx * deltaX) / dydx;
                    // For the outward-bulging arc, the arc's end is replaced by that intersection,
                    // so the arc ends on the diagonal.
                    ys[9] = ys[8];
                    xs[2] = xs[3];
                }
                else
                {
                    // With no side arc, the side's end moves by delay·tan 22.5°, like an offset
                    // 45° corner, and xs[3] stays on the side at xs[0].
                    ys[9] = xyRadius - delay * (float)Math.Tan((float)Math.PI / 8f);
                    ys[10] = (ys[9] + ys[11]) / 2f;
                    xs[3] = xs[0];
                    ys[8] = ys[9];
                }

                if (radiusRight > 0f)
                {
                    // This is the same intersection for the bottom arc's end (xs[5], ys[6]), and
                    // it gives (xs[4], ys[7]) on the diagonal.
                    float dx = radiusPrimeY - xs[7];
                    float dy = radiusLeft3 - radius2;
                    float dxy = dx * xs[5] + dy * ys[6];
                    float dydx = dy - dx;
                    ys[7] = (dxy - dx * deltaX) / dydx;
                    xs[4] = (dy * deltaX - dxy) / dydx;
                }
                else if (radiusRight < 0f)
                {
                    float dx = radiusPrimeY - xs[7];
                    float dy = radiusLeft3 - radius2;
                    float dxy = dx * xs[5] + dy * ys[6];
                    float dydx = dy - dx;
                    ys[7] = (dxy - dx * deltaX) / dydx;
                    xs[4] = (dy * deltaX - dxy) / dydx;
                    ys[6] = ys[7];
                    xs[5] = xs[4];
                }
                else
                {
                    ys[7] = ys[6];
                    xs[4] = xs[5];
                }

                // This test reads the unclamped info.Var[3] and info.Var[4]. When both are zero,
                // the diagonal's lower end is pinned to the side at xs[0].
                if (info.Var[3] == 0f && info.Var[4] == 0f)
                    xs[4] = xs[0];

                // This shifts the quarter to absolute coordinates and mirrors it across the
                // vertical centre line. Every index from 0 to 12 is reassigned earlier in each
                // pass, so the in-place shift does not build up across layers.
                for (int j = 0; j <= 12; ++j)
                {
                    xs[j] = xs[j] + info.BorderX;
                    xs[25 - j] = 2f * info.BorderX + info.InsideX - xs[j];
                }

                // The same is done for y about the horizontal centre line, giving ys[12..23].
                for (int j = 0; j <= 11; ++j)
                {
                    ys[j] = ys[j] + info.BorderYBottom;
                    ys[23 - j] = 2f * info.BorderYBottom + info.InsideY - ys[j];
                }

                // The trace starts at the lower end of the bottom-left diagonal. It runs up the
                // left side, across the top, down the right side and back along the bottom, using
                // mirrored indexes for the far sides.
                circuit.PathStart(xs[4], ys[7]);
                if ((info.Var[3] != 0f || info.Var[4] != 0f))
                    circuit.PathLine(xs[3], ys[8]);
                if (radiusLeftPrime > 0f)
                {
                    // A line between the diagonal's end and the inward side arc is added only when
                    // delay is positive.
                    if (delay > 0f)
                        circuit.PathLine(xs[2], ys[9]);
                    circuit.PathArc(xs[1], ys[10], xs[0], ys[11]);
                    circuit.PathLine(xs[0], ys[12]);
                    circuit.PathArc(xs[1], ys[13], xs[2], ys[14]);
                    if (delay > 0f)
                        circuit.PathLine(xs[3], ys[15]);
                }
                else if (radiusLeftPrime < 0f)
                {
                    circuit.PathArc(xs[1], ys[10], xs[0], ys[11]);
                    circuit.PathLine(xs[0], ys[12]);
                    circuit.PathArc(xs[1], ys[13], xs[2], ys[14]);
                }
                else
                {
                    circuit.PathLine(xs[3], ys[15]);
                }
                circuit.PathLine(xs[4], ys[16]);

                if (radiusRight != 0f)
                {
                    if (radiusRight > 0f)
                    {
                        if (delay > 0f)
                            circuit.PathLine(xs[5], ys[17]);
                        circuit.PathArc(xs[6], ys[18], xs[7], ys[19]);
                    }
                    else
                        circuit.PathArc(xs[6], ys[18], xs[7], ys[19]);
                    // With no lobe, the top runs straight from the corner arc to the mirrored
                    // corner point.
                    if (x == 0)
                        circuit.PathLine(xs[18], ys[19]);
                    else
                    {
                        circuit.PathLine(xs[8], ys[19]);
                        circuit.PathArc(xs[9], ys[20], xs[10], ys[21]);
                        circuit.PathArc(xs[11], ys[22], xs[12], ys[23]);
                        // The flat centre segment is drawn only when Var[1] is nonzero; otherwise
                        // the two lobe arcs meet at one point.
                        if (y != 0)
                            circuit.PathLine(xs[13], ys[23]);
                        circuit.PathArc(xs[14], ys[22], xs[15], ys[21]);
                        circuit.PathArc(xs[16], ys[20], xs[17], ys[19]);
                        circuit.PathLine(xs[18], ys[19]);
                    }

                    if (radiusRight > 0f)
                    {
                        circuit.PathArc(xs[19], ys[18], xs[20], ys[17]);
                        if (delay > 0f)
                            circuit.PathLine(xs[21], ys[16]);
                    }
                    else
                        circuit.PathArc(xs[19], ys[18], xs[20], ys[17]);
                }
                else
                {
                    if (x == 0)
                        circuit.PathLine(xs[21], ys[19]);
                    else
                    {
                        circuit.PathLine(xs[8], ys[19]);
                        circuit.PathArc(xs[9], ys[20], xs[10], ys[21]);
                        circuit.PathArc(xs[11], ys[22], xs[12], ys[23]);
                        if (y != 0)
                            circuit.PathLine(xs[13], ys[23]);
                        circuit.PathArc(xs[14], ys[22], xs[15], ys[21]);
                        circuit.PathArc(xs[16], ys[20], xs[17], ys[19]);
                        circuit.PathLine(xs[21], ys[19]);
                    }
                }

                // The right side mirrors the left side, traced in reverse order.
                circuit.PathLine(xs[22], ys[15]);
                if (radiusLeftPrime != 0f)
                {
                    if (delay > 0f)
                        circuit.PathLine(xs[23], ys[14]);
                    circuit.PathArc(xs[24], ys[13], xs[25], ys[12]);
                    circuit.PathLine(xs[25], ys[11]);
                    circuit.PathArc(xs[24], ys[10], xs[23], ys[9]);
                    if (delay > 0f)
                        circuit.PathLine(xs[22], ys[8]);
                }
                else
                    circuit.PathLine(xs[22], ys[8]);
                circuit.PathLine(xs[21], ys[7]);


                // This is the bottom edge, traced back toward the start. With no corner arc and no
                // lobe, a single line returns to (xs[4], ys[7]).
                if (radiusRight == 0f)
                {
                    if (x == 0f)
                        circuit.PathLine(xs[4], ys[7]);
                    else
                    {
                        circuit.PathLine(xs[17], ys[7]);
                        circuit.PathArc(xs[16], ys[3], xs[15], ys[2]);
                        circuit.PathArc(xs[14], ys[1], xs[13], ys[0]);
                        circuit.PathLine(xs[12], ys[0]);
                        circuit.PathArc(xs[11], ys[1], xs[10], ys[2]);
                        circuit.PathArc(xs[9], ys[3], xs[8], ys[4]);
                        circuit.PathLine(xs[4], ys[4]);
                    }
                }
                else
                {
                    if (radiusRight > 0f)
                    {
                        if (delay > 0f)
                            circuit.PathLine(xs[20], ys[6]);
                        circuit.PathArc(xs[19], ys[5], xs[18], ys[4]);
                    }
                    else
                        circuit.PathArc(xs[19], ys[5], xs[18], ys[4]);
                    if (x == 0)
                        circuit.PathLine(xs[7], ys[4]);
                    else
                    {
                        circuit.PathLine(xs[17], ys[4]);
                        circuit.PathArc(xs[16], ys[3], xs[15], ys[2]);
                        circuit.PathArc(xs[14], ys[1], xs[13], ys[0]);
                        circuit.PathLine(xs[12], ys[0]);
                        circuit.PathArc(xs[11], ys[1], xs[10], ys[2]);
                        circuit.PathArc(xs[9], ys[3], xs[8], ys[4]);
                        circuit.PathLine(xs[7], ys[4]);
                    }
                    if (radiusRight > 0f)
                    {
                        circuit.PathArc(xs[6], ys[5], xs[5], ys[6]);
                        if (delay > 0f)
                            circuit.PathLine(xs[4], ys[7]);
                    }
                    else
                        circuit.PathArc(xs[6], ys[5], xs[5], ys[6]);
                }

                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                delay += NextReveal(layer);
                circuits.Insert(0, circuit);
            }
            return circuits;
        }

/// <summary>
/// Stepped sides and a scalloped top. Each side has m steps, and each step is an arc that moves the
/// side inward by r. n arcs run from each upper corner toward the top centre, and their spacing
/// grows by k per step.
/// </summary>
private Circuits Template315()
        {
            if (info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;

            float delay = 0f;
            int layer;

            float d = info.Var[0];
            float w = info.Var[1];
            // Convert.ToInt32 rounds to the nearest integer with ties going to even, so a Var[2]
            // of 2.5 gives 2 and n = 3. n counts the top arcs per half, including the corner arc.
            int n = Convert.ToInt32(info.Var[2]) + 1;
            int m = Convert.ToInt32(info.Var[3]);
            float r = info.Var[4];
            float k = info.Var[5];
            // Var[6] is an angle in degrees.
            float beta = (float)Math.PI * info.Var[6] / 180f;

            if (n < 0)
                n = 0;
            if (m < 0)
                m = 0;
            // A non-positive step size r is replaced by 0.125.
            if (r <= 0f)
                r = 0.125f;

            if (d < 0f)
                d = 0f;
            if (w < 0f)
                w = 0f;


            // Array sizes follow from the counts. Per side, m steps use 2m + 1 x values, mirrored
            // to 4m + 2, and 3m + 1 heights shared by both sides. The top uses 2n + 1 heights and
            // 3n + 1 x values per half, mirrored to 6n + 2.
            float[] xs = new float[m * 4 + 2];
            float[] ys = new float[m * 3 + 1];
            float[] xs1 = new float[n * 6 + 2];
            float[] ys1 = new float[n * 2 + 1];

            float theta = beta / 2f + (float)Math.PI / 4f;
            float tanTheta = (float)Math.Tan(theta);
            // Consecutive step bases end up deltaY + deltaX + j·k apart, where j is the earlier
            // step's number.
            float deltaX = r * tanTheta;
            float deltaY = 0f;
            // This spreads w across the m steps. Step j's base is j·deltaY + (j − 1)·deltaX + j(j
            // − 1)k/2, and with this deltaY the m-th base works out to w − deltaX. Example: w 6, m
            // 2, deltaX 1 and k 0.5 give deltaY 1.75 and bases of 1.75 and 5.
            if (m != 0)
                deltaY = w / m - deltaX - (m - 1) / 2f * k;
            float deltaX1 = 0f;
            // The same spreading is used for the top: the peak of arc j sits j·deltaX1 + j(j −
            // 1)k/2 to the right of the corner arc's end.
            if (n != 0)
                deltaX1 = d / n - (n - 1) * k / 2f;
            // This value is used as an x position: it is the x of the centre of the circle used
            // for the side steps.
            float centerY = 0.5f * r / (float)(Math.Cos(theta) * Math.Cos(theta)) - r * m;
            for (int i = 0; i < info.NumOfLayers; ++i)
            {
                layer = info.NumOfLayers - i - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[layer]), layer);

                circuit.Path.StartFigure();
                // xs[0] starts m·r outside the offset left edge, so m steps of r each end at
                // BorderX − delay. With m zero the side is a single straight line.
                xs[0] = 0f - delay - m * r;
                ys[0] = 0f - delay;
                if (m != 0)
                {
                    // delta and delta1 are how far the circle rises at r/2 and at r to the right
                    // of its leftmost point xs[0]. Every step reuses them, so all steps have the
                    // same arc.
                    float temp = centerY - xs[0];
                    float delta = (float)Math.Sqrt(temp * temp - (xs[0] + r / 2f - centerY) * (xs[0] + r / 2f - centerY));
                    float delta1 = (float)Math.Sqrt(temp * temp - (xs[0] + r - centerY) * (xs[0] + r - centerY));
                    for (int j = 1; j <= m; ++j)
                    {
                        xs[2 * j] = xs[0] + r * j;
                        xs[2 * j - 1] = xs[2 * j] - r / 2f;
                        ys[3 * j - 2] = j * deltaY + (j - 1) * deltaX + (j - 1) * j * k / 2f;
                        ys[3 * j - 1] = ys[3 * j - 2] + delta;
                        ys[3 * j] = ys[3 * j - 2] + delta1;
                    }
                }

                // This is the top's offset height. The even ys1 entries step down from it by r per
                // scallop toward the corner.
                ys1[0] = info.InsideY + delay;
                if (n != 0)
                {
                    float beta2 = (float)Math.PI / 4f - beta / 2f;
                    float sinB2 = (float)Math.Sin(beta2);
                    // The scallop radius grows with delay. delta and delta1 are the horizontal
                    // distances from a circle's highest point to the points r/2 and r lower, using
                    // sqrt(2Rh − h²).
                    float radius = 0.5f * r / (sinB2 * sinB2) + delay;
                    float delta = (float)Math.Sqrt(radius * r - r * r / 4f);
                    float delta1 = (float)Math.Sqrt(2f * radius * r - r * r);
                    for (int j = 0; j < n - 1; ++j)
                    {
                        ys1[2 * j + 1] = ys1[2 * j] - r / 2f;
                        ys1[2 * j + 2] = ys1[2 * j] - r;
                    }

                    // The corner arc is a quarter circle of radius `radius`, from the left side up
                    // to the lowest scallop level. With n equal to 1 it reaches the top directly.
                    ys1[2 * n] = ys1[2 * n - 2] - radius;
                    ys1[2 * n - 1] = ys1[2 * n] + 0.70710677f * radius;
                    xs1[0] = 0f - delay;
                    xs1[2] = xs1[0] + radius;
                    xs1[1] = xs1[2] - 0.70710677f * radius;
                    for (int j = 1; j < n; ++j)
                    {
                        // This is the peak of scallop j; its start point and middle point lie
                        // delta1 and delta to its left.
                        xs1[3 * j + 2] = j * deltaX1 + (j - 1) * j * k / 2f + xs1[2];
                        xs1[3 * j + 1] = xs1[3 * j + 2] - delta;
                        xs1[3 * j] = xs1[3 * j + 2] - delta1;
                    }
                }

                // xs1[0] is reset on every layer, including when n is 0 and the block above is
                // skipped, so the in-place shift below always starts from the local value.
                xs1[0] = 0f - delay;

                // The side x values are shifted by BorderX and mirrored across the vertical centre
                // into indexes 2m + 1 to 4m + 1. Heights are shared by both sides, so they are
                // only shifted.
                for (int j = 0; j < m * 2 + 1; ++j)
                {
                    xs[j] = xs[j] + info.BorderX;
                    xs[m * 4 + 1 - j] = 2f * info.BorderX + info.InsideX - xs[j];
                }

                for (int j = 0; j < m * 3 + 1; ++j)
                {
                    ys[j] = ys[j] + info.BorderYBottom;
                }
                for (int j = 0; j < n * 2 + 1; ++j)
                {
                    ys1[j] = ys1[j] + info.BorderYBottom;
                }
                // The top's left half is mirrored into indexes 6n + 1 down to 3n + 1. Each value
                // is read before it is shifted.
                for (int j = 0; j < n * 3 + 1; ++j)
                {
                    xs1[n * 6 + 1 - j] = info.InsideX - xs1[j] + info.BorderX;
                    xs1[j] = xs1[j] + info.BorderX;
                }

                circuit.PathStart(xs[0], ys[0]);

                for (int j = 0; j < m; ++j)
                {
                    // The line is drawn only when the next step's base lies above the previous
                    // arc's end.
                    if (ys[3 * j + 1] > ys[3 * j])
                        circuit.PathLine(xs[2 * j], ys[3 * j + 1]);
                    circuit.PathArc(xs[2 * j + 1], ys[3 * j + 2], xs[2 * j + 2], ys[3 * j + 3]);
                }
                // With no top arcs, a straight line goes to the offset top-left corner, and the
                // next check adds a line to the top-right corner.
                if (n == 0)
                {
                    circuit.PathLine(info.BorderX - delay, info.BorderYBottom + info.InsideY + delay);
                }
                for (int j = 0; j < n; ++j)
                {
                    // The left half of the top goes from the corner up through each scallop,
                    // reading heights from the lowest level ys1[2n] upward.
                    circuit.PathLine(xs1[3 * j], ys1[n * 2 - 2 * j]);
                    circuit.PathArc(xs1[3 * j + 1], ys1[n * 2 - 2 * j - 1], xs1[3 * j + 2], ys1[n * 2 - 2 * j - 2]);
                }
                if (n == 0)
                {
                    circuit.PathLine(info.BorderX + info.InsideX + delay, info.BorderYBottom + info.InsideY + delay);
                }
                for (int j = 0; j < n; ++j)
                {
                    // The right half uses the mirrored x values, with the heights read in
                    // descending order.
                    circuit.PathLine(xs1[3 * n + 3 * j + 2], ys1[2 * j]);
                    circuit.PathArc(xs1[3 * n + 3 * j + 3], ys1[2 * j + 1], xs1[3 * n + 3 * j + 4], ys1[2 * j + 2]);
                }
                for (int j = 0; j < m; ++j)
                {
                    // Mirrors the left side: the connecting line is skipped when it would run backward.
                    if (j == 0 || ys[3 * m - 3 * j + 1] > ys[3 * m - 3 * j])
                        circuit.PathLine(xs[2 * j + 2 * m + 1], ys[3 * m - 3 * j]);
                    // Each right-side arc uses the mirrored x values and reads that step's heights
                    // from the top down.
                    circuit.PathArc(xs[2 * j + 2 * m + 2], ys[3 * m - 3 * j - 1], xs[2 * j + 2 * m + 3], ys[3 * m - 3 * j - 2]);
                }
                // The path drops down the outer right side to the offset bottom and returns along
                // the bottom to the start.
                circuit.PathLine(xs[4 * m + 1], ys[0]);
                circuit.PathLine(xs[0], ys[0]);

                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                delay += NextReveal(layer);
                circuits.Insert(0, circuit);
            }
            return circuits;
        }
    }
}
