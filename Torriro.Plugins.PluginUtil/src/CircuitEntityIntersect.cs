/*
 * Records one crossing where path entities meet: its coordinate, the entities that arrive at it
 * and leave from it, and two values, T1 and T2, that are only stored. CircuitEntity updates the
 * lists in ReverseIntersects and moves Coord when it scales.
 */
using System.Collections.Generic;

namespace Torriro.Plugins.PluginUtil
{
    public class CircuitEntityIntersect
    {
        List<CircuitEntity> inEntities;
        List<CircuitEntity> outEntities;
        PointD coord;
        double t1;
        double t2;

        public List<CircuitEntity> InEntities
        {
            get { return inEntities; }
            set { inEntities = value; }
        }

        public List<CircuitEntity> OutEntities
        {
            get { return outEntities; }
            set { outEntities = value; }
        }

        public PointD Coord
        {
            get { return coord; }
            set { coord = value; }
        }

        public double T1
        {
            get { return t1; }
            set { t1 = value; }
        }

        public double T2
        {
            get { return t2; }
            set { t2 = value; }
        }

        /// <summary>
        /// Starts with empty, non-null lists and Coord at the origin, so entities can be added
        /// straight away.
        /// </summary>
        public CircuitEntityIntersect()
        {
            this.inEntities = new List<CircuitEntity>();
            this.outEntities = new List<CircuitEntity>();
            this.coord = new PointD(0, 0);
            this.t1 = 0;
            this.t2 = 0;
        }
    }

}
