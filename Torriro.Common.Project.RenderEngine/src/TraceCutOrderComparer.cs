/*
 * Provides two orderings for lists of TraceCircuit, both ascending and both returning only -1, 0
 * or 1. The first compares CutOrder alone. The second compares the circuit's Layer first and uses
 * CutOrder only to break ties between circuits on the same layer.
 */
using System.Collections.Generic;

using Torriro.Common.Project.DesignEngine.PictureFraming;


namespace Torriro.Common.Project.RenderEngine
{
    public class TraceCutOrderComparer : IComparer<TraceCircuit>
    {
        public int Compare(TraceCircuit circuit1, TraceCircuit circuit2)
        {
            if (circuit1.CutOrder < circuit2.CutOrder)
                return -1;
            if (circuit1.CutOrder > circuit2.CutOrder)
                return 1;

            return 0;
        }
    }

    public class TraceLayerCutOrderComparer : IComparer<TraceCircuit>
    {
        public int Compare(TraceCircuit circuit1, TraceCircuit circuit2)
        {
            // Layer decides on its own: a circuit on layer 1 with cut order 5 sorts before one on
            // layer 2 with cut order 0.
            if (circuit1.Circuit.Layer < circuit2.Circuit.Layer)
                return -1;
            if (circuit1.Circuit.Layer > circuit2.Circuit.Layer)
                return 1;
            if (circuit1.CutOrder < circuit2.CutOrder)
                return -1;
            if (circuit1.CutOrder > circuit2.CutOrder)
                return 1;

            return 0;
        }
    }
}
