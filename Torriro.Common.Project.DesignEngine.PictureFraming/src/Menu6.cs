/*
 * Turns the opening size and shape values in a WizTemplateMenuInfo into cutting outlines, one per
 * mat layer, for the fourteen shapes of one template menu. GetTemplateCircuits stores the info in
 * the inherited info field and hands the button number to one of fourteen private builders, all of
 * which read that field, so it must be set before any builder runs. Each builder walks the layers
 * from the innermost outward, takes a cutter from the layer's bevel, traces a closed figure, then
 * adds that layer's NextReveal to a running total that pushes the next outline out. Builders 601
 * to 606 and 614 shape every layer; 607 to 613 shape only the outermost.
 */
using System;
using System.Drawing.Imaging;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    /// <summary>
    /// Builds the cutting paths for the shapes on template menu 6. Each template makes one closed
    /// circuit per mat layer and grows it outward by the total reveal of the layers inside it.
    /// </summary>
    class Menu6 : WizTemplateMenuBase
    {
        /// <summary>
        /// Returns null when the button number is outside 1 to 14 or no info is set.
        /// </summary>
        public override Circuits GetTemplateCircuits(WizTemplateMenuInfo info)
        {
            // info is stored on the instance because every template method reads it; a template
            // method returns null if info is null.
            this.info = info;
            if (info == null)
                return null;

            // CurrentButton is read as a 1-based index: button 1 selects Template601 and button 14
            // selects Template614. Any other value, including 0 and negatives, falls to the
            // default case and ends with null.
            switch (info.CurrentButton)
            {
                case 1:
                    return Template601();
                case 2:
                    return Template602();
                case 3:
                    return Template603();
                case 4:
                    return Template604();
                case 5:
                    return Template605();
                case 6:
                    return Template606();
                case 7:
                    return Template607();
                case 8:
                    return Template608();
                case 9:
                    return Template609();
                case 10:
                    return Template610();
                case 11:
                    return Template611();
                case 12:
                    return Template612();
                case 13:
                    return Template613();
                case 14:
                    return Template614();
                default:
                    break;
            }

            // Only the default case reaches this line, because every numbered case returns
            // straight away.
            return null;
        }

        /// <summary>
        /// Every side carries a 45° notch near each end, and the sides are traced in a fixed order
        /// from the low-x, low-y corner: up the BorderX side, along the far y side, down the far x
        /// side, then back along the BorderYBottom side. The corners of each layer sit on the
        /// opening grown by the reveal, while the middle run of each side lies Var[1] inside it.
        /// </summary>
        private Circuits Template601()
        {
            // This repeats the check in GetTemplateCircuits; with info null, none of the fields
            // read below would exist.
            if (this.info == null)
                return null;

            // If NumOfLayers is 0 or less the loop body never runs, so the result is an empty
            // collection rather than null.
            Circuits circuits = new Circuits();
            Circuit circuit;
            float reveal = 0;

            // Layers are visited from the innermost outward, so that reveal can add up as the loop
            // goes. Inserting at index 0 puts the finished list in layer order, innermost last.
            for (int m = 0; m < info.NumOfLayers; m++)
            {
                // n is the layer index. With 3 layers, m = 0, 1, 2 gives n = 2, 1, 0, so layer 0
                // is drawn last with the largest reveal. Bevels must hold an entry for every index
                // from 0 to NumOfLayers − 1.
                int n = info.NumOfLayers - m - 1;
                // The cutter comes from the bevel type of the layer itself, not from its place in
                // the loop.
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
                // Each layer starts a fresh figure on its own circuit, so the lines traced below
                // form one figure that CloseFigure ends.
                circuit.Path.StartFigure();

                // tan(0.7854) is tan 45°, which is about 1, so m1 is about equal to Var[1] and the
                // angled edges run at 45°.
                float m1 = this.info.Var[1] * tan(0.7854f);
                // The start is the low-x, low-y corner of the opening pushed out by the reveal on
                // both axes. With BorderX 3 and reveal 0.25, x starts at 2.75.
                float x = this.info.BorderX - reveal;
                float y = this.info.BorderYBottom - reveal;
                circuit.PathStart(x, y);
                // 3.4142 is 2 + √2. It is the extra length one straight run needs to keep the
                // offset edges parallel at the 45° cuts when the outline grows by the reveal.
                y = y + this.info.Var[0] + 3.4142f*reveal;
                circuit.PathLine(x, y);
                // This diagonal moves inward by Var[1] while stepping back by m1 toward the corner
                // it left, which with m1 about equal to Var[1] makes a 45° edge.
                x = x + this.info.Var[1];
                y = y - m1;
                circuit.PathLine(x, y);
                // The two end runs take back 2*Var[0] and 2*m1; 4.8284 is 2*(1 + √2) times the
                // reveal, which balances the 3.4142 terms. With Var[0] 1, Var[1] 0.5 and reveal 0,
                // a 10-high opening leaves a middle run of 9.
                y = y + this.info.InsideY - 2*this.info.Var[0] + 2*m1-4.8284f*reveal;
                // The side's y moves are Var[0] + 3.4142*reveal, −m1, this run, −m1 and Var[0] +
                // 3.4142*reveal. Since 2*3.4142 − 4.8284 is 2, they add up to InsideY + 2*reveal,
                // so the side ends on the grown rectangle's far corner.
                circuit.PathLine(x, y);
                x = x - this.info.Var[1];
                y = y - m1;
                circuit.PathLine(x, y);
                // This end run mirrors the first one on the side, so the notch near the far corner
                // is the same size as the one near the start.
                y = y + this.info.Var[0] + 3.4142f * reveal;
                circuit.PathLine(x, y);
                // Each corner is turned by two equal runs of Var[0] + 3.4142*reveal, one closing
                // the side just traced and one opening the next; the corner point between them is
                // the grown rectangle's corner.
                x = x + this.info.Var[0] + 3.4142f * reveal;
                circuit.PathLine(x, y);
                // On the far y side the diagonal steps back in x by m1 and inward in y by Var[1],
                // the same notch turned through a right angle.
                x = x - m1;
                y = y - this.info.Var[1];
                circuit.PathLine(x, y);
                // The x moves along this side sum to InsideX + 2*reveal by the same balance as the
                // first side, which keeps the next corner on the grown rectangle.
                x = x + this.info.InsideX - 2 * this.info.Var[0] + 2 * m1 - 4.8284f * reveal;
                circuit.PathLine(x, y);
                x = x - m1;
                y = y + this.info.Var[1];
                circuit.PathLine(x, y);
                x = x + this.info.Var[0] + 3.4142f * reveal;
                circuit.PathLine(x, y);
                // On the far x side the same pattern runs with the signs reversed, so the notch
                // still points inward, here toward lower x.
                y = y - this.info.Var[0] - 3.4142f * reveal;
                circuit.PathLine(x, y);
                x = x - this.info.Var[1];
                y = y + m1;
                circuit.PathLine(x, y);
                y = y - this.info.InsideY + 2*this.info.Var[0] - 2*m1 + 4.8284f*reveal;
                circuit.PathLine(x, y);
                x = x + this.info.Var[1];
                y = y + m1;
                circuit.PathLine(x, y);
                y = y - this.info.Var[0] - 3.4142f * reveal;
                circuit.PathLine(x, y);
                // The last side runs back along the BorderYBottom edge toward lower x, with its
                // notch pointing up into the opening.
                x = x - this.info.Var[0] - 3.4142f * reveal;
                circuit.PathLine(x, y);
                x = x + m1;
                y = y + this.info.Var[1];
                circuit.PathLine(x, y);
                x = x - this.info.InsideX + 2*this.info.Var[0] - 2*m1 + 4.8284f*reveal;
                circuit.PathLine(x, y);
                x = x + m1;
                y = y - this.info.Var[1];
                circuit.PathLine(x, y);
                // This run ends exactly on the starting point, because every side spans its
                // opening length plus 2*reveal and the notch moves cancel within each side.
                x = x - this.info.Var[0] - 3.4142f*reveal;
                circuit.PathLine(x, y);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                // The reveal is added only after the layer is drawn, so the innermost layer uses
                // reveal 0 and each later layer sits farther out.
                reveal += this.NextReveal(n);

                circuits.Insert(0, circuit);
            }

            return circuits;
        }

        /// <summary>
        /// Like Template601 but with the notches reversed: the corners sit Var[1] inside the grown
        /// rectangle on both axes, and the middle run of each side lies on it. The reveal terms
        /// change to 0.5858 and 0.8284 to suit the other notch direction.
        /// </summary>
        private Circuits Template602()
        {
            if (this.info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;
            float reveal = 0;

            for (int m = 0; m < info.NumOfLayers; m++)
            {
                int n = info.NumOfLayers - m - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
                circuit.Path.StartFigure();

                float m1 = this.info.Var[1] * tan(0.7854f);
                // This shape starts inset by Var[1] on both axes, because its corner notches point
                // inward.
                float x = this.info.BorderX - reveal + this.info.Var[1];
                float y = this.info.BorderYBottom - reveal + this.info.Var[1];
                circuit.PathStart(x, y);
                // 0.5858 is 2 − √2, the parallel-offset correction for an inward 45° notch.
                y = y + this.info.Var[0] + 0.5858f * reveal;
                circuit.PathLine(x, y);
                // x − Var[1] with y + m1 is a 45° move outward and onward, bringing the middle run
                // out onto the line BorderX − reveal.
                x = x - this.info.Var[1];
                y = y + m1;
                circuit.PathLine(x, y);
                // 0.8284 is 2(√2 − 1). The middle run balances the two end runs so that the side
                // closes at its full length.
                y = y + this.info.InsideY + 0.8284f*reveal - 2 * (this.info.Var[0] + m1) - 2*this.info.Var[1];
                // The side's moves sum to InsideY + 2*reveal − 2*Var[1], since 2*0.5858 + 0.8284
                // is 2, so the side ends Var[1] short of the grown corner, matching the inset
                // start.
                circuit.PathLine(x, y);
                x = x + this.info.Var[1];
                y = y + m1;
                circuit.PathLine(x, y);
                y = y + this.info.Var[0] + 0.5858f * reveal;
                circuit.PathLine(x, y);
                // The corner turned here is at BorderX − reveal + Var[1] across and BorderYBottom
                // + InsideY + reveal − Var[1] up, inset by Var[1] on both axes like the start
                // point.
                x = x + this.info.Var[0] + 0.5858f * reveal;
                circuit.PathLine(x, y);
                // This diagonal goes onward in x and outward in y, putting the far y side's middle
                // run on the grown rectangle.
                x = x + m1;
                y = y + this.info.Var[1];
                circuit.PathLine(x, y);
                x = x + this.info.InsideX + 0.8284f * reveal - 2 * (this.info.Var[0] + m1) - 2 * this.info.Var[1];
                circuit.PathLine(x, y);
                x = x + m1;
                y = y - this.info.Var[1];
                circuit.PathLine(x, y);
                x = x + this.info.Var[0] + 0.5858f * reveal;
                circuit.PathLine(x, y);
                // Down the far x side the notch diagonals reverse sign, so the middle run still
                // sits on the grown rectangle and the corners stay inset.
                y = y - this.info.Var[0] - 0.5858f * reveal;
                circuit.PathLine(x, y);
                x = x + this.info.Var[1];
                y = y - m1;
                circuit.PathLine(x, y);
                y = y - this.info.InsideY - 0.8284f * reveal + 2 * (this.info.Var[0] + m1) + 2 * this.info.Var[1];
                circuit.PathLine(x, y);
                x = x - this.info.Var[1];
                y = y - m1;
                circuit.PathLine(x, y);
                y = y - this.info.Var[0] - 0.5858f * reveal;
                circuit.PathLine(x, y);
                // The last side returns toward lower x with the same inset corners, so the final
                // run lands on the starting point.
                x = x - this.info.Var[0] - 0.5858f * reveal;
                circuit.PathLine(x, y);
                x = x - m1;
                y = y - this.info.Var[1];
                circuit.PathLine(x, y);
                x = x - this.info.InsideX - 0.8284f * reveal + 2 * (this.info.Var[0] + m1) + 2 * this.info.Var[1];
                circuit.PathLine(x, y);
                x = x - m1;
                y = y + this.info.Var[1];
                circuit.PathLine(x, y);
                x = x - this.info.Var[0] - 0.5858f * reveal;
                circuit.PathLine(x, y);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                reveal += this.NextReveal(n);

                circuits.Insert(0, circuit);
            }

            return circuits;
        }

        /// <summary>
        /// Same layout as Template601, with middle runs Var[1] inside the grown rectangle and
        /// corners on it, but here each diagonal carries on in the direction of travel instead of
        /// stepping back toward the corner. The reveal terms are 1.4142 and 0.8284.
        /// </summary>
        private Circuits Template603()
        {
            if (this.info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;
            float reveal = 0;

            for (int m = 0; m < info.NumOfLayers; m++)
            {
                int n = info.NumOfLayers - m - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
                circuit.Path.StartFigure();

                float m1 = this.info.Var[1] * tan(0.7854f);
                float x = this.info.BorderX - reveal;
                float y = this.info.BorderYBottom - reveal;
                circuit.PathStart(x, y);
                // 1.4142 is √2, the stretch of an edge offset along a 45° diagonal.
                y = y + this.info.Var[0] + 1.4142f*reveal;
                circuit.PathLine(x, y);
                // x + Var[1] with y + m1 moves inward and onward at 45°, the reverse of
                // Template601's step back.
                x = x + this.info.Var[1];
                y = y + m1;
                circuit.PathLine(x, y);
                // Since 2*1.4142 − 0.8284 is 2, the side still spans InsideY + 2*reveal. With
                // reveal 1, InsideY 10, Var[0] 1 and m1 about 0.5, the runs are 2.4142, 0.5,
                // 6.1716, 0.5 and 2.4142, which sum to 12.
                y = y + this.info.InsideY - 0.8284f*reveal - 2*(this.info.Var[0] + m1);
                circuit.PathLine(x, y);
                x = x - this.info.Var[1];
                y = y + m1;
                circuit.PathLine(x, y);
                y = y + this.info.Var[0] + 1.4142f*reveal;
                circuit.PathLine(x, y);
                // The corner run uses the same 1.4142 factor as the end runs, so each corner point
                // stays on the grown rectangle.
                x = x + this.info.Var[0] + 1.4142f * reveal;
                circuit.PathLine(x, y);
                x = x + m1;
                y = y - this.info.Var[1];
                circuit.PathLine(x, y);
                x = x + this.info.InsideX - 0.8284f * reveal - 2 * (this.info.Var[0] + m1);
                circuit.PathLine(x, y);
                x = x + m1;
                y = y + this.info.Var[1];
                circuit.PathLine(x, y);
                x = x + this.info.Var[0] + 1.4142f * reveal;
                circuit.PathLine(x, y);
                // The far x side uses the same runs with the signs reversed, so its notches point
                // toward lower x.
                y = y - this.info.Var[0] - 1.4142f * reveal;
                circuit.PathLine(x, y);
                x = x - this.info.Var[1];
                y = y - m1;
                circuit.PathLine(x, y);
                y = y - this.info.InsideY + 0.8284f * reveal + 2 * (this.info.Var[0] + m1);
                circuit.PathLine(x, y);
                x = x + this.info.Var[1];
                y = y - m1;
                circuit.PathLine(x, y);
                y = y - this.info.Var[0] - 1.4142f * reveal;
                circuit.PathLine(x, y);
                // The last side mirrors the far y side, returning along the BorderYBottom edge
                // toward the starting point.
                x = x - this.info.Var[0] - 1.4142f * reveal;
                circuit.PathLine(x, y);
                x = x - m1;
                y = y + this.info.Var[1];
                circuit.PathLine(x, y);
                x = x - this.info.InsideX + 0.8284f * reveal + 2 * (this.info.Var[0] + m1);
                circuit.PathLine(x, y);
                x = x - m1;
                y = y - this.info.Var[1];
                circuit.PathLine(x, y);
                x = x - this.info.Var[0] - 1.4142f * reveal;
                circuit.PathLine(x, y);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                reveal += this.NextReveal(n);

                circuits.Insert(0, circuit);
            }

            return circuits;
        }

        /// <summary>
        /// Inset start like Template602, with diagonals that step back toward the corner as in
        /// Template601. Here the end runs shrink as the reveal grows and the middle run grows by
        /// 2*reveal*(1 + √2) to make up for it.
        /// </summary>
        private Circuits Template604()
        {
            if (this.info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;
            float reveal = 0;

            for (int m = 0; m < info.NumOfLayers; m++)
            {
                int n = info.NumOfLayers - m - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
                circuit.Path.StartFigure();

                float m1 = this.info.Var[1] * tan(0.7854f);
                float x = this.info.BorderX - reveal + this.info.Var[1];
                float y = this.info.BorderYBottom - reveal + this.info.Var[1];
                circuit.PathStart(x, y);
                // The end run is Var[0] − 1.4142*reveal, so it shortens as layers are added and
                // reaches zero at reveal Var[0]/1.4142; with Var[0] 1 that is about 0.707.
                y = y + this.info.Var[0] - 1.4142f * reveal;
                circuit.PathLine(x, y);
                // x − Var[1] with y − m1 goes outward while stepping back, bringing the middle run
                // onto the line BorderX − reveal.
                x = x - this.info.Var[1];
                y = y - m1;
                circuit.PathLine(x, y);
                // 1/sin(45°) is √2, so the amount added here matches the two 1.4142 terms that the
                // end runs take away.
                y = y + this.info.InsideY - 2*this.info.Var[0] + 2 * reveal * (1 + 1 / sin(0.7854f));
                // With both end runs and both −m1 steps, the side's moves add up to InsideY − 2*m1
                // + 2*reveal, so with m1 about Var[1] the side ends Var[1] short of the grown
                // corner, just as it began Var[1] inside it.
                circuit.PathLine(x, y);
                x = x + this.info.Var[1];
                y = y - m1;
                circuit.PathLine(x, y);
                y = y + this.info.Var[0] - 1.4142f * reveal;
                circuit.PathLine(x, y);
                // The corner run shrinks by the same 1.4142*reveal as the end runs, so the corner
                // point stays inset by Var[1].
                x = x + this.info.Var[0] - 1.4142f * reveal;
                circuit.PathLine(x, y);
                x = x - m1;
                y = y + this.info.Var[1];
                circuit.PathLine(x, y);
                x = x + this.info.InsideX - 2*this.info.Var[0] + 2*reveal*(1+1/sin(0.7854f));
                circuit.PathLine(x, y);
                x = x - m1;
                y = y - this.info.Var[1];
                circuit.PathLine(x, y);
                x = x + this.info.Var[0] - 1.4142f * reveal;
                circuit.PathLine(x, y);
                // On the far x side the end runs are Var[0] − 1.4142*reveal downward, written with
                // both signs flipped.
                y = y - this.info.Var[0] + 1.4142f * reveal;
                circuit.PathLine(x, y);
                x = x + this.info.Var[1];
                y = y + m1;
                circuit.PathLine(x, y);
                y = y - this.info.InsideY + 2*this.info.Var[0] - 2*reveal*(1+1/sin(0.7854f));
                circuit.PathLine(x, y);
                x = x - this.info.Var[1];
                y = y + m1;
                circuit.PathLine(x, y);
                y = y - this.info.Var[0] + 1.4142f * reveal;
                circuit.PathLine(x, y);
                // The last side mirrors the far y side with the signs reversed and ends back on
                // the starting point.
                x = x - this.info.Var[0] + 1.4142f * reveal;
                circuit.PathLine(x, y);
                x = x + m1;
                y = y - this.info.Var[1];
                circuit.PathLine(x, y);
                x = x - this.info.InsideX + 2*this.info.Var[0] - 2 * reveal * (1 + 1 / sin(0.7854f));
                circuit.PathLine(x, y);
                x = x + m1;
                y = y + this.info.Var[1];
                circuit.PathLine(x, y);
                x = x - this.info.Var[0] + 1.4142f * reveal;
                circuit.PathLine(x, y);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                reveal += this.NextReveal(n);

                circuits.Insert(0, circuit);
            }

            return circuits;
        }

        /// <summary>
        /// Square notches in place of 45° cuts: the corners sit Var[1] inside the grown rectangle
        /// on both axes, and the middle runs lie on it. Only the middle runs take up the reveal;
        /// the Var[0] and Var[1] legs keep their size on every layer.
        /// </summary>
        private Circuits Template605()
        {
            if (this.info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;
            float reveal = 0;

            for (int m = 0; m < info.NumOfLayers; m++)
            {
                int n = info.NumOfLayers - m - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
                circuit.Path.StartFigure();

                // The start is inset by Var[1] on both axes, the inner corner of the first square
                // notch.
                float x = this.info.BorderX - reveal + this.info.Var[1];
                float y = this.info.BorderYBottom - reveal + this.info.Var[1];
                circuit.PathStart(x, y);
                // No reveal term here: this leg stays Var[0] long on every layer.
                y = y + this.info.Var[0];
                circuit.PathLine(x, y);
                // This square step moves out by Var[1], putting the middle run on the line BorderX
                // − reveal.
                x = x - this.info.Var[1];
                circuit.PathLine(x, y);
                // Written out, this is InsideY + 2*reveal − 2*Var[0] − 2*Var[1], the part left
                // between the two square notches.
                y = y + this.info.InsideY - this.info.Var[0] - this.info.Var[1] + (2 * reveal - this.info.Var[0] - this.info.Var[1]);
                circuit.PathLine(x, y);
                x = x + this.info.Var[1];
                circuit.PathLine(x, y);
                y = y + this.info.Var[0];
                circuit.PathLine(x, y);
                x = x + this.info.Var[0];
                circuit.PathLine(x, y);
                y = y + this.info.Var[1];
                circuit.PathLine(x, y);
                // With InsideX 8, reveal 1, Var[0] 1 and Var[1] 0.5, this run is 7, and with the
                // two Var[0] legs the side spans 9, which is 8 + 2*1 − 2*0.5.
                x = x + this.info.InsideX - this.info.Var[0] - this.info.Var[1] + (2 * reveal - this.info.Var[0] - this.info.Var[1]);
                circuit.PathLine(x, y);
                y = y - this.info.Var[1];
                circuit.PathLine(x, y);
                x = x + this.info.Var[0];
                circuit.PathLine(x, y);
                y = y - this.info.Var[0];
                circuit.PathLine(x, y);
                x = x + this.info.Var[1];
                circuit.PathLine(x, y);
                // This is the same length as the middle run on the first side, written with the
                // terms laid out flat.
                y = y - this.info.InsideY - 2 * reveal + 2 * this.info.Var[0] + 2 * this.info.Var[1];
                circuit.PathLine(x, y);
                x = x - this.info.Var[1];
                circuit.PathLine(x, y);
                y = y - this.info.Var[0];
                circuit.PathLine(x, y);
                x = x - this.info.Var[0];
                circuit.PathLine(x, y);
                y = y - this.info.Var[1];
                circuit.PathLine(x, y);
                // The last middle run uses the same flat form and takes the path back to the
                // BorderYBottom notch beside the start.
                x = x - this.info.InsideX - 2 * reveal + 2 * this.info.Var[0] + 2 * this.info.Var[1];
                circuit.PathLine(x, y);
                y = y + this.info.Var[1];
                circuit.PathLine(x, y);
                x = x - this.info.Var[0];
                circuit.PathLine(x, y);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                reveal += this.NextReveal(n);

                circuits.Insert(0, circuit);
            }
            return circuits;
        }

        /// <summary>
        /// Square tabs: the corners are the grown rectangle's corners and the middle of each side
        /// is set in by Var[1]. The end runs grow by 2*reveal while the middle run shrinks by the
        /// same, so every side spans its opening length plus 2*reveal.
        /// </summary>
        private Circuits Template606()
        {
            if (this.info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;
            float reveal = 0;

            for (int m = 0; m < info.NumOfLayers; m++)
            {
                int n = info.NumOfLayers - m - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
                circuit.Path.StartFigure();

                float x = this.info.BorderX - reveal;
                float y = this.info.BorderYBottom - reveal;
                circuit.PathStart(x, y);
                // With square corner tabs, each end run grows by the reveal on each side, which
                // gives the factor of 2.
                y = y + this.info.Var[0] + 2 * reveal;
                circuit.PathLine(x, y);
                x = x + this.info.Var[1];
                circuit.PathLine(x, y);
                // With InsideY 10, Var[0] 1 and reveal 0.5 the runs are 2, 7 and 2, spanning 11.
                // The middle run stays positive only while InsideY is larger than 2*reveal +
                // 2*Var[0].
                y = y + this.info.InsideY - 2*reveal - 2*this.info.Var[0];
                circuit.PathLine(x, y);
                x = x - this.info.Var[1];
                circuit.PathLine(x, y);
                y = y + this.info.Var[0] + 2 * reveal;
                circuit.PathLine(x, y);
                // Each corner point is the grown rectangle's corner, and the runs on either side
                // of it are both Var[0] + 2*reveal long.
                x = x + this.info.Var[0] + 2 * reveal;
                circuit.PathLine(x, y);
                y = y - this.info.Var[1];
                circuit.PathLine(x, y);
                x = x + this.info.InsideX - 2*reveal - 2*this.info.Var[0];
                circuit.PathLine(x, y);
                y = y + this.info.Var[1];
                circuit.PathLine(x, y);
                x = x + this.info.Var[0] + 2 * reveal;
                circuit.PathLine(x, y);
                // Down the far x side the tab pattern repeats with the signs reversed, so the
                // middle run is set in toward lower x.
                y = y - this.info.Var[0] - 2 * reveal;
                circuit.PathLine(x, y);
                x = x - this.info.Var[1];
                circuit.PathLine(x, y);
                y = y - this.info.InsideY + 2*reveal + 2*this.info.Var[0];
                circuit.PathLine(x, y);
                x = x + this.info.Var[1];
                circuit.PathLine(x, y);
                y = y - this.info.Var[0] - 2 * reveal;
                circuit.PathLine(x, y);
                x = x - this.info.Var[0] - 2 * reveal;
                circuit.PathLine(x, y);
                y = y + this.info.Var[1];
                circuit.PathLine(x, y);
                x = x - this.info.InsideX + 2*reveal + 2*this.info.Var[0];
                circuit.PathLine(x, y);
                y = y - this.info.Var[1];
                circuit.PathLine(x, y);
                // This final run returns to the starting corner, the low-x, low-y corner of the
                // grown rectangle.
                x = x - this.info.Var[0] - 2 * reveal;
                circuit.PathLine(x, y);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                reveal += this.NextReveal(n);

                circuits.Insert(0, circuit);
            }
            return circuits;
        }

        /// <summary>
        /// Only the loop step m = NumOfLayers − 1, which is layer index 0, gets the chamfered
        /// outline. Its middle runs bulge Var[1] beyond the grown rectangle while its corners stay
        /// on it.
        /// </summary>
        private Circuits Template607()
        {
            if (this.info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;
            float reveal = 0;

            for (int m = 0; m < info.NumOfLayers; m++)
            {
                int n = info.NumOfLayers - m - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
                circuit.Path.StartFigure();

                // Only the outermost layer takes the decorative shape; every layer inside it is
                // cut as a plain rectangle grown by its reveal.
                if (m != info.NumOfLayers - 1)
                {
                    // The four values are edge positions of the opening grown by the reveal on
                    // each side. BorderX 3, InsideX 8 and reveal 0.5 give left 2.5 and right 11.5.
                    float left = this.info.BorderX - reveal;
                    float top = this.info.BorderYBottom - reveal;
                    float right = this.info.BorderX + this.info.InsideX + reveal;
                    float bottom = this.info.BorderYBottom + this.info.InsideY + reveal;
                    circuit.PathRect(left, top, right, bottom);
                }
                // With a single layer, m is 0 on the only pass, so that layer takes this branch
                // with reveal 0.
                if (m == info.NumOfLayers - 1)
                {
                    // e is Var[1]; the corner chamfers are e by e, so they sit at 45° whatever
                    // value is set.
                    float e = this.info.Var[1];
                    // These are the width and height of the grown rectangle; the middle runs below
                    // are measured against them.
                    float insideXreveal = this.info.InsideX + 2 * reveal;
                    float insideYreveal = this.info.InsideY + 2 * reveal;
                    float x = this.info.BorderX - reveal;
                    float y = this.info.BorderYBottom - reveal;
                    circuit.PathStart(x, y);
                    y = y + this.info.Var[0];
                    circuit.PathLine(x, y);
                    // x − e with y + e is an outward 45° chamfer, leaving the middle run e outside
                    // the grown rectangle.
                    x = x - e;
                    y = y + e;
                    circuit.PathLine(x, y);
                    // For a positive middle run, the opening plus twice the reveal must be larger
                    // than 2*Var[0] + 2*e.
                    y = y + insideYreveal - 2 * this.info.Var[0] - 2 * e;
                    circuit.PathLine(x, y);
                    x = x + e;
                    y = y + e;
                    circuit.PathLine(x, y);
                    // The side's moves are Var[0], e, the middle run, e and Var[0], which sum to
                    // insideYreveal, so this end run finishes on the grown rectangle's corner.
                    y = y + this.info.Var[0];
                    circuit.PathLine(x, y);
                    x = x + this.info.Var[0];
                    circuit.PathLine(x, y);
                    // On the far y side the chamfer goes onward in x and outward in y, so that
                    // side's middle run also sits e beyond the grown rectangle.
                    x = x + e;
                    y = y + e;
                    circuit.PathLine(x, y);
                    x = x + insideXreveal - 2 * this.info.Var[0] - 2 * e;
                    circuit.PathLine(x, y);
                    x = x + e;
                    y = y - e;
                    circuit.PathLine(x, y);
                    x = x + this.info.Var[0];
                    circuit.PathLine(x, y);
                    // The far x side repeats the chamfers with the signs reversed, so its middle
                    // run bulges toward higher x.
                    y = y - this.info.Var[0];
                    circuit.PathLine(x, y);
                    x = x + e;
                    y = y - e;
                    circuit.PathLine(x, y);
                    y = y - insideYreveal + 2 * this.info.Var[0] + 2 * e;
                    circuit.PathLine(x, y);
                    x = x - e;
                    y = y - e;
                    circuit.PathLine(x, y);
                    y = y - this.info.Var[0];
                    circuit.PathLine(x, y);
                    // The last side runs back toward lower x along the BorderYBottom edge and ends
                    // on the starting corner.
                    x = x - this.info.Var[0];
                    circuit.PathLine(x, y);
                    x = x - e;
                    y = y - e;
                    circuit.PathLine(x, y);
                    x = x - insideXreveal + 2 * this.info.Var[0] + 2 * e;
                    circuit.PathLine(x, y);
                    x = x - e;
                    y = y + e;
                    circuit.PathLine(x, y);
                    x = x - this.info.Var[0];
                    circuit.PathLine(x, y);
                }
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                reveal += this.NextReveal(n);

                circuits.Insert(0, circuit);
            }
            return circuits;
        }

        /// <summary>
        /// As in Template607 only the outermost layer is shaped, but here the corners stand Var[1]
        /// outside the grown rectangle and the chamfers step inward, so the middle runs lie on it.
        /// </summary>
        private Circuits Template608()
        {
            if (this.info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;
            float reveal = 0;

            for (int m = 0; m < info.NumOfLayers; m++)
            {
                int n = info.NumOfLayers - m - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
                circuit.Path.StartFigure();

                if (m != info.NumOfLayers - 1)
                {
                    float left = this.info.BorderX - reveal;
                    float top = this.info.BorderYBottom - reveal;
                    float right = this.info.BorderX + this.info.InsideX + reveal;
                    float bottom = this.info.BorderYBottom + this.info.InsideY + reveal;
                    circuit.PathRect(left, top, right, bottom);
                }
                if (m == info.NumOfLayers - 1)
                {
                    float e = this.info.Var[1];
                    float insideXreveal = this.info.InsideX + 2 * reveal;
                    float insideYreveal = this.info.InsideY + 2 * reveal;
                    // The start is set out by Var[1], because in this shape the chamfers reach
                    // past the opening line.
                    float x = this.info.BorderX - reveal - this.info.Var[1];
                    float y = this.info.BorderYBottom - this.info.Var[1] - reveal;
                    circuit.PathStart(x, y);
                    y = y + this.info.Var[0];
                    circuit.PathLine(x, y);
                    // The chamfer goes e inward in x and e onward in y, bringing the middle run
                    // onto x = BorderX − reveal.
                    x = x + e;
                    y = y + e;
                    circuit.PathLine(x, y);
                    // The side's moves are Var[0], e, this run, e and Var[0], which sum to
                    // insideYreveal + 2*e; with e equal to Var[1] the side ends Var[1] past the
                    // grown corner, mirroring the start.
                    y = y + insideYreveal - 2 * this.info.Var[0];
                    circuit.PathLine(x, y);
                    x = x - e;
                    y = y + e;
                    circuit.PathLine(x, y);
                    y = y + this.info.Var[0];
                    circuit.PathLine(x, y);
                    // Each outer corner is a square of Var[0] runs, set Var[1] out on both axes
                    // from the grown rectangle's corner.
                    x = x + this.info.Var[0];
                    circuit.PathLine(x, y);
                    x = x + e;
                    y = y - e;
                    circuit.PathLine(x, y);
                    x = x + insideXreveal - 2 * this.info.Var[0];
                    circuit.PathLine(x, y);
                    x = x + e;
                    y = y + e;
                    circuit.PathLine(x, y);
                    x = x + this.info.Var[0];
                    circuit.PathLine(x, y);
                    // Down the far x side the chamfers come back toward lower x, bringing the
                    // middle run onto the grown rectangle's far x edge.
                    y = y - this.info.Var[0];
                    circuit.PathLine(x, y);
                    x = x - e;
                    y = y - e;
                    circuit.PathLine(x, y);
                    y = y - insideYreveal + 2 * this.info.Var[0];
                    circuit.PathLine(x, y);
                    x = x + e;
                    y = y - e;
                    circuit.PathLine(x, y);
                    y = y - this.info.Var[0];
                    circuit.PathLine(x, y);
                    // The last side mirrors the far y side and returns to the starting point,
                    // Var[1] below and beside the grown corner.
                    x = x - this.info.Var[0];
                    circuit.PathLine(x, y);
                    x = x - e;
                    y = y + e;
                    circuit.PathLine(x, y);
                    x = x - insideXreveal + 2 * this.info.Var[0];
                    circuit.PathLine(x, y);
                    x = x - e;
                    y = y - e;
                    circuit.PathLine(x, y);
                    x = x - this.info.Var[0];
                    circuit.PathLine(x, y);
                }
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                reveal += this.NextReveal(n);

                circuits.Insert(0, circuit);
            }
            return circuits;
        }

        /// <summary>
        /// Outermost layer only: the corners sit on the grown rectangle and the middle runs lie
        /// Var[1] outside it. They are joined by diagonals that step outward while turning back
        /// toward the nearer corner.
        /// </summary>
        private Circuits Template609()
        {
            if (this.info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;
            float reveal = 0;

            for (int m = 0; m < info.NumOfLayers; m++)
            {
                int n = info.NumOfLayers - m - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
                circuit.Path.StartFigure();

                if (m != info.NumOfLayers - 1)
                {
                    float left = this.info.BorderX - reveal;
                    float top = this.info.BorderYBottom - reveal;
                    float right = this.info.BorderX + this.info.InsideX + reveal;
                    float bottom = this.info.BorderYBottom + this.info.InsideY + reveal;
                    circuit.PathRect(left, top, right, bottom);
                }
                if (m == info.NumOfLayers - 1)
                {
                    float e = this.info.Var[1];
                    float insideXreveal = this.info.InsideX + 2 * reveal;
                    float insideYreveal = this.info.InsideY + 2 * reveal;
                    float x = this.info.BorderX - reveal;
                    float y = this.info.BorderYBottom - reveal;
                    circuit.PathStart(x, y);
                    y = y + this.info.Var[0];
                    circuit.PathLine(x, y);
                    // x moves by Var[1] and y by e, which hold the same value, so the diagonal
                    // runs at 45°.
                    x = x - this.info.Var[1];
                    y = y - e;
                    circuit.PathLine(x, y);
                    // The chamfers reverse direction here, so the middle run gains 2*e instead of
                    // losing it.
                    y = y + insideYreveal - 2*this.info.Var[0] + 2*e;
                    circuit.PathLine(x, y);
                    x = x + this.info.Var[1];
                    y = y - e;
                    circuit.PathLine(x, y);
                    // The side's moves are Var[0], −e, the middle run, −e and Var[0], which sum to
                    // insideYreveal, so this end run finishes on the grown rectangle's corner.
                    y = y + this.info.Var[0];
                    circuit.PathLine(x, y);
                    x = x + this.info.Var[0];
                    circuit.PathLine(x, y);
                    // On the far y side the diagonal steps back in x and outward in y, the same
                    // undercut shape turned through a right angle.
                    x = x - e;
                    y = y + this.info.Var[1];
                    circuit.PathLine(x, y);
                    x = x + insideXreveal - 2 * this.info.Var[0] + 2*e;
                    circuit.PathLine(x, y);
                    x = x - e;
                    y = y - this.info.Var[1];
                    circuit.PathLine(x, y);
                    x = x + this.info.Var[0];
                    circuit.PathLine(x, y);
                    // The far x side mirrors the first side with the signs reversed, so its middle
                    // run lies Var[1] beyond the grown rectangle toward higher x.
                    y = y - this.info.Var[0];
                    circuit.PathLine(x, y);
                    x = x + this.info.Var[1];
                    y = y + e;
                    circuit.PathLine(x, y);
                    y = y - insideYreveal + 2*this.info.Var[0] - 2*e;
                    circuit.PathLine(x, y);
                    x = x - this.info.Var[1];
                    y = y + e;
                    circuit.PathLine(x, y);
                    y = y - this.info.Var[0];
                    circuit.PathLine(x, y);
                    // The last side runs back toward lower x with its diagonals stepping outward
                    // below the grown rectangle, ending on the starting corner.
                    x = x - this.info.Var[0];
                    circuit.PathLine(x, y);
                    x = x + e;
                    y = y - this.info.Var[1];
                    circuit.PathLine(x, y);
                    x = x - insideXreveal + 2*this.info.Var[0] - 2*e;
                    circuit.PathLine(x, y);
                    x = x + e;
                    y = y + this.info.Var[1];
                    circuit.PathLine(x, y);
                    x = x - this.info.Var[0];
                    circuit.PathLine(x, y);
                }
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                reveal += this.NextReveal(n);

                circuits.Insert(0, circuit);
            }
            return circuits;
        }

        /// <summary>
        /// Outermost layer only: square steps in place of Template609's diagonals, with the middle
        /// runs Var[1] outside the grown rectangle and the corners on it.
        /// </summary>
        private Circuits Template610()
        {
            if (this.info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;
            float reveal = 0;

            for (int m = 0; m < info.NumOfLayers; m++)
            {
                int n = info.NumOfLayers - m - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
                circuit.Path.StartFigure();

                if (m != info.NumOfLayers - 1)
                {
                    float left = this.info.BorderX - reveal;
                    float top = this.info.BorderYBottom - reveal;
                    float right = this.info.BorderX + this.info.InsideX + reveal;
                    float bottom = this.info.BorderYBottom + this.info.InsideY + reveal;
                    circuit.PathRect(left, top, right, bottom);
                }
                if (m == info.NumOfLayers - 1)
                {
                    float insideXreveal = this.info.InsideX + 2 * reveal;
                    float insideYreveal = this.info.InsideY + 2 * reveal;
                    float x = this.info.BorderX - reveal;
                    float y = this.info.BorderYBottom - reveal;
                    circuit.PathStart(x, y);
                    y = y + this.info.Var[0];
                    circuit.PathLine(x, y);
                    // This square step moves out by Var[1], so the middle run lies beyond the
                    // grown rectangle on the BorderX side.
                    x = x - this.info.Var[1];
                    circuit.PathLine(x, y);
                    // Var[0], this run and Var[0] sum to insideYreveal, so the run is positive
                    // only while InsideY + 2*reveal exceeds 2*Var[0]. With InsideY 10, reveal 1
                    // and Var[0] 1.5 it is 9.
                    y = y + insideYreveal - 2 * this.info.Var[0];
                    circuit.PathLine(x, y);
                    x = x + this.info.Var[1];
                    circuit.PathLine(x, y);
                    y = y + this.info.Var[0];
                    circuit.PathLine(x, y);
                    x = x + this.info.Var[0];
                    circuit.PathLine(x, y);
                    // The far y side steps outward in y by Var[1] before its middle run, the same
                    // square bulge turned through a right angle.
                    y = y + this.info.Var[1];
                    circuit.PathLine(x, y);
                    x = x + insideXreveal - 2 * this.info.Var[0];
                    circuit.PathLine(x, y);
                    y = y - this.info.Var[1];
                    circuit.PathLine(x, y);
                    x = x + this.info.Var[0];
                    circuit.PathLine(x, y);
                    y = y - this.info.Var[0];
                    circuit.PathLine(x, y);
                    // Down the far x side the step goes to higher x, so that middle run also
                    // bulges Var[1] beyond the grown rectangle.
                    x = x + this.info.Var[1];
                    circuit.PathLine(x, y);
                    y = y - insideYreveal + 2*this.info.Var[0];
                    circuit.PathLine(x, y);
                    x = x - this.info.Var[1];
                    circuit.PathLine(x, y);
                    y = y - this.info.Var[0];
                    circuit.PathLine(x, y);
                    x = x - this.info.Var[0];
                    circuit.PathLine(x, y);
                    // The last side steps out below the grown rectangle, runs back toward lower x,
                    // then steps back onto the starting corner.
                    y = y - this.info.Var[1];
                    circuit.PathLine(x, y);
                    x = x - insideXreveal + 2*this.info.Var[0];
                    circuit.PathLine(x, y);
                    y = y + this.info.Var[1];
                    circuit.PathLine(x, y);
                    x = x - this.info.Var[0];
                    circuit.PathLine(x, y);
                }
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                reveal += this.NextReveal(n);

                circuits.Insert(0, circuit);
            }
            return circuits;
        }

        /// <summary>
        /// Outermost layer only: the corners stand Var[1] outside the grown rectangle and the
        /// middle runs lie on it. They are joined by diagonals that step inward while turning back
        /// toward the nearer corner.
        /// </summary>
        private Circuits Template611()
        {
            if (this.info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;
            float reveal = 0;

            for (int m = 0; m < info.NumOfLayers; m++)
            {
                int n = info.NumOfLayers - m - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
                circuit.Path.StartFigure();

                if (m != info.NumOfLayers - 1)
                {
                    float left = this.info.BorderX - reveal;
                    float top = this.info.BorderYBottom - reveal;
                    float right = this.info.BorderX + this.info.InsideX + reveal;
                    float bottom = this.info.BorderYBottom + this.info.InsideY + reveal;
                    circuit.PathRect(left, top, right, bottom);
                }
                if (m == info.NumOfLayers - 1)
                {
                    float e = this.info.Var[1];
                    float insideXreveal = this.info.InsideX + 2 * reveal;
                    float insideYreveal = this.info.InsideY + 2 * reveal;
                    float x = this.info.BorderX - reveal - this.info.Var[1];
                    float y = this.info.BorderYBottom - this.info.Var[1] - reveal;
                    circuit.PathStart(x, y);
                    y = y + this.info.Var[0];
                    circuit.PathLine(x, y);
                    // The diagonal goes Var[1] inward and e back toward the corner, which with e
                    // equal to Var[1] is 45°.
                    x = x + this.info.Var[1];
                    y = y - e;
                    circuit.PathLine(x, y);
                    // The start is already set out by e and each chamfer steps back by another e,
                    // so the middle run gains 4*e.
                    y = y + insideYreveal - 2 * this.info.Var[0] + 4*e;
                    // With insideYreveal 12, Var[0] 1 and e 0.5 this run is 12, and the side spans
                    // 13, reaching 0.5 past the grown rectangle at each end.
                    circuit.PathLine(x, y);
                    x = x - this.info.Var[1];
                    y = y - e;
                    circuit.PathLine(x, y);
                    y = y + this.info.Var[0];
                    circuit.PathLine(x, y);
                    // Each outer corner is a square of Var[0] runs standing Var[1] out from the
                    // grown rectangle's corner on both axes.
                    x = x + this.info.Var[0];
                    circuit.PathLine(x, y);
                    x = x - e;
                    y = y - this.info.Var[1];
                    circuit.PathLine(x, y);
                    x = x + insideXreveal - 2 * this.info.Var[0] + 4 * e;
                    circuit.PathLine(x, y);
                    x = x - e;
                    y = y + this.info.Var[1];
                    circuit.PathLine(x, y);
                    x = x + this.info.Var[0];
                    circuit.PathLine(x, y);
                    // Down the far x side the diagonals come back toward lower x, so the middle
                    // run sits on the grown rectangle's far x edge.
                    y = y - this.info.Var[0];
                    circuit.PathLine(x, y);
                    x = x - this.info.Var[1];
                    y = y + e;
                    circuit.PathLine(x, y);
                    y = y - insideYreveal + 2 * this.info.Var[0] - 4 * e;
                    circuit.PathLine(x, y);
                    x = x + this.info.Var[1];
                    y = y + e;
                    circuit.PathLine(x, y);
                    y = y - this.info.Var[0];
                    circuit.PathLine(x, y);
                    // The last side mirrors the far y side and ends on the starting point, Var[1]
                    // outside the grown corner on both axes.
                    x = x - this.info.Var[0];
                    circuit.PathLine(x, y);
                    x = x + e;
                    y = y + this.info.Var[1];
                    circuit.PathLine(x, y);
                    x = x - insideXreveal + 2 * this.info.Var[0] - 4 * e;
                    circuit.PathLine(x, y);
                    x = x + e;
                    y = y - this.info.Var[1];
                    circuit.PathLine(x, y);
                    x = x - this.info.Var[0];
                    circuit.PathLine(x, y);
                }
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                reveal += this.NextReveal(n);

                circuits.Insert(0, circuit);
            }
            return circuits;
        }

        /// <summary>
        /// Outermost layer only: the square-step form of Template608, with the corners Var[1]
        /// outside the grown rectangle and the middle runs on it.
        /// </summary>
        private Circuits Template612()
        {
            if (this.info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;
            float reveal = 0;

            for (int m = 0; m < info.NumOfLayers; m++)
            {
                int n = info.NumOfLayers - m - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
                circuit.Path.StartFigure();

                if (m != info.NumOfLayers - 1)
                {
                    float left = this.info.BorderX - reveal;
                    float top = this.info.BorderYBottom - reveal;
                    float right = this.info.BorderX + this.info.InsideX + reveal;
                    float bottom = this.info.BorderYBottom + this.info.InsideY + reveal;
                    circuit.PathRect(left, top, right, bottom);
                }
                if (m == info.NumOfLayers - 1)
                {
                    float insideXreveal = this.info.InsideX + 2 * reveal;
                    float insideYreveal = this.info.InsideY + 2 * reveal;
                    // The square tabs reach out by Var[1] past the opening, so the start and both
                    // long runs are moved out to match.
                    float x = this.info.BorderX - reveal - this.info.Var[1];
                    float y = this.info.BorderYBottom - this.info.Var[1] - reveal;
                    circuit.PathStart(x, y);
                    y = y + this.info.Var[0];
                    circuit.PathLine(x, y);
                    // This square step moves in by Var[1], bringing the middle run onto the line
                    // BorderX − reveal.
                    x = x + this.info.Var[1];
                    circuit.PathLine(x, y);
                    // Var[0] + this run + Var[0] is insideYreveal + 2*Var[1], so the side spans
                    // from Var[1] below the grown rectangle to Var[1] above it.
                    y = y + insideYreveal - 2 * this.info.Var[0] + 2*this.info.Var[1];
                    circuit.PathLine(x, y);
                    x = x - this.info.Var[1];
                    circuit.PathLine(x, y);
                    y = y + this.info.Var[0];
                    circuit.PathLine(x, y);
                    x = x + this.info.Var[0];
                    circuit.PathLine(x, y);
                    // On the far y side the step goes down by Var[1], putting that middle run on
                    // the grown rectangle's far y edge.
                    y = y - this.info.Var[1];
                    circuit.PathLine(x, y);
                    x = x + insideXreveal - 2 * this.info.Var[0] + 2*this.info.Var[1];
                    circuit.PathLine(x, y);
                    y = y + this.info.Var[1];
                    circuit.PathLine(x, y);
                    x = x + this.info.Var[0];
                    circuit.PathLine(x, y);
                    y = y - this.info.Var[0];
                    circuit.PathLine(x, y);
                    // Down the far x side the step goes back toward lower x, so the middle run
                    // sits on the grown rectangle's far x edge.
                    x = x - this.info.Var[1];
                    circuit.PathLine(x, y);
                    y = y - insideYreveal + 2 * this.info.Var[0] - 2 * this.info.Var[1];
                    circuit.PathLine(x, y);
                    x = x + this.info.Var[1];
                    circuit.PathLine(x, y);
                    y = y - this.info.Var[0];
                    circuit.PathLine(x, y);
                    x = x - this.info.Var[0];
                    circuit.PathLine(x, y);
                    // The last side steps up onto the BorderYBottom edge of the grown rectangle,
                    // runs back, then steps down to the starting point.
                    y = y + this.info.Var[1];
                    circuit.PathLine(x, y);
                    x = x - insideXreveal + 2 * this.info.Var[0] - 2 * this.info.Var[1];
                    circuit.PathLine(x, y);
                    y = y - this.info.Var[1];
                    circuit.PathLine(x, y);
                    x = x - this.info.Var[0];
                    circuit.PathLine(x, y);
                }
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                reveal += this.NextReveal(n);

                circuits.Insert(0, circuit);
            }
            return circuits;
        }

        /// <summary>
        /// Outermost layer only: each corner is cut as a staircase of cuts steps, each Var[0]
        /// across and Var[0] up. Here Var[1] is read as a step count rather than as a length.
        /// </summary>
        private Circuits Template613()
        {
            if (this.info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;
            float reveal = 0;
            // A step count of zero or less draws no steps, leaving a rectangle; a fractional value
            // is cut down to a whole number of steps by the cast.
            int cuts = info.Var[1] > 0 ? (int)info.Var[1] : 0;

            // cuts does not depend on the layer, so it is worked out once before the loop and
            // shared by every pass.
            for (int m = 0; m < info.NumOfLayers; m++)
            {
                int n = info.NumOfLayers - m - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[n]), n);
                circuit.Path.StartFigure();

                if (m != info.NumOfLayers - 1)
                {
                    float left = this.info.BorderX - reveal;
                    float top = this.info.BorderYBottom - reveal;
                    float right = this.info.BorderX + this.info.InsideX + reveal;
                    float bottom = this.info.BorderYBottom + this.info.InsideY + reveal;
                    circuit.PathRect(left, top, right, bottom);
                }
                if (m == info.NumOfLayers - 1)
                {
                    float insideXreveal = this.info.InsideX + 2 * reveal;
                    float insideYreveal = this.info.InsideY + 2 * reveal;
                    // The start is on the BorderX side of the grown rectangle, just above the
                    // staircase at the low-x, low-y corner.
                    float x = this.info.BorderX - reveal;
                    // The start is raised by cuts*Var[0], so that the full staircase of cuts
                    // steps, each Var[0] by Var[0], fits into every corner. With cuts 3 and Var[0]
                    // 0.5, each corner takes 1.5 on each axis.
                    float y = this.info.BorderYBottom + this.info.Var[0] * cuts - reveal;
                    circuit.PathStart(x, y);
                    // For the inner edge to keep a positive length, the opening plus twice the
                    // reveal must be larger than 2*cuts*Var[0].
                    y = y + insideYreveal - 2 * cuts * this.info.Var[0];
                    circuit.PathLine(x, y);
                    // Each step moves across and then up by Var[0]. The order of x and y flips
                    // from corner to corner, so that every step turns the same way around the
                    // loop.
                    for (int i = 1; i <= cuts; i++)
                    {
                        x = x + this.info.Var[0];
                        circuit.PathLine(x, y);
                        y = y + this.info.Var[0];
                        circuit.PathLine(x, y);
                    }
                    // With InsideX 8, reveal 0.5, cuts 3 and Var[0] 0.5, this run is 9 − 3 = 6,
                    // and the two staircases add 1.5 each, so the side spans 9.
                    x = x + insideXreveal - 2 * cuts * this.info.Var[0];
                    circuit.PathLine(x, y);
                    for (int i = 1; i <= cuts; i++)
                    {
                        y = y - this.info.Var[0];
                        circuit.PathLine(x, y);
                        x = x + this.info.Var[0];
                        circuit.PathLine(x, y);
                    }
                    // Each straight edge is shorter than the grown rectangle by one staircase
                    // width at each end, which the staircases on either side make up.
                    y = y - insideYreveal + 2 * cuts * this.info.Var[0];
                    circuit.PathLine(x, y);
                    for (int i = 1; i <= cuts; i++)
                    {
                        x = x - this.info.Var[0];
                        circuit.PathLine(x, y);
                        y = y - this.info.Var[0];
                        circuit.PathLine(x, y);
                    }
                    // After this run and the last staircase, the path is back on the starting
                    // point.
                    x = x - insideXreveal + 2 * cuts * this.info.Var[0];
                    circuit.PathLine(x, y);
                    for (int i = 1; i <= cuts; i++)
                    {
                        y = y + this.info.Var[0];
                        circuit.PathLine(x, y);
                        x = x - this.info.Var[0];
                        circuit.PathLine(x, y);
                    }
                }
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                reveal += this.NextReveal(n);

                circuits.Insert(0, circuit);
            }
            return circuits;
        }

        /// <summary>
        /// Every layer gets a pointed-corner outline, set by depth and corner and not only for the
        /// outermost layer. For each layer the reveal is turned into offset, which moves each
        /// corner's apex, and shiftX and shiftY, which move where each corner cut meets the edges.
        /// </summary>
        private Circuits Template614()
        {
            if (this.info == null)
                return null;

            Circuits circuits = new Circuits();
            Circuit circuit;
            float reveal = 0;
            
            int layer;

            float x;
            
            float offset = 0;
            float y = 0;
            
            float corner = 0;
            float halfCorner = 0;
            float depth = 0;
            // extraX and extraY start at 0 and are set only in the negative-depth overlap case;
            // since they are declared outside the layer loop, a value set there is still held on
            // later layers.
            float extraX = 0;
            float extraY = 0;
            float shiftX = 0;
            float shiftY = 0;
            // startX, endX, startY and endY are the positions, measured from the opening's low
            // corner, where the corner cuts meet each straight side run; comparing them decides
            // whether that run is drawn.
            float startX = 0;
            float endX = 0;
            float startY = 0;
            float limit = 0;
            float endY = 0;

            // The limit is half of the shorter inside side. For an opening of 6 by 9 it is 3.
            if (this.info.InsideX < this.info.InsideY)
                limit = this.info.InsideX / 2f;
            else
                limit = this.info.InsideY / 2f;
            

            // Depth and corner are clamped to half the smaller opening side, so that corner
            // features from opposite sides can never cross. For an opening of 8 by 10 the limit is
            // 4.
            if ((depth = this.info.Var[0]) > limit)
                depth = limit;

            // A negative corner is raised to zero, which makes the layer a plain rectangle; depth
            // alone may stay negative, because that choice turns the point outward.
            if ((corner = this.info.Var[1]) > limit)
                corner = limit;
            else if (corner < 0)
                corner = 0;
            // With corner 2, halfCorner is 1. A depth of exactly 1 puts the apex at (1, 1), on the
            // straight line between the cut ends at (2, 0) and (0, 2), so the corner is a flat 45°
            // chamfer.
            halfCorner = corner / 2f;

            // depth, corner and halfCorner are fixed before the loop, so every layer uses the same
            // shape and only the reveal changes from pass to pass.
            for (int n = 0; n < this.info.NumOfLayers; n++)
            {
                layer = this.info.NumOfLayers - n - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(this.info.Bevels[layer]), layer);
                circuit.Path.StartFigure();

                // Every branch below sets offset and shift, which grow the shape outward by the
                // current reveal while keeping each edge at a constant distance from the same edge
                // on the layer inside it.
                if (depth != 0 && corner != 0)
                {
                    // With depth equal to corner the notch edges run straight along the axes, so
                    // each point moves out by exactly the reveal on both axes.
                    if (depth == corner)
                    {
                        offset = reveal;
                        shiftX = shiftY = reveal;
                    }
                    else if (depth == halfCorner)
                    {
                        offset = 0;
                        // 0.4142 is √2 − 1, the tangent of 22.5°. Offsetting the chamfer from
                        // (corner, 0) to (0, corner) outward by the reveal gives the line x + y =
                        // corner − 1.4142*reveal, which meets the edge y = −reveal at x = corner −
                        // 0.4142*reveal. With reveal 1 and corner 2, the cut ends 1.5858 from the
                        // opening corner.
                        shiftX = shiftY = reveal * 0.4142f;
                    }
                    else if (depth < 0)
                    {
                        // With a negative depth the points bow outward; offset pulls the corner
                        // apex in by the reveal measured along the 45° diagonal, so each layer's
                        // outline stays parallel to the one inside it.
                        offset = 0.7071f * reveal / cos(0.75f * (float)Math.PI - atan((corner - depth) / -depth));
                        // For a negative depth the tangent here is positive, so shift comes out
                        // zero or negative and the cut ends move away from the corner as the
                        // reveal grows. With depth −1, corner 2 and reveal 1, shift is about
                        // −0.162, so startY is about 2.162.
                        shiftX = shiftY = -reveal / tan(0.5f * ((float)Math.PI - atan(-depth / (corner - depth))));
                        startY = corner - shiftY;
                        endY = this.info.InsideY - corner + shiftY;
                        startX = corner - shiftX;
                        endX = this.info.InsideX - corner + shiftX;
                        // When the corner cuts on both ends of an edge run past each other, the
                        // straight run between them is dropped and the overlap is split evenly
                        // between the two ends. extraX carries the slope of the point edge so the
                        // apex moves out to match.
                        if (startY > endY)
                        {
                            // With InsideY 4, corner 2, depth −1 and reveal 1, startY is about
                            // 2.162 and endY about 1.838. Half the overlap, 0.162, is added to
                            // shiftY, bringing it to 0 so both cuts meet at y 2, the middle of the
                            // side, and extraX is 0.162 × 1/3, about 0.054.
                            extraX = (startY - endY) / 2 * (-depth / (corner - depth));
                            shiftY += (startY - endY) / 2;
                        }
                        if (startX > endX)
                        {
                            extraY = (startX - endX) / 2 * (-depth / (corner - depth));
                            shiftX += (startX - endX) / 2;
                        }
                    }
                    else if (depth > corner)
                    {
                        // When depth is greater than corner the point goes inward past the corner;
                        // offset is the reveal turned through the angle of the point edge, taken
                        // relative to the 45° diagonal.
                        offset = 0.7071f * reveal / sin(atan(depth / (depth - corner)) - 0.7854f);
                        // With depth 3, corner 2 and reveal 1, offset is about 1.581 and shift
                        // about 1.387, so the apex moves from 3 to about 1.419 from the opening
                        // corner. Because offset grows faster than the reveal, depth + reveal −
                        // offset falls to 0 at a reveal of about 5.16, where the fallback below
                        // takes over.
                        shiftX = shiftY = (depth - offset + reveal) / (depth / (depth - corner)) + offset - depth + corner;

                    }
                    else
                    {
                        // Between zero and corner, the shift comes from the half-angle between the
                        // edge and the point side; the offset formula then depends on which side
                        // of the half-corner case the depth lies.
                        shiftX = shiftY = -reveal / tan(((float)Math.PI - atan(depth / (depth - corner))) / 2f);
                        if (depth > halfCorner)
                            offset = 0.7071f * reveal / cos(0.7854f - atan((corner - depth) / depth));
                        else
                            offset = 0.7071f * reveal / sin(0.75f * (float)Math.PI - atan((corner - depth) / depth));
                    }
                   
                }
                // These cases fall back to a plain rectangle grown by the reveal: no depth, no
                // corner, or a deep inward point that the reveal has already used up.
                if (depth == 0 || corner == 0 || (depth > corner && depth + reveal - offset <= 0f))
                {
                    // The fallback traces the opening grown by the reveal from its low-x, low-y
                    // corner: up the BorderX side, across the far y side, down the far x side and
                    // back.
                    x = this.info.BorderX - reveal;
                    y = this.info.BorderYBottom - reveal;
                    circuit.PathStart(x, y);
                    y = this.info.BorderYBottom + this.info.InsideY + reveal;
                    circuit.PathLine(x, y);
                    x = this.info.BorderX + this.info.InsideX + reveal;
                    circuit.PathLine(x, y);
                    y = this.info.BorderYBottom - reveal;
                    circuit.PathLine(x, y);
                    x = this.info.BorderX - reveal;
                    circuit.PathLine(x, y);
                }
                else
                {
                    // For depth zero or above, the run ends are worked out here; a negative depth
                    // already set them, with the overlap correction, in the branch above.
                    if (depth > 0)
                    {
                        startY = corner - shiftY;
                        endY = this.info.InsideY - corner + shiftY;
                        startX = corner - shiftX;
                        endX = this.info.InsideX - corner + shiftX;
                    }
                    // The outline starts on the BorderYBottom edge where the low-x corner cut
                    // ends. It then visits the apex and the next edge's cut end for each corner in
                    // turn: up the BorderX side, across the far y side, down the far x side and
                    // back along the BorderYBottom edge.
                    x = this.info.BorderX + corner - shiftX;
                    y = this.info.BorderYBottom - reveal - extraY;
                    circuit.PathStart(x, y);
                    // The apex point is left out when depth is half the corner, because there it
                    // would sit on the straight line between its neighbours.
                    if (depth != halfCorner)
                    {
                        // The apex lies on the diagonal from the opening corner, depth − offset in
                        // on both axes; a negative value puts it outside the opening.
                        x = this.info.BorderX + depth - offset;
                        y = this.info.BorderYBottom + depth - offset;
                        circuit.PathLine(x, y);
                    }
                    // After an overlap, extraX pushes this point on the BorderX side further out,
                    // and the matching point on the far x side gets the same push.
                    x = this.info.BorderX - reveal - extraX;
                    y = this.info.BorderYBottom + corner - shiftY;
                    circuit.PathLine(x, y);
                    // The straight side run is drawn only when its ends differ and no overlap
                    // correction was made; otherwise the two corner edges meet at one point.
                    if (startY != endY && extraX == 0)
                    {
                        y = this.info.BorderYBottom + this.info.InsideY - corner + shiftY;
                        circuit.PathLine(x, y);
                    }
                    if (depth != halfCorner)
                    {
                        x = this.info.BorderX + depth - offset;
                        y = this.info.BorderYBottom + this.info.InsideY - depth + offset;
                        circuit.PathLine(x, y);
                    }
                    x = this.info.BorderX + corner - shiftX;
                    // After an overlap, extraY pushes this point on the far y side further out,
                    // and the matching points on the BorderYBottom edge get the same push.
                    y = this.info.BorderYBottom + this.info.InsideY + reveal + extraY;
                    circuit.PathLine(x, y);
                    if (startX != endX && extraY == 0)
                    {
                        x = this.info.BorderX + this.info.InsideX - corner + shiftX;
                        circuit.PathLine(x, y);
                    }
                    if (depth != halfCorner)
                    {
                        // This apex and the next edge point mirror the two at the low-x corners
                        // across the opening's far x edge.
                        x = this.info.BorderX + this.info.InsideX - depth + offset;
                        y = this.info.BorderYBottom + this.info.InsideY - depth + offset;
                        circuit.PathLine(x, y);
                    }
                    x = this.info.BorderX + this.info.InsideX + reveal + extraX;
                    y = this.info.BorderYBottom + this.info.InsideY - corner + shiftY;
                    circuit.PathLine(x, y);
                    if (startY != endY && extraX == 0)
                    {
                        y = this.info.BorderYBottom + corner - shiftY;
                        circuit.PathLine(x, y);
                    }
                    if (depth != halfCorner)
                    {
                        x = this.info.BorderX + this.info.InsideX - depth + offset;
                        y = this.info.BorderYBottom + depth - offset;
                        circuit.PathLine(x, y);
                    }
                    // This is the cut end on the BorderYBottom edge for the far x corner; the run
                    // after it leads back to the starting point.
                    x = this.info.BorderX + this.info.InsideX - corner + shiftX;
                    y = this.info.BorderYBottom - reveal - extraY;
                    circuit.PathLine(x, y);
                    if (startX != endX && extraY == 0)
                    {
                        x = this.info.BorderX + corner - shiftX;
                        circuit.PathLine(x, y);
                    }
                }
                

                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                // Reveal is keyed by the layer index, not by the loop counter; the two count in
                // opposite directions.
                reveal += this.NextReveal(layer);
                circuits.Insert(0, circuit);
            }

            return circuits;
        }
    }
}
