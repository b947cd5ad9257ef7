/*
 * Holds a polynomial curve as Bézier control points (`start` and then `points`) and, in parallel,
 * as power-basis coefficients in `xCoeff`/`yCoeff`, and provides its geometry and speed planning.
 * `Finish` is the central recompute step. After an edit to the control points it rebuilds the
 * angles, the half-subdivision polygon, length, sweep, linearity, coefficients and midpoints.
 * `XofT`, `YofT` and their derivatives read only the coefficients. Trimming, offsetting, splitting
 * and `Recalc` go the other way: they solve linear systems for new coefficients, then turn them
 * back into control points through `CEToCP`, or through `BinFill` plus `SolveEchelon`. Speed
 * planning samples 40 sub-arcs, filling `speedPoints` first with a forward acceleration pass from
 * `StartSpeed` and then with a reverse pass that lowers values.
 */
using System;

namespace Torriro.Common.Project.DesignEngine
{
   public class Spline : CircuitEntity
   {
      /// <summary>
      /// `GetSubArcInfo` steps t by a hard-coded 0.025 (1/40) and `CalcReverseEnvelope` uses a
      /// literal last index of 39, so both depend on this value staying 40.
      /// </summary>
      public const int SUBARCS = 40;
      /// <summary>
      /// Control polygons of the two halves from splitting the curve at t = 0.5, 2n + 1 points for
      /// degree n. The middle entry, index `points.Length`, is the curve point at t = 0.5.
      /// </summary>
      PointD[] decompPoints;
      /// <summary>
      /// Curve samples at evenly spaced interior parameters k/(N − 1), where N is the control point
      /// count. `Recalc` reads them as fit targets.
      /// </summary>
      PointD[] midPoints;
      /// <summary>
      /// Speed at each boundary of the `SUBARCS` sub-arcs: index 0 is the start and index `SUBARCS`
      /// is the end.
      /// </summary>
      int[] speedPoints;
      /// <summary>
      /// x(t) = Σ xCoeff[i]·t^i for t in 0..1, and likewise for y; the count is `points.Length +
      /// 1`, the same count `CofT` iterates.
      /// </summary>
      double[] xCoeff, yCoeff;
      /// <summary>
      /// Sum of two chords, start to the t = 0.5 point and that point to `End`, set by `Finish`.
      /// </summary>
      double lengthApprox;
      /// <summary>
      /// Total absolute turning of the decomposition polygon, while `sweep` keeps the signed sum.
      /// </summary>
      double sweepSum;
      /// <summary>
      /// True when every interior control point lies within 0.5 of the line through `start` and
      /// `End`; `SetLinear` decides it.
      /// </summary>
      bool linear;

      /// <summary>
      /// Leaves the curve without coefficients or a decomposition. `Split` shows the intended
      /// sequence, adding points and then calling `Finish`, before any `XofT` call, which would
      /// otherwise dereference a null `xCoeff`.
      /// </summary>
      public Spline()
      {
         entityType = CircuitEntityType.Spline;

         decompPoints = null;
         // 41 slots, one per sub-arc boundary.
         speedPoints = new int[SUBARCS + 1];
         xCoeff = null;
         yCoeff = null;
         startT = 0;
         endT = 1;
         lengthApprox = 0;
         sweepSum = 0;
         linear = true;
      }

      /// <summary>
      /// Deep-copies the derived arrays, so the source must already have been finished: a null
      /// `xCoeff`, `decompPoints` or `midPoints` in the source throws here. The coefficient count
      /// is taken as the source's `points.Length + 1`.
      /// </summary>
      public Spline(Spline spline)
         : base(spline)
      {
         xCoeff = new double[spline.points.Length + 1];
         yCoeff = new double[spline.points.Length + 1];
         for (int i = 0; i < spline.points.Length + 1; i++)
         {
            xCoeff[i] = spline.xCoeff[i];
            yCoeff[i] = spline.yCoeff[i];
         }

         // Each `PointD` is rebuilt, so the copy shares no array with the source.
         decompPoints = new PointD[spline.decompPoints.Length];
         for (int i = 0; i < spline.decompPoints.Length; i++)
         {
            decompPoints[i] = new PointD(spline.decompPoints[i].X, spline.decompPoints[i].Y);
         }

         midPoints = new PointD[spline.midPoints.Length];
         for (int i = 0; i < spline.midPoints.Length; i++)
         {
            midPoints[i] = new PointD(spline.midPoints[i].X, spline.midPoints[i].Y);
         }

         speedPoints = new int[SUBARCS + 1];
         for (int i = 0; i <= SUBARCS; i++)
         {
            speedPoints[i] = spline.speedPoints[i];
         }

         lengthApprox = spline.lengthApprox;
         sweepSum = spline.sweepSum;
         linear = spline.linear;
      }

      #region properties

      /// <summary>
      /// Each `Finish` allocates a new array, so a reference held by a caller keeps the old
      /// decomposition after the next edit.
      /// </summary>
      public PointD[] DecompPoints
      {
         get
         {
            return decompPoints;
         }
      }

      /// <summary>
      /// Positions assigned here become the targets `Recalc` fits to. `Finish` and the trims
      /// overwrite them with the curve's own samples.
      /// </summary>
      public PointD[] MidPoints
      {
         get
         {
            return midPoints;
         }
         set
         {
            midPoints = value;
         }
      }

      public int[] SpeedPoints
      {
         get
         {
            return speedPoints;
         }
      }

      /// <summary>
      /// `XofT` and the derivatives read this array directly, so an assigned array changes the
      /// evaluated curve at once. The next `Finish` rebuilds it from the control points and
      /// discards the assigned values.
      /// </summary>
      public double[] XCoeff
      {
         get
         {
            return xCoeff;
         }
         set
         {
            xCoeff = value;
         }
      }

      public double[] YCoeff
      {
         get
         {
            return yCoeff;
         }
         set
         {
            yCoeff = value;
         }
      }

      public double LengthApprox
      {
         get
         {
            return lengthApprox;
         }
         set
         {
            lengthApprox = value;
         }
      }

      public double SweepSum
      {
         get
         {
            return sweepSum;
         }
         set
         {
            sweepSum = value;
         }
      }

      public bool Linear
      {
         get
         {
            return linear;
         }
         set
         {
            linear = value;
         }
      }

      #endregion
      //calculate forward speed envelope of entity, including forward connections
      public void CalcForwardEnvelope(double arcSpeed, double baseSpeed, double arcAccelSpeed,
                                        double lowCurveThresh, double highCurveThresh, double maxRotRate)
      {
         // Walks the sub-arcs from the start. At each boundary it records a speed bounded by
         // curvature, rotation rate and acceleration from `StartSpeed`, then sets `EndSpeed` to
         // the last value. Sub-arc length is sweep × radius, summed into `distSoFar` for the
         // `Backup` window.
         double newSpeed; //temporary speed which must be compared to others

         double distSoFar = 0;
         double lastSpeed = StartSpeed;
         double endSpeed = 0;
         double subArcSweep;
         double subArcRadius;

         // Index 0 is the entity's incoming speed, converted with `Framework.ToInt`.
         speedPoints[0] = Framework.ToInt<double>(StartSpeed);

         for (int i = 0; i < SUBARCS; i++)
         {
            GetSubArcInfo(i, out subArcSweep, out subArcRadius);
            distSoFar += subArcSweep * subArcRadius;

            // Large radius gives `arcSpeed`, small radius gives `baseSpeed`, and between them
            // speed is interpolated linearly in 50930/r. Example with `lowCurveThresh` 100 and
            // `highCurveThresh` 200: the bounds are r ≥ 509.3 and r ≤ 254.65, and r = 339.53 gives
            // 50930/r = 150, exactly halfway, so `arcSpeed` 1000 and `baseSpeed` 200 yield 600.
            if (subArcRadius >= 50930d / lowCurveThresh)
            {
               newSpeed = arcSpeed;
            }
            else if (subArcRadius <= 50930d / highCurveThresh)
            {
               newSpeed = baseSpeed;
            }
            else
            {
               newSpeed = baseSpeed + (arcSpeed - baseSpeed) * (50930d / subArcRadius - highCurveThresh) / (lowCurveThresh - highCurveThresh);
            }

            // The rotation cap grows linearly with radius: `maxRotRate` 100 and r 200 give
            // 100·π·200/2000 ≈ 31.4.
            if (newSpeed > maxRotRate * Math.PI * subArcRadius / 2000)
            {
               newSpeed = maxRotRate * Math.PI * subArcRadius / 2000;
            }

            // While the distance from the start is within −`Backup` (e.g. `Backup` −30 covers the
            // first 30 units), speed may only hold or drop. This branch applies no acceleration
            // bound, radius scaling or minimum.
            if (Backup < 0 && distSoFar < -Backup)
            {
               endSpeed = lastSpeed;
               if (endSpeed > newSpeed)
               {
                  endSpeed = newSpeed;
               }
               speedPoints[i + 1] = Framework.ToInt<double>(endSpeed);
               lastSpeed = endSpeed;
            }
            else
            {
               // general formula
               // SpeedLimitMultiplier = Sqrt(arcRadius^2 / (arcRadius^2 + (Gcode.ArcCorrect / 2)*(Gcode.ArcCorrect / 2)))

               if (subArcRadius >= 50930d / lowCurveThresh)
               {
                  newSpeed = arcSpeed;
               }
               else if (subArcRadius <= 50930d / highCurveThresh)
               {
                  newSpeed = baseSpeed;
               }
               else
               {
                  newSpeed = baseSpeed + (arcSpeed - baseSpeed) * (50930d / subArcRadius - highCurveThresh) / (lowCurveThresh - highCurveThresh);
               }

               if (newSpeed > maxRotRate * Math.PI * subArcRadius / 2000)
               {
                  newSpeed = maxRotRate * Math.PI * subArcRadius / 2000;
               }

               // Multiplies by r/√(r² + constant), which is below 1 and tends to 1 as r grows. For
               // example r = 1000 gives about 1000/1185.4 ≈ 0.844.
               newSpeed = newSpeed * subArcRadius / Math.Sqrt(subArcRadius * subArcRadius + 405284.73456935113);

               // v² = v0² + 2·a·d bounds the speed reachable over this sub-arc: 300 in, accel 1000
               // and length 20 give √(90000 + 40000) ≈ 360.6.
               endSpeed = Math.Sqrt(lastSpeed * lastSpeed + 2 * arcAccelSpeed * subArcSweep * subArcRadius);
               if (endSpeed > newSpeed)
               {
                  endSpeed = newSpeed;
               }
               // Half of `baseSpeed` is a floor that applies even above the acceleration bound.
               if (endSpeed < (1 / 2.0) * baseSpeed)
               {
                  endSpeed = (1 / 2.0) * baseSpeed;
               }
               speedPoints[i + 1] = Framework.ToInt<double>(endSpeed);
               lastSpeed = endSpeed;
            }
         }

         // The last sub-arc's value becomes `EndSpeed`, which `CalcReverseEnvelope` uses as its
         // seed.
         EndSpeed = endSpeed;
      }

      /// <summary>
      /// Backward pass. It starts from `EndSpeed` at index `SUBARCS` and walks toward the start,
      /// bounding each speed by curvature and by the deceleration needed to reach the following
      /// point. It stores a result only where it is below the value already in `speedPoints`, then
      /// lowers `StartSpeed` to match. When run after `CalcForwardEnvelope`, the profile outside
      /// the `Overcut` window ends up as the lower of the two passes at each boundary.
      /// </summary>
      public void CalcReverseEnvelope(double arcSpeed, double baseSpeed, double arcAccelSpeed,
                                                 double lowCurveThresh, double highCurveThresh, double maxRotRate)
      {
         double newSpeed;            //temporary speed which must be compared to others
         double lastSpeed = 0;       //speed of next entity in reverse order, 
         double tempEntitySpeed = 0;
         double distance = 0;
         double subSweep, subRadius;

         speedPoints[SUBARCS] = Framework.ToInt<double>(EndSpeed);
         newSpeed = EndSpeed;
         tempEntitySpeed = EndSpeed;

         //create speed pts
         int extensionIdx = SUBARCS;        //see oboe extension
         // When `RemainingCutDist` is positive, finds the first sub-arc whose cumulative length
         // from the start exceeds it. Boundaries after that one are held at `EndSpeed` and skipped
         // by the backward walk. Example: sub-arcs of 5 units with `RemainingCutDist` 12 cross at
         // i = 2 (distance 15), giving `extensionIdx` 3.
         if (RemainingCutDist > 0)
         { // oboe extension
            for (int i = 0; i < SUBARCS; i++)
            {
               GetSubArcInfo(i, out subSweep, out subRadius);
               distance += subSweep * subRadius;
               if (distance > RemainingCutDist)
               {
                  extensionIdx = i + 1;
                  // Setting i to `SUBARCS` ends the loop after the first crossing. If no crossing
                  // occurs, `extensionIdx` stays at `SUBARCS`.
                  i = SUBARCS;
               }
            }
         }

         if (extensionIdx < 0)
         {
            extensionIdx = 0;
         }
         // Fills indices `extensionIdx`..39 with `EndSpeed`; index 40 was set above. With no
         // extension, `extensionIdx` is 40 and this loop does nothing.
         for (int i = 39; i >= extensionIdx; i--)
         {
            speedPoints[i] = Framework.ToInt<double>(EndSpeed);
         }

         // Deceleration rate for the backward bound, kept as an integer. If the entity ends at
         // exactly `baseSpeed`, it starts at a fifth of `arcAccelSpeed` and ramps up below.
         int EndArcSpeed = Framework.ToInt<double>(arcAccelSpeed);
         if (EndSpeed == baseSpeed)
         {
            //more agile acceleration for reverse direction speeds which will be accelerating into folowing
            //cuts. Using (arcAccelSpeed.val / 5.0) gives a more aggressive tuning at the end of circle, and 
            //less aggressive tuning for circle entrance 
            EndArcSpeed = Framework.ToInt<double>(arcAccelSpeed / 5.0);
         }

         //iterate through arcs
         distance = 0;
         // `distance` now counts from the extension boundary back toward the start and drives the
         // `Overcut` window.
         for (int i = extensionIdx - 1; i >= 0; i--)
         {
            GetSubArcInfo(i, out subSweep, out subRadius);

            distance += subSweep * subRadius;

            if (subRadius >= 50930d / lowCurveThresh)
            {
               newSpeed = (double)arcSpeed;
            }
            else if (subRadius <= 50930d / highCurveThresh)
            {
               newSpeed = baseSpeed;
            }
            else
            {
               newSpeed = baseSpeed + (arcSpeed - baseSpeed) * (50930d / subRadius - highCurveThresh) / (lowCurveThresh - highCurveThresh);
            }

            // maxRotRate·2π·r/4000 equals the forward pass's maxRotRate·π·r/2000.
            if (newSpeed > (double)maxRotRate * 2 * Math.PI * subRadius / 4000)
            {
               newSpeed = (double)maxRotRate * 2 * Math.PI * subRadius / 4000;
            }

            // general formula
            // SpeedLimitMultiplier = Sqrt(arcRadius^2/(arcRadius^2 + (Gcode.ArcCorrect/2)*(Gcode.ArcCorrect/2)))
            newSpeed = newSpeed * subRadius / Math.Sqrt(subRadius * subRadius + 405284.73456935113);

            //ensure a minimum speed point for conditions below
            if (newSpeed < ((1 / 2.0) * baseSpeed))
            {
               // The floor is applied before the `Overcut` test, so both branches see a `newSpeed`
               // of at least half `baseSpeed`.
               newSpeed = (1 / 2.0) * baseSpeed;
            }

            // Inside the first −`Overcut` units counted back from the extension boundary, speed
            // may only hold or fall. The value is stored even when it is above what the forward
            // pass wrote.
            if (Overcut < 0 && distance < -Overcut)
            {
               lastSpeed = tempEntitySpeed;
               if (lastSpeed > newSpeed)
               {
                  lastSpeed = newSpeed;
               }
               speedPoints[i] = Framework.ToInt<double>(lastSpeed);
               tempEntitySpeed = lastSpeed;
            }
            else
            {
               if (subRadius >= 50930d / lowCurveThresh)
               {
                  newSpeed = (double)arcSpeed;
               }
               else if (subRadius <= 50930d / highCurveThresh)
               {
                  newSpeed = (double)baseSpeed;
               }
               else
               {
                  newSpeed = baseSpeed + ((arcSpeed - baseSpeed) * (50930d / subRadius - highCurveThresh) / (lowCurveThresh - highCurveThresh));
               }

               if (newSpeed > (double)maxRotRate * 2 * Math.PI * subRadius / 4000)
               {
                  newSpeed = (double)maxRotRate * 2 * Math.PI * subRadius / 4000;
               }

               // general formula
               // SpeedLimitMultiplier = Sqrt(arcRadius^2/(arcRadius^2 + (Gcode.ArcCorrect/2)*(Gcode.ArcCorrect/2)))
               newSpeed = newSpeed * subRadius / Math.Sqrt(subRadius * subRadius + 405284.73456935113);

               //ensure a minimum speed point for conditions below
               if (newSpeed < (1 / 2.0) * baseSpeed)
               {
                  newSpeed = (1 / 2.0) * baseSpeed;
               }

               //NOTE: calc in reverse sense from forward one
               // lastSpeed^2 < tempEntitySpeed^2 + 2*a*d
               lastSpeed = Math.Sqrt(tempEntitySpeed * tempEntitySpeed + 2 * EndArcSpeed * subSweep * subRadius);
               // After each use the rate grows by `arcAccelSpeed`/5, capped at `arcAccelSpeed`:
               // with 1000 it runs 200, 400, 600, 800, 1000. If it started at full rate,
               // `Math.Min` keeps it there.
               EndArcSpeed = Framework.ToInt<double>(Math.Min(arcAccelSpeed, EndArcSpeed + arcAccelSpeed / 5.0));

               // `lastSpeed` is the highest speed from which this sub-arc's length at
               // `EndArcSpeed` still reaches `tempEntitySpeed`: 300 ahead, rate 200 and length 20
               // give √(90000 + 8000) ≈ 313.
               if (lastSpeed > newSpeed)
               {
                  lastSpeed = newSpeed;
               }

               //ensure a minimum speed point for loading in position file for post
               //(this speed is being used more frequently than intended since
               //position has taken on a reduced role after much handling on G-code post
               //which previously relied on position file)
               if (lastSpeed < ((1 / 2.0) * baseSpeed))
               {
                  lastSpeed = (1 / 2.0) * baseSpeed;
               }

               // Only lowers an existing point, so a forward-pass limit stays when it is tighter.
               if (lastSpeed < speedPoints[i])
               {
                  speedPoints[i] = Framework.ToInt<double>(lastSpeed);
               }

               // The unclamped-by-storage value is carried on, even when the stored point kept a
               // lower forward value.
               tempEntitySpeed = lastSpeed;
            }
         }

         // `lastSpeed` is the value at index 0. If the walk processed no sub-arc, it is still 0,
         // and any positive `StartSpeed` is lowered to 0.
         if (lastSpeed < StartSpeed)
         {
            StartSpeed = lastSpeed;
         }
      }

      /// <summary>
      /// Rotation moves the control points in the base class, so everything derived from them is
      /// recomputed.
      /// </summary>
      public override void DoRotate(double value, PointD centerPt)
      {
         base.DoRotate(value, centerPt);
         Finish();
      }

      /// <summary>
      /// Swaps `start` with the last control point, then reverses the interior points, which occupy
      /// `points[0..Length-2]`. With four entries the loop runs once and swaps indices 0 and 2,
      /// leaving index 1 fixed. `Finish` must run before `ReverseIntersects` so angles and
      /// coefficients describe the reversed curve.
      /// </summary>
      public override void Reverse()
      {
         ReverseDirection();
         PointD p = start;
         start = points[points.Length - 1];
         points[points.Length - 1] = p;
         for (int i = 0; i < (points.Length - 1) / 2; i++)
         {
            p = points[i];
            points[i] = points[points.Length - 2 - i];
            points[points.Length - 2 - i] = p;
         }
         Finish();

         // The tangency flags belong to the ends, so they trade places with the endpoints.
         bool temp = startTan;
         startTan = endTan;
         endTan = temp;

         ReverseIntersects();
      }

      /// <summary>
      /// Reflects each control point across x = matWidth/2 (`matWidth` 100 maps x 30 to 70) and
      /// leaves Y alone. `Finish` recomputes the sweep sign and therefore the direction.
      /// </summary>
      public override void Mirror(float matWidth)
      {
         start.X = matWidth - start.X;
         for (int i = 0; i < points.Length; i++)
         {
            points[i].X = matWidth - points[i].X;
         }
         Finish();
      }

      /// <summary>
      /// A zero value is a no-op; otherwise the curve is offset by the negated amount.
      /// </summary>
      public override void HeadAdj(double value)
      {
         if (value == 0)
         {
            return;
         }

         Offset(-value);
      }

      /// <summary>
      /// Cuts the curve so it begins at `point`. It finds the nearest parameter `sT` by Newton from
      /// t = 0, clamped to 0..1, then fits a polynomial of the same degree to the old curve over
      /// `sT`..1.
      /// </summary>
      public override void TrimStart(PointD point)
      {
         double sT = CalcT(point, 0, true);
         PointD[] pts = AllPoints;
         // Only the first `pts.Length` rows and `pts.Length + 2` columns are used: a Vandermonde
         // system whose last two columns hold x and y samples.
         double[,] matrix = new double[2 * pts.Length, 2 * pts.Length + 2];
         double t, m;

         for (int i = 0; i < pts.Length; i++)
         {
            t = i / (pts.Length - 1.0);
            m = 1;
            for (int j = 0; j < pts.Length; j++)
            {
               matrix[i, j] = m;
               m = t * m;
            }
            // t + sT(1 − t) maps the new range 0..1 onto the old `sT`..1, e.g. `sT` 0.4 and t 0.5
            // sample old t 0.7. A linear reparameterisation keeps the degree, so N samples fix the
            // trimmed curve exactly, up to rounding.
            matrix[i, pts.Length] = XofT(t + sT * (1 - t));
            matrix[i, pts.Length + 1] = YofT(t + sT * (1 - t));
         }

         // For each column i from the last down, row operations between neighbouring rows 1..i−1
         // clear column i above row i, leaving a lower-triangular system.
         for (int i = pts.Length - 1; i >= 1; i--)
         {
            for (int j = 1; j <= i - 1; j++)
            {
               m = -matrix[j, i] / matrix[j + 1, i];
               for (int k = 0; k <= pts.Length + 1; k++)
               {
                  matrix[j, k] = matrix[j, k] + m * matrix[j + 1, k];
               }
            }
         }

         // Forward elimination removes what lies below the diagonal, leaving the diagonal and the
         // right-hand columns.
         for (int i = 0; i < pts.Length - 1; i++)
         {
            for (int j = i + 1; j < pts.Length; j++)
            {
               m = -matrix[j, i] / matrix[i, i];
               for (int k = 0; k <= pts.Length + 1; k++)
               {
                  matrix[j, k] = matrix[j, k] + m * matrix[i, k];
               }
            }
         }

         // Writes into the existing coefficient arrays, so they must already hold `pts.Length`
         // entries.
         for (int i = 0; i < pts.Length; i++)
         {
            xCoeff[i] = matrix[i, pts.Length] / matrix[i, i];
            yCoeff[i] = matrix[i, pts.Length + 1] / matrix[i, i];
         }

         // `CEToCP` turns the coefficients into control points. The start is then forced to the
         // requested point and the coefficients are rebuilt, so the curve begins exactly at
         // `point` even if `sT` was approximate.
         CEToCP();

         start = point;

         CalcCoefficients();

         // Only the midpoints are refreshed. `Finish` is not called, so angles, decomposition,
         // length, sweep and linearity keep their values from before the trim.
         for (int i = 0; i < midPoints.Length; i++)
         {
            t = (i + 1) / (midPoints.Length + 1.0);
            midPoints[i].X = XofT(t);
            midPoints[i].Y = YofT(t);
         }
      }

      /// <summary>
      /// Counterpart of `TrimStart`, keeping the old range 0..`eT`, with `eT` found by Newton from
      /// t = 1. Samples fall at t·eT (`eT` 0.6, t 0.5 gives 0.3), and this version swaps rows when
      /// a pivot is exactly zero.
      /// </summary>
      public override void TrimEnd(PointD point)
      {
         double eT = CalcT(point, 1, true);
         PointD[] pts = AllPoints;
         double[,] matrix = new double[2 * pts.Length, 2 * pts.Length + 2];
         double t, m;

         for (int i = 0; i < pts.Length; i++)
         {
            t = i / (pts.Length - 1.0);
            m = 1;
            for (int j = 0; j < pts.Length; j++)
            {
               matrix[i, j] = m;
               m = t * m;
            }
            matrix[i, pts.Length] = XofT(t * eT);
            matrix[i, pts.Length + 1] = YofT(t * eT);
         }

         for (int i = pts.Length - 1; i >= 1; i--)
         {
            for (int j = 1; j <= i - 1; j++)
            {
               // A zero pivot cannot be divided by, so the two rows are exchanged instead of
               // combined.
               if (matrix[j + 1, i] != 0)
               {
                  m = -matrix[j, i] / matrix[j + 1, i];
                  for (int k = 0; k <= pts.Length + 1; k++)
                  {
                     matrix[j, k] = matrix[j, k] + m * matrix[j + 1, k];
                  }
               }
               else
               {
                  for (int k = 0; k <= pts.Length + 1; k++)
                  {
                     m = matrix[j, k];
                     matrix[j, k] = matrix[j + 1, k];
                     matrix[j + 1, k] = m;
                  }
               }
            }
         }

         for (int i = 0; i < pts.Length - 1; i++)
         {
            for (int j = i + 1; j < pts.Length; j++)
            {
               if (matrix[i, i] != 0)
               {
                  m = -matrix[j, i] / matrix[i, i];
                  for (int k = 0; k <= pts.Length + 1; k++)
                  {
                     matrix[j, k] = matrix[j, k] + m * matrix[i, k];
                  }
               }
               else
               {
                  for (int k = 0; k <= pts.Length + 1; k++)
                  {
                     m = matrix[j, k];
                     matrix[j, k] = matrix[i, k];
                     matrix[i, k] = m;
                  }
               }
            }
         }

         for (int i = 0; i < pts.Length; i++)
         {
            xCoeff[i] = matrix[i, pts.Length] / matrix[i, i];
            yCoeff[i] = matrix[i, pts.Length + 1] / matrix[i, i];
         }

         // As in `TrimStart`, the end is then forced to `point` and the coefficients rebuilt from
         // the control points.
         CEToCP();

         End = point;

         CalcCoefficients();

         // Angles, decomposition and length are left as they were before the trim, because
         // `Finish` is not called.
         for (int i = 0; i < midPoints.Length; i++)
         {
            t = (i + 1) / (midPoints.Length + 1.0);
            midPoints[i].X = XofT(t);
            midPoints[i].Y = YofT(t);
         }
      }

      //sT is starting parameter for various iterations.  bool "limit" keeps result between 0 and 1
      double CalcT(PointD point, double sT, bool limit)
      {
         // Newton's method on f(t) = (P(t) − point)·P′(t), half the derivative of squared
         // distance, with f′(t) = |P′|² + (P − point)·P″. It takes three fixed steps from `sT`, so
         // the result is the local closest parameter near the starting guess, not necessarily the
         // global one. A zero f′ leaves t unchanged for that step.
         double a, b, c, d, f, g, ft, gt;
         double t = sT;
         for (int k = 0; k < 3; k++)
         {
            a = XofT(t) - point.X;
            b = YofT(t) - point.Y;
            c = DXofT(t);
            d = DYofT(t);
            f = DDXofT(t);
            g = DDYofT(t);
            ft = a * c + b * d;
            gt = c * c + a * f + d * d + b * g;
            if (gt != 0)
            {
               t = t - ft / gt;
            }
         }

         // Unlimited results may fall outside 0..1, which `ContainsPoint` uses to reject points
         // beyond the ends.
         if (limit == false)
         {
            return t;
         }
         return Math.Min(1, Math.Max(t, 0));
      }

      /// <summary>
      /// Moves the curve sideways by `distance`, toward the right of the travel direction for
      /// positive values. Equal start and end angles take a plain translation. Otherwise the method
      /// fits new coefficients through offset samples while keeping the end tangent directions,
      /// then converts them back to control points.
      /// </summary>
      public override void Offset(double distance)
      {
         PointD[] pts = AllPoints;
         double[,] matrix = new double[2 * pts.Length, 2 * pts.Length + 2];
         // `linear` is cleared first, so only the equal-angle test selects the translation branch.
         // `Finish` recomputes `linear` afterwards.
         linear = false;

         if (StartAngle == EndAngle || linear)
         {
            // Direction `StartAngle` − π/2: with `StartAngle` 0 and `distance` 5, jc = 0 and js =
            // −1, so every point moves by (0, −5).
            double js = Math.Sin(StartAngle - Math.PI / 2);
            double jc = Math.Cos(StartAngle - Math.PI / 2);
            double xd = distance * jc;
            double yd = distance * js;
            start.X = start.X + xd;
            start.Y = start.Y + yd;
            for (int i = 0; i < points.Length; i++)
            {
               points[i].X = points[i].X + xd;
               points[i].Y = points[i].Y + yd;
            }
            Finish();
            return;
         }
         else
         {
            double t, js, jc, x1, y1;
            double dX, dY;
            // Takes `pts.Length` − 1 samples at t = i/(N − 2), covering both ends. Each
            // contributes one x row and one y row, giving 2N − 2 equations.
            for (int i = 0; i < pts.Length - 1; i++)
            {
               t = i / ((double)(pts.Length - 2));
               dX = DXofT(t);
               dY = DYofT(t);
               // With θ = atan2(−dX, dY), cos θ = dY/|P′| and sin θ = −dX/|P′|, so the sample
               // moves along (dY, −dX). Tangent (1, 0) therefore moves it by (0, −distance),
               // matching the translation branch.
               js = Math.Atan2(-dX, dY);
               jc = Math.Sin(js);
               js = Math.Cos(js);
               x1 = XofT(t) + distance * js;
               y1 = YofT(t) + distance * jc;
               // Unknowns are x coefficients in columns 0..N−1 and y coefficients in columns
               // N..2N−1; row i is the x equation and row i + N − 1 is the y equation.
               matrix[i, 0] = 1;
               matrix[i + pts.Length - 1, pts.Length] = 1;
               for (int j = 1; j < pts.Length; j++)
               {
                  matrix[i, j] = Math.Pow(t, j);
                  matrix[i + pts.Length - 1, j + pts.Length] = matrix[i, j];
               }
               for (int j = 0; j < pts.Length; j++)
               {
                  matrix[i, j + pts.Length] = 0;
                  matrix[i + pts.Length - 1, j] = 0;
               }
               matrix[i, 2 * pts.Length] = x1;
               matrix[i + pts.Length - 1, 2 * pts.Length] = y1;
            }
            for (int j = 0; j < 2 * pts.Length + 2; j++)
            {
               matrix[2 * pts.Length - 2, j] = 0;
            }
            // The last two rows require the new derivative at t = 0 and t = 1 to be parallel to
            // the current one (cross product zero). Their right side is 0, so the division by 160
            // scales the rows without changing the solution.
            matrix[2 * pts.Length - 2, 1] = DYofT(0) / 160d;
            matrix[2 * pts.Length - 2, pts.Length + 1] = -DXofT(0) / 160d;
            matrix[2 * pts.Length - 1, 0] = 0;
            matrix[2 * pts.Length - 1, pts.Length] = 0;
            double dXt = DXofT(1) / 160d;
            double dYt = DYofT(1) / 160d;
            for (int j = 1; j < pts.Length; j++)
            {
               // The derivative at t = 1 is Σ j·a_j, hence the j factor on each column.
               matrix[2 * pts.Length - 1, j] = j * dYt;
               matrix[2 * pts.Length - 1, j + pts.Length] = -j * dXt;
            }
            matrix[2 * pts.Length - 1, 2 * pts.Length] = 0;
            matrix[2 * pts.Length - 1, 2 * pts.Length + 1] = 0;
            // Only column 2N carries a right-hand side; the second solver column is zeroed so it
            // stays harmless.
            for (int i = 0; i < 2 * pts.Length; i++)
            {
               matrix[i, 2 * pts.Length + 1] = 0;
            }
            SolveEchelon(matrix, 2 * pts.Length);
            for (int i = 0; i < pts.Length; i++)
            {
               xCoeff[i] = matrix[i, 2 * pts.Length];
               yCoeff[i] = matrix[i + pts.Length, 2 * pts.Length];
            }
            // Coefficients become the right-hand side of an N-row system. `BinFill` supplies the
            // Bernstein-to-power matrix, and solving it yields control points, row 0 being the
            // start.
            matrix = new double[pts.Length, pts.Length + 2];
            for (int i = 0; i < pts.Length; i++)
            {
               matrix[i, pts.Length] = xCoeff[i];
               matrix[i, pts.Length + 1] = yCoeff[i];
            }
            BinFill(matrix, pts.Length);
            SolveEchelon(matrix, pts.Length);
            start.X = matrix[0, pts.Length];
            start.Y = matrix[0, pts.Length + 1];
            for (int i = 1; i < pts.Length; i++)
            {
               points[i - 1].X = matrix[i, pts.Length];
               points[i - 1].Y = matrix[i, pts.Length + 1];
            }
         }

         Finish();
      }


      /// <summary>
      /// Shortens the curve to roughly `remainingCutDist` of length from the start, refits it over
      /// 0..t, and then clears `remainingCutDist` so a repeat call leaves the curve unchanged.
      /// </summary>
      public void TrimToRCD()
      { // oboe extension
         double dist = 0, t = 0;
         double x, y;
         // `PointD` is a value type (array elements are written in place without allocation), so
         // updating `lastPoint` leaves `start` untouched.
         PointD lastPoint = start;
         // Steps t by 0.02 summing chord lengths until the distance is reached or t hits 1. For
         // example, chords of 3 units with a target of 10 stop at t = 0.08 with 12 measured.
         while ((dist < remainingCutDist) && (t < 1.00))
         {
            t += 0.02;
            x = XofT(t);
            y = YofT(t);
            dist += MathUtil.Hypot(x - lastPoint.X, y - lastPoint.Y);
            lastPoint.X = x;
            lastPoint.Y = y;
         }

         int numPts = points.Length + 1;
         double[,] matrix = new double[numPts, numPts + 2];
         double newT;

         for (int i = 0; i < numPts; i++)
         {
            // `newT` maps sample i onto 0..t, while the matrix row uses the new parameter
            // i/(numPts − 1).
            newT = t * i / (numPts - 1);
            matrix[i, 0] = 1;
            for (int j = 1; j < numPts; j++)
            {
               matrix[i, j] = Math.Pow(((double)i / (double)(numPts - 1)), j);
            }
            matrix[i, numPts] = XofT(newT);
            matrix[i, numPts + 1] = YofT(newT);
         }

         // The first solve gives power coefficients of the shortened curve. `BinFill` then
         // replaces the left block with the Bernstein-to-power matrix and the second solve yields
         // control points.
         SolveEchelon(matrix, numPts);
         BinFill(matrix, numPts);
         SolveEchelon(matrix, numPts);

         for (int i = 1; i < numPts; i++)
         {
            points[i - 1].X = matrix[i, numPts];
            points[i - 1].Y = matrix[i, numPts + 1];
         }
         // The end is pinned to the last sampled point rather than to the fitted value.
         points[points.Length - 1] = lastPoint;

         Finish();

         remainingCutDist = 0;
      }

      /// <summary>
      /// Splits at `coord`, keeping 0..t in this spline and returning a new spline for t..1 that
      /// starts at `coord`. It returns null for a point within 1 unit of either end on both axes,
      /// for `iT` outside 0.001..0.999, or when the search for `coord` diverges.
      /// </summary>
      public CircuitEntity Split(PointD coord, double iT)
      {
         //cutting to close to either side generates problems, so don't
         if (Math.Abs(coord.X - Start.X) < 1 && Math.Abs(coord.Y - Start.Y) < 1)
         {
            return null;
         }

         if (Math.Abs(coord.X - End.X) < 1 && Math.Abs(coord.Y - End.Y) < 1)
         {
            return null;
         }

         if(iT < 0.001)
         {
            return null;
         }

         if(iT > 0.999)
         {
            return null;
         }

         double t = iT;
         double x, y, e = 1;
         double xp, dx, dy;
         // Previous squared error; starting at `int.MaxValue` keeps the first iteration from
         // failing the divergence test.
         double od = int.MaxValue;
         double changeT = 0;

         // Refines t from `iT` until `coord` is within about 1 unit (squared error ≤ 0.99). The
         // full step e/((coord − P)·P′) equals the Newton step along the tangent: 2 units ahead at
         // speed 100 gives 0.02, and half of it, 0.01, is applied.
         while (e > 0.99)
         {
            x = XofT(t);
            y = YofT(t);
            dx = DXofT(t);
            dy = DYofT(t);
            xp = coord.X - x;
            double yp = coord.Y - y;
            e = xp * xp + yp * yp;

            // An error above 20000 that grew since the last step is treated as divergence.
            if(e > 20000 && e > od)
            {
               return null;
            }

            if(e > 0.99)
            {
               changeT = e / (xp * dx + yp * dy);
               t += changeT / 2;
            }

            od = e;
         }

         int numPts = points.Length + 1;
         double[,] matrix = new double[numPts, numPts + 2];
         double nt;

         for (int i = 0; i < numPts; i++)
         {
            matrix[i, 0] = 1;
            for (int j = 1; j < numPts; j++)
            {
               matrix[i, j] = Math.Pow((i * 1.0 / (numPts - 1)), j);
            }
            // Sample i of the tail maps 0..1 onto t..1.
            nt = t + (1 - t) * i / (numPts - 1);
            matrix[i, numPts] = XofT(nt);
            matrix[i, numPts + 1] = YofT(nt);
         }

         SolveEchelon(matrix, numPts);
         BinFill(matrix, numPts);
         SolveEchelon(matrix, numPts);

         PointD startPt = new PointD(0, 0);
         startPt.X = matrix[0, numPts];
         startPt.Y = matrix[0, numPts + 1];

         // `startPt` is reused across `AddPoint` calls; as a value type it is passed as a copy.
         Spline recut = new Spline();
         recut.start = startPt;
         for (int i = 1; i < numPts; i++)
         {
            startPt.X = matrix[i, numPts];
            startPt.Y = matrix[i, numPts + 1];
            recut.AddPoint(startPt);
         }

         // The row-0 start is replaced by `coord` so the two pieces meet exactly.
         recut.start = coord;
         recut.Finish();

         // Refits this spline over 0..t with the same Vandermonde and conversion steps.
         for (int i = 0; i < numPts; i++)
         {
            nt = t * i / (numPts - 1);
            matrix[i, 0] = 1;
            for (int j = 1; j < numPts; j++)
            {
               matrix[i, j] = Math.Pow((i * 1.0 / (numPts - 1)), j);
            }

            matrix[i, numPts] = XofT(nt);
            matrix[i, numPts + 1] = YofT(nt);
         }

         SolveEchelon(matrix, numPts);
         BinFill(matrix, numPts);
         SolveEchelon(matrix, numPts);

         for (int i = 1; i < numPts; i++)
         {
            points[i - 1].X = matrix[i, numPts];
            points[i - 1].Y = matrix[i, numPts + 1];
         }
         // The head's end is pinned to `coord`.
         points[points.Length - 1] = coord;

         Finish();
         return recut;
      }

      public override CircuitEntity Split(CircuitEntityIntersect intersect, double iT)
      {
         return Split(intersect.Coord, iT);
      }
      /// <summary>
      /// Gauss-Jordan elimination on a `count` × `count` system with two right-hand columns,
      /// `count` and `count + 1`, typically x and y. On return the diagonal is 1 and those two
      /// columns hold the solutions; the left block above the diagonal is cleared, but its entries
      /// below the diagonal are not guaranteed to be zero.
      /// </summary>
      public static void SolveEchelon(double[,] matrix, int count)
      {
         double temp;
         for (int i = 0; i < count - 1; i++)
         {
            // A pivot below 1e-8 is swapped with the first lower row whose entry in that column
            // exceeds 1e-9. If none exists, the division below uses the small pivot.
            if (Math.Abs((double)matrix[i, i]) < .00000001)
            {
               for (int j = i + 1; j < count; j++)
               {

                  if (Math.Abs((double)matrix[j, i]) > (double).000000001)
                  {
                     for (int k = 0; k < count + 2; k++)
                     {
                        temp = matrix[j, k];
                        matrix[j, k] = matrix[i, k];
                        matrix[i, k] = temp;
                     }

                     // Setting j to `count` stops the search after the first swap.
                     j = count;
                  }
               }
            }

            for (int j = i + 1; j < count; j++)
            {
               temp = (double)matrix[j, i] / (double)matrix[i, i];
               for (int k = 0; k < count + 2; k++)
               {
                  matrix[j, k] = matrix[j, k] - temp * matrix[i, k];
               }
            } 
         }

         // Back elimination clears entries above each pivot, working from the last row up.
         for (int i = count - 1; i > 0; i--)
         {
            for (int j = i - 1; j >= 0; j--)
            {
               temp = (double)matrix[j, i] / (double)matrix[i, i];
               for (int k = 0; k < count + 2; k++)
               {
                  matrix[j, k] = matrix[j, k] - temp * matrix[i, k];
               }
            } 
         }

         // Dividing by the pivot turns each row's right-hand values into the unknown itself.
         for (int i = 0; i < count; i++)
         {
            matrix[i, count] = matrix[i, count] / matrix[i, i];
            matrix[i, count + 1] = matrix[i, count + 1] / matrix[i, i];
            matrix[i, i] = 1;
         }

         return;
      }

      /// <summary>
      /// Fills the left `count` × `count` block with the matrix that maps Bézier control points to
      /// power coefficients, and leaves the right-hand columns alone. Row i is (−1)^i·C(n, i)·C(i,
      /// j) with alternating sign, where n = count − 1. For count 4, row 1 is [−3, 3, 0, 0], giving
      /// a1 = 3(P1 − P0).
      /// </summary>
      public static void BinFill(double[,] matrix, int count)
      {
         for (int i = 0; i < count; i++)
         {
            int m = (1 - 2 * (i & 1));
            int k = Bin(count - 1, i);
            for (int j = 0; j <= i; j++)
            {
               int p = Bin(i, j);
               matrix[i, j] = m * k * p;
               m = -m;
            }

            for (int j = i + 1; j < count; j++)
            {
               matrix[i, j] = 0;
            } 
         }
         return;
      }

      /// <summary>
      /// Binomial coefficient C(n1, n2): the product n1·…·(n2 + 1) is divided by 1, 2, … in turn,
      /// and each partial quotient is an integer. For example C(4, 2): 4·3 = 12, ÷1 = 12, ÷2 = 6.
      /// An n2 of n1 or larger gives 1.
      /// </summary>
      static private int Bin(int n1, int n2)
      {
         int temp = 1;
         for (int i = n1; i > n2; i--)
         {
            temp = temp * i;
         }

         for (int i = 1; i <= n1 - n2; i++)
         {
            temp = temp / i;
         }

         return temp;
      }

      /// <summary>
      /// Builds the arc for each of the 40 sub-arcs and discards sweep and radius, so its only
      /// effect is whatever `Arc` construction does with the sampled points.
      /// </summary>
      public void CheckBadRadius()
      {
         double tempSweep, tempRadius;

         for (int i = 0; i < SUBARCS; i++)
         {
            GetSubArcInfo(i, out tempSweep, out tempRadius);
         }
      }

      /// <summary>
      /// Circular arc through the start, middle and end of sub-arc `index`, which runs from t =
      /// index/40 to (index + 1)/40.
      /// </summary>
      public Arc GetSubArc(int index)
      {
         double t = 1 / (double)SUBARCS;

         PointD p1 = new PointD(XofT(t * index), YofT(t * index));
         PointD p2 = new PointD(XofT(t * index + .5 * t), YofT(t * index + .5 * t));
         PointD p3 = new PointD(XofT(t * index + t), YofT(t * index + t));

         return new Arc(p1, p2, p3);
      }

      /// <summary>
      /// Same three-point arc as `GetSubArc`, with the 1/40 step written as 0.025. It returns the
      /// absolute sweep, and sweep × radius is the sub-arc length both envelopes use.
      /// </summary>
      void GetSubArcInfo(int index, out double sweep, out double radius)
      {
         PointD p1 = new PointD(0, 0);
         PointD p2 = new PointD(0, 0);
         PointD p3 = new PointD(0, 0);

         p1.X = XofT(.025 * index);
         p1.Y = YofT(.025 * index);
         p2.X = XofT((.025 * index) + .0125);
         p2.Y = YofT((.025 * index) + .0125);
         p3.X = XofT((.025 * index) + .025);
         p3.Y = YofT((.025 * index) + .025);
         Arc subArc = new Arc(p1, p2, p3);
         sweep = Math.Abs(subArc.Sweep);
         radius = subArc.Radius;
      }

      /// <summary>
      /// Refits the coefficients so the curve passes through `Start`, `End` and the current
      /// `midPoints`, then converts them to control points and finishes. Unknowns are interleaved:
      /// column 2k is x coefficient k and 2k + 1 is y coefficient k. Only column 2N carries a
      /// right-hand side.
      /// </summary>
      public void Recalc(PointD newPoint)
      {
         double[,] matrix = new double[2 * AllPoints.Length, 2 * AllPoints.Length + 2];
         double t, m;
         int numEq;
         double temp;

         for (int i = 0; i < 2 * AllPoints.Length; i++)
         {
            for (int j = 0; j < 2 * AllPoints.Length + 2; j++)
            {
               matrix[i, j] = 0;
            }
         }

         // t = 0 leaves only the constant term, so a0 = `Start.X` and b0 = `Start.Y`.
         matrix[0, 0] = 1;
         matrix[1, 1] = 1;
         matrix[0, 2 * AllPoints.Length] = Start.X;
         matrix[1, 2 * AllPoints.Length] = Start.Y;

         // Midpoint i sits at t = (i + 1)/(N − 1), matching where `Finish` samples it.
         for (int i = 0; i < AllPoints.Length - 2; i++)
         {
            t = (i + 1) / (double)(AllPoints.Length - 1);
            m = 1;
            for (int j = 0; j < AllPoints.Length; j++)
            {
               matrix[2 + 2 * i, 2 * j] = m;
               matrix[3 + 2 * i, 2 * j + 1] = m;
               m = t * m;
            }
            matrix[2 + 2 * i, 2 * AllPoints.Length] = midPoints[i].X;
            matrix[3 + 2 * i, 2 * AllPoints.Length] = midPoints[i].Y;
         }
         // At t = 1 every power is 1, so the coefficient sums must equal `End`.
         for (int i = 0; i < AllPoints.Length; i++)
         {
            matrix[2 * AllPoints.Length - 2, 2 * i] = 1;
            matrix[2 * AllPoints.Length - 1, 2 * i + 1] = 1;
         }

         matrix[2 * AllPoints.Length - 2, 2 * AllPoints.Length] = End.X;
         matrix[2 * AllPoints.Length - 1, 2 * AllPoints.Length] = End.Y;

         // For four control points, the handle `newPoint` equals chooses which midpoint pair of
         // rows is replaced by tangent-direction constraints. For example, moving `Start` drops
         // the t = 1/3 midpoint rows and instead keeps the current directions at t = 2/3 and t =
         // 1.
         if (AllPoints.Length == 4)
         {
            if (newPoint == Start)
            {
               AdjustMatrix(matrix, 2 / 3.0, 1, 2, 3);
            }
            else if (newPoint == midPoints[0])
            {
               AdjustMatrix(matrix, 1 / 3.0, 1, 4, 5);
            }
            else if (newPoint == midPoints[1])
            {
               AdjustMatrix(matrix, 0, 2 / 3.0, 2, 3);
            }
            else
            {
               AdjustMatrix(matrix, 0, 1 / 3.0, 4, 5);
            }
         }

         numEq = AllPoints.Length * 2;


         // The same Gauss-Jordan steps as `SolveEchelon`, with much smaller pivot thresholds
         // (1e-14 and 1e-12).
         for (int i = 0; i < numEq - 1; i++)
         {
            if (Math.Abs((double)matrix[i, i]) < .00000000000001)
            {
               for (int j = i + 1; j < numEq; j++)
               {

                  if (Math.Abs((double)matrix[j, i]) > (double).000000000001)
                  {
                     for (int k = 0; k < numEq + 2; k++)
                     {
                        temp = matrix[j, k];
                        matrix[j, k] = matrix[i, k];
                        matrix[i, k] = temp;
                     }

                     j = numEq;
                  }
               }
            }
            for (int j = i + 1; j < numEq; j++)
            {
               temp = matrix[j, i] / matrix[i, i];
               for (int k = 0; k < numEq + 2; k++)
               {
                  matrix[j, k] = matrix[j, k] - temp * matrix[i, k];
               }
            }
         }

         for (int i = numEq - 1; i > 0; i--)
         {
            for (int j = i - 1; j >= 0; j--)
            {
               temp = matrix[j, i] / matrix[i, i];
               for (int k = 0; k < numEq + 2; k++)
               {
                  matrix[j, k] = matrix[j, k] - temp * matrix[i, k];
               }
            }
         }
         for (int i = 0; i < numEq; i++)
         {
            matrix[i, numEq] = matrix[i, numEq] / matrix[i, i];
            matrix[i, numEq + 1] = matrix[i, numEq + 1] / matrix[i, i];
            matrix[i, i] = 1;
         }

         // Even rows hold x coefficients and odd rows hold y coefficients, following the
         // interleaved layout.
         for (int i = 0; i < AllPoints.Length; i++)
         {
            XCoeff[i] = matrix[2 * i, 2 * AllPoints.Length];
            YCoeff[i] = matrix[2 * i + 1, 2 * AllPoints.Length];
         }

         // `CEToCP` sets the control points and `Finish` rebuilds everything else from them,
         // including the coefficients just written.
         CEToCP();
         Finish();
      }

      /// <summary>
      /// Turns rows `i1` and `i2` into constraints that the new derivative at `t1` and `t2` is
      /// parallel to the current one: cross(P′old, P′new) = 0. The current derivative is read
      /// before the solve overwrites the coefficients. The constant terms do not affect
      /// derivatives, so their columns are 0.
      /// </summary>
      void AdjustMatrix(double[,] matrix, double t1, double t2, int i1, int i2)
      {
         double m = t1;
         matrix[i1, 0] = 0;
         matrix[i1, 1] = 0;
         matrix[i1, 2] = -DYofT(t1);
         matrix[i1, 3] = DXofT(t1);

         // m runs t^(i−1), matching d/dt of t^i = i·t^(i−1).
         for (int i = 2; i < AllPoints.Length; i++)
         {
            matrix[i1, 2 * i] = -i * DYofT(t1) * m;
            matrix[i1, 2 * i + 1] = i * DXofT(t1) * m;
            m *= t1;
         }
         matrix[i1, 2 * AllPoints.Length] = 0;

         m = t2;
         matrix[i2, 0] = 0;
         matrix[i2, 1] = 0;
         matrix[i2, 2] = -DYofT(t2);
         matrix[i2, 3] = DXofT(t2);

         for (int i = 2; i < AllPoints.Length; i++)
         {
            matrix[i2, 2 * i] = -i * DYofT(t2) * m;
            matrix[i2, 2 * i + 1] = i * DXofT(t2) * m;
            m *= t2;
         }
         matrix[i2, 2 * AllPoints.Length] = 0;
      }

      /// <summary>
      /// Converts power coefficients back to control points by solving the lower-triangular
      /// Bernstein-to-power system that `BinFill` also builds. Forward elimination leaves a
      /// diagonal, and each row divided by its pivot gives one point: row 0 is `start` and row j is
      /// `points[j − 1]`.
      /// </summary>
      private void CEToCP()
      {
         double[,] matrix = new double[AllPoints.Length, AllPoints.Length + 2];
         for (int i = 0; i < AllPoints.Length; i++)
         {
            matrix[i, AllPoints.Length] = XCoeff[i];
            matrix[i, AllPoints.Length + 1] = YCoeff[i];
         }
         // Row j: sign (−1)^j, scale C(N−1, j), entries C(j, i) with alternating sign, zero above
         // the diagonal.
         for (int j = 0; j < AllPoints.Length; j++)
         {
            int m = 1 - 2 * (j & 1);
            int k = Bin(AllPoints.Length - 1, j);
            for (int i = 0; i <= j; i++)
            {
               int p = Bin(j, i);
               matrix[j, i] = m * k * p;
               m = -m;
            }
            for (int i = j + 1; i < AllPoints.Length; i++)
            {
               matrix[j, i] = 0;
            }
         }
         for (int i = 0; i < AllPoints.Length - 1; i++)
         {
            for (int j = i + 1; j < AllPoints.Length; j++)
            {
               int m = (int)(-matrix[j, i] / matrix[i, i]);
               for (int k = 0; k < AllPoints.Length + 2; k++)
               {
                  matrix[j, k] = matrix[j, k] + m * matrix[i, k];
               }
            }
         }

         // `start` and the points are replaced with new values rather than edited in place.
         start = new PointD(matrix[0, AllPoints.Length] / matrix[0, 0], matrix[0, (int)AllPoints.Length + 1] / matrix[0, 0]);
         for (int j = 1; j < AllPoints.Length; j++)
         {
            points[j - 1] = new PointD(matrix[j, AllPoints.Length] / matrix[j, j], matrix[j, AllPoints.Length + 1] / matrix[j, j]);
         }
      }

      //Calculate all info for spline that may change
      public void Finish()
      {
         // Recomputes every derived quantity from the control points. Order matters: the
         // decomposition must exist before length and sweep, `CalcSweepSum` sets `sweep` before
         // `endAngle` and the direction use it, and `CalcCoefficients` must precede the midpoint
         // sampling, which calls `XofT`.
         SetAngles();
         CalcDecompositionPoints();
         // Two chords through the t = 0.5 point: for control points (0,0), (1,2), (2,0) that point
         // is (1,1), giving 2·√2 ≈ 2.83.
         lengthApprox = MathUtil.Hypot(decompPoints[points.Length].X - start.X, decompPoints[points.Length].Y - start.Y);
         lengthApprox = lengthApprox + MathUtil.Hypot(decompPoints[points.Length].X - End.X, decompPoints[points.Length].Y - End.Y);
         CalcSweepSum();
         // This replaces the end angle `SetAngles` derived from the last control leg with start
         // angle plus total turning.
         endAngle = startAngle + sweep;
         // A sweep of exactly 0 counts as clockwise.
         if (sweep > 0)
         {
            direction = CircuitEntityDirection.CounterClockwise;
         }
         else
         {
            direction = CircuitEntityDirection.Clockwise;
         }
         SetLinear();
         CalcCoefficients();
         // A new array each time; N − 2 samples at t = k/(N − 1), e.g. t = 1/3 and 2/3 for four
         // control points.
         midPoints = new PointD[AllPoints.Length - 2];
         double t;
         for (int i = 0; i < midPoints.Length; i++)
         {
            t = (i + 1) / (double)(midPoints.Length + 1);
            midPoints[i].X = XofT(t);
            midPoints[i].Y = YofT(t);
         }
      }

      /// <summary>
      /// Start angle is the direction of the first control leg, and end angle is the direction from
      /// the second-to-last entry of `points` to `End`. `Finish` later overrides the end angle.
      /// </summary>
      public override void SetAngles()
      {
         PointD tempPt;
         double dX, dY;

         tempPt = points[0];
         dX = tempPt.X - start.X;
         dY = tempPt.Y - start.Y;
         startAngle = Math.Atan2(dY, dX);

         tempPt = points[points.Length - 2];
         dX = End.X - tempPt.X;
         dY = End.Y - tempPt.Y;
         endAngle = Math.Atan2(dY, dX);
      }

      /// <summary>
      /// Halves the curve at t = 0.5 by de Casteljau subdivision. Front entry i is Σ C(i, j)·P_j /
      /// 2^i and the mirrored back entry uses the points from the end. The middle entry averages
      /// its two neighbours. Example (0,0), (1,2), (2,0) gives (0,0), (0.5,1), (1,1), (1.5,1),
      /// (2,0).
      /// </summary>
      void CalcDecompositionPoints()
      {
         PointD[] pts = AllPoints;
         decompPoints = new PointD[2 * (pts.Length - 1) + 1];
         int d = 1;
         int c;
         for (int i = 0; i < pts.Length - 1; i++)
         {
            decompPoints[i].X = 0;
            decompPoints[i].Y = 0;
            decompPoints[2 * pts.Length - 2 - i].X = 0;
            decompPoints[2 * pts.Length - 2 - i].Y = 0;
            for (int j = 0; j <= i; j++)
            {
               c = 1;
               for (int k = i; k > j; k--)
               {
                  c = c * k;
               }
               for (int k = i - j; k > 0; k--)
               {
                  c = c / k;
               }
               decompPoints[i].X = decompPoints[i].X + c * pts[j].X;
               decompPoints[i].Y = decompPoints[i].Y + c * pts[j].Y;
               decompPoints[2 * pts.Length - 2 - i].X = decompPoints[2 * pts.Length - 2 - i].X + c * pts[pts.Length - j - 1].X;
               decompPoints[2 * pts.Length - 2 - i].Y = decompPoints[2 * pts.Length - 2 - i].Y + c * pts[pts.Length - j - 1].Y;
            }
            decompPoints[i].X = decompPoints[i].X / d;
            decompPoints[i].Y = decompPoints[i].Y / d;
            decompPoints[2 * pts.Length - 2 - i].X = decompPoints[2 * pts.Length - 2 - i].X / d;
            decompPoints[2 * pts.Length - 2 - i].Y = decompPoints[2 * pts.Length - 2 - i].Y / d;
            d = d * 2;
         }
         // The middle entry is the curve point at t = 0.5, shared by both halves.
         decompPoints[pts.Length - 1].X = (decompPoints[pts.Length - 2].X + decompPoints[pts.Length].X) / 2;
         decompPoints[pts.Length - 1].Y = (decompPoints[pts.Length - 2].Y + decompPoints[pts.Length].Y) / 2;
      }

      /// <summary>
      /// Sums turning between consecutive decomposition segments. For the example polygon the
      /// segment angles are 63.4°, 0°, 0° and −63.4°, so `sweep` is −126.9° and `sweepSum` is
      /// 126.9°.
      /// </summary>
      public void CalcSweepSum()
      {
         double[] angles = new double[2 * points.Length];
         double dX, dY;
         for (int i = 0; i < 2 * points.Length; i++)
         {
            dX = decompPoints[i + 1].X - decompPoints[i].X;
            dY = decompPoints[i + 1].Y - decompPoints[i].Y;
            angles[i] = Math.Atan2(dY, dX);
         }

         sweep = 0;
         sweepSum = 0;
         double delta;
         for (int i = 1; i < 2 * points.Length; i++)
         {
            delta = angles[i] - angles[i - 1];
            // Each turn is wrapped into −π..π so a crossing of the ±π direction is not counted as
            // a full turn.
            if (delta > Math.PI)
            {
               delta = delta - 2 * Math.PI;
            }
            if (delta < -Math.PI)
            {
               delta = delta + 2 * Math.PI;
            }
            sweep = sweep + delta;
            sweepSum = sweepSum + Math.Abs(delta);
         }
      }

      /// <summary>
      /// Bernstein-to-power conversion: a_i = C(n, i)·Σ_j (−1)^(i−j)·C(i, j)·P_j. For control
      /// points (0,0), (1,2), (2,0) this gives x = 2t and y = 4t − 4t².
      /// </summary>
      public void CalcCoefficients()
      {
         PointD[] pts = AllPoints;
         xCoeff = new double[pts.Length];
         yCoeff = new double[pts.Length];

         double t, m;
         for (int i = 0; i < pts.Length; i++)
         {
            t = 1 - (i & 1) * 2;
            xCoeff[i] = 0;
            yCoeff[i] = 0;
            for (int j = 0; j <= i; j++)
            {
               m = t;
               for (int k = i; k > j; k--)
               {
                  m = m * k;
               }
               for (int k = i - j; k > 0; k--)
               {
                  m = m / k;
               }
               xCoeff[i] = xCoeff[i] + pts[j].X * m;
               yCoeff[i] = yCoeff[i] + pts[j].Y * m;
               t = -t;
            }
            m = 1;
            for (int k = pts.Length - 1; k > i; k--)
            {
               m = m * k;
            }
            for (int k = pts.Length - 1 - i; k > 0; k--)
            {
               m = m / k;
            }
            xCoeff[i] = xCoeff[i] * m;
            yCoeff[i] = yCoeff[i] * m;
         }
      }

      /// <summary>
      /// Projects each interior control point onto the line through `start` and `End`. (x, y) is
      /// the vector from the foot of that perpendicular to the point, and a squared length above
      /// 0.25, a distance over 0.5, marks the curve as not linear. Example: line (0,0)–(10,0) and
      /// point (5, 0.6) give (0, 0.6), and 0.36 exceeds 0.25.
      /// </summary>
      void SetLinear()
      {
         PointD[] pts = AllPoints;

         double yDist = End.Y - start.Y;
         double xDist = start.X - End.X;
         double c = yDist * start.X + xDist * start.Y;
         PointD p;
         double d, m, x, y;
         linear = true;
         for (int i = 1; i < pts.Length - 1; i++)
         {
            p = pts[i];
            d = xDist * p.X - yDist * p.Y;
            m = xDist * xDist + yDist * yDist;
            x = p.X - (d * xDist + yDist * c) / m;
            y = p.Y - (xDist * c - yDist * d) / m;
            if (x * x + y * y > .25)
            {
               linear = false;
               return;
            }
         }
      }

      /// <summary>
      /// Signed curvature (x′y″ − y′x″)/|P′|³, positive where the curve turns counter-clockwise.
      /// </summary>
      public double Curve(double t)
      {
         double dx = DXofT(t), dy = DYofT(t), ddx = DDXofT(t), ddy = DDYofT(t);
         return (dx * ddy - dy * ddx) / Math.Pow((dx * dx + dy * dy), 1.5);
      }

      /// <summary>
      /// Derivative of `Curve` with respect to t by the quotient rule. It needs the third
      /// derivative, so it requires at least four coefficients.
      /// </summary>
      public double DCurve(double t)
      {
         double dx = DXofT(t), dy = DYofT(t), ddx = DDXofT(t), ddy = DDYofT(t);
         return ((dx * DDDYofT(t) - dy * DDDXofT(t)) * (dx * dx + dy * dy) - 3 * (dx * ddy - dy * ddx) * (dx * ddx + dy * ddy)) / Math.Pow((dx * dx + dy * dy), 2.5);
      }

      public double XofT(double t)
      {
         return CofT(xCoeff, t);
      }

      public double YofT(double t)
      {
         return CofT(yCoeff, t);
      }

      public double DXofT(double t)
      {
         return DCofT(xCoeff, t);
      }

      public double DYofT(double t)
      {
         return DCofT(yCoeff, t);
      }

      public double DDXofT(double t)
      {
         return DDCofT(xCoeff, t);
      }

      public double DDYofT(double t)
      {
         return DDCofT(yCoeff, t);
      }

      public double DDDXofT(double t)
      {
         return DDDCofT(xCoeff, t);
      }

      public double DDDYofT(double t)
      {
         return DDDCofT(yCoeff, t);
      }

      /// <summary>
      /// Evaluates Σ coeff[i]·t^i by keeping a running power, reading indices 0..`points.Length`.
      /// </summary>
      double CofT(double[] coeff, double t)
      {
         double val = coeff[0];
         double m = 1;
         for (int i = 1; i < points.Length + 1; i++)
         {
            m = m * t;
            val = val + coeff[i] * m;
         }
         return val;
      }

      /// <summary>
      /// First derivative: Σ i·coeff[i]·t^(i−1), starting from coeff[1].
      /// </summary>
      double DCofT(double[] coeff, double t)
      {
         double der = coeff[1];
         double m = 1;
         for (int i = 2; i < points.Length + 1; i++)
         {
            m = m * t;
            der = der + coeff[i] * m * i;
         }
         return der;
      }

      /// <summary>
      /// Second derivative, reading coeff[2] unconditionally, so it requires at least three
      /// coefficients.
      /// </summary>
      double DDCofT(double[] coeff, double t)
      {
         double d2 = 2 * coeff[2];
         double m = 1;
         for (int i = 3; i < points.Length + 1; i++)
         {
            m = m * t;
            d2 = d2 + coeff[i] * m * i * (i - 1);
         }
         return d2;
      }

      /// <summary>
      /// Third derivative, reading coeff[3], so it requires at least four coefficients.
      /// </summary>
      double DDDCofT(double[] coeff, double t)
      {
         double d3 = 6 * coeff[3];
         double m = 1;
         for (int i = 4; i < points.Length + 1; i++)
         {
            m = m * t;
            d3 = d3 + coeff[i] * m * i * (i - 1) * (i - 2);
         }
         return d3;
      }

      #region Rubber band (drag selection)

      /// <summary>
      /// Returns an array of points that represent this entity against which a rubber
      /// band can be tested
      /// </summary>
      /// <param name="bounds">bounding box</param>
      /// <param name="numPoints">number of test points</param>
      /// <returns>array of test points for this entity</returns>
      public override PointD[] GetTestPoints(System.Drawing.RectangleF bounds, int numPoints)
      {
         // make sure curve coefficients have been calculated
         if ((xCoeff == null) || (yCoeff == null))
         {
            // Builds coefficients on first use for a spline that was never finished.
            Finish();
         }

         PointD[] segmentPoints;
         if (bounds != System.Drawing.RectangleF.Empty)
         {
            // see if this entity is even visible within the bounds
            if (FindBoundedTRange(bounds, out double startTTemp, out double endTTemp))
            {
               // Only the visible t range is sampled, so the `numPoints` budget goes where the
               // curve can hit the rubber band.
               segmentPoints = GetCurvePoints(startTTemp, endTTemp, numPoints);
            }
            else
            {
               return new PointD[0];
            }
         }
         else
         {
            // add the points that make up the curve
            segmentPoints = GetCurvePoints(0d, 1d, numPoints);
         }

         // add in the midpoints
         Array.Resize(ref segmentPoints, segmentPoints.Length + midPoints.Length);
         // The midpoints are appended after the curve samples.
         Array.Copy(midPoints, 0, segmentPoints, segmentPoints.Length - midPoints.Length, midPoints.Length);

         return segmentPoints;
      }

      /// <summary>
      /// Finds the range of t that will cover the boundaries of the spline that 
      /// are visible in the current viewport
      /// </summary>
      /// <param name="bounds">boundary box</param>
      /// <param name="startT">start value of t</param>
      /// <param name="endT">end value of t</param>
      /// <returns>was any of the entity visible in the viewport?</returns>
      private bool FindBoundedTRange(System.Drawing.RectangleF bounds, out double startT, out double endT)
      {
         // The out parameters shadow the `startT`/`endT` members, so this method never changes the
         // entity's own range.
         startT = 0d;
         endT = 1d;

         PointD testPoint;
         bool startFound = false;
         // this value is rather arbitrary, and doesn't really take into account the
         // number of control points that make up the curve
         double interval = (endT - startT) / 100d;

         // find the first part of the curve that intersects the bounding box
         while (startT <= 1 && !startFound)
         {
            testPoint = new PointD(XofT(startT), YofT(startT));
            if (bounds.Contains(testPoint.ToPointF()))
            {
               // Backs up one step so the sampled range starts just before the first inside
               // sample; it may reach −0.01, where `XofT` simply evaluates the polynomial.
               startT -= interval;
               startFound = true;
            }
            else
            {
               startT += interval;
            }
         }

         // if there is a starting point, find the last part of the curve that intersects the bounding box
         if (startFound)
         {
            bool endFound = false;
            while (endT >= startT && !endFound)
            {
               testPoint = new PointD(XofT(endT), YofT(endT));
               if (bounds.Contains(testPoint.ToPointF()))
               {
                  // Likewise steps one interval past the last inside sample, possibly to 1.01.
                  endT += interval;
                  endFound = true;
               }
               else
               {
                  endT -= interval;
               }
            }

            // Fallback window of one interval centred on `startT`.
            if (!endFound)
            {
               // make sure to put at least a couple of points in
               endT = startT + interval / 2;
               startT -= interval / 2;
            }
         }

         return startFound;
      }

      /// <summary>
      /// Handles finding all of the points that make up the spline specified by t
      /// </summary>
      /// <param name="startT">t start</param>
      /// <param name="endT">t end</param>
      /// <param name="numPoints">number of points to generate</param>
      /// <returns>generated points</returns>
      private PointD[] GetCurvePoints(double startT, double endT, int numPoints)
      {
         // `numPoints` + 1 samples, so both ends of the range are included.
         PointD[] testPoints = new PointD[numPoints + 1];
         double interval = (endT - startT) / numPoints;

         // generate the points
         {
            double t;
            for (int i = 0; i <= numPoints; i++)
            {
               t = startT + (i * interval);
               testPoints[i] = new PointD(XofT(t), YofT(t));
            }
         }

         return testPoints;
      }

      /// <summary>
      /// Returns an array of points that represent the bounding box for this object
      /// 
      /// The points should be specified in order (ie clockwise or counter-clockwise)
      /// </summary>
      /// <returns>array of points</returns>
      public override PointD[] GetBoundsPoints()
      {
         // Uses the parameterless `GetTestPoints` overload.
         return GetTestPoints();
      }

      /// <summary>
      /// Determines whether a spline contains the specified point
      /// </summary>
      /// <param name="point">point to look for</param>
      /// <param name="tolerance">radius to search within</param>
      /// <returns></returns>
      public override bool ContainsPoint(PointD point, double tolerance)
      {
         // determine if the point is close to one of the endpoints
         double startDist = MathUtil.Hypot(point.X - start.X, point.Y - start.Y);
         double endDist = MathUtil.Hypot(point.X - End.X, point.Y - End.Y);

         // if the point is closer to the start, count back from the start
         double t;
         // Newton starts from the nearer endpoint without clamping, so a point beyond either end
         // yields t outside 0..1.
         if (startDist < endDist)
         {
            t = CalcT(point, 0d, false);
         }
         else
         {
            t = CalcT(point, 1d, false);
         }

         double x = XofT(t);
         double y = YofT(t);
         // A square test per axis: with tolerance 2 and curve point (10, 10), the point (11.5,
         // 8.5) is accepted even though its distance is about 2.12.
         return ((t >= 0d) && (t <= 1d) && ((point.X >= (x - tolerance)) && (point.X <= (x + tolerance))) && ((point.Y >= (y - tolerance)) && (point.Y <= (y + tolerance))));
      }
      #endregion
   }
}
