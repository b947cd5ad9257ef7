/*
 * Builds the cutting paths for ten picture-mat templates, chosen by the wizard button number.
 * GetTemplateCircuits stores the menu info in the shared info field and then calls one template
 * builder, which reads only that field. Every builder walks the layers from the highest layer
 * index down to layer 0. Each pass widens its cuts by a running gap that grows after the pass by
 * the value NextReveal (and, in some templates, NextKeyReveal) returns for that layer. Each pass
 * adds the opening cut for its layer. The final pass, layer 0, also adds key, pushout or V-groove
 * paths, many of them traced by VGrooveGap.
 */
using System;
using System.Drawing;
using System.Linq;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.DesignEngine;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    /// <summary>
    /// One template builder for each supported button. All builders and VGrooveGap read the info
    /// field, so they depend on GetTemplateCircuits having stored it first.
    /// </summary>
    class Menu7 : WizTemplateMenuBase
    {
        /// <summary>
        /// Stores the menu info and hands off to the builder that matches info.CurrentButton. Only
        /// buttons 1 to 8, 11 and 12 produce circuits; any other number gives null.
        /// </summary>
        public override Circuits GetTemplateCircuits(WizTemplateMenuInfo info)
        {
            // This must happen before the switch, because the template methods take no arguments
            // and read the info field.
            this.info = info;
            switch (info.CurrentButton)
            {
                case 1: return Template701();
                case 2: return Template702();
                case 3: return Template703();
                case 4: return Template704();
                case 5: return Template705();
                case 6: return Template706();
                case 7: return Template707();
                case 8: return Template708();
                case 11: return Template711();
                case 12: return Template712();
                // Unsupported buttons, including 9 and 10, return null rather than an empty
                // Circuits, so callers have to test for null.
                default: return null;
            }
        }

        // This method gives the V Groove its gap when next to the spacer
        private void VGrooveGap(Circuit circuit, float fMaxKeyReveal)
        {
            // Traces the V-groove path for the top layer around the opening, leaving room for the
            // key. The inner edge sits Var[4] plus fSum outside the opening. fMaxKeyReveal widens
            // the clearance left beside the key on each side.
            float fOffset;
            float fSum = 0;
            float fY;
            float fX;

            // Adds the reveals of every layer except the last index, and only indices 0 to 4 are
            // counted. Example: with 3 layers and Reveal = {2, 3, ...}, fSum = 5. With one layer
            // the loop never runs and fSum stays 0. With 8 layers only Reveal[0] to Reveal[4] are
            // added.
            for (int i = 0; i < info.NumOfLayers - 1; i++)
            {
                if (i < 5)
                {
                    fSum += info.Reveal[i];
                }
            }
            // A nonzero Var[5] gives a closed band of that width around the opening, broken where
            // it meets the key. A zero Var[5] gives a single open line instead, and the tool is
            // swapped.
            if (info.Var[5] != 0)
            {
                fOffset = info.Var[4] + info.Var[5] + fSum;
                fX = info.BorderX - fOffset;
                fY = info.BorderYBottom - info.Var[2] - (info.Var[1] / 2)
                    - (info.Var[5] / 2);
                circuit.PathStart(fX, fY);

                // The band runs out past the far side of the opening by the same Var[4] + Var[5] +
                // fSum offset, so it stays the same width on every side.
                fY = info.BorderYBottom + info.InsideY + info.Var[4] + info.Var[5] + fSum;
                circuit.PathLine(fX, fY);

                fX = info.BorderX + info.InsideX + fOffset;
                circuit.PathLine(fX, fY);

                fY = info.BorderYBottom - info.Var[2] - (info.Var[1] / 2)
                    - (info.Var[5] / 2);
                circuit.PathLine(fX, fY);

                // The key's right edge is BorderX + InsideX - Var[6] (see the key rectangle in
                // Template701). The band stops Var[3] + fMaxKeyReveal beyond it.
                fX = info.BorderX + info.InsideX - info.Var[6]
                    + info.Var[3] + fMaxKeyReveal;
                circuit.PathLine(fX, fY);

                // Drops by the band width Var[5] to the inner row and then runs back outward along
                // the inner edge.
                fY += info.Var[5];
                circuit.PathLine(fX, fY);

                // Inner edges use fOffset - Var[5], so the two outlines of the band are exactly
                // Var[5] apart on the left, right and far sides.
                fX = info.BorderX + info.InsideX + fOffset - info.Var[5];
                circuit.PathLine(fX, fY);

                fY = info.BorderYBottom + info.InsideY + info.Var[4] + fSum;
                circuit.PathLine(fX, fY);

                fX = info.BorderX - fOffset + info.Var[5];
                circuit.PathLine(fX, fY);

                fY = info.BorderYBottom - info.Var[2] - (info.Var[1] / 2)
                    + (info.Var[5] / 2);
                circuit.PathLine(fX, fY);

                // Left stop of the band: the key's left edge (right edge minus Var[0]), less the
                // same Var[3] + fMaxKeyReveal clearance used on the right.
                fX = info.BorderX + info.InsideX - info.Var[6] - info.Var[0] - info.Var[3]
                    - fMaxKeyReveal;
                circuit.PathLine(fX, fY);

                // Returns to the outer row, so the last segment meets the start point.
                fY -= info.Var[5];
                circuit.PathLine(fX, fY);

                fX = info.BorderX - fOffset;
                circuit.PathLine(fX, fY);
                circuit.Path.CloseFigure();
            }
            else
            {
                // Only the zero-Var[5] path changes the tool. The cast requires circuit.Tool to be
                // a CMCBevelTool. Normal, Ninety and ReverseNinety become VG and Intricate becomes
                // VGIntricate. Any other bevel keeps the tool it had.
                switch (((CMCBevelTool)circuit.Tool).Bevel)
                {
                    case BevelToolType.Normal:
                    case BevelToolType.Ninety:
                    case BevelToolType.ReverseNinety:
                        circuit.Tool = new CMCBevelTool(BevelToolType.VG);
                        break;

                    case BevelToolType.Intricate:
                        circuit.Tool = new CMCBevelTool(BevelToolType.VGIntricate);
                        break;
                }

                // Without a band, the line lies Var[4] + fSum outside the opening and runs along
                // the key's midline.
                fOffset = info.Var[4] + fSum;
                fX = info.BorderX + info.InsideX - info.Var[6] - info.Var[0] - info.Var[3]
                    - fMaxKeyReveal;
                fY = info.BorderYBottom - info.Var[2] - (info.Var[1] / 2);
                // Starts just left of the key, at the key's left edge less Var[3] and
                // fMaxKeyReveal.
                circuit.PathStart(fX, fY);

                fX = info.BorderX - fOffset;
                circuit.PathLine(fX, fY);

                fY = info.BorderYBottom + info.InsideY + info.Var[4] + fSum;
                circuit.PathLine(fX, fY);

                fX = info.BorderX + info.InsideX + fOffset;
                circuit.PathLine(fX, fY);

                fY = info.BorderYBottom - info.Var[2] - (info.Var[1] / 2);
                circuit.PathLine(fX, fY);

                fX = info.BorderX + info.InsideX - info.Var[6]
                    + info.Var[3] + fMaxKeyReveal;
                // Ends just right of the key, and no CloseFigure follows, so the span across the
                // key stays uncut.
                circuit.PathLine(fX, fY);
            }
        }

        // SEGS
        private Circuits Template701()
        {
            if (info == null)
            {
                return null;
            }

            Circuits circuits = new Circuits();
            Circuit circuit;
            float fGap = 0;
            int nLayerNum;
            float fX, fY;
            float fX2, fY2;
            float fKeyGap = 0;

            // Layer passes run from the highest index to 0. Example: 3 layers give nLayerNum 2, 1,
            // 0. fGap and fKeyGap start at 0, so the first pass cuts exactly on the border and key
            // sizes, and each later layer is pushed out by the reveals of the layers before it.
            for (int i = 0; i < info.NumOfLayers; i++)
            {
                nLayerNum = info.NumOfLayers - i - 1;

                // Cut tool path
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[nLayerNum]), nLayerNum);
                circuit.Path.StartFigure();              
                // The key rectangle is Var[0] wide and Var[1] tall. Its right edge is at BorderX +
                // InsideX - Var[6] and its bottom at BorderYBottom - Var[2]. It grows by fKeyGap
                // on every side: Var[0] = 4, Var[1] = 2 and fKeyGap = 0.5 make a 5 by 3 rectangle.
                fX = info.BorderX + info.InsideX - info.Var[6] - info.Var[0] - fKeyGap;
                fY = info.BorderYBottom - info.Var[2] - info.Var[1] - fKeyGap;
                circuit.PathStart(fX, fY);
                fY = fY + info.Var[1] + 2 * fKeyGap;
                circuit.PathLine(fX, fY);
                fX = fX + info.Var[0] + 2 * fKeyGap;
                circuit.PathLine(fX, fY);
                fY = fY - info.Var[1] - 2 * fKeyGap;
                circuit.PathLine(fX, fY);
                fX = fX - info.Var[0] - 2 * fKeyGap;
                circuit.PathLine(fX, fY);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();

                // groove tool path
                circuits.Add(circuit);                
                // The opening rectangle is grown by fGap on every side. Example: BorderX 10,
                // InsideX 20 and fGap 1.5 give x from 8.5 to 31.5.
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[nLayerNum]), nLayerNum);
                circuit.Path.StartFigure();              
                fX = info.BorderX - fGap;
                fY = info.BorderYBottom - fGap;
                fX2 = info.BorderX + info.InsideX + fGap;
                fY2 = info.BorderYBottom + info.InsideY + fGap;
                circuit.PathRect(fX, fY, fX2, fY2);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Add(circuit);

                // Only the final pass, layer 0, gets the V groove. At that point fKeyGap holds the
                // key reveals of all layers above it, and that sum becomes the groove's clearance
                // beside the key.
                if (i == info.NumOfLayers - 1)
                {
                    // V groove tool path
                    circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[nLayerNum]), nLayerNum);
                    circuit.Path.StartFigure();
                    VGrooveGap(circuit, fKeyGap);
                    circuit.Path.SetMarkers();
                    circuits.Add(circuit);
                }
                // Set up for the next layer
                fGap += NextReveal(nLayerNum);
                fKeyGap += NextKeyReveal(nLayerNum);
            }
            return circuits;
        }


        // SEGS I
        private Circuits Template702()
        {
            if (info == null)
            {
                return null;
            }

            Circuits circuits = new Circuits();
            Circuit circuit;
            float fGap = 0;
            int nLayerNum;
            float fX, fY;
            float fX2, fY2;
            float fKeyGap = 0;

            for (int i = 0; i < info.NumOfLayers; i++)
            {
                // Same layer walk as Template701, but the key is an ellipse inside the Var[0] by
                // Var[1] box.
                nLayerNum = info.NumOfLayers - i - 1;

                // border
                if (info.Var[0] != 0 && info.Var[1] != 0)
                {
                    circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[nLayerNum]), nLayerNum);
                    circuit.Path.StartFigure();
                    fX2 = info.BorderX + info.InsideX - info.Var[0] - info.Var[6] - fKeyGap;
                    fY2 = info.BorderYBottom - info.Var[2] - info.Var[1] - fKeyGap;
                    // Here fX and fY hold the ellipse's width and height, not a point, because
                    // RectangleF takes a corner, a width and a height. Both grow by 2 * fKeyGap so
                    // the ellipse widens by fKeyGap on each side.
                    fX = info.Var[0] + 2 * fKeyGap;
                    fY = info.Var[1] + 2 * fKeyGap;                    
                    circuit.EllipseToSplines(new RectangleF(fX2, fY2, fX, fY));
                    circuit.Path.CloseFigure();
                    circuit.Path.SetMarkers();
                    // The reversal runs after SetMarkers here, while Template707 and Template712
                    // reverse before it. Keep that order in mind before sharing code between them.
                    circuit.Path.Reverse();
                    circuits.Add(circuit);
                }

                // Groove tool path
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[nLayerNum]), nLayerNum);
                circuit.Path.StartFigure();
                fX = info.BorderX - fGap;
                fY = info.BorderYBottom - fGap;
                fX2 = info.BorderX + info.InsideX + fGap;
                fY2 = info.BorderYBottom + info.InsideY + fGap;
                circuit.PathRect(fX, fY, fX2, fY2);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Add(circuit);
                if (i == info.NumOfLayers - 1)
                {
                    // V groove tool path
                    circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[nLayerNum]), nLayerNum);
                    circuit.Path.StartFigure();
                    // The clearance passed here is the same growing key reveal used for the
                    // ellipse, as in Template701.
                    VGrooveGap(circuit, fKeyGap);
                    circuit.Path.SetMarkers();
                    circuits.Add(circuit);
                }
                // setup for next layer
                fGap += NextReveal(nLayerNum);
                fKeyGap += NextKeyReveal(nLayerNum);
            }
            return circuits;
        }

        // SEG 123 I - Indent in straight
        private Circuits Template703()
        {
            if (info == null)
            {
                return null;
            }

            Circuits circuits = new Circuits();
            Circuit circuit;
            float fGap = 0;
            int nLayerNum;
            float fX, fY;
            float fX2, fY2;

            for (int i = 0; i < info.NumOfLayers; i++)
            {
                nLayerNum = info.NumOfLayers - i - 1;
                // Small rectangle at the BorderX / BorderYBottom corner of the opening. Its corner
                // is set back by Var[3], it is Var[0] by Var[1] in size, and it grows by fGap on
                // each side.
                if (info.Var[0] != 0 && info.Var[1] != 0)
                {
                    // border
                    circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[nLayerNum]), nLayerNum);
                    circuit.Path.StartFigure();
                    // Example: BorderX 10, Var[3] 0.5, Var[0] 5 and fGap 0 give x from 9.5 to
                    // 14.5. With fGap 0.25 the x range becomes 9.25 to 14.75.
                    fX = info.BorderX - info.Var[3] - fGap;
                    fY = info.BorderYBottom - info.Var[3] - fGap;
                    fX2 = fX + info.Var[0] + 2 * fGap;
                    fY2 = fY + info.Var[1] + 2 * fGap;
                    circuit.PathRect(fX, fY, fX2, fY2);
                    circuit.Path.CloseFigure();
                    circuit.Path.SetMarkers();
                    circuits.Add(circuit);
                }

                // Groove tool path
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[nLayerNum]), nLayerNum);
                circuit.Path.StartFigure();
                fX = info.BorderX - fGap;
                // The opening outline leaves out a notch at its BorderX / BorderYBottom corner.
                // The notch ends Var[1] + Var[2] - Var[3] along the left side and Var[0] + Var[2]
                // - Var[3] along the bottom.
                fY = info.BorderYBottom + info.Var[1] + info.Var[2] - info.Var[3] - fGap;
                circuit.PathStart(fX, fY);
                fY = info.BorderYBottom + info.InsideY + fGap;
                circuit.PathLine(fX, fY);
                fX = info.BorderX + info.InsideX + fGap;
                circuit.PathLine(fX, fY);
                fY = info.BorderYBottom - fGap;
                circuit.PathLine(fX, fY);
                // The notch corner moves by -fGap while the small rectangle's far edge moves by
                // +fGap. Example: Var[0] 5, Var[2] 1 and Var[3] 0.5 put the notch edge at BorderX
                // + 5.5 against the rectangle's 4.5. With fGap 0.25 these become 5.25 and 4.75.
                fX = info.BorderX + info.Var[0] + info.Var[2]
                    - info.Var[3] - fGap;
                circuit.PathLine(fX, fY);
                fY = info.BorderYBottom + info.Var[1] + info.Var[2]
                    - info.Var[3] - fGap;
                circuit.PathLine(fX, fY);
                fX = info.BorderX - fGap;
                circuit.PathLine(fX, fY);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Add(circuit);
                // Set up for the next layer
                fGap += NextReveal(nLayerNum);
            }
            return circuits;
        }


        // SEG 123 INTRICATE - Indent in straight
        private Circuits Template704()
        {
            if (info == null)
            {
                return null;
            }

            Circuits circuits = new Circuits();
            Circuit circuit;
            float fGap = 0;
            int nLayerNum;
            float fX, fY;
            float fX2, fY2;

            for (int i = 0; i < info.NumOfLayers; i++)
            {
                // Mirror of Template703. The notch and small rectangle sit at the BorderX +
                // InsideX / BorderYBottom corner, and here the opening is added before the
                // rectangle.
                nLayerNum = info.NumOfLayers - i - 1;
                // Groove tool path
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[nLayerNum]), nLayerNum);
                circuit.Path.StartFigure();
                fX = info.BorderX - fGap;
                fY = info.BorderYBottom - fGap;
                circuit.PathStart(fX, fY);
                fY = info.BorderYBottom + info.InsideY + fGap;
                circuit.PathLine(fX, fY);
                fX = info.BorderX + info.InsideX + fGap;
                circuit.PathLine(fX, fY);
                // The far side climbs only to the notch height, Var[1] + Var[2] - Var[3] above
                // BorderYBottom, less fGap.
                fY = info.BorderYBottom + info.Var[1] + info.Var[2]
                    - info.Var[3] - fGap;
                circuit.PathLine(fX, fY);
                // The notch's inner edge lies Var[0] + Var[2] - Var[3] in from the opening's right
                // side, plus fGap.
                fX = info.BorderX + info.InsideX - info.Var[0] - info.Var[2]
                    + info.Var[3] + fGap;
                circuit.PathLine(fX, fY);

                // Adjust Y and continue path
                fY = info.BorderYBottom - fGap;
                circuit.PathLine(fX, fY);
                fX = info.BorderX - fGap;
                circuit.PathLine(fX, fY);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Add(circuit);

                if (info.Var[0] != 0 && info.Var[1] != 0)
                {
                    // border
                    circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[nLayerNum]), nLayerNum);
                    circuit.Path.StartFigure();
                    // Rectangle Var[0] by Var[1] whose right edge sits Var[3] beyond BorderX +
                    // InsideX. Like Template703, it grows by fGap on every side.
                    fX = info.BorderX + info.InsideX + info.Var[3] - info.Var[0] - fGap;
                    fY = info.BorderYBottom - info.Var[3] - fGap;
                    fX2 = fX + info.Var[0] + 2 * fGap;
                    fY2 = fY + info.Var[1] + 2 * fGap;
                    circuit.PathRect(fX, fY, fX2, fY2);
                    circuit.Path.CloseFigure();
                    circuit.Path.SetMarkers();
                    circuits.Add(circuit);
                }
                // Setup for next layer
                fGap += NextReveal(nLayerNum);
            }
            return circuits;
        }

        // SEG 123 VI - V in the back V Cont 4 depth 0  Dropped Pushout
        private Circuits Template705()
        {
            if (info == null)
            {
                return null;
            }

            Circuits circuits = new Circuits();
            Circuit circuit;
            float fGap = 0;
            int nLayerNum;
            float fX, fY;

            for (int i = 0; i < info.NumOfLayers; i++)
            {
                // Builds one closed outline per layer: the opening plus an optional tab on the
                // left side (Var[0], Var[1]) and one on the right (Var[2], Var[3]). The signs of
                // these values and the running fGap pick which branch traces each tab.
                nLayerNum = info.NumOfLayers - i - 1;

                // Groove tool path
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[nLayerNum]), nLayerNum);
                circuit.Path.StartFigure();

                // Example with fGap 0, BorderX 10, BorderYBottom 10, InsideX 20, InsideY 30, Var =
                // {5, 2, 4, 3}: the path runs (10,10), (10,35), (8,35), (8,40), (33,40), (33,36),
                // (30,36), (30,10), back to (10,10).
                fX = info.BorderX - fGap;
                fY = info.BorderYBottom - fGap;

                // Initial move
                if (info.Var[0] < 0 && info.Var[1] > 0
                    && Math.Abs(info.Var[0]) > info.InsideY)
                {
                    fX += 2 * fGap;
                    fY -= Math.Abs(info.Var[0]) - info.InsideY;
                }

                circuit.PathStart(fX, fY);

                // Move to the left
                if (i > 0 && info.Var[0] < -info.InsideY && info.Var[1] > 0)
                {
                    fX -= info.Var[1] + 2 * fGap;
                    circuit.PathLine(fX, fY);
                    fY += 2 * (fGap - info.Var[0]);
                    circuit.PathLine(fX, fY);
                    fX += 2 * (info.Var[1] + fGap);
                    circuit.PathLine(fX, fY);
                    fY += info.Var[0];
                    circuit.PathLine(fX, fY);
                }
                else
                {
                    // Move down
                    if (info.Var[0] == 0 || info.Var[1] == 0)
                    {
                        fY = info.BorderYBottom + info.InsideY + fGap;
                    }
                    else
                    {
                        // The left side stops Var[0] short of the far edge, less fGap. A negative
                        // Var[1] adds 2 * fGap back. A negative Var[0] with positive Var[1] adds 2
                        // * Var[0].
                        fY = info.BorderYBottom + info.InsideY - info.Var[0] - fGap;
                        if (info.Var[1] < 0)
                        {
                            fY += 2 * fGap;
                        }
                        if (info.Var[0] < 0 && info.Var[1] > 0)
                        {
                            fY += 2 * info.Var[0];
                        }
                    }
                    circuit.PathLine(fX, fY);

                    // Move Right
                    if (info.Var[0] != 0 && info.Var[1] != 0)
                    {
                        // The x shifts by -Var[1], so a positive Var[1] pushes the tab toward
                        // smaller x. With both values negative, 2 * fGap is added back.
                        fX -= info.Var[1];
                        if (info.Var[0] < 0 && info.Var[1] < 0)
                        {
                            fX += 2 * fGap;
                        }
                        circuit.PathLine(fX, fY);
                        if (info.Var[0] < 0 && info.Var[1] > 0)
                        {
                            // For a negative Var[0] with positive Var[1], the tab gets two extra
                            // segments that go further in y and then back across by 2 * (fGap +
                            // Var[1]).
                            fY += 2 * (fGap - info.Var[0]);
                            circuit.PathLine(fX, fY);
                            fX += 2 * (fGap + info.Var[1]);
                            circuit.PathLine(fX, fY);
                        }
                        else if (info.Var[0] > 0 && info.Var[1] > 0)
                        {
                            fY += 2 * fGap;
                        }
                        // Closes the left tab by stepping Var[0] in y. For positive tabs, 2 * fGap
                        // was added just before, so the tab grows with the layer gap.
                        fY += info.Var[0];
                        circuit.PathLine(fX, fY);
                    }
                }

                // Set new X position
                if (info.Var[2] == 0 || info.Var[3] == 0)
                {
                    fX = info.BorderX + info.InsideX + fGap;
                }
                else
                {
                    fX = info.BorderX + info.InsideX + info.Var[3] + fGap;
                }
                if (info.Var[2] < 0 && info.Var[3] != 0)
                {
                    fX -= 2 * fGap;
                }
                if (info.Var[2] < 0 && info.Var[3] > 0)
                {
                    fX -= 2 * info.Var[3];
                }
                circuit.PathLine(fX, fY);

                if (info.Var[2] != 0 && info.Var[3] != 0)
                {
                    // Move Up
                    fY -= info.Var[2];
                    if (info.Var[2] > 0 && info.Var[3] > 0)
                    {
                        fY -= 2 * fGap;
                    }
                    circuit.PathLine(fX, fY);

                    if (info.Var[2] < 0 && info.Var[3] > 0)
                    {
                        fX += 2 * (fGap + info.Var[3]);
                        circuit.PathLine(fX, fY);
                        fY -= 2 * (fGap - info.Var[2]);
                        circuit.PathLine(fX, fY);
                    }
                    else if (info.Var[2] < 0 && info.Var[3] < 0)
                    {
                        fX += 2 * fGap;
                    }
                    // Steps back by Var[3] to the tab's inner edge. For later passes with an
                    // oversized right tab, 2 * fGap more is taken off.
                    fX -= info.Var[3];
                    if (i > 0 && info.Var[2] < -info.InsideY && info.Var[3] > 0)
                    {
                        fX -= 2 * fGap;
                    }
                    circuit.PathLine(fX, fY);
                }

                // Move Back to Bore edge
                fY = info.BorderYBottom - fGap;
                circuit.PathLine(fX, fY);

                fX = info.BorderX - fGap;
                if (i > 0 && info.Var[0] < -info.InsideY && info.Var[1] > 0)
                {
                    fX += 2 * fGap;
                }
                circuit.PathLine(fX, fY);

                // Close off circuit
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                fGap += NextReveal(nLayerNum);
                // Inserting at the front reverses the pass order, so the returned list runs from
                // layer 0 up to the top layer, unlike the other templates.
                circuits.Insert(0, circuit);
            }
            return circuits;
        }


        // SEG 123 VII - V in the back V Cont 1,2,3 Depth 0 Dropeed Pushout != 0 
        private Circuits Template706()
        {
            if (info == null)
            {
                return null;
            }

            Circuits circuits = new Circuits();
            Circuit circuit;
            float fGap = 0;
            int nLayerNum;
            float fX, fY;
            float fX2, fY2;

            for (int i = 0; i < info.NumOfLayers; i++)
            {
                nLayerNum = info.NumOfLayers - i - 1;

                // Segment for key
                if (i == info.NumOfLayers - 1)
                {
                    circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[nLayerNum]), nLayerNum);
                    circuit.Path.StartFigure();
                    fX = info.BorderX + info.InsideX - info.Var[6] - info.Var[0];
                    fY = info.BorderYBottom - info.Var[2] - info.Var[1];
                    circuit.PathStart(fX, fY);
                    fY += info.Var[1];
                    circuit.PathLine(fX, fY);
                    fX += info.Var[0];
                    circuit.PathLine(fX, fY);
                    fY -= info.Var[1];
                    circuit.PathLine(fX, fY);
                    fX -= info.Var[0];
                    circuit.PathLine(fX, fY);
                    circuit.Path.CloseFigure();
                    circuit.Path.SetMarkers();
                    circuits.Add(circuit);
                }

                // Groove cut
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[nLayerNum]), nLayerNum);
                circuit.Path.StartFigure();
                fX = info.BorderX - fGap;
                fY = info.BorderYBottom - fGap;
                fX2 = info.BorderX + info.InsideX + fGap;
                fY2 = info.BorderYBottom + info.InsideY + fGap;
                circuit.PathRect(fX, fY, fX2, fY2);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Add(circuit);

                // The V groove gets clearance 0 because this template keeps no key reveal.
                if (i == info.NumOfLayers - 1)
                {
                    circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[nLayerNum]), nLayerNum);
                    circuit.Path.StartFigure();
                    VGrooveGap(circuit, 0);
                    circuit.Path.SetMarkers();
                    circuits.Add(circuit);
                }
                fGap += NextReveal(nLayerNum);
            }
            return circuits;
        }

        // SEG 123 VIII - V in the back V Cont 1,2,3 Depth 0 Dropeed Pushout = 0 
        private Circuits Template707()
        {
            if (info == null)
            {
                return null;
            }

            Circuits circuits = new Circuits();
            Circuit circuit;
            float fGap = 0;
            int nLayerNum;
            float fX, fY;
            float fX2, fY2;

            for (int i = 0; i < info.NumOfLayers; i++)
            {
                nLayerNum = info.NumOfLayers - i - 1;

                // Segment for key
                if (i == info.NumOfLayers - 1 && (info.Var[0] != 0 && info.Var[1] != 0))
                {
                    circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[nLayerNum]), nLayerNum);
                    circuit.Path.StartFigure();
                    fX2 = info.BorderX + info.InsideX - info.Var[0] - info.Var[6];
                    fY2 = info.BorderYBottom - info.Var[2] - info.Var[1];
                    circuit.EllipseToSplines(new RectangleF(fX2, fY2, info.Var[0], 
                        info.Var[1]));
                    circuit.Path.CloseFigure();
                    // Here the reversal runs before SetMarkers, the reverse of Template702's
                    // order.
                    circuit.Path.Reverse();
                    circuit.Path.SetMarkers();
                    circuits.Add(circuit);
                }
                // Groove cut
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[nLayerNum]), nLayerNum);
                circuit.Path.StartFigure();
                fX = info.BorderX - fGap;
                fY = info.BorderYBottom - fGap;
                fX2 = info.BorderX + info.InsideX + fGap;
                fY2 = info.BorderYBottom + info.InsideY + fGap;
                circuit.PathRect(fX, fY, fX2, fY2);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Add(circuit);

                if (i == info.NumOfLayers - 1)
                {
                    circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[nLayerNum]), nLayerNum);
                    circuit.Path.StartFigure();
                    // With no key reveal tracked, the V groove's clearance is 0, as in
                    // Template706.
                    VGrooveGap(circuit, 0);
                    circuit.Path.SetMarkers();
                    circuits.Add(circuit);
                }
                fGap += NextReveal(nLayerNum);
            }
            return circuits;
        }

        // SEG I - V in the back V Cont 3 Depth 0
        private Circuits Template708()
        {
            if (info == null)
            {
                return null;
            }

            Circuits circuits = new Circuits();
            Circuit circuit;
            float fGap = 0;
            int nLayerNum;
            float fX, fY;
            float fX2, fY2;
            float fKeyGap = 0;
            float fOffset;
            // The tools for the pushout and V groove depend only on layer 0's bevel. Ninety swaps
            // in NinetyDrop. Intricate swaps in VGIntricate and IntricateDrop. Every other bevel
            // keeps VG and Drop.
            CMCBevelTool bevelVG = new CMCBevelTool(BevelToolType.VG);
            CMCBevelTool bevelDrop = new CMCBevelTool(BevelToolType.Drop);
            switch (info.Bevels[0])
            {
                case BevelType.Ninety:
                    bevelDrop = new CMCBevelTool(BevelToolType.NinetyDrop);
                    break;

                case BevelType.Intricate:
                    bevelVG = new CMCBevelTool(BevelToolType.VGIntricate);
                    bevelDrop = new CMCBevelTool(BevelToolType.IntricateDrop);
                    break;
            }

            for (int i = 0; i < info.NumOfLayers; i++)
            {
                nLayerNum = info.NumOfLayers - i - 1;
                // Outer edge distance for the band drawn on the final pass. Unlike VGrooveGap's
                // fSum, it uses this template's running fGap.
                fOffset = info.Var[4] + info.Var[5] + fGap;

                // Indent
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[nLayerNum]), nLayerNum);
                circuit.Path.StartFigure();
                // The key rectangle grows by fKeyGap on each side, exactly as in Template701.
                fX = info.BorderX + info.InsideX - info.Var[6] - info.Var[0] - fKeyGap;
                fY = info.BorderYBottom - info.Var[2] - info.Var[1] - fKeyGap;
                circuit.PathStart(fX, fY);
                fY = fY + info.Var[1] + 2 * fKeyGap;
                circuit.PathLine(fX, fY);
                fX = fX + info.Var[0] + 2 * fKeyGap;
                circuit.PathLine(fX, fY);
                fY = fY - info.Var[1] - 2 * fKeyGap;
                circuit.PathLine(fX, fY);
                fX = fX - info.Var[0] - 2 * fKeyGap;
                circuit.PathLine(fX, fY);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Add(circuit);

                if (i == info.NumOfLayers - 1)
                {
                    // Dropped Pushout
                    circuit = new Circuit(info.Var[5] != 0 ? bevelDrop : bevelVG, nLayerNum);
                    circuit.Path.StartFigure();
                    // Example: key x from 26 to 30, Var[3] 1 and fKeyGap 0.5 make the pushout span
                    // 24.5 to 31.5.
                    fX = info.BorderX + info.InsideX - info.Var[6] - info.Var[0]
                        - info.Var[3] - fKeyGap;
                    fY = info.BorderYBottom - info.Var[2] + fKeyGap + info.Var[3];
                    circuit.PathStart(fX, fY);
                    fY = info.BorderYBottom - info.Var[2] - info.Var[1] - fKeyGap - info.Var[3];
                    circuit.PathLine(fX, fY);
                    fX = info.BorderX + info.InsideX - info.Var[6] + info.Var[3] + fKeyGap;
                    circuit.PathLine(fX, fY);
                    fY = info.BorderYBottom - info.Var[2] + fKeyGap + info.Var[3];
                    circuit.PathLine(fX, fY);
                    fX = info.BorderX + info.InsideX - info.Var[6] - info.Var[0]
                        - info.Var[3] - fKeyGap;
                    circuit.PathLine(fX, fY);
                    circuit.Path.CloseFigure();
                    circuit.Path.SetMarkers();
                    circuits.Add(circuit);
                }

                // Groove tool path
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[nLayerNum]), nLayerNum);
                circuit.Path.StartFigure();
                fX = info.BorderX - fGap;
                fY = info.BorderYBottom - fGap;
                fX2 = info.BorderX + info.InsideX + fGap;
                fY2 = info.BorderYBottom + info.InsideY + fGap;
                circuit.PathRect(fX, fY, fX2, fY2);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Add(circuit);

                if (i == info.NumOfLayers - 1)
                {
                    // A nonzero Var[5] gives a band Var[5] wide around the opening that detours
                    // around the pushout. It is made of two closed outlines. A zero Var[5] gives
                    // one open line.
                    if (info.Var[5] != 0)
                    {
                        // Inner outline, drop tool: it runs along the key's midline plus Var[5]/2,
                        // wraps the pushout's BorderYBottom side at distance Var[5], and then goes
                        // around the opening at fOffset - Var[5].
                        circuit = new Circuit(bevelDrop, nLayerNum);
                        circuit.Path.StartFigure();
                        fX = info.BorderX - fOffset + info.Var[5];
                        fY = info.BorderYBottom - info.Var[2] - info.Var[1] / 2 + info.Var[5] / 2;
                        circuit.PathStart(fX, fY);
                        fX = info.BorderX + info.InsideX - info.Var[6] - info.Var[0] - info.Var[3] - fKeyGap
                            - info.Var[5];
                        circuit.PathLine(fX, fY);
                        fY = info.BorderYBottom - info.Var[2] + fKeyGap + info.Var[3] + info.Var[5];
                        circuit.PathLine(fX, fY);
                        fX = info.BorderX + info.InsideX - info.Var[6] + info.Var[3] + fKeyGap
                            + info.Var[5];
                        circuit.PathLine(fX, fY);
                        fY = info.BorderYBottom - info.Var[2] - info.Var[1] / 2 + info.Var[5] / 2;
                        circuit.PathLine(fX, fY);
                        fX = info.BorderX + info.InsideX + fOffset - info.Var[5];
                        circuit.PathLine(fX, fY);
                        fY = info.BorderYBottom + info.InsideY + info.Var[4] + fGap;
                        circuit.PathLine(fX, fY);
                        fX = info.BorderX - fOffset + info.Var[5];
                        circuit.PathLine(fX, fY);
                        fY = info.BorderYBottom - info.Var[2] - info.Var[1] / 2 + info.Var[5] / 2;
                        circuit.PathLine(fX, fY);
                        circuit.Path.CloseFigure();
                        circuit.Path.SetMarkers();
                        circuits.Add(circuit);

                        // Outer outline, this layer's bevel tool: it runs at the full fOffset and
                        // wraps the pushout's opposite side, Var[5] beyond it.
                        circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[nLayerNum]), nLayerNum);
                        circuit.Path.StartFigure();
                        fX = info.BorderX - fOffset;
                        fY = info.BorderYBottom - info.Var[2] - info.Var[1] / 2 - info.Var[5] / 2;
                        circuit.PathStart(fX, fY);
                        fY = info.BorderYBottom + info.InsideY + info.Var[4] + info.Var[5] + fGap;
                        circuit.PathLine(fX, fY);
                        fX = info.BorderX + info.InsideX + fOffset;
                        circuit.PathLine(fX, fY);
                        fY = info.BorderYBottom - info.Var[2] - info.Var[1] / 2 - info.Var[5] / 2;
                        circuit.PathLine(fX, fY);
                        fX = info.BorderX + info.InsideX - info.Var[6] + info.Var[3] + fKeyGap
                            + info.Var[5];
                        circuit.PathLine(fX, fY);
                        fY = info.BorderYBottom - info.Var[2] - info.Var[1] - fKeyGap
                            - info.Var[3] - info.Var[5];
                        circuit.PathLine(fX, fY);
                        fX = info.BorderX + info.InsideX - info.Var[6] - info.Var[0] - info.Var[3] - fKeyGap
                            - info.Var[5];
                        circuit.PathLine(fX, fY);
                        fY = info.BorderYBottom - info.Var[2] - info.Var[1] / 2 - info.Var[5] / 2;
                        circuit.PathLine(fX, fY);
                        fX = info.BorderX - fOffset;
                        circuit.PathLine(fX, fY);
                        circuit.Path.CloseFigure();
                        circuit.Path.SetMarkers();
                        circuits.Add(circuit);
                    }
                    else
                    {
                        // With Var[5] zero, the Var[5] terms and the half-width shifts vanish. The
                        // line runs along the key's midline from the pushout's left edge around
                        // the opening to its right edge.
                        circuit = new Circuit(bevelVG, nLayerNum);
                        circuit.Path.StartFigure();
                        fX = info.BorderX + info.InsideX - info.Var[6] - info.Var[0] - info.Var[3] - fKeyGap
                            - info.Var[5];
                        fY = info.BorderYBottom - info.Var[2] - info.Var[1] / 2 - info.Var[5] / 2;
                        circuit.PathStart(fX, fY);
                        fX = info.BorderX - fOffset;
                        circuit.PathLine(fX, fY);
                        fY = info.BorderYBottom + info.InsideY + info.Var[4] + info.Var[5] + fGap;
                        circuit.PathLine(fX, fY);
                        fX = info.BorderX + info.InsideX + fOffset;
                        circuit.PathLine(fX, fY);
                        fY = info.BorderYBottom - info.Var[2] - info.Var[1] / 2 - info.Var[5] / 2;
                        circuit.PathLine(fX, fY);
                        fX = info.BorderX + info.InsideX - info.Var[6] + info.Var[3] + fKeyGap
                            + info.Var[5];
                        circuit.PathLine(fX, fY);

                        // No CloseFigure here, so the span across the pushout stays uncut, as in
                        // VGrooveGap's zero-Var[5] case.
                        circuit.Path.SetMarkers();
                        circuits.Add(circuit);
                    }
                }

                // Setup for next layer
                fGap += NextReveal(nLayerNum);
                fKeyGap += NextKeyReveal(nLayerNum);
            }
            return circuits;
        }

        // SEG III
        private Circuits Template711()
        {
            if (info == null)
            {
                return null;
            }

            Circuits circuits = new Circuits();
            Circuit circuit;
            float fGap = 0;
            int nLayerNum;
            float fX, fY;
            float fX2, fY2;

            for (int i = 0; i < info.NumOfLayers; i++)
            {
                nLayerNum = info.NumOfLayers - i - 1;

                // Segment for top layer
                if (i == info.NumOfLayers - 1)
                {
                    circuit = new Circuit(new CMCBevelTool(BevelToolType.RB), nLayerNum);
                    circuit.Path.StartFigure();
                    fX = info.BorderX + info.InsideX - info.Var[6] - info.Var[0];
                    fY = info.BorderYBottom - info.Var[2] - info.Var[1];
                    circuit.PathStart(fX, fY);
                    fY += info.Var[1];
                    circuit.PathLine(fX, fY);
                    fX += info.Var[0];
                    circuit.PathLine(fX, fY);
                    fY -= info.Var[1];
                    circuit.PathLine(fX, fY);
                    fX -= info.Var[0];
                    circuit.PathLine(fX, fY);
                    circuit.Path.CloseFigure();
                    circuit.Path.SetMarkers();
                    circuits.Add(circuit);
                }

                // Segment for bore
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[nLayerNum]), nLayerNum);
                circuit.Path.StartFigure();
                fX = info.BorderX - fGap;
                fY = info.BorderYBottom - fGap;
                fX2 = info.BorderX + info.InsideX + fGap;
                fY2 = info.BorderYBottom + info.InsideY + fGap;
                circuit.PathRect(fX, fY, fX2, fY2);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Add(circuit);

                if (i == info.NumOfLayers - 1)
                {
                    circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[nLayerNum]), nLayerNum);
                    circuit.Path.StartFigure();
                    VGrooveGap(circuit, 0);
                    circuit.Path.SetMarkers();
                    circuits.Add(circuit);
                }

                // Setup for next layer
                fGap += NextReveal(nLayerNum);
            }
            return circuits;
        }

        // SEG IV
        private Circuits Template712()
        {
            if (info == null)
            {
                return null;
            }

            Circuits circuits = new Circuits();
            Circuit circuit;
            float fGap = 0;
            int nLayerNum;
            float fX, fY;
            float fX2, fY2;

            for (int i = 0; i < info.NumOfLayers; i++)
            {
                nLayerNum = info.NumOfLayers - i - 1;

                // Segment for key
                if (i == info.NumOfLayers - 1 && (info.Var[1] != 0 && info.Var[0] != 0))
                {
                    circuit = new Circuit(new CMCBevelTool(BevelToolType.RB), nLayerNum);
                    circuit.Path.StartFigure();
                    fX2 = info.BorderX + info.InsideX - info.Var[0] - info.Var[6];
                    fY2 = info.BorderYBottom - info.Var[2] - info.Var[1];
                    circuit.EllipseToSplines(new RectangleF(fX2, fY2, info.Var[0],
                        info.Var[1]));
                    circuit.Path.CloseFigure();
                    // Reversed before SetMarkers, matching Template707.
                    circuit.Path.Reverse();
                    circuit.Path.SetMarkers();
                    circuits.Add(circuit);
                }

                // Segment for border
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[nLayerNum]), nLayerNum);
                circuit.Path.StartFigure();
                fX = info.BorderX - fGap;
                fY = info.BorderYBottom - fGap;
                fX2 = info.BorderX + info.InsideX + fGap;
                fY2 = info.BorderYBottom + info.InsideY + fGap;
                circuit.PathRect(fX, fY, fX2, fY2);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Add(circuit);
                if (i == info.NumOfLayers - 1)
                {
                    circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[nLayerNum]), nLayerNum);
                    circuit.Path.StartFigure();
                    VGrooveGap(circuit, 0);
                    circuit.Path.SetMarkers();
                    circuits.Add(circuit);
                }
                // Only fGap grows between layers, since neither key here is grown by any reveal.
                fGap += NextReveal(nLayerNum);
            }
            return circuits;
        }

    }   // Menu7
}
