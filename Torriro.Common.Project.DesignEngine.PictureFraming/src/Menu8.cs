/*
 * Builds, for the button number in a WizTemplateMenuInfo, a Circuits list of closed paths, each
 * made with a tool and tagged with a layer index. The shapes are rectangles, ovals, stepped-corner
 * and clipped-corner outlines, Roman and Gothic arches and V-groove crosses, some with groove and
 * drop outlines around the opening. GetTemplateCircuits stores the info in the inherited info
 * field before dispatching, and every builder reads its sizes from that field. Most builders loop
 * over the layers, grow a reveal offset through NextReveal and insert each circuit at the head of
 * the list. Templates 802, 812 and 813 set info.NumOfLayers to 1, and 814 replaces a negative
 * Var[0] with 0.
 */
using System;
using System.Drawing;
using System.Linq;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    /// <summary>
    /// Its only public entry is the GetTemplateCircuits override. The fifteen builders are private,
    /// take no arguments and read the shared info field instead.
    /// </summary>
    class Menu8 : WizTemplateMenuBase
    {
        /// <summary>
        /// Maps CurrentButton 1 to 15 onto Template801 to Template815 in order, so button 5 builds
        /// Template805. Any other number returns null.
        /// </summary>
        public override Circuits GetTemplateCircuits(WizTemplateMenuInfo info)
        {
            // Stored before the switch because the builders and the RomanSub and GothicSub helpers
            // read this field, not a parameter.
            this.info = info;
            switch (info.CurrentButton)
            {
                case 1:
                    return Template801();
                case 2:
                    return Template802();
                case 3:
                    return Template803();
                case 4:
                    return Template804();
                case 5:
                    return Template805();
                case 6:
                    return Template806();
                case 7:
                    return Template807();
                case 8:
                    return Template808();
                case 9:
                    return Template809();
                case 10:
                    return Template810();
                case 11:
                    return Template811();
                case 12:
                    return Template812();
                case 13:
                    return Template813();
                case 14:
                    return Template814();
                case 15:
                    return Template815();
                default:
                    return null;
            }
        }


        /// <summary>
        /// Cuts a rectangular opening for every layer and adds groove outlines around the layer
        /// built on the final pass. Var[0] is the gap from that opening to the nearest extra line,
        /// and Var[1] is the further spacing to the outer line. When Var[1] is 0, a single V-groove
        /// rectangle is cut instead of a groove and drop pair.
        /// </summary>
        private Circuits Template801()
        {
            if (info == null) return null;
            Circuits circuits = new Circuits();
            Circuit circuit;
            float reveal = 0;

            // absLayer runs from NumOfLayers - 1 down to 0, so the highest index gets reveal 0.
            // Each later layer is widened by the NextReveal amounts of every layer handled before
            // it. With NumOfLayers 0 the loop never runs and an empty list is returned.
            for (int layer = 0; layer < info.NumOfLayers; layer++)
            {
                int absLayer = info.NumOfLayers - layer - 1;

                // True only on the last pass, where absLayer is 0 and reveal is largest, so the
                // extra outlines surround the widest opening.
                if (layer == info.NumOfLayers - 1)
                {
                    // With Var[1] at 0, the groove and the drop would both sit at offset Var[0].
                    // In that case a V-groove tool is used and the drop block below is skipped;
                    // otherwise the outer groove tool derived from the layer's bevel is used.
                    if (info.Var[1] == 0)
                        circuit = new Circuit(CMCTool.VGrooveToolFromBevelType(info.Bevels[absLayer]), absLayer);
                    else
                        circuit = new Circuit(CMCTool.ToolFromBevelType(CMCTool.OuterGrooveFromBevel(info.Bevels[absLayer])), absLayer);

                    circuit.Path.StartFigure();
                    // Starts at the low-x, low-y corner pushed out by reveal + Var[0] + Var[1] and
                    // runs along y first. Example: BorderX 3, BorderYBottom 3, InsideX 8, InsideY
                    // 10, reveal 0.25, Var[0] 0.25 and Var[1] 0.125 give the corners (2.375,
                    // 2.375) and (11.625, 13.625).
                    float x = info.BorderX - reveal - info.Var[0] - info.Var[1], y = info.BorderYBottom - reveal - info.Var[0] - info.Var[1];
                    circuit.PathStart(x, y);
                    y = info.BorderYBottom + info.InsideY + reveal + info.Var[0] + info.Var[1];
                    circuit.PathLine(x, y);
                    x = info.BorderX + info.InsideX + reveal + info.Var[0] + info.Var[1];
                    circuit.PathLine(x, y);
                    y = info.BorderYBottom - reveal - info.Var[0] - info.Var[1];
                    circuit.PathLine(x, y);
                    x = info.BorderX - reveal - info.Var[0] - info.Var[1];
                    circuit.PathLine(x, y);
                    circuit.Path.CloseFigure();
                    circuit.Path.SetMarkers();
                    circuits.Insert(0, circuit);

                    if (info.Var[1] != 0)
                    {
                        // The drop rectangle sits at offset reveal + Var[0], between the opening
                        // and the groove line. It is traced along x first, the opposite turn to
                        // the groove outline above.
                        circuit = new Circuit(new CMCBevelTool(BevelToolType.Drop), absLayer);
                        circuit.Path.StartFigure();
                        x = info.BorderX - reveal - info.Var[0];
                        y = info.BorderYBottom - reveal - info.Var[0];
                        circuit.PathStart(x, y);
                        x = info.BorderX + info.InsideX + reveal + info.Var[0];
                        circuit.PathLine(x, y);
                        y = info.BorderYBottom + info.InsideY + reveal + info.Var[0];
                        circuit.PathLine(x, y);
                        x = info.BorderX - reveal - info.Var[0];
                        circuit.PathLine(x, y);
                        y = info.BorderYBottom - reveal - info.Var[0];
                        circuit.PathLine(x, y);
                        circuit.Path.CloseFigure();
                        circuit.Path.SetMarkers();
                        circuits.Insert(0, circuit);
                    }
                }

                // This is the layer's own opening: the inside size grown by reveal on every side,
                // cut with the tool for that layer's bevel.
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[absLayer]), absLayer);
                circuit.Path.StartFigure();
                float left = info.BorderX - reveal, top = info.BorderYBottom - reveal, right = info.BorderX + info.InsideX + reveal, bottom = info.BorderYBottom + info.InsideY + reveal;
                circuit.PathRect(left, top, right, bottom);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                // Inserting at index 0 reverses the creation order. With two layers and Var[1] not
                // 0, the passes add opening 1, then the groove, the drop and opening 0, so the
                // result reads opening 0, drop, groove, opening 1.
                circuits.Insert(0, circuit);
                // Added after the cut, so the next, lower-index layer is widened by this layer's
                // reveal. The value left after the last pass is not read.
                reveal += NextReveal(absLayer);
            }

            return circuits;
        }


        /// <summary>
        /// Cuts a single rectangle exactly on the inside dimensions with the VG tool. It does not
        /// read the bevels or Var.
        /// </summary>
        private Circuits Template802()
        {
            if (info == null) return null;
            Circuits circuits = new Circuits();
            Circuit circuit;
            float reveal = 0;
            // Written into the shared info, so the loop runs once with absLayer 0 and any later
            // reader of info also sees one layer.
            info.NumOfLayers = 1;

            for (int layer = 0; layer < info.NumOfLayers; layer++)
            {
                int absLayer = info.NumOfLayers - layer - 1;

                circuit = new Circuit(new CMCBevelTool(BevelToolType.VG), absLayer);
                circuit.Path.StartFigure();
                float x = info.BorderX, y = info.BorderYBottom;
                circuit.PathStart(x, y);
                y = info.BorderYBottom + info.InsideY;
                circuit.PathLine(x, y);
                x = info.BorderX + info.InsideX;
                circuit.PathLine(x, y);
                y = info.BorderYBottom;
                circuit.PathLine(x, y);
                x = info.BorderX;
                circuit.PathLine(x, y);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                reveal += NextReveal(absLayer);
                circuits.Insert(0, circuit);
            }

            return circuits;
        }


        /// <summary>
        /// Cuts rectangular openings and adds four concentric outlines around the final layer. From
        /// the outside in, they are an outer groove at reveal plus Var[0] through Var[3], a drop at
        /// Var[0] through Var[2], a second groove at Var[0] + Var[1] and a drop at Var[0]. There is
        /// no zero test, so all four are cut on that pass.
        /// </summary>
        private Circuits Template803()
        {
            if (info == null) return null;
            Circuits circuits = new Circuits();
            Circuit circuit;
            float reveal = 0;

            for (int layer = 0; layer < info.NumOfLayers; layer++)
            {
                int absLayer = info.NumOfLayers - layer - 1;

                if (layer == info.NumOfLayers - 1)
                {
                    // Each side is reached from the start corner by adding or subtracting the
                    // inside size plus twice the outline's total offset, which brings the path
                    // back to the start corner. The start lines and the side lines must therefore
                    // use the same offset terms.
                    circuit = new Circuit(CMCTool.ToolFromBevelType(CMCTool.OuterGrooveFromBevel(info.Bevels[absLayer])), absLayer);
                    circuit.Path.StartFigure();
                    float x = info.BorderX - info.Var[0] - info.Var[1] - info.Var[2] - info.Var[3] - reveal;
                    float y = info.BorderYBottom - info.Var[0] - info.Var[1] - info.Var[2] - info.Var[3] - reveal;
                    circuit.PathStart(x, y);
                    y = y + info.InsideY + 2 * (info.Var[1] + info.Var[2] + info.Var[3] + info.Var[0] + reveal);
                    circuit.PathLine(x, y);
                    x = x + info.InsideX + 2 * (info.Var[1] + info.Var[2] + info.Var[3] + info.Var[0] + reveal);
                    circuit.PathLine(x, y);
                    y = y - info.InsideY - 2 * (info.Var[1] + info.Var[2] + info.Var[3] + info.Var[0] + reveal);
                    circuit.PathLine(x, y);
                    x = x - info.InsideX - 2 * (info.Var[1] + info.Var[2] + info.Var[3] + info.Var[0] + reveal);
                    circuit.PathLine(x, y);
                    circuit.Path.CloseFigure();
                    circuit.Path.SetMarkers();
                    circuits.Insert(0, circuit);

                    // This drop outline is traced along x first, while the groove outlines go
                    // along y first.
                    circuit = new Circuit(new CMCBevelTool(BevelToolType.Drop), absLayer);
                    circuit.Path.StartFigure();
                    x = info.BorderX - info.Var[0] - info.Var[1] - info.Var[2] - reveal;
                    y = info.BorderYBottom - info.Var[0] - info.Var[1] - info.Var[2] - reveal;
                    circuit.PathStart(x, y);
                    x = x + info.InsideX + 2 * (info.Var[1] + info.Var[2] + info.Var[0] + reveal);
                    circuit.PathLine(x, y);
                    y = y + info.InsideY + 2 * (info.Var[1] + info.Var[2] + info.Var[0] + reveal);
                    circuit.PathLine(x, y);
                    x = x - info.InsideX - 2 * (info.Var[1] + info.Var[2] + info.Var[0] + reveal);
                    circuit.PathLine(x, y);
                    y = y - info.InsideY - 2 * (info.Var[1] + info.Var[2] + info.Var[0] + reveal);
                    circuit.PathLine(x, y);
                    circuit.Path.CloseFigure();
                    circuit.Path.SetMarkers();
                    circuits.Insert(0, circuit);

                    // The inner groove at Var[0] + Var[1] uses the same outer-groove tool, derived
                    // from the bevel, as the outermost line.
                    circuit = new Circuit(CMCTool.ToolFromBevelType(CMCTool.OuterGrooveFromBevel(info.Bevels[absLayer])), absLayer);
                    circuit.Path.StartFigure();
                    x = info.BorderX - info.Var[0] - info.Var[1] - reveal;
                    y = info.BorderYBottom - info.Var[0] - info.Var[1] - reveal;
                    circuit.PathStart(x, y);
                    y = y + info.InsideY + 2 * (info.Var[0] + info.Var[1] + reveal);
                    circuit.PathLine(x, y);
                    x = x + info.InsideX + 2 * (info.Var[0] + info.Var[1] + reveal);
                    circuit.PathLine(x, y);
                    y = y - info.InsideY - 2 * (info.Var[0] + info.Var[1] + reveal);
                    circuit.PathLine(x, y);
                    x = x - info.InsideX - 2 * (info.Var[0] + info.Var[1] + reveal);
                    circuit.PathLine(x, y);
                    circuit.Path.CloseFigure();
                    circuit.Path.SetMarkers();
                    circuits.Insert(0, circuit);

                    // The innermost extra outline sits at offset Var[0] beyond the widened
                    // opening. Because all four are inserted at index 0, the final list reads
                    // opening 0, this drop, inner groove, outer drop, outer groove, then the other
                    // layers.
                    circuit = new Circuit(new CMCBevelTool(BevelToolType.Drop), absLayer);
                    circuit.Path.StartFigure();
                    x = info.BorderX - info.Var[0] - reveal;
                    y = info.BorderYBottom - info.Var[0] - reveal;
                    circuit.PathStart(x, y);
                    x = x + info.InsideX + 2 * (info.Var[0] + reveal);
                    circuit.PathLine(x, y);
                    y = y + info.InsideY + 2 * (info.Var[0] + reveal);
                    circuit.PathLine(x, y);
                    x = x - info.InsideX - 2 * (info.Var[0] + reveal);
                    circuit.PathLine(x, y);
                    y = y - info.InsideY - 2 * (info.Var[0] + reveal);
                    circuit.PathLine(x, y);
                    circuit.Path.CloseFigure();
                    circuit.Path.SetMarkers();
                    circuits.Insert(0, circuit);
                }

                // Same opening as in Template801, built with PathRect from its two corners.
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[absLayer]), absLayer);
                float left = info.BorderX - reveal, top = info.BorderYBottom - reveal, right = info.BorderX + info.InsideX + reveal, bottom = info.BorderYBottom + info.InsideY + reveal;
                circuit.Path.StartFigure();
                circuit.PathRect(left, top, right, bottom);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Insert(0, circuit);
                reveal += NextReveal(absLayer);
            }

            return circuits;
        }


        /// <summary>
        /// Oval form of Template801: each outline is an ellipse fitted to the rectangle that the
        /// rectangular template would trace. It uses the same Var[0] and Var[1] offsets and the
        /// same rule that a Var[1] of 0 gives a single V-groove and no drop.
        /// </summary>
        private Circuits Template804()
        {
            if (info == null) return null;
            Circuits circuits = new Circuits();
            Circuit circuit;
            float reveal = 0;

            for (int layer = 0; layer < info.NumOfLayers; layer++)
            {
                int absLayer = info.NumOfLayers - layer - 1;

                if (layer == info.NumOfLayers - 1)
                {
                    if (info.Var[1] == 0)
                        circuit = new Circuit(CMCTool.VGrooveToolFromBevelType(info.Bevels[absLayer]), absLayer);
                    else
                        circuit = new Circuit(CMCTool.ToolFromBevelType(CMCTool.OuterGrooveFromBevel(info.Bevels[absLayer])), absLayer);

                    circuit.Path.StartFigure();
                    // RectangleF takes a corner plus a width and height, so each offset is
                    // subtracted once from the corner and added twice to each size. Example:
                    // InsideX 8, reveal 0.25, Var[0] 0.25 and Var[1] 0.125 give a width of 8 + 0.5
                    // + 0.5 + 0.25 = 9.25.
                    circuit.EllipseToSplines(new RectangleF(info.BorderX - reveal - info.Var[0] - info.Var[1], info.BorderYBottom - reveal - info.Var[0] - info.Var[1], info.InsideX + reveal * 2 + info.Var[0] * 2 + info.Var[1] * 2, info.InsideY + reveal * 2 + info.Var[0] * 2 + info.Var[1] * 2));
                    circuit.Path.CloseFigure();
                    // The groove and the opening are reversed after closing, but the drop below is
                    // not, so the drop keeps the direction that EllipseToSplines produced.
                    circuit.Path.Reverse();
                    circuit.Path.SetMarkers();
                    circuits.Insert(0, circuit);

                    if (info.Var[1] != 0)
                    {
                        circuit = new Circuit(new CMCBevelTool(BevelToolType.Drop), absLayer);
                        circuit.Path.StartFigure();
                        circuit.EllipseToSplines(new RectangleF(info.BorderX - reveal - info.Var[0], info.BorderYBottom - reveal - info.Var[0], info.InsideX + reveal * 2 + info.Var[0] * 2, info.InsideY + reveal * 2 + info.Var[0] * 2));
                        circuit.Path.CloseFigure();
                        circuit.Path.SetMarkers();
                        circuits.Insert(0, circuit);
                    }
                }

                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[absLayer]), absLayer);
                circuit.Path.StartFigure();
                circuit.EllipseToSplines(new RectangleF(info.BorderX - reveal, info.BorderYBottom - reveal, info.InsideX + reveal * 2, info.InsideY + reveal * 2));
                circuit.Path.CloseFigure();
                circuit.Path.Reverse();
                circuit.Path.SetMarkers();
                circuits.Insert(0, circuit);
                reveal += NextReveal(absLayer);
            }

            return circuits;
        }


        /// <summary>
        /// Cuts rectangular openings whose four corners are staircases of square steps, plus a
        /// groove and drop pair on the final pass. Var[0] sets the number of steps and Var[1] the
        /// step size. Var[2] is the gap to the drop, and Var[3] is the extra spacing out to the
        /// groove line.
        /// </summary>
        private Circuits Template805()
        {
            if (info == null) return null;
            Circuits circuits = new Circuits();
            Circuit circuit;
            float reveal = 0;
            // The value is truncated toward zero, so 2.7 gives 2 steps. Zero or negative values
            // give 0 steps, and the opening becomes a plain rectangle.
            int nbrNotches = ((info.Var[0] > 0) ? (int)(info.Var[0]) : 0);

            for (int layer = 0; layer < info.NumOfLayers; layer++)
            {
                int absLayer = info.NumOfLayers - layer - 1;

                if (layer == info.NumOfLayers - 1)
                {
                    // A Var[3] of 0 would put the groove on the drop line at Var[2], so a V-groove
                    // is cut and no drop is added.
                    if (info.Var[3] == 0)
                        circuit = new Circuit(CMCTool.VGrooveToolFromBevelType(info.Bevels[absLayer]), absLayer);
                    else
                        circuit = new Circuit(CMCTool.ToolFromBevelType(CMCTool.OuterGrooveFromBevel(info.Bevels[absLayer])), absLayer);

                    circuit.Path.StartFigure();
                    float x = info.BorderX - info.Var[3] - info.Var[2] - reveal, y = info.BorderYBottom - info.Var[3] - info.Var[2] - reveal;
                    circuit.PathStart(x, y);
                    y = y + info.InsideY + 2 * (info.Var[2] + info.Var[3]) + 2 * reveal;
                    circuit.PathLine(x, y);
                    x = x + info.InsideX + 2 * (info.Var[2] + info.Var[3]) + 2 * reveal;
                    circuit.PathLine(x, y);
                    y = y - info.InsideY - 2 * (info.Var[2] + info.Var[3]) - 2 * reveal;
                    circuit.PathLine(x, y);
                    x = x - info.InsideX - 2 * (info.Var[2] + info.Var[3]) - 2 * reveal;
                    circuit.PathLine(x, y);
                    circuit.Path.CloseFigure();
                    circuit.Path.SetMarkers();
                    circuits.Insert(0, circuit);

                    if (info.Var[3] != 0)
                    {
                        circuit = new Circuit(new CMCBevelTool(BevelToolType.Drop), absLayer);
                        circuit.Path.StartFigure();
                        x = info.BorderX - info.Var[2] - reveal;
                        y = info.BorderYBottom - info.Var[2] - reveal;
                        circuit.PathStart(x, y);
                        x = x + info.InsideX + 2 * info.Var[2] + 2 * reveal;
                        circuit.PathLine(x, y);
                        y = y + info.InsideY + 2 * info.Var[2] + 2 * reveal;
                        circuit.PathLine(x, y);
                        x = x - info.InsideX - 2 * info.Var[2] - 2 * reveal;
                        circuit.PathLine(x, y);
                        y = y - info.InsideY - 2 * info.Var[2] - 2 * reveal;
                        circuit.PathLine(x, y);
                        circuit.Path.CloseFigure();
                        circuit.Path.SetMarkers();
                        circuits.Insert(0, circuit);
                    }
                }

                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[absLayer]), absLayer);
                circuit.Path.StartFigure();
                // Each straight side is shortened by nbrNotches * Var[1] at both ends while still
                // moving out by reveal. The steps keep the size Var[1] at every reveal, so only
                // the straight runs change between layers.
                float xx = info.BorderX - reveal, yy = info.BorderYBottom + nbrNotches * info.Var[1] - reveal;
                circuit.PathStart(xx, yy);
                // Leaves yy at BorderYBottom + InsideY + reveal - nbrNotches * Var[1], where the
                // first staircase begins.
                yy = yy + info.InsideY - 2 * info.Var[1] * nbrNotches + 2 * reveal;
                circuit.PathLine(xx, yy);

                // Each step moves Var[1] along x, then Var[1] along y. Example: BorderX 2,
                // BorderYBottom 2, InsideY 8, reveal 0 and 2 steps of 0.25 start at (2, 9.5) and
                // visit (2.25, 9.5), (2.25, 9.75), (2.5, 9.75) and (2.5, 10), ending on the far y
                // side.
                for (int n = 1; n <= nbrNotches; n++)
                {
                    xx = xx + info.Var[1];
                    circuit.PathLine(xx, yy);
                    yy = yy + info.Var[1];
                    circuit.PathLine(xx, yy);
                }

                // Runs along the far y side to BorderX + InsideX + reveal - nbrNotches * Var[1],
                // where the second staircase starts.
                xx = xx + info.InsideX - 2 * info.Var[1] * nbrNotches + 2 * reveal;
                circuit.PathLine(xx, yy);

                // Each step moves toward lower y, then outward along x, and the staircase finishes
                // on the high-x side of the opening.
                for (int n = 1; n <= nbrNotches; n++)
                {
                    yy = yy - info.Var[1];
                    circuit.PathLine(xx, yy);
                    xx = xx + info.Var[1];
                    circuit.PathLine(xx, yy);
                }

                // The high-x side stops nbrNotches * Var[1] short of BorderYBottom - reveal, so
                // the third staircase can reach that edge.
                yy = yy - info.InsideY + 2 * info.Var[1] * nbrNotches - 2 * reveal;
                circuit.PathLine(xx, yy);

                for (int n = 1; n <= nbrNotches; n++)
                {
                    xx = xx - info.Var[1];
                    circuit.PathLine(xx, yy);
                    yy = yy - info.Var[1];
                    circuit.PathLine(xx, yy);
                }

                // After this run and the last staircase, the path is back at its start point
                // (BorderX - reveal, BorderYBottom - reveal + nbrNotches * Var[1]) before
                // CloseFigure.
                xx = xx - info.InsideX + 2 * info.Var[1] * nbrNotches - 2 * reveal;
                circuit.PathLine(xx, yy);

                for (int n = 1; n <= nbrNotches; n++)
                {
                    yy = yy + info.Var[1];
                    circuit.PathLine(xx, yy);
                    xx = xx - info.Var[1];
                    circuit.PathLine(xx, yy);
                }

                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Insert(0, circuit);
                reveal += NextReveal(absLayer);
            }

            return circuits;
        }


        /// <summary>
        /// Cuts a rectangular opening for every layer with the reverse of each layer's bevel. No
        /// grooves are added and Var is not read.
        /// </summary>
        private Circuits Template806()
        {
            if (info == null) return null;
            Circuits circuits = new Circuits();
            Circuit circuit;
            float reveal = 0;

            for (int layer = 0; layer < info.NumOfLayers; layer++)
            {
                int absLayer = info.NumOfLayers - layer - 1;

                // GetReverseBevel turns the layer's bevel into its reverse type. The result goes
                // straight to a CMCBevelTool instead of through CMCTool.ToolFromBevelType.
                circuit = new Circuit(new CMCBevelTool(CMCBevelTool.GetReverseBevel(info.Bevels[absLayer])), absLayer);
                circuit.Path.StartFigure();
                float x = info.BorderX - reveal, y = info.BorderYBottom - reveal;
                circuit.PathStart(x, y);
                x = x + info.InsideX + 2 * reveal;
                circuit.PathLine(x, y);
                y = y + info.InsideY + 2 * reveal;
                circuit.PathLine(x, y);
                x = x - info.InsideX - 2 * reveal;
                circuit.PathLine(x, y);
                y = y - info.InsideY - 2 * reveal;
                circuit.PathLine(x, y);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                reveal += NextReveal(absLayer);
                circuits.Insert(0, circuit);
            }

            return circuits;
        }


        /// <summary>
        /// Oval form of Template806: one reverse-bevel ellipse per layer, fitted to the opening
        /// grown by reveal on every side. Unlike the ovals in Template804 and Template810, it is
        /// not reversed after closing.
        /// </summary>
        private Circuits Template807()
        {
            if (info == null) return null;
            Circuits circuits = new Circuits();
            Circuit circuit;
            float reveal = 0;

            for (int layer = 0; layer < info.NumOfLayers; layer++)
            {
                int absLayer = info.NumOfLayers - layer - 1;

                circuit = new Circuit(new CMCBevelTool(CMCBevelTool.GetReverseBevel(info.Bevels[absLayer])), absLayer);
                circuit.Path.StartFigure();
                circuit.EllipseToSplines(new RectangleF(info.BorderX - reveal, info.BorderYBottom - reveal, info.InsideX + reveal * 2, info.InsideY + reveal * 2));
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                reveal += NextReveal(absLayer);
                circuits.Insert(0, circuit);
            }

            return circuits;
        }


        /// <summary>
        /// Cuts a clipped-corner outline for each layer with reverse bevels. Each corner is cut
        /// back by Var[0] along both axes, which gives four straight sides joined by four
        /// diagonals.
        /// </summary>
        private Circuits Template808()
        {
            if (info == null) return null;
            Circuits circuits = new Circuits();
            Circuit circuit;
            float reveal = 0;

            for (int layer = 0; layer < info.NumOfLayers; layer++)
            {
                int absLayer = info.NumOfLayers - layer - 1;

                circuit = new Circuit(new CMCBevelTool(CMCBevelTool.GetReverseBevel(info.Bevels[absLayer])), absLayer);
                circuit.Path.StartFigure();
                float x, y;
                y = info.BorderYBottom - reveal;
                // Each straight side is lengthened by 0.4142 * reveal at both ends, hence 0.8284
                // on its run. Each diagonal adds Var[0] + 0.5858 * reveal, and because 0.4142 +
                // 0.5858 = 1 it lands exactly on a side moved out by reveal. Example: BorderX 2,
                // BorderYBottom 2, InsideX 6, InsideY 8, Var[0] 1 and reveal 0 give (3, 2), (7,
                // 2), (8, 3), (8, 9), (7, 10), (3, 10), (2, 9), (2, 3) and back to (3, 2).
                x = info.BorderX + info.Var[0] - 0.4142f * reveal;
                circuit.PathStart(x, y);
                x = x + (info.InsideX - 2 * info.Var[0]) + 0.8284f * reveal;
                circuit.PathLine(x, y);
                x = x + info.Var[0] + 0.5858f * reveal;
                y = y + info.Var[0] + 0.5858f * reveal;
                circuit.PathLine(x, y);
                y = y + (info.InsideY - 2 * info.Var[0]) + 0.8284f * reveal;
                circuit.PathLine(x, y);
                x = x - info.Var[0] - 0.5858f * reveal;
                y = y + info.Var[0] + 0.5858f * reveal;
                circuit.PathLine(x, y);
                x = x - (info.InsideX - 2 * info.Var[0]) - 0.8284f * reveal;
                circuit.PathLine(x, y);
                x = x - info.Var[0] - 0.5858f * reveal;
                y = y - info.Var[0] - 0.5858f * reveal;
                circuit.PathLine(x, y);
                y = y - (info.InsideY - 2 * info.Var[0]) - 0.8284f * reveal;
                circuit.PathLine(x, y);
                x = x + info.Var[0] + 0.5858f * reveal;
                y = y - info.Var[0] - 0.5858f * reveal;
                circuit.PathLine(x, y);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                reveal += NextReveal(absLayer);
                circuits.Insert(0, circuit);
            }

            return circuits;
        }


        /// <summary>
        /// Cuts rectangular openings, and the final layer always gets an OutGrooveRB outline at
        /// reveal + Var[0] + Var[1] and an RBDrop outline at reveal + Var[0]. These tools are fixed
        /// types, not derived from the bevel, and Var[1] is not tested for zero.
        /// </summary>
        private Circuits Template809()
        {
            if (info == null) return null;
            Circuits circuits = new Circuits();
            Circuit circuit;
            float reveal = 0;

            for (int layer = 0; layer < info.NumOfLayers; layer++)
            {
                int absLayer = info.NumOfLayers - layer - 1;

                if (layer == info.NumOfLayers - 1)
                {
                    circuit = new Circuit(new CMCBevelTool(BevelToolType.OutGrooveRB), absLayer);
                    circuit.Path.StartFigure();
                    float x = info.BorderX - reveal - info.Var[0] - info.Var[1], y = info.BorderYBottom - reveal - info.Var[0] - info.Var[1];
                    circuit.PathStart(x, y);
                    x = x + info.InsideX + 2 * info.Var[0] + 2 * info.Var[1] + 2 * reveal;
                    circuit.PathLine(x, y);
                    y = y + info.InsideY + 2 * info.Var[0] + 2 * info.Var[1] + 2 * reveal;
                    circuit.PathLine(x, y);
                    x = x - info.InsideX - 2 * info.Var[0] - 2 * info.Var[1] - 2 * reveal;
                    circuit.PathLine(x, y);
                    y = y - info.InsideY - 2 * info.Var[0] - 2 * info.Var[1] - 2 * reveal;
                    circuit.PathLine(x, y);
                    circuit.Path.CloseFigure();
                    circuit.Path.SetMarkers();
                    circuits.Insert(0, circuit);

                    // The drop is traced along y first while the groove above goes along x first,
                    // the reverse of the turns used in Template801.
                    circuit = new Circuit(new CMCBevelTool(BevelToolType.RBDrop), absLayer);
                    circuit.Path.StartFigure();
                    x = info.BorderX - reveal - info.Var[0];
                    y = info.BorderYBottom - reveal - info.Var[0];
                    circuit.PathStart(x, y);
                    y = y + info.InsideY + 2 * info.Var[0] + 2 * reveal;
                    circuit.PathLine(x, y);
                    x = x + info.InsideX + 2 * info.Var[0] + 2 * reveal;
                    circuit.PathLine(x, y);
                    y = y - info.InsideY - 2 * info.Var[0] - 2 * reveal;
                    circuit.PathLine(x, y);
                    x = x - info.InsideX - 2 * info.Var[0] - 2 * reveal;
                    circuit.PathLine(x, y);
                    circuit.Path.CloseFigure();
                    circuit.Path.SetMarkers();
                    circuits.Insert(0, circuit);
                }

                // The opening is drawn with explicit lines, along y first, reusing left and top as
                // the running x and y.
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[absLayer]), absLayer);
                circuit.Path.StartFigure();
                float left = info.BorderX - reveal, top = info.BorderYBottom - reveal;
                circuit.PathStart(left, top);
                top = top + info.InsideY + 2 * reveal;
                circuit.PathLine(left, top);
                left = left + info.InsideX + 2 * reveal;
                circuit.PathLine(left, top);
                top = top - info.InsideY - 2 * reveal;
                circuit.PathLine(left, top);
                left = left - info.InsideX - 2 * reveal;
                circuit.PathLine(left, top);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Insert(0, circuit);
                reveal += NextReveal(absLayer);
            }

            return circuits;
        }


        /// <summary>
        /// Oval form of Template809, with fixed OutGrooveRB and RBDrop ellipses on the final pass
        /// at the same offsets. The drop and the opening are reversed after closing; the groove is
        /// left as produced.
        /// </summary>
        private Circuits Template810()
        {
            if (info == null) return null;
            Circuits circuits = new Circuits();
            Circuit circuit;
            float reveal = 0;

            for (int layer = 0; layer < info.NumOfLayers; layer++)
            {
                int absLayer = info.NumOfLayers - layer - 1;

                if (layer == info.NumOfLayers - 1)
                {
                    circuit = new Circuit(new CMCBevelTool(BevelToolType.OutGrooveRB), absLayer);
                    circuit.Path.StartFigure();
                    circuit.EllipseToSplines(new RectangleF(info.BorderX - reveal - info.Var[0] - info.Var[1], info.BorderYBottom - reveal - info.Var[0] - info.Var[1], info.InsideX + reveal * 2 + info.Var[0] * 2 + info.Var[1] * 2, info.InsideY + reveal * 2 + info.Var[0] * 2 + info.Var[1] * 2));
                    circuit.Path.CloseFigure();
                    circuit.Path.SetMarkers();
                    circuits.Insert(0, circuit);

                    circuit = new Circuit(new CMCBevelTool(BevelToolType.RBDrop), absLayer);
                    circuit.Path.StartFigure();
                    circuit.EllipseToSplines(new RectangleF(info.BorderX - reveal - info.Var[0], info.BorderYBottom - reveal - info.Var[0], info.InsideX + reveal * 2 + info.Var[0] * 2, info.InsideY + reveal * 2 + info.Var[0] * 2));
                    circuit.Path.CloseFigure();
                    circuit.Path.Reverse();
                    circuit.Path.SetMarkers();
                    circuits.Insert(0, circuit);
                }

                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[absLayer]), absLayer);
                circuit.Path.StartFigure();
                circuit.EllipseToSplines(new RectangleF(info.BorderX - reveal, info.BorderYBottom - reveal, info.InsideX + reveal * 2, info.InsideY + reveal * 2));
                circuit.Path.CloseFigure();
                circuit.Path.Reverse();
                circuit.Path.SetMarkers();
                circuits.Insert(0, circuit);
                reveal += NextReveal(absLayer);
            }

            return circuits;
        }


        /// <summary>
        /// Cuts rectangular openings. Only the final, absLayer 0 pass uses the reverse of its
        /// bevel; every other layer uses the normal tool for its bevel.
        /// </summary>
        private Circuits Template811()
        {
            if (info == null) return null;
            Circuits circuits = new Circuits();
            Circuit circuit;
            float reveal = 0;

            for (int layer = 0; layer < info.NumOfLayers; layer++)
            {
                int absLayer = info.NumOfLayers - layer - 1;

                if (layer == info.NumOfLayers - 1)
                    circuit = new Circuit(new CMCBevelTool(CMCBevelTool.GetReverseBevel(info.Bevels[absLayer])), absLayer);
                else
                    circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[absLayer]), absLayer);

                circuit.Path.StartFigure();
                float x = info.BorderX - reveal, y = info.BorderYBottom - reveal;
                circuit.PathStart(x, y);
                y = y + info.InsideY + 2 * reveal;
                circuit.PathLine(x, y);
                x = x + info.InsideX + 2 * reveal;
                circuit.PathLine(x, y);
                y = y - info.InsideY - 2 * reveal;
                circuit.PathLine(x, y);
                x = x - info.InsideX - 2 * reveal;
                circuit.PathLine(x, y);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                reveal += NextReveal(absLayer);
                circuits.Insert(0, circuit);
            }

            return circuits;
        }


        /// <summary>
        /// Cuts V-groove lines that cross past the corners, all with the VG tool on layer 0. One
        /// rectangle is widened by Var[0] along x only, and when Var[0] is not 0 a second is
        /// widened by Var[0] along y only. The bevels and reveal are not used.
        /// </summary>
        private Circuits Template812()
        {
            if (info == null) return null;
            Circuits circuits = new Circuits();
            // Forces a single layer in the shared info; this template builds only layer 0 and has
            // no layer loop.
            info.NumOfLayers = 1;
            Circuit circuit = new Circuit(new CMCBevelTool(BevelToolType.VG), 0);
            circuit.Path.StartFigure();
            float x = info.BorderX - info.Var[0], y = info.BorderYBottom;
            circuit.PathStart(x, y);
            y = info.BorderYBottom + info.InsideY;
            circuit.PathLine(x, y);
            x = info.BorderX + info.InsideX + info.Var[0];
            circuit.PathLine(x, y);
            y = info.BorderYBottom;
            circuit.PathLine(x, y);
            x = info.BorderX - info.Var[0];
            circuit.PathLine(x, y);

            // When Var[0] is not 0, the x-widened rectangle is finished and stored here, and a new
            // circuit is started for the y-widened one. The close and insert after the block then
            // finish whichever circuit is current. So Var[0] of 0 gives one plain rectangle, and
            // any other value gives two, with the y-widened one first in the list.
            if (info.Var[0] != 0)
            {
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Insert(0, circuit);
                circuit = new Circuit(new CMCBevelTool(BevelToolType.VG), 0);
                circuit.Path.StartFigure();
                x = info.BorderX; y = info.BorderYBottom - info.Var[0];
                circuit.PathStart(x, y);
                y = info.BorderYBottom + info.InsideY + info.Var[0];
                circuit.PathLine(x, y);
                x = info.BorderX + info.InsideX;
                circuit.PathLine(x, y);
                y = info.BorderYBottom - info.Var[0];
                circuit.PathLine(x, y);
                x = info.BorderX;
                circuit.PathLine(x, y);
            }

            circuit.Path.CloseFigure();
            circuit.Path.SetMarkers();
            circuits.Insert(0, circuit);

            return circuits;
        }


        /// <summary>
        /// Cuts one continuous V-groove path that extends each side of the opening by Var[0] past
        /// both corners. Neighbouring sides are joined by small Var[0]-by-Var[0] squares. Like
        /// Template812, it forces one layer and ignores the bevels and reveal.
        /// </summary>
        private Circuits Template813()
        {
            if (info == null) return null;
            Circuits circuits = new Circuits();
            info.NumOfLayers = 1;
            Circuit circuit = new Circuit(new CMCBevelTool(BevelToolType.VG), 0);
            circuit.Path.StartFigure();
            // Example: BorderX 2, BorderYBottom 2, InsideX 6, InsideY 8 and Var[0] 0.5 give (1.5,
            // 1.5), (2, 1.5), (2, 10.5), (1.5, 10.5), (1.5, 10), (8.5, 10), (8.5, 10.5), (8,
            // 10.5), (8, 1.5), (8.5, 1.5), (8.5, 2), (1.5, 2) and back to the start. With Var[0]
            // 0, the path is the plain rectangle with zero-length moves.
            float x = info.BorderX - info.Var[0], y = info.BorderYBottom - info.Var[0];
            circuit.PathStart(x, y);
            x = x + info.Var[0];
            circuit.PathLine(x, y);
            y += 2f * info.Var[0] + info.InsideY;
            circuit.PathLine(x, y);
            x = x - info.Var[0];
            circuit.PathLine(x, y);
            y = y - info.Var[0];
            circuit.PathLine(x, y);
            x += 2f * info.Var[0] + info.InsideX;
            circuit.PathLine(x, y);
            y = y + info.Var[0];
            circuit.PathLine(x, y);
            x = x - info.Var[0];
            circuit.PathLine(x, y);
            y -= 2f * info.Var[0] + info.InsideY;
            circuit.PathLine(x, y);
            x = x + info.Var[0];
            circuit.PathLine(x, y);
            y = y + info.Var[0];
            circuit.PathLine(x, y);
            x -= 2f * info.Var[0] + info.InsideX;
            circuit.PathLine(x, y);
            y = y - info.Var[0];
            circuit.PathLine(x, y);
            circuit.Path.CloseFigure();
            circuit.Path.SetMarkers();
            circuits.Insert(0, circuit);

            return circuits;
        }


        /// <summary>
        /// Appends a Roman-arch outline to circuit, grown outward by totalReveal: straight sides up
        /// to the spring line, a circular arc across the far y side, and a straight return along
        /// BorderYBottom. InsideY is the height to the crown and Var[0] the rise above the spring
        /// line. The caller must start and close the figure.
        /// </summary>
        private void RomanSub(Circuit circuit, float totalReveal)
        {
            float x = info.BorderX - totalReveal, y = info.BorderYBottom - totalReveal;
            circuit.PathStart(x, y);

            // A Var[0] of 0 means no arch, so the far side is a straight line and the outline is a
            // rectangle grown by totalReveal.
            if (info.Var[0] == 0.0)
            {
                y = info.BorderYBottom + info.InsideY + totalReveal;
                circuit.PathLine(x, y);
                x = info.BorderX + info.InsideX + totalReveal;
                circuit.PathLine(x, y);
            }
            else
            {
                // sr is the radius of the circle through both ends of a chord InsideX wide with
                // rise Var[0], from r = c * c / (8 * h) + h / 2. Its centre is at (BorderX +
                // InsideX / 2, BorderYBottom + InsideY - sr). Example: InsideX 8 and Var[0] 2 give
                // 64 / 16 + 1 = 5. For a positive rise, sr is never below InsideX / 2, so the
                // square root below stays real for any totalReveal of 0 or more.
                float sr = info.InsideX * info.InsideX / (8 * info.Var[0]) + info.Var[0] / 2;
                // This is the height where the circle of radius sr + totalReveal meets the side at
                // x = BorderX - totalReveal. With the numbers above and totalReveal 0, it is
                // BorderYBottom + InsideY - 5 + 3, two below the crown. With totalReveal 1, the
                // root is sqrt(11), about 3.317, so the spring line is 1.683 below the crown.
                y = info.BorderYBottom + info.InsideY - sr + sqrt((sr + totalReveal) * (sr + totalReveal) - (info.InsideX / 2 + totalReveal) * (info.InsideX / 2 + totalReveal));
                circuit.PathLine(x, y);
                float xx = info.BorderX + info.InsideX / 2, yy = info.BorderYBottom + info.InsideY + totalReveal;
                x = info.BorderX + info.InsideX + totalReveal;
                // PathArc receives the crown point, raised by totalReveal, and the matching point
                // on the high-x side. x is left on that side for the descent.
                circuit.PathArc(xx, yy, x, y);
            }

            // These two lines are shared by both branches and bring the path back to the start
            // corner.
            y = info.BorderYBottom - totalReveal;
            circuit.PathLine(x, y);
            x = info.BorderX - totalReveal;
            circuit.PathLine(x, y);
        }

        /// <summary>
        /// Cuts Roman-arch openings for each layer through RomanSub, with Var[0] as the arch rise.
        /// On the final pass it adds a groove outline Var[1] + Var[2] beyond the opening and, when
        /// Var[2] is not 0, a drop at Var[1].
        /// </summary>
        private Circuits Template814()
        {
            if (info == null) return null;
            Circuits circuits = new Circuits();
            Circuit circuit;
            float reveal = 0;

            // Written back into info. A negative rise would make the radius in RomanSub negative,
            // so it is treated as no arch.
            if (info.Var[0] < 0)
                info.Var[0] = 0;

            for (int layer = 0; layer < info.NumOfLayers; layer++)
            {
                int absLayer = info.NumOfLayers - layer - 1;

                if (layer == info.NumOfLayers - 1)
                {
                    if (info.Var[2] == 0.0)
                        circuit = new Circuit(CMCTool.VGrooveToolFromBevelType(info.Bevels[absLayer]), absLayer);
                    else
                        circuit = new Circuit(CMCTool.ToolFromBevelType(CMCTool.OuterGrooveFromBevel(info.Bevels[absLayer])), absLayer);

                    circuit.Path.StartFigure();
                    // RomanSub takes a single offset, so reveal is raised for the call and lowered
                    // again. This leaves the running layer offset unchanged for the opening built
                    // below.
                    reveal += info.Var[2] + info.Var[1];
                    RomanSub(circuit, reveal);
                    reveal -= info.Var[2] + info.Var[1];
                    circuit.Path.CloseFigure();
                    circuit.Path.SetMarkers();
                    circuits.Insert(0, circuit);

                    // Same zero rule as Template801: a Var[2] of 0 puts the groove on the drop
                    // line, so only the V-groove is cut.
                    if (info.Var[2] != 0.0)
                    {
                        circuit = new Circuit(new CMCBevelTool(BevelToolType.Drop), absLayer);
                        circuit.Path.StartFigure();
                        // This is the offset of the drop line. The drop is traced opposite to
                        // RomanSub: along x first, then back across the arch.
                        reveal = reveal + info.Var[1];
                        float x = info.BorderX - reveal, y = info.BorderYBottom - reveal;
                        circuit.PathStart(x, y);

                        // With no rise, the drop is a rectangle traced along x first.
                        if (info.Var[0] == 0.0)
                        {
                            x = info.BorderX + info.InsideX + reveal;
                            circuit.PathLine(x, y);
                            y = info.BorderYBottom + info.InsideY + reveal;
                            circuit.PathLine(x, y);
                            x = info.BorderX - reveal;
                            circuit.PathLine(x, y);
                            y = info.BorderYBottom - reveal;
                            circuit.PathLine(x, y);
                        }
                        else
                        {
                            x = info.BorderX + info.InsideX + reveal;
                            circuit.PathLine(x, y);
                            float sr = info.InsideX * info.InsideX / (8 * info.Var[0]) + info.Var[0] / 2;
                            // This is the same spring height as in RomanSub for this offset,
                            // reached here on the high-x side. The arc then runs through the
                            // raised crown to the low-x side.
                            y = info.BorderYBottom + info.InsideY - sr + sqrt((sr + reveal) * (sr + reveal) - (info.InsideX / 2 + reveal) * (info.InsideX / 2 + reveal));
                            circuit.PathLine(x, y);
                            float xx = info.BorderX + info.InsideX / 2, yy = info.BorderYBottom + info.InsideY + reveal;
                            x = info.BorderX - reveal;
                            circuit.PathArc(xx, yy, x, y);
                            y = info.BorderYBottom - reveal;
                            circuit.PathLine(x, y);
                        }

                        // Restores the running offset before the layer opening and the NextReveal
                        // step.
                        reveal = reveal - info.Var[1];
                        circuit.Path.CloseFigure();
                        circuit.Path.SetMarkers();
                        circuits.Insert(0, circuit);
                    }
                }

                // The layer opening itself, built by RomanSub at the running reveal.
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[absLayer]), absLayer);
                circuit.Path.StartFigure();
                RomanSub(circuit, reveal);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Insert(0, circuit);
                reveal += NextReveal(absLayer);
            }

            return circuits;
        }

        /// <summary>
        /// Appends a pointed Gothic-arch outline grown by totalReveal: straight sides up to half of
        /// InsideY, two circular arcs meeting at x = BorderX + InsideX / 2, and a straight return
        /// along BorderYBottom. The low-x arc is centred at BorderX + sr and the high-x arc at
        /// BorderX + InsideX - sr, both at the spring height. Each has radius sr + totalReveal.
        /// </summary>
        private void GothicSub(Circuit circuit, float totalReveal)
        {
            // Written back into info, so the width used in the division by 4 * InsideX below is
            // never zero or negative.
            if (info.InsideX <= 0)
                info.InsideX = 0.0625f;

            // sr makes the arcs meet at the crown BorderYBottom + InsideY when totalReveal is 0.
            // The crown rises sqrt(sr * InsideX - InsideX * InsideX / 4) above the spring line,
            // and this sr makes that InsideY / 2. Example: InsideX 4 and InsideY 8 give sr = 80 /
            // 16 = 5 and a crown 4 above the spring line; InsideX 8 and InsideY 8 give sr 4, a
            // half circle.
            float sr = (info.InsideX * info.InsideX + info.InsideY * info.InsideY) / (4 * info.InsideX);
            float srTot = sr + totalReveal;
            srTot = srTot * srTot;
            float x = info.BorderX - totalReveal, y = info.BorderYBottom - totalReveal;
            circuit.PathStart(x, y);
            // The side stops at the spring line BorderYBottom + InsideY / 2, which does not move
            // with totalReveal. At x = BorderX - totalReveal, the circle of radius sr +
            // totalReveal passes exactly through that height.
            y = info.BorderYBottom + info.InsideY / 2;
            circuit.PathLine(x, y);
            // ym is the arc height at a quarter of the width. It is reused for the high-x arc at
            // three quarters of the width, which by symmetry lies at the same height.
            float xm = info.BorderX + info.InsideX / 4, ym = info.BorderYBottom + info.InsideY / 2 + sqrt(srTot - (sr - info.InsideX / 4) * (sr - info.InsideX / 4));
            x = info.BorderX + info.InsideX / 2;
            // This is the crown height at mid-width. sr is at least InsideX / 4, so sr - InsideX /
            // 4 and the size of sr - InsideX / 2 never exceed sr + totalReveal when totalReveal is
            // 0 or more. Both square roots therefore stay real.
            y = info.BorderYBottom + info.InsideY / 2 + sqrt(srTot - (sr - info.InsideX / 2) * (sr - info.InsideX / 2));
            circuit.PathArc(xm, ym, x, y);
            xm = info.BorderX + 3 * info.InsideX / 4;
            x = info.BorderX + info.InsideX + totalReveal;
            y = info.BorderYBottom + info.InsideY / 2;
            // The second arc runs from the crown down to the high-x side at the spring line,
            // leaving x there for the straight descent.
            circuit.PathArc(xm, ym, x, y);
            y = info.BorderYBottom - totalReveal;
            circuit.PathLine(x, y);
            x = info.BorderX - totalReveal;
            circuit.PathLine(x, y);
        }

        /// <summary>
        /// Cuts Gothic-arch openings for each layer through GothicSub. On the final pass it adds a
        /// groove outline Var[0] + Var[1] beyond the opening and, when Var[1] is not 0, a drop at
        /// Var[0].
        /// </summary>
        private Circuits Template815()
        {
            if (info == null) return null;
            Circuits circuits = new Circuits();
            Circuit circuit;
            float reveal = 0;

            // A zero or negative InsideX returns an empty list, not null, before any layer is
            // built.
            if (info.InsideX <= 0)
                return circuits;

            for (int layer = 0; layer < info.NumOfLayers; layer++)
            {
                int absLayer = info.NumOfLayers - layer - 1;

                if (layer == info.NumOfLayers - 1)
                {
                    if (info.Var[1] == 0.0)
                        circuit = new Circuit(CMCTool.VGrooveToolFromBevelType(info.Bevels[absLayer]), absLayer);
                    else
                        circuit = new Circuit(CMCTool.ToolFromBevelType(CMCTool.OuterGrooveFromBevel(info.Bevels[absLayer])), absLayer);

                    circuit.Path.StartFigure();
                    // Raised only for the GothicSub call and lowered again, as in Template814.
                    reveal += info.Var[1] + info.Var[0];
                    GothicSub(circuit, reveal);
                    reveal -= info.Var[1] + info.Var[0];
                    circuit.Path.CloseFigure();
                    circuit.Path.SetMarkers();
                    circuits.Insert(0, circuit);

                    // A Var[1] of 0 places the groove on the drop line, so a V-groove is cut and
                    // this drop is skipped.
                    if (info.Var[1] != 0.0)
                    {
                        circuit = new Circuit(new CMCBevelTool(BevelToolType.Drop), absLayer);
                        circuit.Path.StartFigure();
                        // This is the drop offset. The outline below repeats GothicSub's geometry
                        // traced the other way: along x first, up the high-x side, over the crown
                        // and down the low-x side.
                        reveal = reveal + info.Var[0];

                        if (info.InsideX <= 0)
                            info.InsideX = 0.0625f;

                        // rint equals sr in GothicSub, so the drop's arcs share centres with the
                        // groove's and the opening's.
                        float rint = (info.InsideX * info.InsideX + info.InsideY * info.InsideY) / (4 * info.InsideX);
                        float rIntTot = rint + reveal;
                        rIntTot = rIntTot * rIntTot;
                        float x = info.BorderX - reveal, y = info.BorderYBottom - reveal;
                        circuit.PathStart(x, y);
                        x = info.BorderX + info.InsideX + reveal;
                        circuit.PathLine(x, y);
                        y = info.BorderYBottom + info.InsideY / 2;
                        circuit.PathLine(x, y);
                        // xb starts at three quarters of the width because this arc begins on the
                        // high-x side. yb is again shared by both arcs.
                        float xb = info.BorderX + 3 * info.InsideX / 4, yb = info.BorderYBottom + info.InsideY / 2 + sqrt(rIntTot - (rint - info.InsideX / 4) * (rint - info.InsideX / 4));
                        x = info.BorderX + info.InsideX / 2;
                        y = info.BorderYBottom + info.InsideY / 2 + sqrt(rIntTot - (rint - info.InsideX / 2) * (rint - info.InsideX / 2));
                        circuit.PathArc(xb, yb, x, y);
                        xb = info.BorderX + info.InsideX / 4;
                        x = info.BorderX - reveal;
                        y = info.BorderYBottom + info.InsideY / 2;
                        circuit.PathArc(xb, yb, x, y);
                        y = info.BorderYBottom - reveal;
                        circuit.PathLine(x, y);
                        // Puts reveal back before the layer opening and the NextReveal step.
                        reveal = reveal - info.Var[0];
                        circuit.Path.CloseFigure();
                        circuit.Path.SetMarkers();
                        circuits.Insert(0, circuit);
                    }
                }

                // The layer opening at the running reveal. It is inserted after any groove, so on
                // the final pass it ends up first in the list.
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[absLayer]), absLayer);
                circuit.Path.StartFigure();
                GothicSub(circuit, reveal);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Insert(0, circuit);
                reveal += NextReveal(absLayer);
            }
            return circuits;
        }

    }
}
