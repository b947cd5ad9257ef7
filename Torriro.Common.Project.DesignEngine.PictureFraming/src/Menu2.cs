/*
 * Builds cutting outlines for one menu of templates. GetTemplateCircuits stores the given settings
 * in the shared info field, then sends button numbers 1 to 14 to Template201 through Template214;
 * any other number returns null. Most templates walk the layers from the highest index down to 0.
 * For each layer they create a Circuit with the tool for that layer's bevel and trace one closed
 * figure whose edges sit totalReveal outside the rectangle BorderX, BorderYBottom, InsideX,
 * InsideY. They then add NextReveal, so the next outline is larger. Circuits are inserted at the
 * front, so layer 0 comes first, preceded by any extra pieces added on the last pass. Template204,
 * 206, 207, 208 and 210 change info.Var: 204 restores every entry it changes, while the others
 * leave some entries changed.
 */
using System;


namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    /// <summary>
    /// All templates, NotchSub and OneBox read their settings through the info field, so
    /// GetTemplateCircuits must assign it first; a template that finds info null returns null
    /// instead of drawing.
    /// </summary>
    internal class Menu2 : WizTemplateMenuBase
    {
        //-------------------------------------------------------------------------
        public override Circuits GetTemplateCircuits( WizTemplateMenuInfo info)
        {
            // The field keeps this reference after the call returns and is replaced on the next
            // call, so every template reads the settings of the most recent request.
            this.info = info;
            // Buttons 1 to 14 map in order to Template201 to Template214; 0, negative or larger
            // numbers fall to default and return null rather than an empty Circuits.
            switch( info.CurrentButton)
            {
                case 1: return( Template201());
                case 2: return( Template202());
                case 3: return( Template203());
                case 4: return( Template204());
                case 5: return( Template205());
                case 6: return( Template206());
                case 7: return( Template207());
                case 8: return( Template208());
                case 9: return( Template209());
                case 10: return( Template210());
                case 11: return( Template211());
                case 12: return( Template212());
                case 13: return( Template213());
                case 14: return( Template214());
                default: return( null);
            }
        }

        //-------------------------------------------------------------------------
        short NotchSub( Circuit circuit, float totalReveal)
        {
            // Appends a closed outline to a figure the caller has already started: the base
            // rectangle grown by totalReveal on every side, with each corner square or notched.
            // Var[3] to Var[6] choose the corner style (0 means square, any other value notched),
            // and Var[0] and Var[1] shape the notch. The caller calls StartFigure before this and
            // CloseFigure and SetMarkers after. The result is always 0 and no caller uses it.
            int   imax;
            float dummy1, dummy2;
            float[] x = new float[10];
            float[] y = new float[10];

            // dummy1 is totalReveal times the fixed factor 0.4142, the amount the far notch point
            // moves in per unit of reveal; for example, totalReveal 2 gives 0.8284.
            dummy1 = 0.4142f * totalReveal;

            // The sign of Var[1] picks how the first notch offset is measured. Negative Var[1]
            // uses half of Var[0]+Var[1] less the full reveal; otherwise half of Var[0]-Var[1]
            // less dummy1. Example: Var[0] 4, Var[1] 1, totalReveal 0 give dummy2 = 1.5.
            if( info.Var[1] < 0)
                dummy2 = 0.5f * (info.Var[0] + info.Var[1]) - totalReveal;
            else
                dummy2 = 0.5f * (info.Var[0] - info.Var[1]) - dummy1;

            // x[0] and x[9] are this layer's edges, moved out by totalReveal. x[1] to x[4] are the
            // notch points along the near x side. x[3] is set so that x[4] - x[3] equals x[1] -
            // x[0], which makes each notch symmetric end to end.
            x[0] = info.BorderX - totalReveal;
            x[9] = info.BorderX + info.InsideX + totalReveal;
            x[1] = info.BorderX + dummy2;
            x[2] = info.BorderX + 0.5f * (info.Var[0] + info.Var[1]) - totalReveal;
            x[4] = info.BorderX + info.Var[0] - dummy1;
            x[3] = x[0] - x[1] + x[4];
            y[0] = info.BorderYBottom - totalReveal;
            y[9] = info.BorderYBottom + info.InsideY + totalReveal;

            // Mirroring: x[5] to x[8] reflect x[4] to x[1] about the far edge. y[1] to y[4] take
            // the same offsets from y[0] that x[1] to x[4] have from x[0], so every notch is
            // symmetric about the corner diagonal, and y[5] to y[8] reflect them about y[9].
            // Example: x[0] 0, x[1] 1.5, x[9] 20 give x[8] = 18.5, and with y[0] 0, y[1] = 1.5.
            for( int i = 1; i < 5; i++)
            {
                x[4 + i] = x[9] - x[5 - i] + x[0];
                y[i] = x[i] - x[0] + y[0];
                y[9 - i] = y[9] - y[i] + y[0];
            }
            // imax is the step of the four corner loops. With 4, only indices 0 and 4 are visited,
            // so a notched corner becomes one straight cut between its end points; with 1, all
            // five points are drawn. The step is 4 when Var[1] is 0, or when Var[1] is positive
            // and totalReveal exceeds 1.7 times Var[1]. For example, Var[1] 1 with totalReveal 2
            // gives the straight cut.
            imax = (info.Var[1] == 0 || (info.Var[1] > 0 && totalReveal > 1.7 * info.Var[1])) ? 4 : 1;

            // Var[3] controls the corner at (x[0], y[0]). When it is notched, the path starts at
            // (x[0], y[4]) because the final block ends its notch on that point, so the figure
            // ends where it began.
            if( info.Var[3] == 0)
                circuit.PathStart(x[0], y[0]);
            else
                circuit.PathStart( x[0], y[4]);

            // Corner at (x[0], y[9]): the points pair x[i] with y[5+i], running from (x[0], y[5])
            // to (x[4], y[9]), so the path leaves the near x side and reaches the far y side
            // through the notch.
            if( info.Var[4] == 0)
                circuit.PathLine(x[0], y[9]);
            else
            {
                for( int i = 0; i < 5; i += imax)
                    circuit.PathLine(x[i], y[5 + i]);
            }
            // Corner at (x[9], y[9]): i from 5 to 9 pairs x[i] with y[14-i], going from (x[5],
            // y[9]) to (x[9], y[5]).
            if( info.Var[5] == 0)
                circuit.PathLine(x[9], y[9]);
            else
            {
                for( int i = 5; i < 10; i += imax)
                    circuit.PathLine(x[i], y[14 - i]);
            }
            // Corner at (x[9], y[0]): i counts down from 4 and pairs x[5+i] with y[i], from (x[9],
            // y[4]) to (x[5], y[0]); with imax 4 only i = 4 and i = 0 are drawn.
            if( info.Var[6] == 0)
                circuit.PathLine(x[9], y[0]);
            else
            {
                for( int i = 4; i >= 0; i -= imax)
                    circuit.PathLine(x[5 + i], y[i]);
            }
            // Closing corner at (x[0], y[0]): the notched branch pairs x[4-i] with y[i] and ends
            // on (x[0], y[4]), the start point chosen above.
            if( info.Var[3] == 0)
                circuit.PathLine(x[0], y[0]);
            else
            {
                for( int i = 0; i < 5; i += imax)
                    circuit.PathLine(x[4 - i], y[i]);
            }

            return( 0);
        }

        //-------------------------------------------------------------------------
        Circuits Template201()
        {
            // Each enabled corner (Var[3] to Var[6], any nonzero value) gets a staircase of Var[2]
            // steps, each Var[0] along x and Var[1] along y. When Var[2] is not positive, every
            // corner stays square regardless of the flags.
            if( info == null)
                return( null);

            Circuits circuits = new Circuits();
            Circuit circuit;

            float totalReveal = 0;

            // Layers run from index NumOfLayers-1 down to 0, and each circuit is inserted at the
            // front, so the finished list starts at layer 0. totalReveal is 0 for the first layer
            // drawn and grows afterwards.
            for( int i = 0; i < info.NumOfLayers; i++)
            {
                int curLayer = info.NumOfLayers - i - 1;
                // The circuit carries its layer index and the tool that CMCTool.ToolFromBevelType
                // returns for that layer's entry in info.Bevels.
                circuit = new Circuit( CMCTool.ToolFromBevelType( info.Bevels[curLayer]), curLayer);
                circuit.Path.StartFigure();

                float x = info.BorderX - totalReveal;
                float y;

                // Start point: with the first corner's staircase enabled, the path starts
                // Var[1]*Var[2] above the near y edge. The reveal is subtracted for non-negative
                // Var[0] and added for negative Var[0]. Example: BorderYBottom 10, totalReveal
                // 0.5, Var[0] 2, Var[1] 1, Var[2] 3 give y = 12.5.
                if( Convert.ToBoolean( info.Var[3]) && info.Var[2] > 0)
                {
                    if( info.Var[0] >= 0)
                        y = info.BorderYBottom - totalReveal + info.Var[1] * info.Var[2];
                    else
                        y = info.BorderYBottom + totalReveal + info.Var[1] * info.Var[2];
                }
                else
                    y = info.BorderYBottom - totalReveal;

                circuit.PathStart( x, y);

                if( Convert.ToBoolean( info.Var[4]) && info.Var[2] > 0)
                {
                    if( info.Var[0] >= 0)
                        y = info.BorderYBottom + info.InsideY + totalReveal - info.Var[1] * info.Var[2];
                    else
                        y = info.BorderYBottom + info.InsideY - totalReveal - info.Var[1] * info.Var[2];
                    // The staircase runs to its start height, takes one x step of Var[0], then
                    // each loop round adds a y step and an x step, and a final y step ends it.
                    // With Var[2] 3, that is three steps on each axis. A fractional Var[2] such as
                    // 2.5 also gives three, because the loop tests j < Var[2].
                    circuit.PathLine( x, y);
                    // A negative Var[1] adds 2*totalReveal to the first x step, and a negative
                    // Var[0] adds it to the last y step. These are the only places the reveal
                    // enters the stair itself.
                    if( info.Var[1] < 0)
                        x += 2*totalReveal;

                    x += info.Var[0];
                    circuit.PathLine( x, y);
                    for( int j = 1; j < info.Var[2]; j++)
                    {
                        y += info.Var[1];
                        circuit.PathLine( x, y);
                        x += info.Var[0];
                        circuit.PathLine( x, y);
                    }
                    y += info.Var[1];
                    if( info.Var[0] < 0)
                        y += 2*totalReveal;
                    circuit.PathLine( x, y);
                }
                else
                {
                    y = info.BorderYBottom + info.InsideY + totalReveal;
                    circuit.PathLine( x, y);
                }

                // The three remaining corners repeat the same pattern turned around the rectangle.
                // The sign of Var[1] chooses how the reveal enters the start x, the sign of Var[0]
                // chooses how it enters the start y, and the 2*totalReveal corrections follow the
                // same signs.
                if( Convert.ToBoolean( info.Var[5]) && info.Var[2] > 0)
                {
                    if( info.Var[1] >= 0)
                        x = info.BorderX + info.InsideX + totalReveal - info.Var[0] * info.Var[2];
                    else
                        x = info.BorderX + info.InsideX - totalReveal - info.Var[0] * info.Var[2];
                    circuit.PathLine( x, y);
                    if( info.Var[0] < 0)
                        y -= 2*totalReveal;
                    y -= info.Var[1];
                    circuit.PathLine( x, y);
                    for( int j = 1; j < info.Var[2]; j++)
                    {
                        x += info.Var[0];
                        circuit.PathLine( x, y);
                        y -= info.Var[1];
                        circuit.PathLine( x, y);
                    }
                    if( info.Var[1] < 0)
                        x += 2*totalReveal;
                    x += info.Var[0];
                    circuit.PathLine( x, y);
                }
                else
                {
                    x = info.BorderX + info.InsideX + totalReveal;
                    circuit.PathLine( x, y);
                }

                // Corner at the far x and near y edges: the same stair with both step directions
                // reversed.
                if( Convert.ToBoolean( info.Var[6]) && info.Var[2] > 0)
                {
                    if( info.Var[0] >= 0)
                        y = info.BorderYBottom - totalReveal + info.Var[1] * info.Var[2];
                    else
                        y = info.BorderYBottom + totalReveal + info.Var[1] * info.Var[2];
                    circuit.PathLine( x, y);
                    if( info.Var[1] < 0)
                        x -= 2*totalReveal;
                    x -= info.Var[0];
                    circuit.PathLine( x, y);
                    for( int j = 1; j < info.Var[2]; j++)
                    {
                        y -= info.Var[1];
                        circuit.PathLine( x, y);
                        x -= info.Var[0];
                        circuit.PathLine( x, y);
                    }
                    y -= info.Var[1];
                    if( info.Var[0] < 0)
                        y -= 2*totalReveal;
                    circuit.PathLine( x, y);
                }
                else
                {
                    y = info.BorderYBottom - totalReveal;
                    circuit.PathLine( x, y);
                }

                // Last corner: the stair ends on the near x edge, which brings the path back
                // toward its start point before CloseFigure.
                if( Convert.ToBoolean( info.Var[3]) && info.Var[2] > 0)
                {
                    if( info.Var[1] >= 0)
                        x = info.BorderX - totalReveal + info.Var[0] * info.Var[2];
                    else
                        x = info.BorderX + totalReveal + info.Var[0] * info.Var[2];
                    circuit.PathLine( x, y);
                    y += info.Var[1];
                    if( info.Var[0] < 0)
                        y += 2*totalReveal;
                    circuit.PathLine( x, y);
                    for( int j = 1; j < info.Var[2]; j++)
                    {
                        x -= info.Var[0];
                        circuit.PathLine( x, y);
                        y += info.Var[1];
                        circuit.PathLine( x, y);
                    }
                    x -= info.Var[0];
                    if( info.Var[1] < 0)
                        x -= 2*totalReveal;
                    circuit.PathLine( x, y);
                }
                else
                {
                    x = info.BorderX - totalReveal;
                    circuit.PathLine( x, y);
                }

                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                // NextReveal is added only after the outline is finished, so layer NumOfLayers-1
                // is drawn with no reveal and each lower layer with the sum of NextReveal over the
                // layers drawn before it.
                totalReveal += NextReveal( curLayer);
                circuits.Insert( 0, circuit);
            }
            return( circuits);
        }

        //-------------------------------------------------------------------------
        Circuits Template202()
        {
            // Draws every layer with NotchSub. On the pass for layer 0, it adds up to four
            // separate pieces, one for each of Var[3] to Var[6] that equals exactly 2, cut with
            // layer 0's tool and sized from Var[0], Var[1], Var[2] and the reveal reached at that
            // point.
            if( info == null)
                return( null);

            Circuits circuits = new Circuits();
            Circuit circuit;

            float totalReveal = 0;
            int curLayer;
            float[] x = new float[8];
            float[] y = new float[8];

            for( int i = 0; i < info.NumOfLayers; i++)
            {
                curLayer = info.NumOfLayers - i - 1;
                circuit = new Circuit( CMCTool.ToolFromBevelType( info.Bevels[curLayer]), curLayer);

                circuit.Path.StartFigure();
                // NotchSub treats any nonzero corner flag as notched, so a flag of 2 both notches
                // every layer outline and requests the extra piece below.
                NotchSub( circuit, totalReveal);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Insert( 0, circuit);

                // Only the last pass (curLayer 0) builds the extra pieces. totalReveal then holds
                // the sum of NextReveal over all other layers, and the pieces are inserted in
                // front of layer 0's outline.
                if( i == info.NumOfLayers - 1)
                {
                    // x[1] depends on the sign of Var[1]: positive uses half of
                    // Var[0]-Var[1]-Var[2] less 0.4142*totalReveal; otherwise it uses half of
                    // Var[0]+Var[1] less 0.7071*Var[2]. x[3] lies Var[2] inside NotchSub's x[4]
                    // for the same reveal, and x[2] is chosen so that x[3]-x[2] equals x[1]-x[0].
                    x[0] = info.BorderX - totalReveal;
                    if( info.Var[1] > 0)
                        x[1] = info.BorderX - 0.4142f * totalReveal + 0.5f * (info.Var[0] - info.Var[1] - info.Var[2]);
                    else x[1] = x[0] + (info.Var[0] + info.Var[1])/2 - 0.7071f * info.Var[2];
                    x[3] = info.BorderX + info.Var[0] - 0.4142f * totalReveal - info.Var[2];
                    x[2] = x[3] + x[0] - x[1];

                    x[7] = info.BorderX + info.InsideX + totalReveal;
                    y[0] = info.BorderYBottom - totalReveal;
                    y[7] = info.BorderYBottom + info.InsideY + totalReveal;

                    // Same mirroring as in NotchSub, with eight points: x[4] to x[6] reflect x[3]
                    // to x[1] about x[7], y[1] to y[3] reuse the x offsets from y[0], and y[4] to
                    // y[6] reflect them about y[7].
                    for( int j = 1; j < 4; j++)
                    {
                        x[3 + j] = x[7] - x[4 - j] + x[0];
                        y[j] = y[0] + x[j] - x[0];
                        y[7 - j] = y[7] - y[j] + y[0];
                    }

                    // tst keeps the three inner points of each piece when Var[1] is negative or
                    // totalReveal is below 1.7071 times Var[1]. Otherwise each piece is the
                    // triangle (x[0], y[0]), (x[0], y[3]), (x[3], y[0]) or its mirror. Example:
                    // Var[1] 1 with totalReveal 2 gives the triangle, and Var[1] 0 with
                    // totalReveal 0 also does.
                    bool tst = info.Var[1] < 0 || totalReveal < 1.7071 * info.Var[1];

                    // Piece for the corner at (x[0], y[0]). The three blocks after it build the
                    // same shape at the other corners through the mirrored indices, each gated by
                    // its own flag being exactly 2.
                    if( info.Var[3] == 2)
                    {
                        circuit = new Circuit( CMCTool.ToolFromBevelType( info.Bevels[curLayer]), curLayer);
                        circuit.Path.StartFigure();
                        circuit.PathStart( x[0], y[0]);
                        circuit.PathLine( x[0], y[3]);
                        if( tst)
                        {
                            circuit.PathLine( x[1], y[2]);
                            circuit.PathLine( x[1], y[1]);
                            circuit.PathLine( x[2], y[1]);
                        }
                        circuit.PathLine( x[3], y[0]);
                        circuit.PathLine( x[0], y[0]);
                        circuit.Path.CloseFigure();
                        circuit.Path.SetMarkers();
                        circuits.Insert( 0, circuit);
                    }

                    if( info.Var[4] == 2)
                    {
                        circuit = new Circuit( CMCTool.ToolFromBevelType( info.Bevels[curLayer]), curLayer);
                        circuit.Path.StartFigure();
                        circuit.PathStart( x[0], y[7]);
                        circuit.PathLine( x[3], y[7]);
                        if( tst)
                        {
                            circuit.PathLine( x[2], y[6]);
                            circuit.PathLine( x[1], y[6]);
                            circuit.PathLine( x[1], y[5]);
                        }
                        circuit.PathLine( x[0], y[4]);
                        circuit.PathLine( x[0], y[7]);
                        circuit.Path.CloseFigure();
                        circuit.Path.SetMarkers();
                        circuits.Insert( 0, circuit);
                    }

                    if( info.Var[5] == 2)
                    {
                        circuit = new Circuit( CMCTool.ToolFromBevelType( info.Bevels[curLayer]), curLayer);
                        circuit.Path.StartFigure();
                        circuit.PathStart( x[7], y[7]);
                        circuit.PathLine( x[7], y[4]);
                        if( tst)
                        {
                            circuit.PathLine( x[6], y[5]);
                            circuit.PathLine( x[6], y[6]);
                            circuit.PathLine( x[5], y[6]);
                        }
                        circuit.PathLine( x[4], y[7]);
                        circuit.PathLine( x[7], y[7]);
                        circuit.Path.CloseFigure();
                        circuit.Path.SetMarkers();
                        circuits.Insert( 0, circuit);
                    }

                    if( info.Var[6] == 2)
                    {
                        circuit = new Circuit( CMCTool.ToolFromBevelType( info.Bevels[curLayer]), curLayer);
                        circuit.Path.StartFigure();
                        circuit.PathStart( x[7], y[0]);
                        circuit.PathLine( x[4], y[0]);
                        if( tst)
                        {
                            circuit.PathLine( x[5], y[1]);
                            circuit.PathLine( x[6], y[1]);
                            circuit.PathLine( x[6], y[2]);
                        }
                        circuit.PathLine( x[7], y[3]);
                        circuit.PathLine( x[7], y[0]);
                        circuit.Path.CloseFigure();
                        circuit.Path.SetMarkers();
                        circuits.Insert( 0, circuit);
                    }
                }
                totalReveal += NextReveal( curLayer);
            }
            return( circuits);
        }
        
        //-------------------------------------------------------------------------
        Circuits Template203()
        {
            // Rounds the enabled corners with arcs, using Var[2] to Var[5] as flags (any nonzero
            // value), with the value Var[0]+Var[1] feeding rad. On the layer 0 pass, a flag of
            // exactly 2 also adds a separate corner piece whose curved edge uses Var[0] alone.
            if( info == null)
                return( null);

            Circuits circuits = new Circuits();
            Circuit circuit;

            float totalReveal = 0;

            // TotalReveal, with a capital T, differs from totalReveal only in case. It is the
            // fixed sum of info.Reveal over indices below NumOfLayers-1, capped to the first five
            // entries by the i < 5 test, while totalReveal grows layer by layer.
            float TotalReveal = 0;
            for( int i = 0; i < info.NumOfLayers - 1; i++)
                if( i < 5) TotalReveal += info.Reveal[i];

            for( int i = 0; i < info.NumOfLayers; i++)
            {
                int curLayer = info.NumOfLayers - i - 1;
                circuit = new Circuit( CMCTool.ToolFromBevelType( info.Bevels[curLayer]), curLayer);
                circuit.Path.StartFigure();

                float x, y;

                // The gap TotalReveal - totalReveal is the distance from this layer's edge out to
                // the fixed outer edge. rad adds it to |Var[0]+Var[1]|, and stopp is what sqrt
                // returns for rad squared less the gap squared. Example: |Var[0]+Var[1]| 3,
                // TotalReveal 1, totalReveal 0 give rad 4 and stopp = sqrt(15).
                float rad = Math.Abs( info.Var[0] + info.Var[1]) + TotalReveal - totalReveal;
                float stopp = sqrt( rad*rad - (TotalReveal - totalReveal)*(TotalReveal - totalReveal));
                x = info.BorderX - totalReveal;

                // Var[2] enables the corner at BorderX, BorderYBottom. Arc positions are measured
                // from the fixed point BorderX - TotalReveal, BorderYBottom - TotalReveal, not
                // from this layer's edge, so every layer's arc uses the same reference.
                if( Convert.ToBoolean( info.Var[2]))
                    y = info.BorderYBottom - TotalReveal + stopp;
                else
                    y = info.BorderYBottom - totalReveal;

                circuit.PathStart( x, y);

                // An enabled corner draws the straight side up to the arc, then passes PathArc the
                // point (x1, y1), placed 0.7071*rad from the fixed reference on each axis,
                // together with (x, y) on the next side, where the path continues.
                if( Convert.ToBoolean( info.Var[3]))
                {
                    y = info.BorderYBottom + info.InsideY + TotalReveal - stopp;
                    circuit.PathLine( x, y);
                    x = info.BorderX - TotalReveal + stopp;
                    y = info.BorderYBottom + info.InsideY + totalReveal;
                    float x1 = info.BorderX - TotalReveal + 0.7071f * rad;
                    float y1 = info.BorderYBottom + info.InsideY + TotalReveal - 0.7071f * rad;
                    circuit.PathArc( x1, y1, x, y);
                }
                else
                {
                    y = info.BorderYBottom + info.InsideY + totalReveal;
                    circuit.PathLine( x, y);
                }

                // Corner at the far x and far y edges, enabled by Var[4]: the same construction
                // reflected.
                if( Convert.ToBoolean( info.Var[4]))
                {
                    x = info.BorderX + info.InsideX + TotalReveal - stopp;
                    circuit.PathLine( x, y);
                    x = info.BorderX + info.InsideX + totalReveal;
                    y = info.BorderYBottom + info.InsideY + TotalReveal - stopp;
                    float x1 = info.BorderX + info.InsideX + TotalReveal - 0.7071f * rad;
                    float y1 = info.BorderYBottom + info.InsideY + TotalReveal - 0.7071f * rad;
                    circuit.PathArc( x1, y1, x, y);
                }
                else
                {
                    x = info.BorderX + info.InsideX + totalReveal;
                    circuit.PathLine( x, y);
                }

                // Corner at the far x and near y edges, enabled by Var[5].
                if( Convert.ToBoolean( info.Var[5]))
                {
                    y = info.BorderYBottom - TotalReveal + stopp;
                    circuit.PathLine( x, y);
                    x = info.BorderX + info.InsideX + TotalReveal - stopp;
                    y = info.BorderYBottom - totalReveal;
                    float x1 = info.BorderX + info.InsideX + TotalReveal - 0.7071f * rad;
                    float y1 = info.BorderYBottom - TotalReveal + 0.7071f * rad;
                    circuit.PathArc( x1, y1, x, y);
                }
                else
                {
                    y = info.BorderYBottom - totalReveal;
                    circuit.PathLine( x, y);
                }

                // Var[2] is tested again for the closing corner, which must agree with the start
                // point chosen at the top of the loop.
                if( Convert.ToBoolean( info.Var[2]))
                {
                    x = info.BorderX - TotalReveal + stopp;
                    circuit.PathLine( x, y);
                    x = info.BorderX - totalReveal;
                    y = info.BorderYBottom - TotalReveal + stopp;
                    float x1 = info.BorderX - TotalReveal + 0.7071f * rad;
                    float y1 = info.BorderYBottom - TotalReveal + 0.7071f * rad;
                    circuit.PathArc( x1, y1, x, y);
                }
                else
                {
                    x = info.BorderX - totalReveal;
                    circuit.PathLine( x, y);
                }

                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Insert( 0, circuit);
                
                // On the layer 0 pass, each corner flag equal to exactly 2 adds a piece at the
                // fixed outer corner, using TotalReveal rather than totalReveal. The piece has two
                // straight edges of length Var[0] and a curved edge through the point
                // 0.7071*Var[0] in from that corner on each axis.
                if( i == info.NumOfLayers - 1)
                {
                    if( info.Var[2] == 2)
                    {
                        circuit = new Circuit( CMCTool.ToolFromBevelType( info.Bevels[curLayer]), curLayer);
                        circuit.Path.StartFigure();
                        x = info.BorderX - TotalReveal;
                        y = info.BorderYBottom - TotalReveal;
                        circuit.PathStart( x, y);
                        y = info.BorderYBottom - TotalReveal + info.Var[0];
                        circuit.PathLine( x, y);
                        x = info.BorderX - TotalReveal + info.Var[0];
                        y = info.BorderYBottom - TotalReveal;
                        float x1 = info.BorderX - TotalReveal + 0.7071f * info.Var[0];
                        float y1 = info.BorderYBottom - TotalReveal + 0.7071f * info.Var[0];
                        circuit.PathArc( x1, y1, x, y);
                        x = info.BorderX - TotalReveal;
                        circuit.PathLine( x, y);
                        circuit.Path.CloseFigure();
                        circuit.Path.SetMarkers();
                        circuits.Insert( 0, circuit);
                    }

                    if( info.Var[3] == 2)
                    {
                        circuit = new Circuit( CMCTool.ToolFromBevelType( info.Bevels[curLayer]), curLayer);
                        circuit.Path.StartFigure();
                        x = info.BorderX - TotalReveal;
                        y = info.BorderYBottom + info.InsideY + TotalReveal;
                        circuit.PathStart( x, y);
                        x = info.BorderX - TotalReveal + info.Var[0];
                        circuit.PathLine( x, y);
                        x = info.BorderX - TotalReveal;
                        y = info.BorderYBottom + info.InsideY + TotalReveal - info.Var[0];
                        float x1 = info.BorderX - TotalReveal + 0.7071f * info.Var[0];
                        float y1 = info.BorderYBottom + info.InsideY + TotalReveal - 0.7071f * info.Var[0];
                        circuit.PathArc( x1, y1, x, y);
                        y = info.BorderYBottom + info.InsideY + TotalReveal;
                        circuit.PathLine( x, y);
                        circuit.Path.CloseFigure();
                        circuit.Path.SetMarkers();
                        circuits.Insert( 0, circuit);
                    }

                    if( info.Var[4] == 2)
                    {
                        circuit = new Circuit( CMCTool.ToolFromBevelType( info.Bevels[curLayer]), curLayer);
                        circuit.Path.StartFigure();
                        x = info.BorderX + info.InsideX + TotalReveal;
                        y = info.BorderYBottom + info.InsideY + TotalReveal;
                        circuit.PathStart( x, y);
                        y = info.BorderYBottom + info.InsideY + TotalReveal - info.Var[0];
                        circuit.PathLine( x, y);
                        x = info.BorderX + info.InsideX + TotalReveal - info.Var[0];
                        y = info.BorderYBottom + info.InsideY + TotalReveal;
                        float x1 = info.BorderX + info.InsideX + TotalReveal - 0.7071f * info.Var[0];
                        float y1 = info.BorderYBottom + info.InsideY + TotalReveal - 0.7071f * info.Var[0];
                        circuit.PathArc( x1, y1, x, y);
                        x = info.BorderX + info.InsideX + TotalReveal;
                        circuit.PathLine( x, y);
                        circuit.Path.CloseFigure();
                        circuit.Path.SetMarkers();
                        circuits.Insert( 0, circuit);
                    }

                    if( info.Var[5] == 2)
                    {
                        circuit = new Circuit( CMCTool.ToolFromBevelType( info.Bevels[curLayer]), curLayer);
                        circuit.Path.StartFigure();
                        x = info.BorderX + info.InsideX + TotalReveal;
                        y = info.BorderYBottom - TotalReveal;
                        circuit.PathStart( x, y);
                        x = info.BorderX + info.InsideX + TotalReveal - info.Var[0];
                        circuit.PathLine( x, y);
                        x = info.BorderX + info.InsideX + TotalReveal;
                        y = info.BorderYBottom - TotalReveal + info.Var[0];
                        float x1 = info.BorderX + info.InsideX + TotalReveal - 0.7071f * info.Var[0];
                        float y1 = info.BorderYBottom - TotalReveal + 0.7071f * info.Var[0];
                        circuit.PathArc( x1, y1, x, y);
                        y = info.BorderYBottom - TotalReveal;
                        circuit.PathLine( x, y);
                        circuit.Path.CloseFigure();
                        circuit.Path.SetMarkers();
                        circuits.Insert( 0, circuit);
                    }
                }
                totalReveal += NextReveal( curLayer);
            }
            return( circuits);
        }
        
        //-------------------------------------------------------------------------
        Circuits Template204()
        {
            // Runs Template202 with derived settings: it saves Var[0] to Var[6], rewrites them,
            // calls Template202 and then writes all seven saved values back.
            if( info == null)
                return( null);
            Circuits circuits = new Circuits();

            float[] var = new float[7];
            for( int i = 0; i < 7; i++)
                var[i] = info.Var[i];

            // reveal sums info.Reveal over indices 0 to NumOfLayers-2, with no cap on the count.
            float reveal = 0;
            for( int i = 0; i < info.NumOfLayers - 1; i++)
                reveal += info.Reveal[i];

            // Var[1] becomes 0, which makes NotchSub use step 4 and cut each enabled corner
            // straight. The old Var[1] moves to Var[2], and the flags var[2] to var[5] move to
            // Var[3] to Var[6], so var[6] does not reach Template202. Example: var[0] 2, var[1] 1,
            // reveal 1 give Var[0] = 3 - 0.5858 = 2.4142.
            info.Var[0] = var[0] + var[1] - 0.5858f * reveal;
            info.Var[1] = 0;
            info.Var[2] = var[1];
            for( int i = 0; i < 4; i++)
                info.Var[3 + i] = var[2 + i];

            // Template202 reads the rewritten values through the shared info field, so they must
            // be in place before this call and put back only after it.
            circuits = Template202();

            for( int i = 0; i < 7; i++)
                info.Var[i] = var[i];

            return( circuits);
        }
        //-------------------------------------------------------------------------
        Circuit
        OneBox( float x, float y, int curLayer)
        {
            // Builds a closed square with one corner at (x, y) and side Var[0], cut with the tool
            // for curLayer's bevel. A negative Var[0] puts the square below and to the left of (x,
            // y). Callers pass the corner so the square fits inside an outline corner.
            Circuit circuit = new Circuit( CMCTool.ToolFromBevelType( info.Bevels[curLayer]), curLayer);

            circuit.Path.StartFigure();
            circuit.PathStart( x, y);
            circuit.PathLine( x, y + info.Var[0]);
            circuit.PathLine( x + info.Var[0], y + info.Var[0]);
            circuit.PathLine( x + info.Var[0], y);
            circuit.PathLine( x, y);
            circuit.Path.CloseFigure();
            circuit.Path.SetMarkers();
            return( circuit);
        }

        //-------------------------------------------------------------------------
        Circuits Template205()
        {
            // Cuts each enabled corner (Var[2] to Var[5], any nonzero value) back by a square step
            // of side vsum = Var[0]+Var[1]. Because both edges of the step subtract totalReveal,
            // the step keeps its size and moves outward with each layer. Example: BorderX 5, vsum
            // 2, totalReveal 0.5 put the step between x = 4.5 and 6.5.
            if( info == null)
                return( null);

            Circuits circuits = new Circuits();
            Circuit circuit;

            float totalReveal = 0;
            float vsum = info.Var[0] + info.Var[1];

            for( int i = 0; i < info.NumOfLayers; i++)
            {
                int curLayer = info.NumOfLayers - i - 1;
                circuit = new Circuit( CMCTool.ToolFromBevelType( info.Bevels[curLayer]), curLayer);
                circuit.Path.StartFigure();

                float x = info.BorderX - totalReveal;
                float y;

                // Var[2] governs both the start point here and the closing corner at the end of
                // the figure, so the two always agree.
                if( Convert.ToBoolean( info.Var[2]))
                    y = info.BorderYBottom + vsum - totalReveal;
                else
                    y = info.BorderYBottom - totalReveal;

                circuit.PathStart( x, y);

                if( Convert.ToBoolean( info.Var[3]))
                {
                    y = info.BorderYBottom + info.InsideY - vsum + totalReveal;
                    circuit.PathLine( x, y);
                    x = info.BorderX + vsum - totalReveal;
                    circuit.PathLine( x, y);
                    y = info.BorderYBottom + info.InsideY + totalReveal;
                    circuit.PathLine( x, y);
                }
                else
                {
                    y = info.BorderYBottom + info.InsideY + totalReveal;
                    circuit.PathLine( x, y);
                }

                if( Convert.ToBoolean( info.Var[4]))
                {
                    x = info.BorderX + info.InsideX - vsum + totalReveal;
                    circuit.PathLine( x, y);
                    y = info.BorderYBottom + info.InsideY - vsum + totalReveal;
                    circuit.PathLine( x, y);
                    x = info.BorderX + info.InsideX + totalReveal;
                    circuit.PathLine( x, y);
                }
                else
                {
                    x = info.BorderX + info.InsideX + totalReveal;
                    circuit.PathLine( x, y);
                }

                if( Convert.ToBoolean( info.Var[5]))
                {
                    y = info.BorderYBottom + vsum - totalReveal;
                    circuit.PathLine( x, y);
                    x = info.BorderX + info.InsideX - vsum + totalReveal;
                    circuit.PathLine( x, y);
                    y = info.BorderYBottom - totalReveal;
                    circuit.PathLine( x, y);
                }
                else
                {
                    y = info.BorderYBottom - totalReveal;
                    circuit.PathLine( x, y);
                }

                if( Convert.ToBoolean( info.Var[2]))
                {
                    x = info.BorderX + vsum - totalReveal;
                    circuit.PathLine( x, y);
                    y = info.BorderYBottom + vsum - totalReveal;
                    circuit.PathLine( x, y);
                    x = info.BorderX - totalReveal;
                    circuit.PathLine( x, y);
                }
                else
                {
                    x = info.BorderX - totalReveal;
                    circuit.PathLine( x, y);
                }

                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Insert( 0, circuit);

                if( i == info.NumOfLayers - 1)
                {
                    // Flags equal to exactly 2 add a OneBox square placed with layer 0's reveal,
                    // so it sits in that outline's corner. For example, Var[3] puts the square's
                    // far y edge on the outline's far y edge.
                    if( info.Var[2] == 2)
                    {
                        x = info.BorderX - totalReveal;
                        y = info.BorderYBottom - totalReveal;
                        circuits.Insert( 0, OneBox( x, y, curLayer));
                    }

                    if( info.Var[3] == 2)
                    {
                        x = info.BorderX - totalReveal;
                        y = info.BorderYBottom + info.InsideY + totalReveal - info.Var[0];
                        circuits.Insert( 0, OneBox( x, y, curLayer));
                    }

                    if( info.Var[4] == 2)
                    {
                        x = info.BorderX + info.InsideX + totalReveal - info.Var[0];
                        y = info.BorderYBottom + info.InsideY + totalReveal - info.Var[0];
                        circuits.Insert( 0, OneBox( x, y, curLayer));
                    }

                    if( info.Var[5] == 2)
                    {
                        x = info.BorderX + info.InsideX + totalReveal - info.Var[0];
                        y = info.BorderYBottom - totalReveal;
                        circuits.Insert( 0, OneBox( x, y, curLayer));
                    }
                }
                totalReveal += NextReveal( curLayer);
            }
            return( circuits);
        }
        
        //-------------------------------------------------------------------------
        Circuits Template206()
        {
            // Draws NotchSub outlines for every layer with Var[1] negated during the loop and all
            // four corner flags forced to 1. Var[1] is negated back afterwards, but Var[3] to
            // Var[6] keep the value 1 in the caller's info.
            if( info == null)
                return( null);

            Circuits circuits = new Circuits();
            Circuit circuit;

            float totalReveal = 0;
            // Negation selects NotchSub's other branch. A positive Var[1] here becomes negative,
            // so the notch offset uses half of Var[0] plus the negated value less the full reveal,
            // and imax is 1. Example: Var[1] 1 becomes -1, giving dummy2 = 0.5*(Var[0]-1) -
            // totalReveal.
            info.Var[1] = -info.Var[1];

            for( int i = 0; i < 4; i++)
                info.Var[3 + i] = 1;

            for( int i = 0; i < info.NumOfLayers; i++)
            {
                int curLayer = info.NumOfLayers - i - 1;
                circuit = new Circuit( CMCTool.ToolFromBevelType( info.Bevels[curLayer]), curLayer);

                circuit.Path.StartFigure();
                NotchSub( circuit, totalReveal);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                totalReveal += NextReveal( curLayer);
                circuits.Insert( 0, circuit);
            }
            info.Var[1] = -info.Var[1];

            return( circuits);
        }
        
        //-------------------------------------------------------------------------
        Circuits Template207()
        {
            // Same as Template206 except that Var[1] keeps its sign; the corner flags forced to 1
            // also stay set after return.
            if( info == null)
                return( null);

            Circuits circuits = new Circuits();
            Circuit circuit;

            float totalReveal = 0;

            for( int i = 0; i < 4; i++)
                info.Var[3 + i] = 1;

            for( int i = 0; i < info.NumOfLayers; i++)
            {
                int curLayer = info.NumOfLayers - i - 1;
                circuit = new Circuit( CMCTool.ToolFromBevelType( info.Bevels[curLayer]), curLayer);

                circuit.Path.StartFigure();
                NotchSub( circuit, totalReveal);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                totalReveal += NextReveal( curLayer);
                circuits.Insert( 0, circuit);
            }

            return( circuits);
        }
        
        //-------------------------------------------------------------------------
        Circuits Template208()
        {
            // Draws every layer except 0 with NotchSub using derived settings, then traces layer 0
            // by hand from aa, a quarter of |Var[0]|. The sign of the saved Var[0] (x0) chooses
            // between two corner shapes.
            if( info == null)
                return( null);

            Circuits circuits = new Circuits();
            Circuit circuit;

            float totalReveal = 0;
            int curLayer;
            float[] x = new float[8];
            float[] y = new float[8];

            float x0 = info.Var[0];
            float aa = 0.25f * Math.Abs( x0);

            // totalReveal first holds the sum of info.Reveal over indices 0 to NumOfLayers-2, used
            // only to derive Var[0]; it is reset to 0 before drawing.
            for( int i = 0; i < info.NumOfLayers - 1; i++)
                totalReveal += info.Reveal[i];

            // Var[0] becomes 5*aa less 0.4142 times that sum, and Var[1] = 0 makes NotchSub cut
            // each corner straight. Example: saved Var[0] 8 gives aa 2 and, with a reveal sum of
            // 1, Var[0] = 9.5858. Var[1] and Var[3] to Var[6] are not put back.
            info.Var[0] = 5*aa - 0.4142f * totalReveal;
            info.Var[1] = 0;
            for( int i = 3; i < 7; i++)
                info.Var[i] = 1;

            totalReveal = 0;
            // The loop stops one short, so only layers NumOfLayers-1 down to 1 get NotchSub
            // outlines; with a single layer, no pass runs and only the hand-traced layer 0 is
            // produced.
            for( int i = 0; i < info.NumOfLayers - 1; i++)
            {
                curLayer = info.NumOfLayers - i - 1;
                circuit = new Circuit( CMCTool.ToolFromBevelType( info.Bevels[curLayer]), curLayer);

                circuit.Path.StartFigure();
                NotchSub( circuit, totalReveal);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                totalReveal += NextReveal( curLayer);
                circuits.Insert( 0, circuit);
            }

            // Layer 0 uses the tool for Bevels[0] and the totalReveal accumulated from NextReveal
            // over layers NumOfLayers-1 down to 1.
            circuit = new Circuit( CMCTool.ToolFromBevelType( info.Bevels[0]), 0);

            circuit.Path.StartFigure();
            // x[1], x[2] and x[3] sit aa, 4*aa and 5*aa from x[0]. x[4] to x[6] mirror them about
            // x[7], and y uses the same offsets from y[0], mirrored about y[7]. Example: aa 2
            // gives offsets 0, 2, 8 and 10.
            x[0] = info.BorderX - totalReveal;
            x[1] = x[0] + aa;
            x[2] = x[0] + 4*aa;
            x[3] = x[0] + 5*aa;

            y[0] = info.BorderYBottom - totalReveal;
            x[7] = info.BorderX + info.InsideX + totalReveal;
            y[7] = info.BorderYBottom + info.InsideY + totalReveal;

            for( int i = 1; i < 4; i++)
            {
                x[7-i] = -x[i] + x[0] + x[7];
                y[i]   = x[i] + y[0] - x[0];
                y[7-i] = -y[i] + y[0] + y[7];
            }

            // When x0 is positive, each corner block passes through the outline's corner points,
            // such as (x[0], y[0]) and (x[0], y[7]). When x0 is zero or negative, the block turns
            // around points like (x[3], y[3]) and (x[1], y[4]) inside the corner instead, and the
            // path starts at (x[3], y[3]).
            if( x0 > 0)
            {
                circuit.PathStart( x[0], y[0]);
                circuit.PathLine( x[0], y[2]);
                circuit.PathLine( x[1], y[2]);
            }
            else
            {
                circuit.PathStart( x[3], y[3]);
                circuit.PathLine( x[1], y[3]);
                circuit.PathLine( x[1], y[2]);
            }

            // These three points are shared by both variants. Each side keeps the same pattern
            // between its corner blocks, running through the middle offsets 3 and 4.
            circuit.PathLine( x[0], y[3]);
            circuit.PathLine( x[0], y[4]);
            circuit.PathLine( x[1], y[5]);
            if( x0 > 0)
            {
                circuit.PathLine( x[0], y[5]);
                circuit.PathLine( x[0], y[7]);
                circuit.PathLine( x[2], y[7]);
                circuit.PathLine( x[2], y[6]);
            }
            else
            {
                circuit.PathLine( x[1], y[4]);
                circuit.PathLine( x[3], y[4]);
                circuit.PathLine( x[3], y[6]);
                circuit.PathLine( x[2], y[6]);
            }
            circuit.PathLine( x[3], y[7]);
            circuit.PathLine( x[4], y[7]);
            circuit.PathLine( x[5], y[6]);
            if( x0 > 0)
            {
                circuit.PathLine( x[5], y[7]);
                circuit.PathLine( x[7], y[7]);
                circuit.PathLine( x[7], y[5]);
                circuit.PathLine( x[6], y[5]);
            }
            else
            {
                circuit.PathLine( x[4], y[6]);
                circuit.PathLine( x[4], y[4]);
                circuit.PathLine( x[6], y[4]);
                circuit.PathLine( x[6], y[5]);
            }
            circuit.PathLine( x[7], y[4]);
            circuit.PathLine( x[7], y[3]);
            circuit.PathLine( x[6], y[2]);
            if( x0 > 0)
            {
                circuit.PathLine( x[7], y[2]);
                circuit.PathLine( x[7], y[0]);
                circuit.PathLine( x[5], y[0]);
                circuit.PathLine( x[5], y[1]);
            }
            else
            {
                circuit.PathLine( x[6], y[3]);
                circuit.PathLine( x[4], y[3]);
                circuit.PathLine( x[4], y[1]);
                circuit.PathLine( x[5], y[1]);
            }
            circuit.PathLine( x[4], y[0]);
            circuit.PathLine( x[3], y[0]);
            circuit.PathLine( x[2], y[1]);
            if( x0 > 0)
            {
                circuit.PathLine( x[2], y[0]);
                circuit.PathLine( x[0], y[0]);
            }
            else
            {
                circuit.PathLine( x[3], y[1]);
                circuit.PathLine( x[3], y[3]);
            }

            // Only Var[0] is put back from x0 before the figure is closed.
            info.Var[0] = x0;
            circuit.Path.CloseFigure();
            circuit.Path.SetMarkers();
            circuits.Insert( 0, circuit);

            return( circuits);
        }
        
        //-------------------------------------------------------------------------
        Circuits Template209()
        {
            // Each layer outline gets var3 stair steps of size Var[2] at every corner. On the
            // layer 0 pass, it adds two separate L-shaped pieces outside the outline, one by the
            // near x and far y corner and one by the far x and near y corner, each with its own
            // stepped corner.
            if( info == null)
                return( null);

            Circuits circuits = new Circuits();
            Circuit circuit;

            float totalReveal = 0;

            for( int i = 0; i < info.NumOfLayers; i++)
            {
                int curLayer = info.NumOfLayers - i - 1;
                circuit = new Circuit( CMCTool.ToolFromBevelType( info.Bevels[curLayer]), curLayer);
                circuit.Path.StartFigure();

                // A positive Var[0] is truncated toward zero, so 2.7 gives 2 steps; zero or
                // negative values give none and the outline is a plain rectangle.
                int var3 = info.Var[0] > 0 ? (int)info.Var[0] : 0;
                float x = info.BorderX - totalReveal;
                float y = info.BorderYBottom + var3 * info.Var[2] - totalReveal;
                circuit.PathStart( x, y);
                // Straight side length = InsideY less the 2*var3*Var[2] that the two stairs use,
                // plus 2*totalReveal for growth. Example: InsideY 20, var3 2, Var[2] 1,
                // totalReveal 0 give 16.
                y += info.InsideY - 2*var3*info.Var[2] + 2*totalReveal;
                circuit.PathLine( x, y);

                // Each step moves Var[2] along x and then Var[2] along y, so a stair ends
                // var3*Var[2] further along each axis.
                for( int j = 1; j <= var3; j++)
                {
                    x +=  info.Var[2];
                    circuit.PathLine( x, y);
                    y += info.Var[2];
                    circuit.PathLine( x, y);
                }

                x += info.InsideX - 2*var3*info.Var[2] + 2*totalReveal;
                circuit.PathLine( x, y);
                        
                for( int j = 1; j <= var3; j++)
                {
                    y -=  info.Var[2];
                    circuit.PathLine( x, y);
                    x += info.Var[2];
                    circuit.PathLine( x, y);
                }

                // The remaining sides reset one coordinate from the base values and run the stairs
                // in the opposite directions. The last stair ends at BorderX - totalReveal and
                // BorderYBottom + var3*Var[2] - totalReveal, the start point.
                y = info.BorderYBottom + var3 * info.Var[2] - totalReveal;
                circuit.PathLine( x, y);

                for( int j = 1; j <= var3; j++)
                {
                    x -=  info.Var[2];
                    circuit.PathLine( x, y);
                    y -= info.Var[2];
                    circuit.PathLine( x, y);
                }

                x = info.BorderX + var3 * info.Var[2] - totalReveal;
                circuit.PathLine( x, y);

                for( int j = 1; j <= var3; j++)
                {
                    y +=  info.Var[2];
                    circuit.PathLine( x, y);
                    x -= info.Var[2];
                    circuit.PathLine( x, y);
                }

                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                circuits.Insert( 0, circuit);

                // var3 is reused with the count taken from Var[1]. Tracing the first piece: its
                // arms run Var[5] along y and Var[6] along x, each Var[4] wide. Its corner sits
                // Var[3]+Var[4] outside the outline corner, so its inner edges stay Var[3] from
                // the outline.
                if( i == info.NumOfLayers - 1)
                {
                    circuit = new Circuit( CMCTool.ToolFromBevelType( info.Bevels[curLayer]), curLayer);
                    circuit.Path.StartFigure();

                    var3 = info.Var[1] > 0 ? (int)info.Var[1] : 0;
                    x = info.BorderX - info.Var[3] - info.Var[4] - totalReveal;
                    y = info.BorderYBottom + info.InsideY + totalReveal + info.Var[3] + info.Var[4] - info.Var[5];
                    circuit.PathStart( x, y);
                    y = y + info.Var[5] - var3 * info.Var[2];
                    circuit.PathLine( x, y);

                    for( int j = 1; j <= var3; j++)
                    {
                        x +=  info.Var[2];
                        circuit.PathLine( x, y);
                        y += info.Var[2];
                        circuit.PathLine( x, y);
                    }

                    x += info.Var[6] - info.Var[2] * var3;
                    circuit.PathLine( x, y);
                    y -= info.Var[4];
                    circuit.PathLine( x, y);
                    x = x - info.Var[6] + info.Var[4] + var3 * info.Var[2];
                    circuit.PathLine( x, y);

                    for( int j = 1; j <= var3; j++)
                    {
                        y -=  info.Var[2];
                        circuit.PathLine( x, y);
                                x -=  info.Var[2];
                        circuit.PathLine( x, y);
                    }
                    y = y - info.Var[5] + info.Var[4] + var3 * info.Var[2];
                    circuit.PathLine( x, y);
                    x -= info.Var[4];
                    circuit.PathLine( x, y);
                    circuit.Path.CloseFigure();
                    circuit.Path.SetMarkers();
                    circuits.Insert( 0, circuit);

                    // The second piece mirrors the first at the opposite corner, with the same
                    // Var[3] to Var[6] roles and the same var3 steps of Var[2].
                    x = info.BorderX + info.InsideX + totalReveal + info.Var[3] + info.Var[4] - info.Var[6];
                    y = info.BorderYBottom - totalReveal - info.Var[3] - info.Var[4];

                    circuit = new Circuit( CMCTool.ToolFromBevelType( info.Bevels[curLayer]), curLayer);
                    circuit.Path.StartFigure();
                    circuit.PathStart( x, y);
                    y += info.Var[4];
                    circuit.PathLine( x, y);
                    x += info.Var[6] - info.Var[4] - var3*info.Var[2];
                    circuit.PathLine( x, y);

                    for( int j = 1; j <= var3; j++)
                    {
                        y +=  info.Var[2];
                        circuit.PathLine( x, y);

                        x +=  info.Var[2];
                        circuit.PathLine( x, y);
                    }
                    y += info.Var[5] - info.Var[4] - var3*info.Var[2];
                    circuit.PathLine( x, y);
                    x += info.Var[4];
                    circuit.PathLine( x, y);
                    y = y - info.Var[5] + var3 * info.Var[2];
                    circuit.PathLine( x, y);

                    for( int j = 1; j <= var3; j++)
                    {
                        x -=  info.Var[2];
                        circuit.PathLine( x, y);

                        y -=  info.Var[2];
                        circuit.PathLine( x, y);
                    }

                    x = x - info.Var[6] + var3 * info.Var[2];
                    circuit.PathLine( x, y);
                    circuit.Path.CloseFigure();
                    circuit.Path.SetMarkers();
                    circuits.Insert( 0, circuit);
                }
                totalReveal += NextReveal( curLayer);
            }
            return( circuits);
        }
        
        //-------------------------------------------------------------------------
        Circuits Template210()
        {
            // Corner shapes are chosen per layer from the signs and sizes of Var[0], Var[1],
            // Var[2] and the reveal, then drawn by replaying a table of point indices. A plain
            // rectangle is used when no notch remains.
            if( info == null)
                return( null);

            Circuits circuits = new Circuits();
            Circuit circuit;

            float totalReveal = 0;
            int curLayer;
            float[] x = new float[8];
            float[] y = new float[8];

            // Negative Var[2] and Var[0] are clamped to 0 in the caller's info itself, so the
            // change stays after return.
            if( info.Var[2] < 0)
                info.Var[2] = 0;
            if( info.Var[0] < 0)
                info.Var[0] = 0;

            short[] var1;
            short var2;
            for( int i = 0; i < info.NumOfLayers; i++)
            {
                curLayer = info.NumOfLayers - i - 1;
                circuit = new Circuit( CMCTool.ToolFromBevelType( info.Bevels[curLayer]), curLayer);
                circuit.Path.StartFigure();

                x[0] = info.BorderX - totalReveal;
                x[7] = info.InsideX + info.BorderX + totalReveal;
                y[0] = info.BorderYBottom - totalReveal;
                y[7] = info.BorderYBottom + totalReveal + info.InsideY;

                // x[2] lies Var[2] in from the edge, and x[3] lies a further Var[0] in. x[1] is
                // Var[1] outside the edge, or inside when Var[1] is negative. The 2*totalReveal
                // growth goes to x[2] for negative Var[1] and to x[3] otherwise. x[4] to x[6] and
                // y[1] to y[6] mirror these offsets as in NotchSub.
                x[2] = x[0] + info.Var[2];
                x[3] = x[2] + info.Var[0];
                x[1] = x[0] - info.Var[1];

                if( info.Var[1] < 0)
                    x[2] += 2*totalReveal;
                else
                    x[3] += 2*totalReveal;
                
                x[4] = x[7] - x[3] + x[0];
                x[5] = x[7] - x[2] + x[0];
                x[6] = x[7] - x[1] + x[0];

                y[1] = x[1] + y[0] - x[0];
                y[2] = x[2] + y[0] - x[0];
                y[3] = x[3] + y[0] - x[0];
                y[4] = y[7] + y[0] - y[3];
                y[5] = y[7] + y[0] - y[2];
                y[6] = y[7] + y[0] - y[1];
                        
                // Plain rectangle when Var[1] or Var[0] is 0, or when Var[1] is negative and
                // 2*totalReveal has reached Var[0]. Example: Var[0] 1, Var[1] -0.5, totalReveal
                // 0.5 give 1 >= 1. In this case the table has one entry, so the loop below runs no
                // pass.
                if( info.Var[1] == 0 || info.Var[0] == 0 ||
                  ( info.Var[1] < 0 && 2 * totalReveal >= info.Var[0]))
                {
                    var1 = new short[] { 1 };
                    var2 = 1;
                        
                    circuit.PathStart( x[0], y[0]);
                    circuit.PathLine( x[0], y[7]);
                    circuit.PathLine( x[7], y[7]);
                    circuit.PathLine( x[7], y[0]);
                    circuit.PathLine( x[0], y[0]);
                }
                else if( info.Var[2] == 0 && info.Var[1] > 0)
                {
                    // Used when Var[2] is 0 and Var[1] is positive; this shape starts at the
                    // outline corner (x[0], y[0]).
                    var1 = new short[] { 0, 1, 1, 0, 0, 1, 1, 0, 0, 3, 3, 4, 4, 7, 7, 6, 6, 7, 7, 4, 4, 3, 3, 0, 0 };
                    var2 = 25;
                    circuit.PathStart( x[0], y[0]);
                }
                else if( -info.Var[1] > info.Var[2] + 2 * totalReveal)
                {
                    // Used when the negative Var[1] reaches past Var[2] plus 2*totalReveal, for
                    // example Var[1] -3, Var[2] 1, totalReveal 0.5, since 3 > 2. This shape starts
                    // at (x[1], y[1]).
                    var1 = new short[] { 1, 1, 0, 0, 1, 1, 3, 3, 4, 4, 6, 6, 7, 7, 6, 6, 4, 4, 3, 3, 1 };
                    var2 = 21;
                    circuit.PathStart( x[1], y[1]);
                }
                else
                {
                    // All other cases use the longest table and start at (x[0], y[0]).
                    var1 = new short[] { 0, 0, 1, 1, 0, 0, 1, 1, 0, 0, 2, 2, 3, 3, 4, 4, 5, 5, 7, 7, 6, 6, 7, 7, 6, 6, 7, 7, 5, 5, 4, 4, 3, 3, 2, 2, 0 };
                    var2 = 37;
                    circuit.PathStart( x[0], y[0]);
                }
                // var2 must equal the table length. Point j takes its x index from entry j and its
                // y index from entry var2-j-1, read from the far end, so one table yields both
                // coordinates. Example with 25 entries: j = 1 gives x[1], y[var1[23]] = y[0], and
                // j = 24 gives x[0], y[var1[0]] = y[0], back at the start.
                for( int j = 1; j < var2; j++)
                    circuit.PathLine( x[var1[j]], y[var1[var2-j-1]]);

                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();

                
                totalReveal += NextReveal( curLayer);
                circuits.Insert( 0, circuit);
            }
            return( circuits);
        }
        
        //-------------------------------------------------------------------------
        Circuits Template211()
        {
            // Traces four identical corner blocks per layer from Var[2], Var[1] and mitrePoint.
            // Each side's straight middle starts and ends Var[2]+Var[1]+mitrePoint in from the
            // base corners, adjusted for this layer's reveal.
            if( info == null)
                return( null);

            Circuits circuits = new Circuits();
            Circuit circuit;
            
            float totalReveal = 0;
            int curLayer;
            float mitrePoint;
            float x, y;

            // mitrePoint is Var[0] divided by the value sqrt returns for 2; a zero Var[0] skips
            // that call.
            if( info.Var[0] == 0)
                mitrePoint = 0;
            else
                mitrePoint = info.Var[0] / sqrt( 2);

            for( int i = 0; i < info.NumOfLayers; i++)
            {
                curLayer = info.NumOfLayers - i - 1;
                circuit = new Circuit( CMCTool.ToolFromBevelType( info.Bevels[curLayer]), curLayer);
                circuit.Path.StartFigure();

                float stopp;
                // stopp is 0 when Var[1] is 0, otherwise -0.5858 times totalReveal. A negative
                // stopp shortens both Var[1]+stopp segments and lengthens the diagonal
                // mitrePoint-stopp by the same amount. Example: totalReveal 1 gives stopp -0.5858.
                if( info.Var[1] == 0)
                    stopp = 0;
                else
                    stopp = 0.4142f * totalReveal - totalReveal;
                
                x = info.BorderX - totalReveal;
                y = info.BorderYBottom + mitrePoint + info.Var[2] + info.Var[1] - totalReveal;
                circuit.PathStart( x, y);
                y = info.BorderYBottom + info.InsideY - info.Var[2] - mitrePoint - info.Var[1] + totalReveal;
                circuit.PathLine( x, y);
                // Corner block: a Var[2] step across, Var[1]+stopp along, a diagonal of
                // mitrePoint-stopp on both axes, Var[1]+stopp across, and Var[2] along. The block
                // ends exactly on the next edge; for the first corner, y ends at BorderYBottom +
                // InsideY + totalReveal.
                x += info.Var[2];
                circuit.PathLine( x, y);
                y += info.Var[1] + stopp;
                circuit.PathLine( x, y);
                x += mitrePoint - stopp;
                y += mitrePoint - stopp;
                circuit.PathLine( x, y);
                x += info.Var[1] + stopp;
                circuit.PathLine( x, y);
                y += info.Var[2];
                circuit.PathLine( x, y);
                x = info.BorderX + info.InsideX - info.Var[2] - mitrePoint - info.Var[1] + totalReveal;
                circuit.PathLine( x, y);
                y -= info.Var[2];
                circuit.PathLine( x, y);
                x += info.Var[1] + stopp;
                circuit.PathLine( x, y);
                x += mitrePoint - stopp;
                y -= mitrePoint - stopp;
                circuit.PathLine( x, y);
                y -= info.Var[1] + stopp;
                circuit.PathLine( x, y);
                x += info.Var[2];
                circuit.PathLine( x, y);
                y = info.BorderYBottom + info.Var[2] + mitrePoint + info.Var[1] - totalReveal;
                circuit.PathLine( x, y);
                x -= info.Var[2];
                circuit.PathLine( x, y);
                y -= info.Var[1] + stopp;
                circuit.PathLine( x, y);
                x -= mitrePoint - stopp;
                y -= mitrePoint - stopp;
                circuit.PathLine( x, y);
                x -= info.Var[1] + stopp;
                circuit.PathLine( x, y);
                y -= info.Var[2];
                circuit.PathLine( x, y);
                x = info.BorderX + info.Var[2] + mitrePoint + info.Var[1] - totalReveal;
                circuit.PathLine( x, y);
                y += info.Var[2];
                circuit.PathLine( x, y);
                x -= info.Var[1] + stopp;
                circuit.PathLine( x, y);
                x -= mitrePoint - stopp;
                y += mitrePoint - stopp;
                circuit.PathLine( x, y);
                y += info.Var[1] + stopp;
                circuit.PathLine( x, y);
                x -= info.Var[2];
                circuit.PathLine( x, y);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                totalReveal += NextReveal( curLayer);
                circuits.Insert( 0, circuit);
            }
            return( circuits);
        }
        
        //-------------------------------------------------------------------------
        Circuits Template212()
        {
            // Uses the same corner order as Template211, but each block first steps Var[2] outside
            // the side, so the corner reaches Var[2] beyond the layer's edge. The reveal enters as
            // 2*totalReveal on the Var[1] moves and as totalReveal less 0.4142*totalReveal on the
            // Var[2] and diagonal moves.
            if( info == null)
                return( null);

            Circuits circuits = new Circuits();
            Circuit circuit;
            
            float totalReveal = 0;
            int curLayer;
            float mitrePoint;
            float x, y;

            if( info.Var[0] == 0)
                mitrePoint = 0;
            else
                mitrePoint = info.Var[0] / sqrt( 2);

            for( int i = 0; i < info.NumOfLayers; i++)
            {
                curLayer = info.NumOfLayers - i - 1;
                circuit = new Circuit( CMCTool.ToolFromBevelType( info.Bevels[curLayer]), curLayer);
                circuit.Path.StartFigure();

                // The straight middle of each side starts mitrePoint+Var[1]+totalReveal in from
                // the base corner, so with more reveal the middles get shorter while the corner
                // blocks stretch by 2*totalReveal to reach the grown edges.
                x = info.BorderX - totalReveal;
                y = info.BorderYBottom + mitrePoint + info.Var[1] + totalReveal;
                circuit.PathStart( x, y);
                y = info.BorderYBottom + info.InsideY - mitrePoint - info.Var[1] - totalReveal;
                circuit.PathLine( x, y);
                x -= info.Var[2];
                circuit.PathLine( x, y);
                y += info.Var[1] + 2*totalReveal;
                    circuit.PathLine( x, y);
                x += info.Var[2] + totalReveal - 0.4142f*totalReveal;
                circuit.PathLine( x, y);
                x += mitrePoint - totalReveal + 0.4142f*totalReveal;
                y += mitrePoint - totalReveal + 0.4142f*totalReveal;
                circuit.PathLine( x, y);
                y += info.Var[2] + totalReveal - 0.4142f*totalReveal;
                circuit.PathLine( x, y);
                x += info.Var[1] + 2*totalReveal;
                circuit.PathLine( x, y);
                y -= info.Var[2];
                circuit.PathLine( x, y);
                x = info.BorderX + info.InsideX - mitrePoint - info.Var[1] - totalReveal;
                circuit.PathLine( x, y);
                y += info.Var[2];
                circuit.PathLine( x, y);
                x += info.Var[1] + 2*totalReveal;
                circuit.PathLine( x, y);
                y -= info.Var[2] + totalReveal - 0.4142f*totalReveal;
                circuit.PathLine( x, y);
                x += mitrePoint - totalReveal + 0.4142f*totalReveal;
                y -= mitrePoint - totalReveal + 0.4142f*totalReveal;
                circuit.PathLine( x, y);
                x += info.Var[2] + totalReveal - 0.4142f*totalReveal;
                circuit.PathLine( x, y);
                y -= info.Var[1] + 2*totalReveal;
                circuit.PathLine( x, y);
                x -= info.Var[2];
                circuit.PathLine( x, y);
                y = info.BorderYBottom + mitrePoint + info.Var[1] + totalReveal;
                circuit.PathLine( x, y);
                x += info.Var[2];
                circuit.PathLine( x, y);
                y -= info.Var[1] + 2*totalReveal;
                circuit.PathLine( x, y);
                x -= info.Var[2] + totalReveal - 0.4142f*totalReveal;
                circuit.PathLine( x, y);
                x -= mitrePoint - totalReveal + 0.4142f*totalReveal;
                y -= mitrePoint - totalReveal + 0.4142f*totalReveal;
                circuit.PathLine( x, y);
                y -= info.Var[2] + totalReveal - 0.4142f*totalReveal;
                circuit.PathLine( x, y);
                x -= info.Var[1] + 2*totalReveal;
                circuit.PathLine( x, y);
                y += info.Var[2];
                circuit.PathLine( x, y);
                x = info.BorderX + mitrePoint + info.Var[1] + totalReveal;
                circuit.PathLine( x, y);
                y -= info.Var[2];
                circuit.PathLine( x, y);
                x -= info.Var[1] + 2*totalReveal;
                circuit.PathLine( x, y);
                y += info.Var[2] + totalReveal - 0.4142f*totalReveal;
                circuit.PathLine( x, y);
                x -= mitrePoint - totalReveal + 0.4142f*totalReveal;
                y += mitrePoint - totalReveal + 0.4142f*totalReveal;
                circuit.PathLine( x, y);
                x -= info.Var[2] + totalReveal - 0.4142f*totalReveal;
                circuit.PathLine( x, y);
                y += info.Var[1] + 2*totalReveal;
                circuit.PathLine( x, y);
                x += info.Var[2];
                circuit.PathLine( x, y);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                totalReveal += NextReveal( curLayer);
                circuits.Insert( 0, circuit);
            }
            return( circuits);
        }
        
        //-------------------------------------------------------------------------
        Circuits Template213()
        {
            // Each side gets two outward V shapes, mirrored about the side's middle. At zero
            // reveal, Var[0] is where a V leaves the edge, Var[1] its width along the side and
            // Var[2] its depth. PathRect gives a plain rectangle when Var[1] or Var[2] is 0, or
            // when the V has no base left.
            if( info == null)
                return( null);

            Circuits circuits = new Circuits();
            Circuit circuit;

            float totalReveal = 0;
            int curLayer;
            float[] x = new float[12];
            float[] xin = new float[12];
            float[] yin = new float[12];

            for( int i = 0; i < info.NumOfLayers; i++)
            {
                curLayer = info.NumOfLayers - i - 1;
                circuit = new Circuit( CMCTool.ToolFromBevelType( info.Bevels[curLayer]), curLayer);

                circuit.Path.StartFigure();

                // The zero test also prevents the divisions by Var[1] and Var[2] below.
                if( info.Var[1] == 0 || info.Var[2] == 0)
                    circuit.PathRect( info.BorderX - totalReveal, info.BorderYBottom - totalReveal, 
                        info.BorderX + info.InsideX + totalReveal, info.BorderYBottom + info.InsideY + totalReveal);
                else
                {
                    // x[] holds offsets from the near edges, shared by both axes. x[1] is this
                    // layer's edge and x[2] the tip of a V, moved out by totalReveal times the
                    // sqrt value. x[3] and x[5] are where the V meets the edge, and x[4] is its
                    // middle. Example at totalReveal 0: Var[0] 2, Var[1] 2, Var[2] 1 give x[2] =
                    // -1, x[3] = 2, x[4] = 3, x[5] = 4.
                    x[0] = 0;
                    x[1] = -totalReveal;
                    x[2] = -info.Var[2] - totalReveal * sqrt(1 + 4*info.Var[2]*info.Var[2]/(info.Var[1]*info.Var[1]));
                    // t sets how far the V's edge points move with the reveal: x[3] shifts by
                    // totalReveal times (t - Var[1]/2)/Var[2], and x[5] shifts the same amount the
                    // other way, because it mirrors x[3] about x[4].
                    float t = sqrt( 0.25f*info.Var[1]*info.Var[1] + info.Var[2]*info.Var[2]);
                    x[3] = info.Var[0] - totalReveal * (t - 0.5f*info.Var[1]) / info.Var[2];
                    x[4] = info.Var[0] + info.Var[1] / 2;
                    x[5] = 2 * x[4] - x[3];

                    // xin and yin apply the same offsets from BorderX and BorderYBottom. Entries
                    // 11-j take them from the far edges, so indices 6 to 10 hold the second V on
                    // each side and the far edge.
                    for( int j = 0; j < 6; j++)
                    {
                        xin[j]      = info.BorderX + x[j];
                        yin[j]      = info.BorderYBottom + x[j];
                        xin[11 - j] = info.BorderX + info.InsideX - x[j];
                        yin[11 - j] = info.BorderYBottom + info.InsideY - x[j];
                    }

                    // When x[3] is not below x[5], there is no V base, for example with Var[1]
                    // negative at totalReveal 0 (Var[0] 2, Var[1] -2 gives x[3] 2, x[5] 0), and
                    // this layer becomes a plain rectangle.
                    if( x[3] >= x[5])
                        circuit.PathRect( info.BorderX - totalReveal, info.BorderYBottom - totalReveal, 
                            info.BorderX + info.InsideX + totalReveal, info.BorderYBottom + info.InsideY + totalReveal);
                    else
                    {
                        // Path order: along the near x edge xin[1] with its two Vs, then across
                        // yin[10], down xin[10] and back along yin[1]. Each V is drawn as edge
                        // point, tip, edge point.
                        circuit.PathStart( xin[1], yin[1]);
                        circuit.PathLine( xin[1], yin[3]);
                        circuit.PathLine( xin[2], yin[4]);
                        circuit.PathLine( xin[1], yin[5]);
                        circuit.PathLine( xin[1], yin[6]);
                        circuit.PathLine( xin[2], yin[7]);
                        circuit.PathLine( xin[1], yin[8]);
                        circuit.PathLine( xin[1], yin[10]);
                        circuit.PathLine( xin[3], yin[10]);
                        circuit.PathLine( xin[4], yin[9]);
                        circuit.PathLine( xin[5], yin[10]);
                        circuit.PathLine( xin[6], yin[10]);
                        circuit.PathLine( xin[7], yin[9]);
                        circuit.PathLine( xin[8], yin[10]);
                        circuit.PathLine( xin[10], yin[10]);
                        circuit.PathLine( xin[10], yin[8]);
                        circuit.PathLine( xin[9], yin[7]);
                        circuit.PathLine( xin[10], yin[6]);
                        circuit.PathLine( xin[10], yin[5]);
                        circuit.PathLine( xin[9], yin[4]);
                        circuit.PathLine( xin[10], yin[3]);
                        circuit.PathLine( xin[10], yin[1]);
                        circuit.PathLine( xin[8], yin[1]);
                        circuit.PathLine( xin[7], yin[2]);
                        circuit.PathLine( xin[6], yin[1]);
                        circuit.PathLine( xin[5], yin[1]);
                        circuit.PathLine( xin[4], yin[2]);
                        circuit.PathLine( xin[3], yin[1]);
                        circuit.PathLine( xin[1], yin[1]);
                    }
                }
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                totalReveal += NextReveal( curLayer);
                circuits.Insert( 0, circuit);
            }
            return( circuits);
        }
        
        //-------------------------------------------------------------------------
        Circuits Template214()
        {
            // Each corner gets nstops steps of size v3, and each side gets nstops notches of width
            // v3 whose gaps grow by varh along x and varv along y. The notch run on the x sides
            // spans horz in total, and on the y sides vert.
            if( info == null)
                return( null);

            Circuits circuits = new Circuits();
            Circuit circuit;

            float totalReveal = 0;
            int curLayer;
            int nstops = 0;

            // Settings are copied to locals and clamped there, so info.Var stays unchanged. var is
            // raised to at least 0, nstops to at least 1, v3 set to 0.25 when not positive, and
            // vert and horz raised to at least 0.25. Convert.ToInt32 rounds to nearest with ties
            // to even, so Var[1] 2.5 gives 2 stops.
            float var = info.Var[0];
            nstops     = System.Convert.ToInt32(info.Var[1]);
            float v3   = info.Var[2];
            float vert = info.Var[3];
            float horz = info.Var[4];
            float varv = info.Var[5];
            float varh = info.Var[6];

            if( var < 0)
                var = 0;
            if( nstops < 1)
                nstops = 1;
            if( v3 <= 0)
                v3 = 0.25f;
            if( vert < 0.25)
                vert = 0.25f;
            if( horz < 0.25)
                horz = 0.25f;
                        
            // Each array holds 3*nstops+2 near-side offsets and their mirror images. Example:
            // nstops 1 gives 10 entries, 0 to 4 built directly and 5 to 9 mirrored.
            float[] x = new float[6 * nstops + 4];
            float[] y = new float[6 * nstops + 4];
                        
            for( int i = 0; i < info.NumOfLayers; i++)
            {
                curLayer = info.NumOfLayers - i - 1;
                circuit = new Circuit( CMCTool.ToolFromBevelType( info.Bevels[curLayer]), curLayer);
                circuit.Path.StartFigure();

                   // Entries 0 to nstops are the corner steps, v3 apart, starting at this layer's
                   // edge; entry nstops+1 adds var plus 0.585786*totalReveal before the first
                   // notch.
                   x[0] = -totalReveal;
                    y[0] = -totalReveal;
                    for( int j = 1; j <= nstops; j++)
                    {
                        x[j] = j * v3 - totalReveal;
                        y[j] = j * v3 - totalReveal;
                    }
                    x[nstops + 1] = x[nstops] + var + 0.585786f * totalReveal;
                    y[nstops + 1] = y[nstops] + var + 0.585786f * totalReveal;

                    // delx is set so that nstops gaps, each varh larger than the last, plus nstops
                    // notch widths v3 add up to exactly horz. Example: nstops 2, horz 10, v3 1,
                    // varh 1 give delx 3.5, gaps of 3.5 and 4.5, and a total of 10. dely does the
                    // same with vert and varv.
                    float  delx = horz / nstops - v3 - (nstops - 1)*varh/2;
                    float  dely = vert / nstops - v3 - (nstops - 1)*varv/2;

                    for( int j = 0; j < nstops; j++)
                    {
                        x[nstops + 2*j+2] = x[nstops + 2*j+1] + delx + varh*j;
                        x[nstops + 2*j+3] = x[nstops + 2*j+2] + v3;
                        y[nstops + 2*j+2] = y[nstops + 2*j+1] + dely + varv*j;
                        y[nstops + 2*j+3] = y[nstops + 2*j+2] + v3;
                    }

                    // The upper half mirrors the first 3*nstops+2 offsets from InsideX and
                    // InsideY. Only after that are all entries shifted by BorderX and
                    // BorderYBottom, so the mirroring works on relative offsets.
                    for( int j = 0; j < 3*nstops + 2; j++)
                    {
                        x[6*nstops + 3 - j] = info.InsideX - x[j];
                        y[6*nstops + 3 - j] = info.InsideY - y[j];
                    }

                    for( int j = 0; j < 6*nstops + 4; j++)
                    {
                        x[j] += info.BorderX;
                        y[j] += info.BorderYBottom;
                    }

                    // counter clockwise
                    circuit.PathStart( x[3*nstops+1], y[0]);
                    // Eight loops follow, each pairing rising or falling x indices with y indices
                    // to trace one corner's steps or one side's notches. The final line returns to
                    // the start point (x[3*nstops+1], y[0]).
                    for( int j = 0; j < nstops; j++)
                    {
                        circuit.PathLine( x[3*nstops-2*j], y[j+1]);
                        circuit.PathLine( x[3*nstops-2*j-1], y[j+1]);
                    }

                    circuit.PathLine( x[nstops], y[nstops+1]);
                    
                    for( int j = 0; j < nstops; j++)
                    {
                        circuit.PathLine( x[nstops-j], y[nstops + 2*j+2]);
                        circuit.PathLine( x[nstops-j-1], y[nstops + 2*j+3]);
                    }

                    circuit.PathLine( x[0], y[3*nstops + 2]);

                    for( int j = 0; j < nstops; j++)
                    {
                        circuit.PathLine( x[j+1], y[3*nstops + 3 + 2*j]);
                        circuit.PathLine( x[j+1], y[3*nstops + 4 + 2*j]);
                    }
                    
                    circuit.PathLine( x[nstops+1], y[5 * nstops + 3]);

                    for( int j = 0; j < nstops; j++)
                    {
                        circuit.PathLine( x[nstops+2*j+2], y[5*nstops+j+3]);
                        circuit.PathLine( x[nstops+2*j+3], y[5*nstops+j+4]);
                    }
                    
                    circuit.PathLine( x[3*nstops+2], y[6 * nstops + 3]);

                    for( int j = 0; j < nstops; j++)
                    {
                        circuit.PathLine( x[3*nstops+3+2*j], y[6*nstops-j+2]);
                        circuit.PathLine( x[3*nstops+4+2*j], y[6*nstops-j+2]);
                    }

                    circuit.PathLine( x[5 * nstops + 3], y[5 * nstops + 2]);
                    for( int j = 0; j < nstops; j++)
                    {
                        circuit.PathLine( x[5*nstops+3+j], y[5*nstops + 1-2*j]);
                        circuit.PathLine( x[5*nstops+4+j], y[5*nstops-2*j]);
                    }
                    
                    circuit.PathLine( x[6 * nstops + 3], y[3 * nstops + 1]);
                    for( int j = 0; j < nstops; j++)
                    {
                        circuit.PathLine( x[6*nstops+2-j], y[3*nstops-2*j]);
                        circuit.PathLine( x[6*nstops+2-j], y[3*nstops-2*j-1]);
                    }

                    circuit.PathLine( x[5 * nstops + 2], y[nstops]);
                    for( int j = 0; j < nstops; j++)
                    {
                        circuit.PathLine( x[5*nstops-2*j+1], y[nstops-j]);
                        circuit.PathLine( x[5*nstops-2*j], y[nstops-j-1]);
                    }

                    circuit.PathLine( x[3*nstops+1], y[0]);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();

                totalReveal += NextReveal( curLayer);
                circuits.Insert( 0, circuit);
            }
            return( circuits);
        }
    }
}
