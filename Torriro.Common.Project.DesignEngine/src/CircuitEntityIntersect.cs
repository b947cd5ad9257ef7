/*
 * Junction where entities meet at point Coord, with entities ending here in InEntities and those
 * starting here in OutEntities, as CircuitEntity.ReverseIntersects maintains them, plus two
 * parameter values T1 and T2. LeftmostOut picks, among the outgoing entities, the one turning
 * furthest counterclockwise from a given incoming entity's end direction, using start angles and
 * breaking near-ties with spline derivatives.
 */
using System;
using System.Collections.Generic;

namespace Torriro.Common.Project.DesignEngine {
    public class CircuitEntityIntersect {

        List<CircuitEntity> inEntities;
        List<CircuitEntity> outEntities;
        PointD coord;
        Double t1;
        Double t2;
        public List<CircuitEntity> InEntities {
            get {
                return inEntities;
            }

            set {
                inEntities = value;
            }
        }
        public List<CircuitEntity> OutEntities {
            get {
                return outEntities;
            }

            set {
                outEntities = value;
            }
        }
        public PointD Coord {
            get {
                return coord;
            }

            set {
                coord = value;
            }
        }
        public double T1 {
            get {
                return t1;
            }

            set {
                t1 = value;
            }
        }
        public double T2 {
            get {
                return t2;
            }

            set {
                t2 = value;
            }
        }

        /// <summary>
        /// Both lists start empty rather than null, because CircuitEntity.ReverseIntersects adds to
        /// and removes from them directly.
        /// </summary>
        public CircuitEntityIntersect() {
            inEntities = new List<CircuitEntity>();
            outEntities = new List<CircuitEntity>();
            coord = new PointD(0, 0);
            t1 = 0;
            t2 = 0;
        }

        public CircuitEntity LeftmostOut(CircuitEntity inEnt) {

            // A single outgoing entity is returned without any angle comparison. An empty list
            // skips the loop and returns null.
            if (outEntities.Count == 1) {
                return outEntities[0];
            }
            CircuitEntity newOut = null, curOut;
            Spline curOutH;
            double compDelt;
            // Starts at -π, the bottom of the wrapped range.
            var leftMostAngle = (-Math.PI);
            for (var i = 0; i < outEntities.Count; i++) {
                curOut = outEntities[i];

                // Turn from the incoming end direction to the candidate's start direction, wrapped
                // into [-π, π). With inEnt EndAngle 0, start angles π/2 and 3π/2 give π/2 and
                // -π/2, so the π/2 candidate wins.
                compDelt = curOut.StartAngle - inEnt.EndAngle;

                if (compDelt >= Math.PI) {
                    compDelt -= 2 * Math.PI;
                }
                if (compDelt < -Math.PI) {
                    compDelt += 2 * Math.PI;
                }

                // A turn larger by more than 0.01 rad replaces the current choice; a difference
                // within 0.01 counts as a tie.
                if ((compDelt - leftMostAngle) > 0.01) {
                    newOut = curOut;
                    leftMostAngle = compDelt;
                    continue;
                }
                // On a tie, a non-Line entity is cast to Spline and its direction is re-measured
                // from its derivative at t = 0.01, just past its start, while a Line keeps its
                // start angle. The larger of the two wins.
                if (Math.Abs(compDelt - leftMostAngle) < 0.01) {
                    if (newOut != null) {
                        double curCheckAngle, newCheckAngle;
                        if (curOut.EntityType == CircuitEntityType.Line) {
                            curCheckAngle = compDelt;
                        } else {
                            curOutH = (Spline)curOut;
                            curCheckAngle = Math.Atan2(curOutH.DYofT(0.01), curOutH.DXofT(0.01)) - inEnt.EndAngle;
                            if (curCheckAngle >= Math.PI) {
                                curCheckAngle -= 2 * Math.PI;
                            }
                            if (curCheckAngle <= -Math.PI) {
                                curCheckAngle += 2 * Math.PI;
                            }
                        }
                        if (newOut.EntityType == CircuitEntityType.Line) {
                            newCheckAngle = leftMostAngle;
                        } else {
                            var newOutH = (Spline)newOut;
                            newCheckAngle = Math.Atan2(newOutH.DYofT(0.01), newOutH.DXofT(0.01)) - inEnt.EndAngle;
                            if (newCheckAngle >= Math.PI) {
                                newCheckAngle -= 2 * Math.PI;
                            }
                            if (newCheckAngle <= -Math.PI) {
                                newCheckAngle += 2 * Math.PI;
                            }
                        }
                        if (curCheckAngle > newCheckAngle) {
                            newOut = curOut;
                            leftMostAngle = compDelt;
                        }
                    }
                }
            }
            return newOut;
        }

    }
}
