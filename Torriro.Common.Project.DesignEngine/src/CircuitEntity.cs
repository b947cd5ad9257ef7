/*
 * Holds one piece of a cut path: a start vertex, a separate array of further vertices, machining
 * attributes such as backup and overcut lengths along start and end angles, and links to the
 * junction objects at each end. The geometry helpers (scale, matrix transform, translate, round,
 * rotate) move the start and every vertex together, and only Scale also pulls the junction
 * coordinates along. Hit-testing and distance queries depend on GetTestPoints, which the base
 * class leaves empty, so subclasses decide what shape is sampled. Several other virtuals are
 * no-ops here. ReverseIntersects keeps the junction lists matched to swapped ends.
 */
using Torriro.Common.Core;
using Torriro.Common;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Torriro.Common.Project.DesignEngine {
    public class CircuitEntity {
        /// <summary>
        /// Vertices after the start. The start vertex is kept separately, so End is the last
        /// element here, and an empty array means there is no end at all.
        /// </summary>
        protected PointD[] points;
        protected PointD start;
        /// <summary>
        /// Junction at the start. ReverseIntersects implies the entity is listed in its
        /// OutEntities, while exitIntersect lists it in InEntities.
        /// </summary>
        protected CircuitEntityIntersect enterIntersect;
        protected CircuitEntityIntersect exitIntersect;
        protected CircuitEntityType entityType;

        protected double overcut;
        protected double backup;
        protected double startAngle;
        protected double endAngle;
        private bool exteriorBU;
        private bool exteriorOC;
        protected double startSpeed;
        protected double endSpeed;
        protected double startT;
        protected double endT;
        protected double railMinX;
        protected double railMinY;
        protected bool startTan;
        protected double startTanAngle;
        protected bool endTan;
        protected bool countCorners;
        protected bool nudgeUnplunge;
        protected int remainingCutDist;
        protected double tanOvercut;
        protected double sweep;
        protected CircuitEntityDirection direction;

        public PointD[] Points { get { return points; } }

        public PointD[] AllPoints {
            get {
                // Builds a fresh array one longer than points: start (0,0) with points
                // {(1,0),(1,1)} gives {(0,0),(1,0),(1,1)}. Replacing its elements does not change
                // the entity.
                var newPoints = new PointD[points.Length + 1];
                newPoints[0] = start;
                for (var i = 0; i < points.Length; i++) {
                    newPoints[i + 1] = points[i];
                }
                return newPoints;
            }
        }

        public PointD Start {
            get {
                return start;
            }
            set {
                start = value;
            }
        }

        public PointD End {
            get {
                // Throws IndexOutOfRangeException when points is empty, as on a
                // default-constructed entity. The setter does the same.
                return points[points.Length - 1];
            }

            set {
                points[points.Length - 1] = value;
            }
        }

        public CircuitEntityIntersect EnterIntersect {
            get {
                return enterIntersect;
            }
            set {
                enterIntersect = value;
            }
        }

        public CircuitEntityIntersect ExitIntersect {
            get {
                return exitIntersect;
            }

            set {
                exitIntersect = value;
            }
        }

        public CircuitEntityType EntityType { get { return entityType; } }

        public double Overcut {
            get {
                return overcut;
            }

            set {
                overcut = value;
            }
        }

        public double Backup {
            get {
                return backup;
            }

            set {
                backup = value;
            }
        }

        public double StartAngle {
            get {
                return startAngle;
            }
            set {
                startAngle = value;
            }
        }

        public double EndAngle {
            get {
                return endAngle;
            }
            set {
                endAngle = value;
            }
        }

        public bool ExteriorBU {
            get {
                return exteriorBU;
            }
            set {
                exteriorBU = value;
            }
        }

        public bool ExteriorOC {
            get {
                return exteriorOC;
            }
            set {
                exteriorOC = value;
            }
        }

        public double StartSpeed {
            get {
                return startSpeed;
            }
            set {
                startSpeed = value;
            }
        }

        public double EndSpeed {
            get {
                return endSpeed;
            }
            set {
                endSpeed = value;
            }
        }
        public double StartT {
            get {
                return startT;
            }
            set {
                startT = value;
            }
        }
        public double EndT {
            get {
                return endT;
            }

            set {
                endT = value;
            }
        }

        public double RailMinX {
            get {
                return railMinX;
            }

            set {
                railMinX = value;
            }
        }

        public double RailMinY {
            get {
                return railMinY;
            }

            set {
                railMinY = value;
            }
        }

        public bool StartTan {
            get {
                return startTan;
            }

            set {
                startTan = value;
            }
        }

        public double StartTanAngle {
            get {
                return startTanAngle;
            }
            set {
                startTanAngle = value;
            }
        }

        public bool EndTan {
            get {
                return endTan;
            }

            set {
                endTan = value;
            }
        }

        public bool CountCorners {
            get {
                return countCorners;
            }

            set {
                countCorners = value;
            }
        }

        public bool NudgeUnplunge {
            get {
                return nudgeUnplunge;
            }

            set {
                nudgeUnplunge = value;
            }
        }

        public int RemainingCutDist {
            get {
                return remainingCutDist;
            }
            set {
                remainingCutDist = value;
            }
        }

        public double TanOvercut {
            get {
                return tanOvercut;
            }
            set {
                tanOvercut = value;
            }
        }

        public double Sweep {
            get {
                return sweep;
            }
            set {
                sweep = value;
            }
        }

        public CircuitEntityDirection Direction {
            get {
                return direction;
            }
            set {
                direction = value;
            }
        }

        /// <summary>
        /// Starts with no vertices and no junctions, with corner counting on and the direction
        /// clockwise. The start is left at its default value.
        /// </summary>
        public CircuitEntity() {
            backup = 0;
            overcut = 0;
            startAngle = 0;
            endAngle = 0;
            startSpeed = 0;
            endSpeed = 0;
            startT = 0;
            endT = 0;
            railMinX = 0;
            railMinY = 0;
            startTan = false;
            endTan = false;
            countCorners = true;
            nudgeUnplunge = false;
            remainingCutDist = 0;
            tanOvercut = 0;
            sweep = 0;
            direction = CircuitEntityDirection.Clockwise;
            points = new PointD[0];
            enterIntersect = null;
            exitIntersect = null;
        }

        /// <summary>
        /// Keeps the caller's array rather than a copy, until AddPoint or RemovePoint resizes it
        /// into a new one.
        /// </summary>
        public CircuitEntity(PointD[] points, CircuitEntityType entityType) : this() {
            this.points = points;
            this.entityType = entityType;
        }

        /// <summary>
        /// Vertices are rebuilt one by one, but both junction references are shared with the
        /// source. The copy is not added to those junctions' lists here.
        /// </summary>
        public CircuitEntity(CircuitEntity entity) {
            start = entity.start;
            points = new PointD[entity.points.Length];
            for (var i = 0; i < entity.points.Length; i++) {
                points[i] = new PointD(entity.points[i].X, entity.points[i].Y);
            }
            entityType = entity.entityType;
            backup = entity.backup;
            overcut = entity.overcut;
            startAngle = entity.startAngle;
            endAngle = entity.endAngle;
            startSpeed = entity.startSpeed;
            endSpeed = entity.endSpeed;
            startT = entity.startT;
            endT = entity.endT;
            railMinX = entity.railMinX;
            railMinY = entity.railMinY;
            startTan = entity.startTan;
            endTan = entity.endTan;
            exteriorBU = entity.exteriorBU;
            exteriorOC = entity.exteriorOC;
            startTanAngle = entity.startTanAngle;
            countCorners = entity.countCorners;
            nudgeUnplunge = entity.nudgeUnplunge;
            remainingCutDist = entity.remainingCutDist;
            tanOvercut = entity.tanOvercut;
            sweep = entity.sweep;
            direction = entity.direction;
            enterIntersect = entity.enterIntersect;
            exitIntersect = entity.exitIntersect;
        }

        public void AddPoint(PointD point) {
            // Array.Resize allocates a new array holding the old points plus a default entry at
            // the end, and that entry then takes the given coordinates.
            Array.Resize(ref points, points.Length + 1);
            points[points.Length - 1].X = point.X;
            points[points.Length - 1].Y = point.Y;
        }

        public void RemovePoint(int index) {
            // Shifts every later vertex one slot down over the removed one, then drops the last
            // slot. On an empty array Array.Resize gets -1 and throws ArgumentOutOfRangeException.
            for (var i = index; i < points.Length - 1; i++) {
                points[i].X = points[i + 1].X;
                points[i].Y = points[i + 1].Y;
            }
            Array.Resize(ref points, points.Length - 1);
        }

        /// <summary>
        /// Intersect coordinates are moved to the scaled ends too, unlike in Translate, Transform
        /// and DoRotate, so a scaled piece stays on its junctions; a junction shared with the
        /// neighbouring piece is not scaled a second time.
        /// </summary>
        public virtual void Scale(float xScale, float yScale) {
            // Scaling is about the origin, so factors (2,3) take (3,4) to (6,12).
            start.X *= xScale;
            start.Y *= yScale;
            for (var i = 0; i < points.Length; i++) {
                points[i].X *= xScale;
                points[i].Y *= yScale;
            }
            if (enterIntersect != null) {
                enterIntersect.Coord = start;
            }
            if (exitIntersect != null) {
                exitIntersect.Coord = End;
            }
        }

        public void Transform(Matrix matrix) {
            if (matrix == null) {
                throw new ArgumentNullException(nameof(matrix));
            }
            // This local array shadows the field. Slot 0 holds the start and the rest hold each
            // vertex, so one TransformPoints call maps everything. Coordinates are narrowed to
            // float on the way through.
            var points = new PointF[this.points.Length + 1];
            points[0] = new PointF(start.X.ToFloat(), start.Y.ToFloat());
            for (var i = 0; i < this.points.Length; i++) {
                points[i + 1] = new PointF(this.points[i].X.ToFloat(), this.points[i].Y.ToFloat());
            }
            matrix.TransformPoints(points);
            start = new PointD(points[0]);
            for (var i = 0; i < this.points.Length; i++) {
                this.points[i] = new PointD(points[i + 1].X, points[i + 1].Y);
            }
        }

        public void Translate(float dX, float dY) {
            start.X += dX;
            start.Y += dY;
            for (var i = 0; i < points.Length; i++) {
                points[i].X += dX;
                points[i].Y += dY;
            }
        }

        public void Round(int digits) {
            // Math.Round defaults to rounding half to even, so 0.125 at 2 digits becomes 0.12.
            start = new PointD(Math.Round(start.X, digits), Math.Round(start.Y, digits));
            for (var i = 0; i < points.Length; i++) {
                points[i] = new PointD(Math.Round(points[i].X, digits), Math.Round(points[i].Y, digits));
            }
        }

        public void ReverseDirection() {
            // Only the direction flag flips; vertices, angles and junctions stay as they are.
            if (direction == CircuitEntityDirection.Clockwise) {
                direction = CircuitEntityDirection.CounterClockwise;
            } else {
                direction = CircuitEntityDirection.Clockwise;
            }
        }

        public void ReverseIntersects() {
            // After the swap, the entity is re-registered: the junction now at its end lists it as
            // incoming and drops it from outgoing, and the junction now at its start does the
            // reverse.
            var temp = enterIntersect;
            enterIntersect = exitIntersect;
            exitIntersect = temp;
            if (exitIntersect != null) {
                exitIntersect.InEntities.Add(this);
                exitIntersect.OutEntities.Remove(this);
            }
            if (enterIntersect != null) {
                enterIntersect.OutEntities.Add(this);
                enterIntersect.InEntities.Remove(this);
            }
        }

        public bool IsInside(RectangleF bounds, int numTestPoints, bool allowPartial) {

            PointD[] testPoints;
            // Whole-inside test: every sample from the unbounded overload (RectangleF.Empty, 10
            // points) must lie in bounds. An entity that yields no samples counts as outside.
            if (!allowPartial) {
                testPoints = GetTestPoints();
                for (var i = 0; i < testPoints.Length; ++i) {
                    if (!bounds.Contains(testPoints[i].ToPointF())) {
                        return false;
                    }
                }
                return testPoints.Length > 0;
            } else {
                // Partial test: true as soon as the bounded overload returns any sample. The base
                // override returns none, so which samples count is decided by subclasses.
                testPoints = GetTestPoints(bounds, numTestPoints);
                return testPoints.Length > 0;
            }
        }

        public bool IsInside(RectangleF bounds, PointF offset) {
            // The entity is shifted by offset, sampled, then shifted back. Finish is called on a
            // Spline after each shift.
            if (offset != PointF.Empty) {
                Translate(offset.X, offset.Y);
                if (entityType == CircuitEntityType.Spline) {
                    (this as Spline).Finish();
                }
            }
            var testPoints = GetTestPoints(bounds, 10);
            if (offset != PointF.Empty) {
                Translate(-offset.X, -offset.Y);
                if (entityType == CircuitEntityType.Spline) {
                    (this as Spline).Finish();
                }
            }
            // If no sample falls in bounds, the entity can still count as inside when its
            // backed-up start or overcut end, both shifted by offset, lies in bounds.
            return testPoints.Length > 0 ||
                      (bounds.Contains(GetAdjustedStart(offset)) ||
                      bounds.Contains(GetAdjustedEnd(offset)));
        }

        public PointF GetAdjustedStart(PointF offset) {
            // Steps back from the start along startAngle (radians) by backup: start (10,5),
            // startAngle 0, backup 2 and zero offset give (8,5).
            var sin = Math.Sin(startAngle);
            var cos = Math.Cos(startAngle);
            return new PointF((start.X + offset.X - backup * cos).ToFloat(), (start.Y + offset.Y - backup * sin).ToFloat());
        }

        public PointF GetAdjustedEnd(PointF offset) {
            // Steps forward past End along endAngle by overcut: End (10,5), endAngle π/2, overcut
            // 3 give (10,8), up to rounding. Throws through End when points is empty.
            var sin = Math.Sin(endAngle);
            var cos = Math.Cos(endAngle);
            return new PointF((End.X + offset.X + overcut * cos).ToFloat(), (End.Y + offset.Y + overcut * sin).ToFloat());
        }

        public static PointD RotatePoint(PointD point, PointD center, double angle) {
            // Rotates counterclockwise by angle radians about center in standard axes: (1,0)
            // rotated about (0,0) by π/2 gives (0,1), up to rounding.
            var xTranslated = point.X - center.X;
            var yTranslated = point.Y - center.Y;
            var x = center.X + (Math.Cos(angle) * xTranslated - Math.Sin(angle) * yTranslated);
            var y = center.Y + (Math.Sin(angle) * xTranslated + Math.Cos(angle) * yTranslated);
            return new PointD(x, y);
        }

        public virtual void DoRotate(double value, PointD centerPt) {
            // Only positions move; startAngle, endAngle, sweep and junction coordinates are not
            // changed here.
            start = RotatePoint(start, centerPt, value);
            for (var i = 0; i < Points.Length; i++) {
                points[i] = RotatePoint(points[i], centerPt, value);
            }
        }

        public double GetDistanceFromPoint(PointD point, RectangleF bounds, int numTestPoints) {
            var testPoints = GetTestPoints(bounds, numTestPoints);
            // No samples returns int.MaxValue as a sentinel distance.
            if (testPoints.Length == 0) {
                return int.MaxValue;
            }
            // Takes the minimum over segments between consecutive samples, starting from 9999. A
            // single sample (so no segment), or every segment farther away than 9999, returns
            // 9999.
            var nearest = 9999.0;
            double dist;
            for (var i = 0; i < testPoints.Length - 1; ++i) {
                dist = MathUtil.DistanceToLineSegment(point, testPoints[i], testPoints[i + 1]);
                if (dist < nearest) {
                    nearest = dist;
                }
            }
            return nearest;
        }

        public override string ToString() {
            var c = "N2";
            // Two unit-of-measure identifiers select one or zero decimals for the "N" numeric
            // format; every other unit uses two.
            switch (CoreGlobals.CurrentUnitOfMeasure.GuidString) {
                case "a4d820bb-5476-4c56-99c4-9b36f32e0ae8":
                    c = "N1";
                    break;
                case "c07874db-81c8-4489-849c-85ea3a6daf41":
                    c = "N0";
                    break;
            }
            // A Line shows only its start, while other types show start and end, e.g. "1.50,2.00
            // 3.00,4.00". No vertices gives an empty string.
            if (entityType == CircuitEntityType.Line) {
                if (points.Length == 0) {
                    return string.Empty;
                }
                return start.X.ToString(c) + "," + start.Y.ToString(c);
            }
            if (points.Length == 0) {
                return string.Empty;
            }
            return start.X.ToString(c) + "," + start.Y.ToString(c) + " " + End.X.ToString(c) + "," + End.Y.ToString(c);
        }

        /// <summary>
        /// The base trims only move the endpoint; subclasses may override them.
        /// </summary>
        public virtual void TrimStart(PointD point) {
            start = point;
        }

        public virtual void TrimEnd(PointD point) {
            End = point;
        }

        /// <summary>
        /// The base versions from here on are placeholders: the hit test returns false, Split
        /// returns null and the rest do nothing.
        /// </summary>
        public virtual bool ContainsPoint(PointD point, double tolerance) {
            return false;
        }

        public virtual void Reverse() {
        }

        public virtual void SetAngles() {
        }

        public virtual void Mirror(float matWidth) {
        }

        public virtual void HeadAdj(double value) {
        }

        public virtual void Offset(double distance) {
        }

        public virtual CircuitEntity Split(CircuitEntityIntersect intersect, double iT) {
            return null;
        }

        /// <summary>
        /// Convenience overload with no bounds and 10 samples, as used by the whole-inside test.
        /// </summary>
        public PointD[] GetTestPoints() {
            return GetTestPoints(RectangleF.Empty, 10);
        }

        public virtual PointD[] GetTestPoints(RectangleF bounds, int numPoints) {
            return new PointD[0];
        }

        /// <summary>
        /// The base bounds use every vertex, including the start.
        /// </summary>
        public virtual PointD[] GetBoundsPoints() {
            return AllPoints;
        }
    }
}
