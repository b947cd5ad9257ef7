/*
 * Holds one trace result: a circuit, the entity in it nearest a point, that point, a handle and a
 * parent TraceCircuit. Distance scans the circuit's entities and stores the nearest in Entity as a
 * side effect. The constructor calls Clear to reset all five fields. IsEqual ignores parent and
 * handle.
 */
using System.Drawing;
using Torriro.Common.Project.DesignEngine;

namespace Torriro.Common.Project.RenderEngine
{
    public class TraceObject
    {

        TraceCircuit parent;
        Circuit circuit;
        CircuitEntity entity;
        PointD point;
        EntityHandle handle;

        public TraceCircuit Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        public Circuit Circuit
        {
            get { return circuit; }
            set { circuit = value; }
        }

        public CircuitEntity Entity
        {
            get { return entity; }
            set { entity = value; }
        }

        public PointD Point
        {
            get { return point; }
            set { point = value; }
        }

        public EntityHandle Handle
        {
            get { return handle; }
            set { handle = value; }
        }
        public double Distance(PointD point, RectangleF bounds)
        {

            // With no circuit this returns 0 and leaves any earlier Entity in place.
            if (circuit == null) return 0;

            // If the list is empty or no entity is nearer than 9999, 9999 is returned and Entity
            // stays null.
            double sd = 9999;
            double cd = 0;
            entity = null;

            int precision = 10;

            for (int i = 0; i < circuit.Entities.Count; i++)
            {
                cd = circuit.Entities[i].GetDistanceFromPoint(point, bounds, precision);
                // Strict less-than keeps the first of equally near entities.
                if (cd < sd)
                {
                    sd = cd;
                    entity = circuit.Entities[i];
                }
            }

            return sd;
        }

        public TraceObject()
        {
            Clear();
        }

        public void Clear()
        {
            parent = null;
            circuit = null;
            entity = null;
            point = PointD.Empty;
            handle = EntityHandle.None;
        }

        public bool IsEqual(TraceObject obj)
        {
            return (obj != null && obj.circuit == circuit && obj.entity == entity && obj.point == point);
        }
    }
}
