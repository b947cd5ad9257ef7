/*
 * Models one path segment as a separate Start point followed by an ordered array of further
 * points, together with settings such as overcut, backup, speeds, angles and tangent flags that
 * are stored here as plain values with no logic. Segments connect through CircuitEntityIntersect
 * objects at each end. ReverseIntersects treats the entity as outgoing at its enter intersect and
 * incoming at its exit intersect, and moves it between their lists when the two ends are swapped.
 * Scale, DoRotate and the trim methods change the point data directly, and Scale also moves
 * attached intersects onto the new ends. Shape-specific operations are virtual and here do nothing
 * or return empty results.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Torriro.Plugins.PluginUtil
{
    public class CircuitEntity
    {
        /// <summary>
        /// Holds the points after Start, in order, and the last entry is End. Start is stored
        /// apart, so Points never includes it and AllPoints adds it in front.
        /// </summary>
        protected PointD[] points;
        protected PointD start;
        /// <summary>
        /// Crossing at the Start end, or null when there is none. It is held by reference and may
        /// be shared with other entities.
        /// </summary>
        protected CircuitEntityIntersect enterIntersect;
        protected CircuitEntityIntersect exitIntersect;
        protected CircuitEntityType entityType;
        protected double overcut;
        protected double backup;
        protected double startAngle;
        protected double endAngle;
        /// <summary>
        /// These two fields have no access modifier, unlike their neighbours, so they are private
        /// and a derived type can reach them only through ExteriorBU and ExteriorOC.
        /// </summary>
        bool exteriorBU;
        bool exteriorOC;
        protected double startSpeed;
        protected double endSpeed;
        protected double startT;
        protected double endT;
        protected double railMinX;
        protected double railMinY;
        protected bool startTan;
        protected bool endTan;
        protected bool countCorners;
        protected bool nudgeUnplunge;
        protected int remainingCutDist;
        protected double tanOvercut;
        protected double sweep;
        protected CircuitEntityDirection direction;

        public PointD[] Points
        {
            get { return points; }
        }

        /// <summary>
        /// Builds a new array on every read with Start at index 0 and each point moved up one
        /// place. With Start (0,0) and points [(1,1),(2,2)] it yields [(0,0),(1,1),(2,2)], and with
        /// no points it holds Start alone.
        /// </summary>
        public PointD[] AllPoints
        {
            get
            {
                PointD[] pts = new PointD[points.Length + 1];
                pts[0] = Start;

                for (int i = 0; i < points.Length; i++)
                {
                    pts[i + 1] = points[i];
                }

                return pts;
            }
        }

        public PointD Start
        {
            get { return start; }
            set { start = value; }
        }

        /// <summary>
        /// Reads and writes the last element of points, so it throws IndexOutOfRangeException while
        /// the array is empty. The array is empty straight after the default constructor until
        /// AddPoint runs.
        /// </summary>
        public PointD End
        {
            get { return points[points.Length - 1]; }
            set { points[points.Length - 1] = value; }
        }

        public CircuitEntityIntersect EnterIntersect
        {
            get { return enterIntersect; }
            set { enterIntersect = value; }
        }

        public CircuitEntityIntersect ExitIntersect
        {
            get { return exitIntersect; }
            set { exitIntersect = value; }
        }

        public CircuitEntityType EntityType
        {
            get { return entityType; }
        }

        public double Overcut
        {
            get { return overcut; }
            set { overcut = value; }
        }

        public double Backup
        {
            get { return backup; }
            set { backup = value; }
        }

        public double StartAngle
        {
            get { return startAngle; }
            set { startAngle = value; }
        }

        public double EndAngle
        {
            get { return endAngle; }
            set { endAngle = value; }
        }

        public bool ExteriorBU
        {
            get { return exteriorBU; }
            set { exteriorBU = value; }
        }

        public bool ExteriorOC
        {
            get { return exteriorOC; }
            set { exteriorOC = value; }
        }

        public double StartSpeed
        {
            get { return startSpeed; }
            set { startSpeed = value; }
        }

        public double EndSpeed
        {
            get { return endSpeed; }
            set { endSpeed = value; }
        }

        public double StartT
        {
            get { return startT; }
            set { startT = value; }
        }

        public double EndT
        {
            get { return endT; }
            set { endT = value; }
        }

        public double RailMinX
        {
            get { return railMinX; }
            set { railMinX = value; }
        }

        public double RailMinY
        {
            get { return railMinY; }
            set { railMinY = value; }
        }

        public bool StartTan
        {
            get { return startTan; }
            set { startTan = value; }
        }

        public bool EndTan
        {
            get { return endTan; }
            set { endTan = value; }
        }

        public bool CountCorners
        {
            get { return countCorners; }
            set { countCorners = value; }
        }

        public bool NudgeUnplunge
        {
            get { return nudgeUnplunge; }
            set { nudgeUnplunge = value; }
        }

        public int RemainingCutDist
        {
            get { return remainingCutDist; }
            set { remainingCutDist = value; }
        }

        public double TanOvercut
        {
            get { return tanOvercut; }
            set { tanOvercut = value; }
        }

        public double Sweep
        {
            get { return sweep; }
            set { sweep = value; }
        }

        public CircuitEntityDirection Direction
        {
            get { return direction; }
            set { direction = value; }
        }

        /// <summary>
        /// Leaves start and entityType at their type defaults and both exterior flags false;
        /// countCorners is the only flag that starts true.
        /// </summary>
        public CircuitEntity()
        {
            this.backup = 0;
            this.overcut = 0;
            this.startAngle = 0;
            this.endAngle = 0;
            this.startSpeed = 0;
            this.endSpeed = 0;
            this.startT = 0;
            this.endT = 0;
            this.railMinX = 0;
            this.railMinY = 0;
            this.startTan = false;
            this.endTan = false;
            this.countCorners = true;
            this.nudgeUnplunge = false;
            this.remainingCutDist = 0;
            this.tanOvercut = 0;
            this.sweep = 0;
            this.direction = CircuitEntityDirection.Clockwise;
            this.points = new PointD[0];
            this.enterIntersect = null;
            this.exitIntersect = null;
        }

        /// <summary>
        /// Copies each point into a new PointD but takes both intersects by reference, so the copy
        /// shares crossings with the source. The copy is not added to their InEntities or
        /// OutEntities lists.
        /// </summary>
        public CircuitEntity(CircuitEntity entity)
        {
            this.start = entity.start;

            this.points = new PointD[entity.points.Length];
            for (int i = 0; i < entity.points.Length; i++)
                this.points[i] = new PointD(entity.points[i].X, entity.points[i].Y);

            this.entityType = entity.entityType;
            this.backup = entity.backup;
            this.overcut = entity.overcut;
            this.startAngle = entity.startAngle;
            this.endAngle = entity.endAngle;
            this.startSpeed = entity.startSpeed;
            this.endSpeed = entity.endSpeed;
            this.startT = entity.startT;
            this.endT = entity.endT;
            this.railMinX = entity.railMinX;
            this.railMinY = entity.railMinY;
            this.startTan = entity.startTan;
            this.endTan = entity.endTan;
            this.countCorners = entity.countCorners;
            this.nudgeUnplunge = entity.nudgeUnplunge;
            this.remainingCutDist = entity.remainingCutDist;
            this.tanOvercut = entity.tanOvercut;
            this.sweep = entity.sweep;
            this.direction = entity.direction;
            this.exteriorBU = entity.exteriorBU;
            this.exteriorOC = entity.exteriorOC;
            this.enterIntersect = entity.enterIntersect;
            this.exitIntersect = entity.exitIntersect;
        }

        /// <summary>
        /// Grows the array by one and writes X and Y into the new last slot, so each call makes the
        /// added point the new End.
        /// </summary>
        public void AddPoint(PointD point)
        {
            Array.Resize(ref this.points, this.points.Length + 1);
            this.points[this.points.Length - 1].X = point.X;
            this.points[this.points.Length - 1].Y = point.Y;
        }

        /// <summary>
        /// Shifts every later point down one place and then shrinks the array by one, so index
        /// should run from 0 to Length-1. An index at or past the last slot skips the shift and
        /// drops the final point. A negative index throws, and on an empty array Array.Resize
        /// throws.
        /// </summary>
        public void RemovePoint(int index)
        {
            for (int j = index; j < points.Length - 1; j++)
            {
                points[j].X = points[j + 1].X;
                points[j].Y = points[j + 1].Y;
            }

            Array.Resize(ref points, points.Length - 1);
        }

        /// <summary>
        /// Multiplies each coordinate of Start and of every point by the matching factor, so (2,3)
        /// with xScale 2 and yScale 0.5 becomes (4,1.5). Scaling is about the origin, not about the
        /// entity's own centre.
        /// </summary>
        public virtual void Scale(float xScale, float yScale)
        {
            this.start.X *= xScale;
            this.start.Y *= yScale;

            for (int i = 0; i < points.Length; i++)
            {
                this.points[i].X *= xScale;
                this.points[i].Y *= yScale;
            }
            // A crossing may be shared with the neighbouring segment, so it is moved to the
            // scaled end rather than scaled again.
            if (this.enterIntersect != null)
            {
                this.enterIntersect.Coord = this.start;
            }
            if (this.exitIntersect != null)
            {
                this.exitIntersect.Coord = this.End;
            }
        }

        /// <summary>
        /// Flips only the stored direction value, and any value other than Clockwise becomes
        /// Clockwise; points and intersects are not touched.
        /// </summary>
        public void ReverseDirection()
        {
            if (this.direction == CircuitEntityDirection.Clockwise)
            {
                this.direction = CircuitEntityDirection.CounterClockwise;
            }
            else
            {
                this.direction = CircuitEntityDirection.Clockwise;
            }
        }

        /// <summary>
        /// After the swap, the new exit crossing lists this entity as incoming and the new enter
        /// crossing lists it as outgoing. List.Add appends without checking for an existing entry,
        /// and List.Remove takes out only the first match.
        /// </summary>
        public void ReverseIntersects()
        {
            CircuitEntityIntersect temp = this.enterIntersect;
            this.enterIntersect = this.exitIntersect;
            this.exitIntersect = temp;

            if (this.exitIntersect != null)
            {
                this.exitIntersect.InEntities.Add(this);
                this.exitIntersect.OutEntities.Remove(this);
            }

            if (this.enterIntersect != null)
            {
                this.enterIntersect.OutEntities.Add(this);
                this.enterIntersect.InEntities.Remove(this);
            }
        }

        /// <summary>
        /// Rotates about center by angle in radians using the standard rotation matrix, and
        /// positive angles turn counterclockwise when Y points up. For example, (2,1) about (1,1)
        /// by π/2 has delta (1,0), so the result is about (1,2).
        /// </summary>
        public static PointD RotatePoint(PointD point, PointD center, double angle)
        {
            double deltaX = point.X - center.X;
            double deltaY = point.Y - center.Y;

            double newX = center.X + (Math.Cos(angle) * deltaX - (Math.Sin(angle) * deltaY));
            double newY = center.Y + (Math.Sin(angle) * deltaX + (Math.Cos(angle) * deltaY));

            return new PointD(newX, newY);

        }

        /// <summary>
        /// Applies RotatePoint with the same angle and centre to Start and to each point in place.
        /// Intersect coordinates and the stored angles are not updated here.
        /// </summary>
        public virtual void DoRotate(double value, PointD centerPt)
        {
            this.start = RotatePoint(this.start, centerPt, value);

            for (int i = 0; i < this.Points.Length; i++)
            {
                this.points[i] = RotatePoint(this.points[i], centerPt, value);
            }
        }

        /// <summary>
        /// Moves only the endpoint, leaving intersect Coord and the stored angles as they were.
        /// TrimEnd does the same for End and needs at least one point.
        /// </summary>
        public virtual void TrimStart(PointD point)
        {
            this.Start = point;
        }

        public virtual void TrimEnd(PointD point)
        {
            this.End = point;
        }

        /// <summary>
        /// The base versions of these shape-specific operations do nothing or return false, null or
        /// an empty array. They take effect only where a derived type overrides them.
        /// </summary>
        public virtual bool ContainsPoint(PointD point, double tolerance)
        {
            return false;
        }

        public virtual void Reverse()
        {
        }

        public virtual void SetAngles()
        {
        }

        public virtual void Mirror(float matWidth)
        {
        }

        public virtual void HeadAdj(double value)
        {
        }

        public virtual void Offset(double distance)
        {
        }

        public virtual CircuitEntity Split(CircuitEntityIntersect intersect, double iT)
        {
            return null;
        }

        /// <summary>
        /// Calls the virtual overload with an empty rectangle and ten points, so an overriding
        /// type's sampling is used; the base version returns an empty array.
        /// </summary>
        public PointD[] GetTestPoints()
        {
            return this.GetTestPoints(RectangleF.Empty, 10);
        }

        public virtual PointD[] GetTestPoints(RectangleF bounds, int numPoints)
        {
            return new PointD[0];
        }

        /// <summary>
        /// Returns AllPoints, which is Start plus every point in a fresh array on each call.
        /// </summary>
        public virtual PointD[] GetBoundsPoints()
        {
            return AllPoints;
        }
    }
}
