/*
 * Builds the cutting outlines for the fifteen templates of this menu. GetTemplateCircuits stores
 * the supplied info in the shared info field and dispatches by button number to one Template9xx
 * method, which returns a Circuits list, or null when info is null. Each template walks the layers
 * from index NumOfLayers-1 down to 0, growing an outward offset by NextReveal after each layer, so
 * lower indices get larger openings. Templates 901–905 add a separate key shape to layer 0 only,
 * 906–910 cut that key on every layer grown by a NextKeyReveal offset, and 911–915 merge a notch
 * or bump into each layer's bottom edge. Circuits are inserted at index 0, so the list comes back
 * ordered from layer 0 upward.
 */
using System;
using System.Linq;
using System.Drawing;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	/// <summary>
	/// For 901–910, Var[0] is the key's width, Var[1] its height, and Var[2] the gap from the key's
	/// top edge (y = BorderYBottom - Var[2]) down from the opening's bottom edge, so the key sits
	/// at smaller y than the opening. Var[3] is a corner size and Var[4] a step count. For 911–915,
	/// Var[0] is the notch width, Var[1] a signed depth, and Var[2] the distance from the notch's
	/// right end to BorderX+InsideX.
	/// </summary>
	class Menu9 : WizTemplateMenuBase
	{
        /// <summary>
        /// The info field must be set before the switch, because the template methods read the
        /// field and take no parameter. Buttons 1 to 15 map to Template901 to Template915. Any
        /// other value returns null and leaves info replaced.
        /// </summary>
        public override Circuits GetTemplateCircuits(WizTemplateMenuInfo info)
        {
            this.info = info;
            switch (info.CurrentButton)
            {
                case 1: return Template901();
                case 2: return Template902();
                case 3: return Template903();
                case 4: return Template904();
                case 5: return Template905();
                case 6: return Template906();
                case 7: return Template907();
                case 8: return Template908();
                case 9: return Template909();
                case 10: return Template910();
                case 11: return Template911();
                case 12: return Template912();
                case 13: return Template913();
                case 14: return Template914();
                case 15: return Template915();
                default: return null;
            }
        }

		/// <summary>
		/// Each layer gets a plain rectangular opening. Layer 0 also gets a rectangular key of
		/// Var[0] by Var[1], centred horizontally on the opening. Example: BorderX 2, InsideX 10,
		/// Var[0] 4 puts the key from x 5 to 9, centred on x 7 like the opening.
		/// </summary>
		private Circuits Template901()
		{
			if (info == null)
                return null;
            Circuits circuits = new Circuits();
            Circuit circuit;
            float offset = 0;

            for (int iter=0; iter<info.NumOfLayers; iter++)
            {
                // i starts at the last layer, where offset is still 0, so that layer gets the base
                // InsideX by InsideY opening. Each lower index is widened on every side by the
                // reveals summed so far.
                int i=info.NumOfLayers-iter-1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]), i);
                circuit.Path.StartFigure();
                float	xStart = info.BorderX-offset,
		                yStart = info.BorderYBottom-offset,
		                xEnd = info.BorderX+info.InsideX+offset,
		                yEnd = info.BorderYBottom+info.InsideY+offset;
                circuit.PathRect(xStart, yStart, xEnd, yEnd);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                // Inserting at the front reverses the build order, so after the loop the list
                // begins with layer 0.
                circuits.Insert(0, circuit);

                // This is true only on the final pass, when i is 0. The key is therefore cut once,
                // in layer 0, and it ignores offset, so its size does not depend on the reveals.
                if (iter==info.NumOfLayers-1)
                {
                    circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]), i);
                    circuit.Path.StartFigure();
                    xStart = info.BorderX+(info.InsideX-info.Var[0])/2;
                    // The bottom edge is Var[1] + Var[2] below BorderYBottom, so the top edge
                    // (yEnd) lands Var[2] below the opening.
                    yStart = info.BorderYBottom-info.Var[2]-info.Var[1];
                    xEnd = xStart+info.Var[0];
                    yEnd = yStart+info.Var[1];
                    circuit.PathRect(xStart, yStart, xEnd, yEnd);
                    circuit.Path.CloseFigure();
                    circuit.Path.SetMarkers();
                    circuits.Insert(0, circuit);
                }

                // The offset is added after the layer is built, so NextReveal(i) widens the next,
                // lower-index layer and never the one it was read for.
                offset += NextReveal(i);
            }
            return circuits;
        }

        /// <summary>
        /// Same layer loop as Template901, but the layer-0 key is an ellipse fitted in the same
        /// Var[0] by Var[1] rectangle.
        /// </summary>
        private Circuits Template902()
        {
            if (info==null)
                return null;
            Circuits circuits = new Circuits();
            Circuit circuit;
            float offset = 0;

            for (int iter=0; iter<info.NumOfLayers; iter++)
            {
                int i=info.NumOfLayers-iter-1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]), i);
                circuit.Path.StartFigure();
                float	xStart = info.BorderX-offset,
						yStart = info.BorderYBottom-offset,
						xEnd = info.BorderX+info.InsideX+offset,
						yEnd = info.BorderYBottom+info.InsideY+offset;
                circuit.PathRect(xStart, yStart, xEnd, yEnd);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Insert(0, circuit);

                // If either axis is zero, the key is left out entirely rather than passing a
                // zero-size rectangle to EllipseToSplines.
                if (iter==info.NumOfLayers-1 && info.Var[0]!=0 && info.Var[1]!=0)
                {
                    circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]),i);
                    circuit.Path.StartFigure();
                    circuit.EllipseToSplines(new RectangleF(info.BorderX+info.InsideX/2-info.Var[0]/2,
						                                    info.BorderYBottom-info.Var[2]-info.Var[1],
						                                    info.Var[0], info.Var[1]));
                    circuit.Path.CloseFigure();
                    // The ellipse's point order is reversed after closing, before SetMarkers runs
                    // on it.
                    circuit.Path.Reverse();
                    circuit.Path.SetMarkers();
                    circuits.Insert(0, circuit);
                }

                offset += NextReveal(i);
            }
            return circuits;
        }

        /// <summary>
        /// The layer-0 key is the Var[0] by Var[1] rectangle with each corner cut off by a
        /// 45-degree chamfer of Var[3] along both sides. Example: Var[0] 6, Var[1] 4, Var[3] 1
        /// leaves a top edge 4 long and side edges 2 long.
        /// </summary>
        private Circuits Template903()
		{
            if (info==null)
				return null;
            Circuits circuits = new Circuits();
            Circuit circuit;
            float offset = 0;

            for (int iter=0; iter<info.NumOfLayers; iter++)
            {
                int i=info.NumOfLayers-iter-1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]), i);
                circuit.Path.StartFigure();
                float	xStart = info.BorderX-offset,
		                yStart = info.BorderYBottom-offset,
		                xEnd = info.BorderX+info.InsideX+offset,
		                yEnd = info.BorderYBottom+info.InsideY+offset;
                circuit.PathRect(xStart, yStart, xEnd, yEnd);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Insert(0, circuit);

                if (iter==info.NumOfLayers-1)
                {
                    circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]), i);
                    circuit.Path.StartFigure();
                    xStart = info.BorderX+(info.InsideX-info.Var[0])/2;
                    // The outline starts on the left side, Var[3] above the key's bottom corner,
                    // and runs clockwise in x/y terms: up, over the top, down the right side, and
                    // back along the bottom.
                    yStart = info.BorderYBottom+info.Var[3]-info.Var[2]-info.Var[1];
                    circuit.PathStart(xStart, yStart);
                    yStart = info.BorderYBottom-info.Var[2]-info.Var[3];
                    circuit.PathLine(xStart, yStart);
                    xStart = info.BorderX+(info.InsideX-info.Var[0])/2+info.Var[3];
                    yStart = info.BorderYBottom-info.Var[2];
                    circuit.PathLine(xStart, yStart);
                    xStart = info.BorderX+(info.InsideX-info.Var[0])/2+info.Var[0]-info.Var[3];
                    circuit.PathLine(xStart, yStart);
                    xStart += info.Var[3];
                    yStart -= info.Var[3];
                    circuit.PathLine(xStart, yStart);
                    yStart = info.BorderYBottom-info.Var[2]-info.Var[1]+info.Var[3];
                    circuit.PathLine(xStart, yStart);
                    xStart -= info.Var[3];
                    yStart -= info.Var[3];
                    circuit.PathLine(xStart, yStart);
                    xStart = info.BorderX+(info.InsideX-info.Var[0])/2+info.Var[3];
                    circuit.PathLine(xStart, yStart);
                    xStart -= info.Var[3];
                    yStart = info.BorderYBottom+info.Var[3]-info.Var[2]-info.Var[1];
                    circuit.PathLine(xStart, yStart);
                    circuit.Path.CloseFigure();
                    circuit.Path.SetMarkers();
                    circuits.Insert(0, circuit);
                }

                offset += NextReveal(i);
            }
            return circuits;
        }

        /// <summary>
        /// The layer-0 key is a rounded slot Var[0] long and Var[1] high, whose ends are
        /// half-circles of diameter Var[1]. Example: Var[0] 8, Var[1] 2 gives straight top and
        /// bottom edges 6 long.
        /// </summary>
        private Circuits Template904()
		{
            if (info==null)
				return null;
			Circuits circuits=new Circuits();
			Circuit circuit;
			float offset=0;

			for (int iter=0; iter<info.NumOfLayers; iter++)
			{
				int i=info.NumOfLayers-iter-1;
				circuit=new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]),i);
				circuit.Path.StartFigure();
				float	xStart=info.BorderX-offset,
						yStart=info.BorderYBottom-offset,
						xEnd=info.BorderX+info.InsideX+offset,
						yEnd=info.BorderYBottom+info.InsideY+offset;
                circuit.PathRect(xStart, yStart, xEnd, yEnd);
				circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
				circuits.Insert(0,circuit);

				if (iter==info.NumOfLayers-1)
				{
					circuit=new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]),i);
					circuit.Path.StartFigure();
					// This starts Var[1]/2 in from the key's left edge L = BorderX + (InsideX -
					// Var[0])/2, where the left half-circle meets the bottom edge.
					xStart=info.BorderX+(info.InsideX-info.Var[0]+info.Var[1])/2;
					yStart=info.BorderYBottom-info.Var[2]-info.Var[1];
					circuit.PathStart(xStart,yStart);
					yEnd=yStart+info.Var[1]/2;
					xEnd=xStart-info.Var[1]/2;
					yStart+=info.Var[1];
					// Each arc is given the extreme mid-height point of its end (x = L on the
					// left, L + Var[0] on the right) and the point where it rejoins the straight
					// edge.
					circuit.PathArc(xEnd,yEnd,xStart,yStart);
					xStart+=info.Var[0]-info.Var[1];
					circuit.PathLine(xStart,yStart);
					xEnd+=info.Var[0];
					yStart-=info.Var[1];
					circuit.PathArc(xEnd,yEnd,xStart,yStart);
					xStart-=info.Var[0]-info.Var[1];
					circuit.PathLine(xStart,yStart);
					circuit.Path.CloseFigure();
					circuit.Path.SetMarkers();
					circuits.Insert(0,circuit);
				}

				offset+=NextReveal(i);
			}
			return circuits;
        }

        /// <summary>
        /// The layer-0 key is a Var[0] by Var[1] rectangle whose four corners are cut into
        /// staircases of recesses steps, each Var[3] wide and high. With no steps it is a plain
        /// rectangle.
        /// </summary>
        private Circuits Template905()
		{
            if (info==null)
				return null;
			Circuits circuits=new Circuits();
			Circuit circuit;
			float offset=0;
			int i,j;
            // A fractional count is truncated (2.7 gives 2), and zero or negative Var[4] gives no
            // steps.
            int recesses = info.Var[4] > 0 ? (int)info.Var[4] : 0;

			for (int iter=0; iter<info.NumOfLayers; iter++)
			{
				i=info.NumOfLayers-iter-1;
				circuit=new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]),i);
				circuit.Path.StartFigure();
				float	xStart=info.BorderX-offset,
						yStart=info.BorderYBottom-offset,
						xEnd=info.BorderX+info.InsideX+offset,
						yEnd=info.BorderYBottom+info.InsideY+offset;
                circuit.PathRect(xStart, yStart, xEnd, yEnd);
				circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
				circuits.Insert(0,circuit);
				
				if (iter==info.NumOfLayers-1)
				{
					circuit=new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]),i);
					circuit.Path.StartFigure();
					xStart=info.BorderX+(info.InsideX-info.Var[0])/2;
					// The start point is raised by the total step height so that the left edge,
					// shortened by 2*Var[3]*recesses, leaves room for a staircase at both of its
					// ends.
					yStart=info.BorderYBottom-info.Var[1]-info.Var[2]+info.Var[3]*recesses;
					circuit.PathStart(xStart,yStart);
					yStart+=info.Var[1]-2*info.Var[3]*recesses;
					circuit.PathLine(xStart,yStart);						//1L
					// Each step moves Var[3] inward and then Var[3] along, so after the loop the
					// path stands recesses*Var[3] in from the corner on both axes. Example: 2
					// steps of 0.5 end 1 unit in each way.
					for (j=0; j<recesses; j++)
					{
						xStart+=info.Var[3];
						circuit.PathLine(xStart,yStart);
						yStart+=info.Var[3];
						circuit.PathLine(xStart,yStart);
					}
					xStart+=info.Var[0]-2*info.Var[3]*recesses;
					circuit.PathLine(xStart,yStart);						//2L
					for (j=0; j<recesses; j++)
					{
						yStart-=info.Var[3];
						circuit.PathLine(xStart,yStart);
						xStart+=info.Var[3];
						circuit.PathLine(xStart,yStart);
					}
					yStart-=info.Var[1]-2*info.Var[3]*recesses;
					circuit.PathLine(xStart,yStart);						//3L
					for (j=0; j<recesses; j++)
					{
						xStart-=info.Var[3];
						circuit.PathLine(xStart,yStart);
						// The bottom-right staircase runs left then down, mirroring the top-left
						// one, so the loops return exactly to the start point.
						yStart-=+info.Var[3];
						circuit.PathLine(xStart,yStart);
					}
					xStart-=info.Var[0]-2*info.Var[3]*recesses;
					circuit.PathLine(xStart,yStart);						//4L
					for (j=0; j<recesses; j++)
					{
						yStart+=info.Var[3];
						circuit.PathLine(xStart,yStart);
						xStart-=+info.Var[3];
						circuit.PathLine(xStart,yStart);	
					}
					circuit.Path.CloseFigure();
					circuit.Path.SetMarkers();
					circuits.Insert(0,circuit);
				}

				offset+=NextReveal(i);						
			}
			return circuits;
        }

        /// <summary>
        /// Like Template901, but the rectangular key is cut in every layer. Its own keyOffset grows
        /// each side of the key as the layers go down in index.
        /// </summary>
        private Circuits Template906()
        {
            if (info == null)
                return null;
            Circuits circuits = new Circuits();
            Circuit circuit;
            float offset = 0;
            float keyOffset = 0;

            for (int iter = 0; iter < info.NumOfLayers; iter++)
            {
                int i = info.NumOfLayers - iter - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]), i);
                circuit.Path.StartFigure();
                float xStart = info.BorderX - offset,
                      yStart = info.BorderYBottom - offset,
                      xEnd = info.BorderX + info.InsideX + offset,
                      yEnd = info.BorderYBottom + info.InsideY + offset;
                circuit.PathRect(xStart, yStart, xEnd, yEnd);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Insert(0, circuit);

                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]), i);
                circuit.Path.StartFigure();
                // Example: Var[0] 4 and keyOffset 0.25 give a key 4.5 wide, still centred, because
                // the width gains 2*keyOffset while the left edge moves out by keyOffset.
                xStart = info.BorderX + (info.InsideX - info.Var[0]) / 2 - keyOffset;
                yStart = info.BorderYBottom - info.Var[2] - info.Var[1] - keyOffset;
                xEnd = xStart + info.Var[0] + 2 * keyOffset;
                yEnd = yStart + info.Var[1] + 2 * keyOffset;
                circuit.PathRect(xStart, yStart, xEnd, yEnd);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Insert(0, circuit);

                offset += NextReveal(i);
                // keyOffset is summed separately from offset, so the key's growth can differ from
                // the opening's growth.
                keyOffset += NextKeyReveal(i);
            }
            return circuits;
        }

        /// <summary>
        /// Elliptical key in every layer, with both axes grown by 2*keyOffset around the same
        /// centre. It is skipped in all layers when either Var[0] or Var[1] is zero.
        /// </summary>
        private Circuits Template907()
        {
            if (info == null)
                return null;
            Circuits circuits = new Circuits();
            Circuit circuit;
            float offset = 0;
            float keyOffset = 0;

            for (int iter = 0; iter < info.NumOfLayers; iter++)
            {
                int i = info.NumOfLayers - iter - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]), i);
                circuit.Path.StartFigure();
                float xStart = info.BorderX - offset,
                      yStart = info.BorderYBottom - offset,
                      xEnd = info.BorderX + info.InsideX + offset,
                      yEnd = info.BorderYBottom + info.InsideY + offset;
                circuit.PathRect(xStart, yStart, xEnd, yEnd);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Insert(0, circuit);

                if (info.Var[0] != 0 && info.Var[1] != 0)
                {
                    circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]), i);
                    circuit.Path.StartFigure();									
                    circuit.EllipseToSplines(
	                    new RectangleF(
		                    info.BorderX+info.InsideX/2-info.Var[0]/2-keyOffset,	//	center-P1
		                    info.BorderYBottom-info.Var[2]-info.Var[1]-keyOffset,	//	baseline-P2
		                    info.Var[0]+keyOffset*2,								//	length
		                    info.Var[1]+keyOffset*2));								//	width
                    circuit.Path.CloseFigure();
                    circuit.Path.Reverse();
                    circuit.Path.SetMarkers();
                    circuits.Insert(0, circuit);
                }

                offset += NextReveal(i);
                keyOffset += NextKeyReveal(i);
            }
            return circuits;
        }

        /// <summary>
        /// Chamfered key in every layer, grown by keyOffset. 0.4142f is 1.4142 - 1, and 0.4142 +
        /// 0.5858 = 1, so every straight edge moves out by exactly keyOffset.
        /// </summary>
        private Circuits Template908()
		{
            if (info == null)
				return null;
			Circuits circuits = new Circuits();
			Circuit circuit;
			float offset = 0;
			float keyOffset=0;

			for (int iter = 0; iter < info.NumOfLayers; iter++)
			{
				int i = info.NumOfLayers - iter - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]), i);
                circuit.Path.StartFigure();
				float	xStart = info.BorderX - offset,
						yStart = info.BorderYBottom - offset,
						xEnd = info.BorderX + info.InsideX + offset,
						yEnd = info.BorderYBottom + info.InsideY + offset;
                circuit.PathRect(xStart, yStart, xEnd, yEnd);
				circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
				circuits.Insert(0, circuit);

                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]), i);
                circuit.Path.StartFigure();
				xStart = info.BorderX + (info.InsideX - info.Var[0]) / 2 - keyOffset;
				yStart = info.BorderYBottom + info.Var[3] - 0.4142f * keyOffset - info.Var[2] - info.Var[1];
                circuit.PathStart(xStart, yStart);
				yStart = info.BorderYBottom - info.Var[2] - info.Var[3] + 0.4142f * keyOffset;
                circuit.PathLine(xStart, yStart);
				xStart = info.BorderX + (info.InsideX - info.Var[0]) / 2 + info.Var[3] - 0.4142f * keyOffset;
				yStart = info.BorderYBottom - info.Var[2] + keyOffset;
                circuit.PathLine(xStart, yStart);
				xStart = info.BorderX + (info.InsideX - info.Var[0]) / 2 + info.Var[0] - info.Var[3] + 0.4142f * keyOffset;
                circuit.PathLine(xStart, yStart);
				// Trace: the top edge ends at L + Var[0] - Var[3] + 0.4142k. Adding the chamfer
				// run Var[3] + 0.5858k reaches L + Var[0] + k, which is the grown right edge. The
				// vertical drop of equal size keeps the chamfer at 45 degrees.
				xStart += info.Var[3] + /*2 - 1.4142*/ 0.5858f * keyOffset;
				yStart -= info.Var[3] + /*2 - 1.4142*/ 0.5858f * keyOffset;
                circuit.PathLine(xStart, yStart);
				yStart=info.BorderYBottom - info.Var[2] - info.Var[1] + info.Var[3] - 0.4142f * keyOffset;
                circuit.PathLine(xStart, yStart);
				xStart -= info.Var[3] + /*2 - 1.4142*/ 0.5858f * keyOffset;
				yStart -= info.Var[3] + /*2 - 1.4142*/ 0.5858f * keyOffset;
                circuit.PathLine(xStart, yStart);
				xStart=info.BorderX + (info.InsideX - info.Var[0]) / 2 + info.Var[3] - 0.4142f * keyOffset;
                circuit.PathLine(xStart, yStart);
				xStart=info.BorderX + (info.InsideX - info.Var[0]) / 2 - keyOffset;
				yStart=info.BorderYBottom + info.Var[3] - 0.4142f * keyOffset - info.Var[2] - info.Var[1];
                circuit.PathLine(xStart, yStart);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Insert(0, circuit);

				offset += NextReveal(i);
				keyOffset += NextKeyReveal(i);
			}
			return circuits;
        }

        /// <summary>
        /// Rounded-slot key in every layer. The straight edges keep their length, Var[0] - Var[1],
        /// while the end arcs grow to radius Var[1]/2 + keyOffset about the same centres.
        /// </summary>
        private Circuits Template909()
		{
			if (info == null)
				return null;
			Circuits circuits = new Circuits();
			Circuit circuit;
			float offset = 0;
			float keyOffset = 0;

			for (int iter = 0; iter < info.NumOfLayers; iter++)
			{
				int i = info.NumOfLayers - iter - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]), i);
                circuit.Path.StartFigure();
				float	xStart = info.BorderX - offset,
						yStart = info.BorderYBottom - offset,
						xEnd = info.BorderX + info.InsideX + offset,
						yEnd = info.BorderYBottom + info.InsideY + offset;
                circuit.PathRect(xStart, yStart, xEnd, yEnd);
				circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
				circuits.Insert(0, circuit);

                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]), i);
                circuit.Path.StartFigure();
                xStart = info.BorderX + (info.InsideX - info.Var[0] + info.Var[1]) / 2;
				yStart = info.BorderYBottom - info.Var[2] - info.Var[1] - keyOffset;
                circuit.PathStart(xStart, yStart);
				// The arc's control point sits keyOffset beyond the key's left edge, at mid-height
				// bottom + Var[1]/2. Its end point is keyOffset above the key's top.
				xEnd=xStart-info.Var[1] / 2 - keyOffset;
				yEnd=yStart+info.Var[1] / 2 + keyOffset;
				yStart=yEnd+info.Var[1]/2 + keyOffset;
                circuit.PathArc(xEnd, yEnd, xStart, yStart);
				xStart=info.BorderX + info.InsideX / 2 + info.Var[0] / 2 - info.Var[1] / 2;
                circuit.PathLine(xStart, yStart);
				xEnd=xStart+info.Var[1] / 2 + keyOffset;
				yStart=yEnd-info.Var[1] / 2 - keyOffset;
                circuit.PathArc(xEnd, yEnd, xStart, yStart);
				xStart=info.BorderX + info.InsideX / 2 - info.Var[0] / 2 + info.Var[1] / 2;
                circuit.PathLine(xStart, yStart);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Insert(0, circuit);

				offset += NextReveal(i);
				keyOffset += NextKeyReveal(i);
			}
			return circuits;
        }

        /// <summary>
        /// Stepped-corner key in every layer. The steps stay Var[3] in size, while the straight
        /// runs gain 2*keyOffset, so the outer edges sit keyOffset beyond L, L + Var[0], the top
        /// and the bottom.
        /// </summary>
        private Circuits Template910()
		{
			if (info == null)
				return null;
			Circuits circuits = new Circuits();
			Circuit circuit;
			float offset = 0;
			float keyOffset = 0;
			int i, j;
			int recesses = info.Var[4] > 0 ? (int)info.Var[4] : 0;

			for (int iter = 0; iter < info.NumOfLayers; iter++)
			{
				i = info.NumOfLayers - iter - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]), i);
                circuit.Path.StartFigure();
				float	xStart = info.BorderX - offset,
                        yStart = info.BorderYBottom - offset,
                        xEnd = info.BorderX + info.InsideX + offset,
                        yEnd = info.BorderYBottom + info.InsideY + offset;
                circuit.PathRect(xStart, yStart, xEnd, yEnd);
				circuit.Path.CloseFigure();
				circuit.Path.SetMarkers();
				circuits.Insert(0, circuit);

                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]), i);
                circuit.Path.StartFigure();
				xStart = info.BorderX + (info.InsideX - info.Var[0]) / 2 - keyOffset;
				yStart = info.BorderYBottom - info.Var[2] - info.Var[1] + info.Var[3] * recesses - keyOffset;
                circuit.PathStart(xStart, yStart);
				// The left edge spans the key height less both staircases, plus keyOffset at each
				// end.
				yStart+=info.Var[1] - 2 * info.Var[3] * recesses + 2 * keyOffset;
                circuit.PathLine(xStart, yStart);
				for (j = 0; j < recesses; j++)
				{
					xStart+=info.Var[3];
                    circuit.PathLine(xStart, yStart);
					yStart+=info.Var[3];
                    circuit.PathLine(xStart, yStart);
				}
				xStart+=info.Var[0] - 2 * info.Var[3] * recesses + 2 * keyOffset;
                circuit.PathLine(xStart, yStart);
				for (j = 0; j < recesses; j++)
				{
					yStart-=info.Var[3];
                    circuit.PathLine(xStart, yStart);
					xStart+=info.Var[3];
                    circuit.PathLine(xStart, yStart);
				}
				yStart-= info.Var[1] - 2 * info.Var[3] * recesses + 2 * keyOffset;
                circuit.PathLine(xStart, yStart);
				for (j = 0; j < recesses; j++)
				{
					xStart -= info.Var[3];
                    circuit.PathLine(xStart, yStart);
					yStart -= info.Var[3];
                    circuit.PathLine(xStart, yStart);
				}
				xStart -= info.Var[0] - 2 * info.Var[3] * recesses + 2 * keyOffset;
                circuit.PathLine(xStart, yStart);
				for (j = 0; j < recesses; j++)
				{
					yStart += info.Var[3];
                    circuit.PathLine(xStart, yStart);
					xStart -= info.Var[3];
                    circuit.PathLine(xStart, yStart);
				}
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Insert(0, circuit);

				offset += NextReveal(i);
				keyOffset += NextKeyReveal(i);
			}
			return circuits;
        }

        /// <summary>
        /// Each layer is one outline: the rectangular opening with a rectangular notch in its
        /// bottom edge, centred at x = BorderX + InsideX - Var[2] - Var[0]/2. Positive Var[1]
        /// extends the notch Var[1] beyond the bottom, and negative Var[1] raises it into the
        /// opening.
        /// </summary>
        private Circuits Template911()
		{
			if (info == null)
				return null;
			Circuits circuits = new Circuits();
			Circuit circuit;
			float offset = 0;
			float reveal = 0;
			float[] x = new float[4];
			float[] y = new float[3];

			// reveal sums the first NumOfLayers-1 entries of Reveal. It is only used by the
			// non-positive branch.
			for (int r = 0; r < info.NumOfLayers - 1; r++)
				reveal += info.Reveal[r];

			for (int iter = 0; iter < info.NumOfLayers; iter++)
			{
				int i = info.NumOfLayers - iter - 1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]), i);
                circuit.Path.StartFigure();

				// The notch is Var[0] + 2*offset wide here, so it widens with the layer, and its
				// depth below each layer's own bottom edge stays Var[1].
				if (info.Var[1] > 0)
				{
					x[0] = info.BorderX - offset;
					x[1] = info.BorderX + info.InsideX - info.Var[2] - info.Var[0] - offset;
					x[2] = info.BorderX + info.InsideX + offset - info.Var[2] ;
					x[3] = info.BorderX + info.InsideX + offset;
					y[0] = info.BorderYBottom - offset;
					y[1] = info.BorderYBottom - offset - info.Var[1];
					y[2] = info.BorderYBottom + info.InsideY + offset;
				}
				else
				{
					x[0] = info.BorderX - offset;
					// Here the width is Var[0] + 2*(reveal - offset), so it narrows as offset
					// grows. Example: with reveal 0.5, a layer at offset 0 gets Var[0] + 1, and
					// one at offset 0.5 gets Var[0]. When Var[1] is 0, y[1] equals y[0] and the
					// notch has no depth.
					x[2] = info.BorderX + info.InsideX - info.Var[2] + reveal - offset;
					x[1] = x[2] - info.Var[0] - 2 * (reveal - offset);
					x[3] = info.BorderX + info.InsideX + offset;
					y[0] = info.BorderYBottom - offset;
					y[1] = info.BorderYBottom - offset - info.Var[1];
					y[2] = info.BorderYBottom + info.InsideY + offset;
				}
				// The path starts at the notch's far-left corner, runs round the opening, and
				// closes back across the notch's far edge.
				circuit.PathStart(x[1], y[1]);
				circuit.PathLine(x[1], y[0]);
				circuit.PathLine(x[0], y[0]);
				circuit.PathLine(x[0], y[2]);
				circuit.PathLine(x[3], y[2]);
				circuit.PathLine(x[3], y[0]);
				circuit.PathLine(x[2], y[0]);
				circuit.PathLine(x[2], y[1]);
				circuit.PathLine(x[1], y[1]);

				circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
				offset += NextReveal(i);

				circuits.Insert(0, circuit);
			}
			return circuits;
        }

        /// <summary>
        /// Like Template911, but the notch is half an ellipse. Var[1] of 0 gives a plain rectangle,
        /// and the sign of Var[1] picks between an arc beyond the bottom edge and an arc rising
        /// into the opening.
        /// </summary>
        private Circuits Template912()
		{
			if (info == null)
				return null;
			Circuits circuits=new Circuits();
			Circuit circuit;
			float offset=0;
			float reveal=0;
			float[] x = new float[4];
			float[] y = new float[4];

			for(int r=0; r<info.NumOfLayers-1; r++)
				reveal+=info.Reveal[r];

			for (int iter=0; iter<info.NumOfLayers; iter++)
			{
				int i=info.NumOfLayers-iter-1;
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]), i);
                circuit.Path.StartFigure();

				if (info.Var[1] == 0)
				{
					float	xStart = info.BorderX - offset,
							yStart = info.BorderYBottom - offset,
							xEnd = info.BorderX + info.InsideX + offset,
							yEnd = info.BorderYBottom + info.InsideY + offset;
                    circuit.PathRect(xStart, yStart, xEnd, yEnd);
				}
				else if (info.Var[1]>0)
				{
					float sizeX = info.Var[0] / 2 + offset;
					float sizeY = info.Var[1] + offset;
					// The angle a = asin(-offset/sizeY) is where the ellipse's vertical term
					// sizeY*sin(a) equals -offset. The start angle -PI - a is its mirror, with
					// cos(-PI - a) = -cos(a). Example: at offset 0, a is 0 and the angles are 0
					// and -PI, a full half-ellipse of width Var[0].
					float startAngle = (float)(-Math.PI - (float)Math.Asin(-offset / sizeY));
					float sweepAngle = (float)Math.Asin(-offset / sizeY);
					x[0] = info.BorderX - offset;
					// x[1] is the ellipse centre x, BorderX + InsideX - Var[2] - Var[0]/2, plus
					// sizeX*cos(a). This is where the arc leaves the bottom edge.
					x[1] = info.BorderX + info.InsideX + sizeX * (float)Math.Cos(sweepAngle) - info.Var[2] - info.Var[0] / 2;
					x[3] = info.BorderX + info.InsideX + offset;
					y[0] = info.BorderYBottom - offset;
					y[1] = info.BorderYBottom + info.InsideY + offset;
					circuit.PathStart(x[0], y[0]);
					circuit.PathLine(x[0], y[1]);
					circuit.PathLine(x[3], y[1]);
					circuit.PathLine(x[3], y[0]);
					circuit.PathLine(x[1], y[0]);
					circuit.PathEllipArc(sizeX, sizeY, sweepAngle, startAngle);
					circuit.PathLine(x[0], y[0]);
				}
				else
				{
					// Both semi-axes grow with reveal - offset, so the arc shrinks as layers go
					// outward. The angle is chosen so that sizeY*sin equals reveal - offset. x[2]
					// and x[1] are the two mirrored points at that height.
					float sizeX = info.Var[0] / 2 + reveal - offset;
					float sizeY = -info.Var[1] + reveal - offset;
					float sweepAngle = (float)Math.Asin((reveal - offset) / sizeY);
					float startAngle = (float)Math.PI - sweepAngle;
					x[0] = info.BorderX - offset;
					x[1] = info.BorderX + info.InsideX - info.Var[2] - info.Var[0] / 2 + sizeX * (float)Math.Cos(startAngle);
					x[2] = info.BorderX + info.InsideX - info.Var[2] - info.Var[0] / 2 + sizeX * (float)Math.Cos(sweepAngle);
					x[3] = info.BorderX + info.InsideX + offset;
					y[0] = info.BorderYBottom - offset;
					y[1] = info.BorderYBottom + info.InsideY + offset;
					circuit.PathStart(x[0], y[0]);
					circuit.PathLine(x[0], y[1]);
					circuit.PathLine(x[3], y[1]);
					circuit.PathLine(x[3], y[0]);
					circuit.PathLine(x[2], y[0]);
					circuit.PathEllipArc(sizeX, sizeY, sweepAngle, startAngle);
					circuit.PathLine(x[0], y[0]);
				}

				circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
				offset += NextReveal(i);

				circuits.Insert(0, circuit);
			}
			return circuits;
        }

        /// <summary>
        /// Like Template911, but the notch has sloped sides. x[2] and x[3] sit |Var[1]| in from
        /// x[1] and x[4], while y[1] is Var[1] from y[0], so each side runs at 45 degrees.
        /// </summary>
        private Circuits Template913()
		{
			if (info == null)
				return null;
			Circuits circuits=new Circuits();
			Circuit circuit;
			float offset=0;
			float reveal=0;
			int i, iter;
			float var;
			float[] x=new float[6];
			float[] y=new float[3];

			// reveal stays 0 unless Var[1] is negative. With positive Var[1], the factor (reveal -
			// offset) reduces to -offset.
			if (info.Var[1] < 0)
			{
				for (int r=0; r < info.NumOfLayers-1; r++)
					reveal += info.Reveal[r];
			}

			for (iter=0; iter < info.NumOfLayers; iter++)
			{
				i=info.NumOfLayers-iter-1;
				circuit=new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]), i);
				circuit.Path.StartFigure();
				
				// var flips the sign of the shift, so the notch mouth widens with offset for
				// positive Var[1] and narrows toward Var[0] for negative Var[1].
				if (info.Var[1]>0)
					var=-1;
				else
					var=1;

				x[0]=info.BorderX-offset;
				x[5]=info.BorderX+info.InsideX+offset;	
				// Example for positive Var[1]: var is -1 and reveal is 0, so x[1] moves left and
				// x[4] right by 0.4142*offset each, and the mouth is Var[0] + 0.8284*offset wide.
				// A Var[1] of 0 makes x[2] equal x[1] and y[1] equal y[0], which flattens the
				// notch.
				x[1]=info.BorderX+info.InsideX-info.Var[2]-info.Var[0]-var*(reveal-offset)*0.4142f;
				x[4]=info.BorderX+info.InsideX-info.Var[2]+var*(reveal-offset)*0.4142f;

				x[2]=x[1]+Math.Abs(info.Var[1]);
				x[3]=x[4]-Math.Abs(info.Var[1]);
				y[0]=info.BorderYBottom-offset;
				y[1]=y[0]-info.Var[1];
				y[2]=info.BorderYBottom+info.InsideY+offset;

				circuit.PathStart(x[0],y[0]);
				circuit.PathLine(x[0],y[2]);
				circuit.PathLine(x[5],y[2]);
				circuit.PathLine(x[5],y[0]);
				circuit.PathLine(x[4],y[0]);
				circuit.PathLine(x[3],y[1]);
				circuit.PathLine(x[2],y[1]);
				circuit.PathLine(x[1],y[0]);
				circuit.PathLine(x[0],y[0]);
	
                circuit.Path.CloseFigure();  
                circuit.Path.SetMarkers();  
				offset += NextReveal(i);
				
				circuits.Insert(0,circuit);
			}
			return circuits;
        }

        /// <summary>
        /// Bottom-edge notch whose corners are circular arcs, drawn round the opening starting at
        /// its top-left corner. A positive Var[1] cuts a notch below the edge, a negative one a
        /// bump into the opening, and 0 leaves a rectangle.
        /// </summary>
        private Circuits Template914()
		{
			if (info == null)
				return null;
			Circuits circuits=new Circuits();
			Circuit circuit;
			float offset=0;
			float reveal=0;
			int i, iter;
			float x, y;
			float inX=0, inY=0;

			if (info.Var[1]<0)
			{
				for (int r=0; r < info.NumOfLayers-1; r++)
					reveal += info.Reveal[r];

				// inX/inY is the centre of the right corner circle for the negative case, |Var[1]|
				// left of the notch's right end and reveal below BorderYBottom.
				inX = info.BorderX + info.InsideX - info.Var[2] + info.Var[1];
				inY = info.BorderYBottom - reveal;
			}

			for (iter=0; iter < info.NumOfLayers; iter++)
			{
				i=info.NumOfLayers-iter-1;
				circuit=new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]), i);
				circuit.Path.StartFigure();

				float rx, ry, baseline;

				x=info.BorderX-offset;
				y=info.BorderYBottom+info.InsideY+offset;
				circuit.PathStart(x,y);
		
				x+=info.InsideX+2*offset;
				circuit.PathLine(x,y);
		
				y-=info.InsideY+2*offset;
				circuit.PathLine(x,y);
				
				if(info.Var[1] > 0)
				{
					// The right arc lies on a circle of radius Var[1] + offset centred at (BorderX
					// + InsideX - Var[2] - Var[1], BorderYBottom). This x is where that circle
					// crosses the layer's bottom line y = BorderYBottom - offset. At offset 0, the
					// square root is Var[1] and x is BorderX + InsideX - Var[2].
					x=info.BorderX+info.InsideX-info.Var[2]-info.Var[1]+(float)Math.Sqrt(info.Var[1]*(info.Var[1]+2*offset));
					circuit.PathLine(x,y);

					x=info.BorderX+info.InsideX-info.Var[2]-info.Var[1];
					baseline=y-info.Var[1]/2;
					// The control point is on the same circle at height baseline, half of Var[1]
					// below the layer's bottom edge. The arc ends at the circle's lowest point,
					// directly below its centre.
					rx=x+(float)Math.Sqrt((info.Var[1]+offset)*(info.Var[1]+offset)-(baseline-info.BorderYBottom)*(baseline-info.BorderYBottom));
					y-=info.Var[1];
					circuit.PathArc(rx,baseline,x,y);
					x-=info.Var[0]-2*info.Var[1];
					circuit.PathLine(x,y);
					
					// Mirroring rx about x = (BorderX + InsideX - Var[2]) - Var[0]/2 gives the
					// left arc's control point, so both corners are symmetric about the notch
					// centre.
					rx=2*(info.BorderX+info.InsideX-info.Var[2])-info.Var[0]-rx;
					x-=(float)Math.Sqrt(info.Var[1]*(info.Var[1]+2*offset));
					y+=info.Var[1];
					circuit.PathArc(rx,baseline,x,y);
					x=info.BorderX-offset;
					circuit.PathLine(x,y);
	
					y=info.BorderYBottom+info.InsideY+offset;
					circuit.PathLine(x,y);
				}
				else if(info.Var[1] < 0)
				{
					// The radius is |Var[1]| + reveal - offset. Because the centre is reveal below
					// BorderYBottom, the bump's top lands |Var[1]| above each layer's bottom edge.
					ry=-info.Var[1]+reveal-offset;
					x=inX+(float)Math.Sqrt(ry*ry-(y-inY)*(y-inY));
					circuit.PathLine(x,y);

					// This is the circle point at mid-height between the current y and the circle
					// top: (rx - inX)^2 = ry^2 - ((d + ry)/2)^2 with d = y - inY, which factors to
					// (ry - d)(3ry + d)/4.
					rx=inX+(float)Math.Sqrt((3*ry-inY+y)*(ry+inY-y))/2;
					baseline=(y+inY+ry)/2;
					x=inX;
					y=inY+ry;
					circuit.PathArc(rx,baseline,x,y);

					// The flat top of the bump is Var[0] - 2*|Var[1]| long. The left corner circle
					// is centred that far left of inX.
					x-=info.Var[0]+2*info.Var[1];
					circuit.PathLine(x,y);
					
					rx=2*inX-info.Var[0]-2*info.Var[1]-rx;
					y=info.BorderYBottom-offset;
					x=inX-info.Var[0]-2*info.Var[1]-(float)Math.Sqrt(ry*ry-(y-inY)*(y-inY));
					circuit.PathArc(rx,baseline,x,y);
	
					x=info.BorderX-offset;
					circuit.PathLine(x,y);

					y=info.BorderYBottom+info.InsideY+offset;
					circuit.PathLine(x,y);
				}
				else
				{
					// With Var[1] zero, the bottom edge runs straight to the left side and the
					// shape closes as a rectangle.
					x=info.BorderX-offset;
					circuit.PathLine(x,y);

					y=info.BorderYBottom+info.InsideY+offset;
					circuit.PathLine(x,y);
				}

	            circuit.Path.CloseFigure(); 
                circuit.Path.SetMarkers();
				offset += NextReveal(i);

				circuits.Insert(0,circuit);
			}
			return circuits;
        }

        /// <summary>
        /// Bottom-edge notch with stepped inner corners, built as one outline per layer. It runs
        /// from the bottom-left corner up, across and down, then through the notch. The notch's
        /// inner corners are staircases of recesses steps of Var[3].
        /// </summary>
        private Circuits Template915()
		{
			if (info == null)
				return null;
			Circuits circuits=new Circuits();
			Circuit circuit;
			float offset=0;
			float reveal=0;
			int i;
            int recesses = info.Var[4] > 0 ? (int)info.Var[4] : 0;

			for (short r=0; r < info.NumOfLayers-1; r++)
				reveal+=info.Reveal[r];

			float x,y; 

			for (short iter=0; iter < info.NumOfLayers; iter++)
			{
				int j;
				i=info.NumOfLayers - iter - 1;
				circuit=new Circuit(CMCTool.ToolFromBevelType(info.Bevels[i]), i);
				circuit.Path.StartFigure();

				x=info.BorderX-offset;
				y=info.BorderYBottom-offset;
				circuit.PathStart(x,y);

				y=info.BorderYBottom+info.InsideY+offset;
				circuit.PathLine(x,y);
		
				x=info.BorderX+info.InsideX+offset;
				circuit.PathLine(x,y);

				y=info.BorderYBottom-offset;
				circuit.PathLine(x,y);
				
				// For positive Var[1], the notch extends Var[1] below each layer's bottom edge.
				// Its sides sit offset beyond BorderX + InsideX - Var[2] and Var[0] further left,
				// so it widens by 2*offset per layer.
				if (info.Var[1] > 0)
				{
					x-=info.Var[2];
					circuit.PathLine(x,y);

					// The right side drops short of the full depth by the staircase height, so the
					// steps finish exactly at depth Var[1].
					y=y-info.Var[1]+info.Var[3]*recesses;
					circuit.PathLine(x,y);
		
					for (j=0; j < recesses; j++)
					{
						x-=info.Var[3];
						circuit.PathLine(x,y);
						y-=info.Var[3];
						circuit.PathLine(x,y);
					}
			
					// Subtracting both staircases keeps the total notch width at Var[0] +
					// 2*offset.
					x-=info.Var[0]+offset*2-2*info.Var[3]*recesses;
					circuit.PathLine(x,y);
		
					for (j=0; j < recesses; j++)
					{
						y+=info.Var[3];
						circuit.PathLine(x,y);
						x-=info.Var[3];
						circuit.PathLine(x,y);
					}
				}
				else
				{
					// Otherwise the notch rises |Var[1]| into the opening. Its right side is at
					// BorderX + InsideX - Var[2] + reveal - offset, so its width Var[0] +
					// 2*(reveal - offset) narrows as offset grows, as in Template911.
					x-=offset;
					x-=info.Var[2];
					x=x+reveal-offset;
					circuit.PathLine(x,y);
					y=y-info.Var[1]-info.Var[3]*recesses;
					circuit.PathLine(x,y);
		
					for (j=0; j < recesses; j++)
					{
						x-=info.Var[3];
						circuit.PathLine(x,y);
						y+=info.Var[3];
						circuit.PathLine(x,y);
					}
			
					// The width again subtracts both staircases, leaving the left side reveal -
					// offset beyond the notch's left end.
					x-=info.Var[0]-2*info.Var[3]*recesses+2*(reveal-offset);
					circuit.PathLine(x,y);
		
					for (j=0; j < recesses; j++)
					{
						y-=info.Var[3];
						circuit.PathLine(x,y);
						x-=info.Var[3];
						circuit.PathLine(x,y);
					}
				}
				// Both branches rejoin the layer's bottom edge at the notch's left side, then
				// return to the starting corner.
				y=info.BorderYBottom-offset;
				circuit.PathLine(x,y);

				x=info.BorderX-offset;
				circuit.PathLine(x,y);

				
				circuit.Path.CloseFigure();  
                circuit.Path.SetMarkers();
				offset += NextReveal(i);

				circuits.Insert(0,circuit);
			}
			return circuits;
        }
	}
}
