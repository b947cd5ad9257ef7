/*
 * Models a Bézier curve of any degree from its control points (start followed by points) and
 * caches the curve in power-basis form in xCoeff/yCoeff, which XofT, YofT and their derivatives
 * evaluate. Finish is the central refresh: it recomputes the end angles, a de Casteljau split at t
 * = 0.5, a two-chord length, the turning totals, the linear flag, the coefficients and the
 * midPoints samples, in that order. Rotate, mirror, reverse, offset and split all end by calling
 * it. Trimming, splitting and offsetting sample the current polynomial on a reparameterised
 * interval, solve a linear system for new power coefficients, then turn those back into control
 * points through the Bernstein matrix that BinFill and CEToCP build.
 */
using System;
using System.Linq;

namespace Torriro.Plugins.PluginUtil
{
  public class Spline : CircuitEntity
  {
    /// <summary>
    /// Only used to size speedPoints, giving it SUBARCS + 1 = 41 entries.
    /// </summary>
    public const int SUBARCS = 40;
    #region Private Variables
    /// <summary>
    /// Control polygons of the two halves of the curve split at t = 0.5. The halves share the
    /// middle entry, so the array holds 2 * (control point count) - 1 points.
    /// </summary>
    private PointD[] decompPoints;
    /// <summary>
    /// Curve points sampled at evenly spaced interior t values, one fewer than the number of
    /// interior control points plus one, rebuilt by Finish and the trims.
    /// </summary>
    private PointD[] midPoints;
    private int[] speedPoints;
    /// <summary>
    /// Power-basis coefficients: X(t) = sum of xCoeff[i] * t^i, with one entry per control point.
    /// </summary>
    private double[] xCoeff;
    private double[] yCoeff;
    /// <summary>
    /// Sum of the chords from start to the curve point at t = 0.5 and from there to End.
    /// </summary>
    private double lengthApprox;
    /// <summary>
    /// Sum of the absolute turning angles between consecutive decomposition segments, while the
    /// base sweep holds the signed total.
    /// </summary>
    private double sweepSum;
    /// <summary>
    /// Set by SetLinear when every interior control point lies within 0.5 of the start–End line.
    /// </summary>
    private bool linear;
    #endregion
    #region Constructor
    public Spline()
      : base()
    {
      entityType = CircuitEntityType.Spline;
      decompPoints = null;
      speedPoints = new int[SUBARCS + 1];
      xCoeff = null;
      yCoeff = null;
      startT = 0;
      endT = 1;
      lengthApprox = 0;
      sweepSum = 0;
      linear = true;
    }
    #endregion
    #region Public Properties
    public PointD[] DecompPoints
    {
      get { return decompPoints; }
    }
    public PointD[] MidPoints
    {
      get { return midPoints; }
      set { midPoints = value; }
    }
    public int[] SpeedPoints
    {
      get { return speedPoints; }
    }
    public double[] XCoeff
    {
      get { return xCoeff; }
      set { xCoeff = value; }
    }
    public double[] YCoeff
    {
      get { return yCoeff; }
      set { yCoeff = value; }
    }
    public double LengthApprox
    {
      get { return lengthApprox; }
      set { lengthApprox = value; }
    }
    public double SweepSum
    {
      get { return sweepSum; }
      set { sweepSum = value; }
    }
    public bool Linear
    {
      get { return linear; }
      set { linear = value; }
    }
    #endregion
    #region Public Functions
    public override void DoRotate(double value, PointD centerPt)
    {
      base.DoRotate(value, centerPt);
      // The rotation moves the control points, so the cached angles, coefficients and samples have
      // to be rebuilt.
      this.Finish();
    }
    /// <summary>
    /// Swaps start with the last point and reverses the interior points, then recomputes and swaps
    /// the start and end tangent flags. Example: start S with points [A, B, C, E] becomes start E
    /// with points [C, B, A, S].
    /// </summary>
    public override void Reverse()
    {
      ReverseDirection();
      PointD tmpPt = this.start;
      this.start = this.points[this.points.Length - 1];
      this.points[this.points.Length - 1] = tmpPt;
      // Only the first points.Length - 1 entries are reversed, because the last entry already took
      // the old start.
      for (int i = 0; i < (points.Length - 1) / 2; i++)
      {
        tmpPt = points[i];
        points[i] = points[points.Length - 2 - i];
        points[points.Length - 2 - i] = tmpPt;
      }
      Finish();
      bool tmp;
      tmp = startTan;
      startTan = endTan;
      endTan = tmp;
      ReverseIntersects();
    }
    /// <summary>
    /// Reflects every control point across the vertical line x = matWidth / 2. For example, with
    /// matWidth 100 an X of 30 becomes 70.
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
    /// A zero value returns early, and any other value offsets the curve by -value.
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
    /// Finds the parameter nearest the point, clamped to [0, 1]. It then refits a polynomial of the
    /// same degree to the part [tTrim, 1], re-mapped onto [0, 1], and converts it back to control
    /// points.
    /// </summary>
    public override void TrimStart(PointD point)
    {
      double tTrim = CalcT(point, 0, true);
      PointD[] pts = this.AllPoints;
      double[,] matrix = new double[2 * pts.Length, 2 * pts.Length + 2];
      double t;
      double tmp;
      double mult;
      //set up the matrix
      for (int i = 0; i < pts.Length; i++)
      {
        // Sample s = i/n maps to t = tTrim + s(1 - tTrim). For a cubic with tTrim = 0.4, s = 0,
        // 1/3 and 1 give t = 0.4, 0.6 and 1. The rows form a Vandermonde system that holds exactly
        // because the trimmed piece is still a polynomial of the same degree.
        t = (double)i / (double)(pts.Length - 1);
        tmp = 1;
        for (int j = 0; j < pts.Length; j++)
        {
          matrix[i, j] = tmp;
          tmp *= t;
        }
        matrix[i, pts.Length] = XofT(t + (tTrim * (1 - t)));
        matrix[i, pts.Length + 1] = YofT(t + (tTrim * (1 - t)));
      }
      //go up
      for (int y = pts.Length - 1; y >= 1; y--)
      {
        for (int x = 1; x <= y - 1; x++)
        {
          mult = -matrix[x, y] / matrix[x + 1, y];
          for (int i = 0; i <= pts.Length + 1; i++)
          {
            matrix[x, i] += mult * matrix[x + 1, i];
          }
        }
      }
      //go down
      for (int y = 0; y < pts.Length - 1; y++)
      {
        for (int x = y + 1; x < pts.Length; x++)
        {
          mult = -matrix[x, y] / matrix[y, y];
          for (int i = 0; i <= pts.Length + 1; i++)
          {
            matrix[x, i] += mult * matrix[y, i];
          }
        }
      }
      //get rid of the lead diagonal
      for (int i = 0; i < pts.Length; i++)
      {
        xCoeff[i] = matrix[i, pts.Length] / matrix[i, i];
        yCoeff[i] = matrix[i, pts.Length + 1] / matrix[i, i];
      }
      //we have the new coefficents for the spline.  Set the points.  Assume the endpoint stays the same
      this.CEToCP();
      start = point;
      CalcCoefficients();
      for (int i = 0; i < midPoints.Length; i++)
      {
        t = (double)(i + 1) / (double)(midPoints.Length + 1);
        midPoints[i].X = XofT(t);
        midPoints[i].Y = YofT(t);
      }
    }
    /// <summary>
    /// The mirror of TrimStart, keeping the part [0, tTrim]. CalcT starts its search from t = 1 so
    /// that it converges near the end of the curve.
    /// </summary>
    public override void TrimEnd(PointD point)
    {
      double tTrim = CalcT(point, 1, true);
      PointD[] pts = this.AllPoints;
      double[,] matrix = new double[2 * pts.Length, 2 * pts.Length + 2];
      double t;
      double tmp;
      double mult;
      //set up the matrix
      for (int i = 0; i < pts.Length; i++)
      {
        t = (double)i / (double)(pts.Length - 1);
        tmp = 1;
        for (int j = 0; j < pts.Length; j++)
        {
          matrix[i, j] = tmp;
          tmp *= t;
        }
        // Sample s maps to t = s * tTrim. For example, with tTrim = 0.5 and a cubic, s = 1/3 reads
        // the old curve at t ≈ 0.167.
        matrix[i, pts.Length] = XofT(t * tTrim);
        matrix[i, pts.Length + 1] = YofT(t * tTrim);
      }
      //go up
      for (int y = pts.Length - 1; y >= 1; y--)
      {
        for (int x = 1; x <= y - 1; x++)
        {
          // A zero pivot would divide by zero, so the two rows are exchanged instead of
          // eliminated.
          if (matrix[x + 1, y] != 0)
          {
            mult = -matrix[x, y] / matrix[x + 1, y];
            for (int i = 0; i <= pts.Length + 1; i++)
            {
              matrix[x, i] += mult * matrix[x + 1, i];
            }
          }
          else
          {
            //swap rows x and x+1
            for (int i = 0; i <= pts.Length + 1; i++)
            {
              mult = matrix[x, i];
              matrix[x, i] = matrix[x + 1, i];
              matrix[x + 1, i] = mult;
            }
          }
        }
      }
      //go down
      for (int y = 0; y < pts.Length - 1; y++)
      {
        for (int x = y + 1; x < pts.Length; x++)
        {
          if (matrix[y, y] != 0)
          {
            mult = -matrix[x, y] / matrix[y, y];
            for (int i = 0; i <= pts.Length + 1; i++)
            {
              matrix[x, i] += mult * matrix[y, i];
            }
          }
          else
          {
            //swap rows x and y
            for (int i = 0; i <= pts.Length + 1; i++)
            {
              mult = matrix[x, i];
              matrix[x, i] = matrix[y, i];
              matrix[y, i] = mult;
            }
          }
        }
      }
      //get rid of the lead diagonal
      for (int i = 0; i < pts.Length; i++)
      {
        xCoeff[i] = matrix[i, pts.Length] / matrix[i, i];
        yCoeff[i] = matrix[i, pts.Length + 1] / matrix[i, i];
      }
      //now have the new coefficents for the spline.  Set the points.  Assume the start point stays the same
      this.CEToCP();
      // Setting End keeps the start, so only the far end is snapped to the given point.
      this.End = point;
      CalcCoefficients();
      for (int i = 0; i < midPoints.Length; i++)
      {
        t = (double)(i + 1) / (double)(midPoints.Length + 1);
        midPoints[i].X = XofT(t);
        midPoints[i].Y = YofT(t);
      }
    }
    /// <summary>
    /// Runs three Newton steps on f(t) = (P(t) - point)·P'(t), which is zero where the squared
    /// distance is stationary. A step is skipped whenever the derivative is zero.
    /// </summary>
    private double CalcT(PointD point, double sT, bool limit)
    {
      double xdist, ydist, dx, dy, ddx, ddy, numer, denom;
      //using the Newton Raphson method for non-linear root finding here
      double newT = sT;
      for (int i = 0; i < 3; i++)
      {
        xdist = (XofT(newT) - point.X);
        ydist = (YofT(newT) - point.Y);
        dx = DXofT(newT);
        dy = DYofT(newT);
        ddx = DDXofT(newT);
        ddy = DDYofT(newT);
        numer = ((xdist * dx) + (ydist * dy));
        // f'(t) = P'·P' + (P - point)·P''.
        denom = (dx * dx) + (xdist * ddx) + (dy * dy) + (ydist * ddy);
        if (denom != 0)
        {
          newT -= numer / denom;
        }
      }
      if (!limit)
      {
        return newT;
      }
      else
      {
        // With limit set, the result is clamped to [0, 1], so points beyond the ends map to the
        // endpoints.
        return Math.Min(1, Math.Max(newT, 0));
      }
    }
    /// <summary>
    /// Moves the curve sideways by distance along its right-hand normal, the direction (dy, -dx) of
    /// the tangent rotated by -90°.
    /// </summary>
    public override void Offset(double distance)
    {
      //the points
      PointD[] pts = AllPoints;
      double[,] matrix = new double[2 * pts.Length, 2 * pts.Length + 2];
      double dranges = 160;
      linear = false;
      double dx, dy, newX, newY, angle, sineAngle, cosAngle;

      if ((StartAngle == EndAngle) || linear)
      {
        // Straight case: every control point is translated by the same vector. With StartAngle =
        // 0, the normal angle is -π/2 and the move is (0, -distance).
        sineAngle = Math.Sin(StartAngle - (Math.PI / 2));
        cosAngle = Math.Cos(StartAngle - (Math.PI / 2));
        dx = distance * cosAngle;
        dy = distance * sineAngle;
        this.start.X += dx;
        this.start.Y += dy;
        for (int i = 0; i < points.Length; i++)
        {
          points[i].X += dx;
          points[i].Y += dy;
        }
        this.Finish();
        return;
      }
      else
      {
        //the offset
        for (int i = 0; i < pts.Length - 1; i++)
        {
          // Samples N - 1 values of t evenly over [0, 1], where N is the control point count. For
          // a cubic that gives t = 0, 0.5 and 1.
          double t = (double)i / (double)(pts.Length - 2);
          dx = DXofT(t);
          dy = DYofT(t);
          // The angle atan2(-dx, dy) points along (dy, -dx), the same right-hand normal as the
          // straight case.
          angle = Math.Atan2(-dx, dy);
          sineAngle = Math.Sin(angle);
          cosAngle = Math.Cos(angle);
          newX = XofT(t) + (distance * cosAngle);
          newY = YofT(t) + (distance * sineAngle);
          // Columns 0..N-1 hold the unknown x coefficients and columns N..2N-1 the y coefficients.
          // Rows 0..N-2 are x equations and rows N-1..2N-3 are y equations. Column 2N is the
          // right-hand side.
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
          matrix[i, 2 * pts.Length] = newX;
          matrix[i + pts.Length - 1, 2 * pts.Length] = newY;
        }
        for (int j = 0; j < 2 * pts.Length + 2; j++)
        {
          matrix[2 * pts.Length - 2, j] = 0;
        }
        // With 2N - 2 sample rows, the last two rows make 2N equations. This row forces the new
        // derivative at t = 0 (a1, b1) to be parallel to the old one: its cross product with the
        // old tangent is zero. Dividing by dranges scales the row without changing its solution.
        matrix[2 * pts.Length - 2, 1] = DYofT(0) / dranges;
        matrix[2 * pts.Length - 2, pts.Length + 1] = -DXofT(0) / dranges;
        matrix[2 * pts.Length - 1, 0] = 0;
        matrix[2 * pts.Length - 1, pts.Length] = 0;
        dx = DXofT(1) / dranges;
        dy = DYofT(1) / dranges;
        // Same constraint at t = 1, where the derivative of the power series is the sum of i *
        // coeff[i].
        for (int i = 1; i < pts.Length; i++)
        {
          matrix[2 * pts.Length - 1, i] = i * dy;
          matrix[2 * pts.Length - 1, i + pts.Length] = -i * dx;
        }
        matrix[2 * pts.Length - 1, 2 * pts.Length] = 0;
        matrix[2 * pts.Length - 1, 2 * pts.Length + 1] = 0;
        // SolveEchelon always carries two right-hand-side columns, and here only column 2N is
        // used, so the second is cleared.
        for (int i = 0; i < 2 * pts.Length; i++)
        {
          matrix[i, 2 * pts.Length + 1] = 0;
        }
        // After full reduction each row i holds unknown i, so x coefficients come from rows 0..N-1
        // and y coefficients from rows N..2N-1.
        SolveEchelon(matrix, 2 * pts.Length);
        for (int i = 0; i < pts.Length; i++)
        {
          this.xCoeff[i] = matrix[i, 2 * pts.Length];
          this.yCoeff[i] = matrix[i + pts.Length, 2 * pts.Length];
        }
        //now compute the control points
        matrix = new double[pts.Length, pts.Length + 2];
        for (int i = 0; i < pts.Length; i++)
        {
          matrix[i, pts.Length] = this.xCoeff[i];
          matrix[i, pts.Length + 1] = this.yCoeff[i];
        }
        BinFill(matrix, pts.Length);
        SolveEchelon(matrix, pts.Length);
        this.start.X = matrix[0, pts.Length];
        this.start.Y = matrix[0, pts.Length + 1];
        for (int i = 1; i < pts.Length; i++)
        {
          this.points[i - 1].X = matrix[i, pts.Length];
          this.points[i - 1].Y = matrix[i, pts.Length + 1];
        }
      }
      this.Finish();
    }
    /// <summary>
    /// Cuts the curve at the intersection. This instance keeps [start, intersection] and the
    /// returned spline covers [intersection, end]. It returns null when the cut would land within 1
    /// unit of either end or when iT lies outside (0.001, 0.999).
    /// </summary>
    public override CircuitEntity Split(CircuitEntityIntersect intersect, double iT)
    {
      if ((Math.Abs(intersect.Coord.X - this.Start.X) < 1) &&
        (Math.Abs(intersect.Coord.Y - this.Start.Y) < 1))
      {
        //at spline start
        return null;
      }
      if ((Math.Abs(intersect.Coord.X - this.End.X) < 1) &&
        (Math.Abs(intersect.Coord.Y - this.End.Y) < 1))
      {
        //at spline end
        return null;
      }
      if (iT < 0.001)
      {
        return null;
      }
      if (iT > 0.999)
      {
        return null;
      }
      double t = iT;
      double xdist, ydist, dx, dy, denom;
      double xresult = 1;
      double yresult;
      double lastresult = int.MaxValue;
      //using the Newton Raphson method for non-linear root finding here
      do
      {
        xdist = (intersect.Coord.X - XofT(t));
        ydist = (intersect.Coord.Y - YofT(t));
        dx = DXofT(t);
        dy = DYofT(t);
        denom = (xdist * dx) + (ydist * dy);
        xresult = (xdist * xdist) + (ydist * ydist);
        // Gives up once the distance is large (squared above 20000) and no longer shrinking.
        if ((xresult > 20000) && (xresult > lastresult))
        {
          return null;
        }
        if (xresult > 0.99)
        {
          // If Q - P lies along the tangent, |Q-P|² / ((Q-P)·P') equals the first-order parameter
          // step to Q. Half of that step is taken.
          yresult = xresult / denom;
          t += yresult / 2;
        }
        lastresult = xresult;
      } while (xresult > 0.99);
      // The new pieces keep the original degree: count = points.Length + 1 control points.
      int count = points.Length + 1;
      double[,] matrix = new double[count, count + 2];
      double newT;
      for (int i = 0; i < count; i++)
      {
        matrix[i, 0] = 1;
        for (int j = 1; j < count; j++)
        {
          matrix[i, j] = Math.Pow(((double)i / (double)(count - 1)), j);
        }
        // Samples the later piece, mapping s = i/(count-1) to t + (1 - t)s.
        newT = t + ((1 - t) * i) / (count - 1);
        matrix[i, count] = XofT(newT);
        matrix[i, count + 1] = YofT(newT);
      }
      // The first solve gives power coefficients from the samples. BinFill then replaces the left
      // block with the Bernstein matrix, and the second solve gives control points.
      SolveEchelon(matrix, count);
      BinFill(matrix, count);
      SolveEchelon(matrix, count);
      PointD pt = new PointD(0, 0);
      pt.X = matrix[0, count];
      pt.Y = matrix[0, count + 1];
      Spline spl = new Spline();
      spl.start = pt;
      for (int i = 1; i < count; i++)
      {
        pt.X = matrix[i, count];
        pt.Y = matrix[i, count + 1];
        spl.AddPoint(pt);
      }
      // Start is overwritten with the exact intersection so that both pieces meet there.
      spl.start = intersect.Coord;
      spl.Finish();
      for (int i = 0; i < count; i++)
      {
        // Samples the earlier piece: s maps to t * s. Row 0 equals the old start, so only rows 1
        // onward are copied back.
        newT = (t * i) / (count - 1);
        matrix[i, 0] = 1;
        for (int j = 1; j < count; j++)
        {
          matrix[i, j] = Math.Pow(((double)i / (double)(count - 1)), j);
        }
        matrix[i, count] = XofT(newT);
        matrix[i, count + 1] = YofT(newT);
      }
      SolveEchelon(matrix, count);
      BinFill(matrix, count);
      SolveEchelon(matrix, count);
      for (int i = 1; i < count; i++)
      {
        points[i - 1].X = matrix[i, count];
        points[i - 1].Y = matrix[i, count + 1];
      }
      //only need to change the last point
      points[points.Length - 1] = intersect.Coord;
      Finish();
      return spl;
    }
    /// <summary>
    /// Gauss–Jordan elimination on the first count columns. Each row operation also applies to the
    /// two right-hand-side columns count and count+1, so x and y are solved together.
    /// </summary>
    public static void SolveEchelon(double[,] matrix, int count)
    {
      //this sucker takes a double matrix of size [count]x[count+2] 
      //(and that size must be given) and converts it to reduced echelon form.
      double mult;
      for (int i = 0; i < count - 1; i++)
      {
        // Near-zero pivot: swaps in the first lower row that has a usable entry in this column.
        if (Math.Abs(matrix[i, i]) < 0.00000001)
        {
          for (int j = i + 1; j < count; j++)
          {
            if (Math.Abs(matrix[j, i]) > 0.000000001)
            {
              //swap rows j and i
              for (int k = 0; k < count + 2; k++)
              {
                mult = matrix[j, k];
                matrix[j, k] = matrix[i, k];
                matrix[i, k] = mult;
              }
              // Setting j to count ends the search after the first swap.
              j = count;
            }
          }
        }
        for (int j = i + 1; j < count; j++)
        {
          mult = matrix[j, i] / matrix[i, i];
          for (int k = 0; k < count + 2; k++)
          {
            matrix[j, k] -= mult * matrix[i, k];
          }
        }
      }
      // Backward pass clears the entries above the diagonal.
      for (int i = count - 1; i > 0; i--)
      {
        for (int j = i - 1; j >= 0; j--)
        {
          mult = matrix[j, i] / matrix[i, i];
          for (int k = 0; k < count + 2; k++)
          {
            matrix[j, k] -= mult * matrix[i, k];
          }
        }
      }
      // Divides each right-hand side by its diagonal and sets the diagonal to 1, so columns count
      // and count+1 hold the solution.
      for (int i = 0; i < count; i++)
      {
        matrix[i, count] /= matrix[i, i];
        matrix[i, count + 1] /= matrix[i, i];
        matrix[i, i] = 1;
      }
    }
    /// <summary>
    /// Fills the left count×count block with the lower-triangular Bernstein-to-power matrix M[i,j]
    /// = (-1)^(i-j) C(n,i) C(i,j), where n = count-1. For a cubic, row 1 is [-3, 3, 0, 0] and row 3
    /// is [-1, 3, -3, 1].
    /// </summary>
    public static void BinFill(double[,] matrix, int count)
    {
      for (int i = 0; i < count; i++)
      {
        int sign = 1 - ((i & 1) * 2);
        int bin1 = Bin(count - 1, i);
        for (int j = 0; j <= i; j++)
        {
          int bin2 = Bin(i, j);
          matrix[i, j] = sign * bin1 * bin2;
          sign = -sign;
        }
        for (int j = i + 1; j < count; j++)
        {
          matrix[i, j] = 0;
        }
      }
    }
    /// <summary>
    /// Binomial coefficient C(n1, n2), built as the falling product divided by 1..(n1-n2). For
    /// example, Bin(4, 2) gives 4·3 = 12, then 12 / 1 / 2 = 6.
    /// </summary>
    private static int Bin(int n1, int n2)
    {
      int result = 1;
      for (int i = n1; i > n2; i--)
      {
        result *= i;
      }
      for (int i = 1; i <= n1 - n2; i++)
      {
        result /= i;
      }
      return result;
    }
    /// <summary>
    /// Inverse of CalcCoefficients: rebuilds start and points from xCoeff/yCoeff using the same
    /// matrix as BinFill.
    /// </summary>
    private void CEToCP()
    {
      double[,] matrix = new double[this.AllPoints.Length, this.AllPoints.Length + 2];
      for (int i = 0; i < this.AllPoints.Length; i++)
      {
        matrix[i, this.AllPoints.Length] = this.XCoeff[i];
        matrix[i, this.AllPoints.Length + 1] = this.YCoeff[i];
      }
      for (int i = 0; i < this.AllPoints.Length; i++)
      {
        int sign = 1 - ((i & 1) * 2);
        int bin1 = Bin(this.AllPoints.Length - 1, i);
        for (int j = 0; j <= i; j++)
        {
          int bin2 = Bin(i, j);
          matrix[i, j] = sign * bin1 * bin2;
          sign = -sign;
        }
        for (int j = i + 1; j < this.AllPoints.Length; j++)
        {
          matrix[i, j] = 0;
        }
      }
      int mult;
      // The matrix is lower triangular, so forward elimination leaves it diagonal. The diagonal
      // entries are C(n,i), and each row's right-hand side divided by its diagonal gives one
      // control point.
      for (int i = 0; i < this.AllPoints.Length - 1; i++)
      {
        for (int j = i + 1; j < this.AllPoints.Length; j++)
        {
          mult = (int)(-matrix[j, i] / matrix[i, i]);
          for (int k = 0; k <= this.AllPoints.Length + 1; k++)
          {
            matrix[j, k] += mult * matrix[i, k];
          }
        }
      }
      this.start = new PointD(matrix[0, this.AllPoints.Length] / matrix[0, 0], matrix[0, this.AllPoints.Length + 1] / matrix[0, 0]);
      for (int i = 1; i < this.AllPoints.Length; i++)
      {
        this.points[i - 1] = new PointD(matrix[i, this.AllPoints.Length] / matrix[i, i], matrix[i, this.AllPoints.Length + 1] / matrix[i, i]);
      }
    }
    /// <summary>
    /// The order matters: the decomposition points must exist before the length and sweep, and
    /// CalcCoefficients must run before XofT/YofT fill midPoints.
    /// </summary>
    public void Finish()
    {
      SetAngles();
      CalcDecompositionPoints();
      // decompPoints[points.Length] is the curve point at t = 0.5. For a straight curve from (0,0)
      // to (10,0), the two chords add up to 5 + 5 = 10.
      lengthApprox = MathUtil.Hypot(
        decompPoints[points.Length].X - this.start.X, decompPoints[points.Length].Y - this.start.Y);
      lengthApprox += MathUtil.Hypot(
        decompPoints[points.Length].X - this.End.X, decompPoints[points.Length].Y - this.End.Y);
      CalcSweepSum();
      // Replaces the end angle set by SetAngles with the start angle plus the signed turning. A
      // sweep of zero counts as clockwise.
      this.endAngle = this.startAngle + sweep;
      if (sweep > 0)
      {
        this.direction = CircuitEntityDirection.CounterClockwise;
      }
      else
      {
        this.direction = CircuitEntityDirection.Clockwise;
      }
      SetLinear();
      CalcCoefficients();
      // For a cubic this gives two samples, at t = 1/3 and 2/3.
      midPoints = new PointD[AllPoints.Length - 2];
      double t;
      for (int i = 0; i < midPoints.Length; i++)
      {
        t = (double)(i + 1) / (double)(midPoints.Length + 1);
        midPoints[i].X = XofT(t);
        midPoints[i].Y = YofT(t);
      }
    }
    /// <summary>
    /// The start angle points from start to the first point, and the end angle points from the
    /// second-to-last entry of points to End, which are the end tangent directions of a Bézier
    /// curve.
    /// </summary>
    public override void SetAngles()
    {
      PointD tmpPt = points[0];
      double dx = tmpPt.X - start.X;
      double dy = tmpPt.Y - start.Y;
      startAngle = Math.Atan2(dy, dx);
      tmpPt = points[points.Length - 2];
      dx = this.End.X - tmpPt.X;
      dy = this.End.Y - tmpPt.Y;
      endAngle = Math.Atan2(dy, dx);
    }
    #endregion
    #region Private Functions
    /// <summary>
    /// De Casteljau split at t = 0.5. Left entry i = sum of C(i,j) P_j / 2^i, and the right side
    /// mirrors this from the last point. For a cubic, the 7 entries are P0, (P0+P1)/2,
    /// (P0+2P1+P2)/4, the middle point, (P1+2P2+P3)/4, (P2+P3)/2 and P3.
    /// </summary>
    private void CalcDecompositionPoints()
    {
      PointD[] pts = AllPoints;
      decompPoints = new PointD[2 * (pts.Length - 1) + 1];
      int mult = 1;
      for (int i = 0; i < pts.Length - 1; i++)
      {
        decompPoints[i].X = 0;
        decompPoints[i].Y = 0;
        decompPoints[2 * pts.Length - 2 - i].X = 0;
        decompPoints[2 * pts.Length - 2 - i].Y = 0;
        for (int j = 0; j <= i; j++)
        {
          int k = 1;
          for (int q = i; q > j; q--)
          {
            k *= q;
          }
          for (int q = i - j; q > 0; q--)
          {
            k /= q;
          }
          decompPoints[i].X += k * pts[j].X;
          decompPoints[i].Y += k * pts[j].Y;
          decompPoints[2 * pts.Length - 2 - i].X += k * pts[pts.Length - j - 1].X;
          decompPoints[2 * pts.Length - 2 - i].Y += k * pts[pts.Length - j - 1].Y;
        }
        decompPoints[i].X /= mult;
        decompPoints[i].Y /= mult;
        decompPoints[2 * pts.Length - 2 - i].X /= mult;
        decompPoints[2 * pts.Length - 2 - i].Y /= mult;
        mult *= 2;
      }
      // The middle entry is the mean of its two neighbours, giving (P0+3P1+3P2+P3)/8 for a cubic,
      // the curve point at t = 0.5.
      decompPoints[pts.Length - 1].X = (decompPoints[pts.Length - 2].X + decompPoints[pts.Length].X) / 2;
      decompPoints[pts.Length - 1].Y = (decompPoints[pts.Length - 2].Y + decompPoints[pts.Length].Y) / 2;
    }
    /// <summary>
    /// Takes the direction of each of the 2 * points.Length decomposition segments and sums the
    /// turns between consecutive ones.
    /// </summary>
    public void CalcSweepSum()
    {
      double[] sweeps = new double[2 * points.Length];
      for (int i = 0; i < 2 * points.Length; i++)
      {
        double dx = decompPoints[i + 1].X - decompPoints[i].X;
        double dy = decompPoints[i + 1].Y - decompPoints[i].Y;
        sweeps[i] = Math.Atan2(dy, dx);
      }
      sweep = 0;
      sweepSum = 0;
      double tmpSweep;
      for (int i = 1; i < 2 * points.Length; i++)
      {
        // Wraps each turn into [-π, π]. For example, a segment at 170° followed by one at -170° is
        // a turn of +20°, not -340°.
        tmpSweep = sweeps[i] - sweeps[i - 1];
        if (tmpSweep > Math.PI)
        {
          tmpSweep -= 2 * Math.PI;
        }
        if (tmpSweep < -Math.PI)
        {
          tmpSweep += 2 * Math.PI;
        }
        sweep += tmpSweep;
        sweepSum += Math.Abs(tmpSweep);
      }
    }
    /// <summary>
    /// Converts Bernstein control points to power coefficients: coeff[i] = C(n,i) * sum over j of
    /// (-1)^(i-j) C(i,j) P_j. For a cubic, coeff[1] = 3(P1 - P0).
    /// </summary>
    public void CalcCoefficients()
    {
      PointD[] pts = AllPoints;
      xCoeff = new double[pts.Length];
      yCoeff = new double[pts.Length];
      double tempNeg;
      double mult;
      for (int i = 0; i < pts.Length; i++)
      {
        tempNeg = 1 - ((i & 1) * 2);
        xCoeff[i] = 0;
        yCoeff[i] = 0;
        for (int j = 0; j <= i; j++)
        {
          mult = tempNeg;
          for (int q = i; q > j; q--)
          {
            mult *= q;
          }
          for (int q = i - j; q > 0; q--)
          {
            mult /= q;
          }
          xCoeff[i] += pts[j].X * mult;
          yCoeff[i] += pts[j].Y * mult;
          tempNeg = -tempNeg;
        }
        // This second factor is C(n, i), with n = pts.Length - 1.
        mult = 1;
        for (int q = pts.Length - 1; q > i; q--)
        {
          mult *= q;
        }
        for (int q = pts.Length - 1 - i; q > 0; q--)
        {
          mult /= q;
        }
        xCoeff[i] *= mult;
        yCoeff[i] *= mult;
      }
    }
    /// <summary>
    /// Writes the line through start and End as coef1*x + coef2*y = offset and measures how far
    /// each interior control point lies from it.
    /// </summary>
    private void SetLinear()
    {
      PointD[] pts = AllPoints;
      double x, y, ys, xc, d;
      double coef1 = this.End.Y - this.start.Y;
      double coef2 = this.start.X - this.End.X;
      double offset = (coef1 * this.start.X) + (coef2 * this.start.Y);
      linear = true;
      for (int i = 1; i < pts.Length - 1; i++)
      {
        x = pts[i].X;
        y = pts[i].Y;
        ys = (coef2 * x) - (coef1 * y);
        d = (coef2 * coef2) + (coef1 * coef1);
        // (xc, y) becomes the control point minus its foot of perpendicular on that line, which is
        // the offset vector.
        xc = x - (((ys * coef2) + (coef1 * offset)) / d);
        y -= ((coef2 * offset) - (coef1 * ys)) / d;
        // A distance over 0.5 marks the curve as not linear, and setting i past the end stops the
        // loop.
        if (((xc * xc) + (y * y)) > 0.5d * 0.5d)
        {
          linear = false;
          i = pts.Length;
        }
      }
    }
    /// <summary>
    /// Signed curvature (x'y'' - y'x'') / |P'|³. It is positive where the curve turns
    /// counter-clockwise.
    /// </summary>
    public double Curve(double t)
    {
      double dx, dy, ddx, ddy;
      dx = DXofT(t);
      dy = DYofT(t);
      ddx = DDXofT(t);
      ddy = DDYofT(t);
      return ((dx * ddy) - (dy * ddx)) / Math.Pow((dx * dx) + (dy * dy), 1.5);
    }
    /// <summary>
    /// Derivative of Curve with respect to t, by the quotient rule: (N'|P'|² - 3N(P'·P'')) / |P'|⁵,
    /// where N = x'y'' - y'x''. Calling DDD*ofT needs at least four coefficients.
    /// </summary>
    public double DCurve(double t)
    {
      double dx, dy, ddx, ddy;
      dx = DXofT(t);
      dy = DYofT(t);
      ddx = DDXofT(t);
      ddy = DDYofT(t);
      return (((dx * DDDYofT(t)) - (dy * DDDXofT(t))) * ((dx * dx) + (dy * dy)) -
        (3 * ((dx * ddy) - (dy * ddx)) * (dx * ddx + dy * ddy))) /
        Math.Pow((dx * dx) + (dy * dy), 2.5);
    }
    public double XofT(double t)
    {
      return CofT(this.xCoeff, t);
    }
    public double YofT(double t)
    {
      return CofT(this.yCoeff, t);
    }
    public double DXofT(double t)
    {
      return DCofT(this.xCoeff, t);
    }
    public double DYofT(double t)
    {
      return DCofT(this.yCoeff, t);
    }
    public double DDXofT(double t)
    {
      return DDCofT(this.xCoeff, t);
    }
    public double DDYofT(double t)
    {
      return DDCofT(this.yCoeff, t);
    }
    public double DDDXofT(double t)
    {
      return DDDCofT(this.xCoeff, t);
    }
    public double DDDYofT(double t)
    {
      return DDDCofT(this.yCoeff, t);
    }
    /// <summary>
    /// Evaluates the power series, looping to points.Length, which is the last coefficient index.
    /// </summary>
    private double CofT(double[] coeff, double t)
    {
      double coord;
      double power;
      coord = coeff[0];
      power = 1;
      for (int i = 1; i < points.Length + 1; i++)
      {
        power *= t;
        coord += coeff[i] * power;
      }
      return coord;
    }
    /// <summary>
    /// Term-by-term derivative. It reads coeff[1], so the curve needs at least two control points.
    /// </summary>
    private double DCofT(double[] coeff, double t)
    {
      double coord = coeff[1];
      double power = 1;
      for (int i = 2; i < points.Length + 1; i++)
      {
        power *= t;
        coord += coeff[i] * power * i;
      }
      return coord;
    }
    /// <summary>
    /// Reads coeff[2], so at least three control points are needed.
    /// </summary>
    private double DDCofT(double[] coeff, double t)
    {
      double coord = 2 * coeff[2];
      double power = 1;
      for (int i = 3; i < points.Length + 1; i++)
      {
        power *= t;
        coord += coeff[i] * power * i * (i - 1);
      }
      return coord;
    }
    /// <summary>
    /// Reads coeff[3], so at least four control points are needed.
    /// </summary>
    private double DDDCofT(double[] coeff, double t)
    {
      double coord = 6 * coeff[3];
      double power = 1;
      for (int i = 4; i < points.Length + 1; i++)
      {
        power *= t;
        coord += coeff[i] * power * i * (i - 1) * (i - 2);
      }
      return coord;
    }
    /// <summary>
    /// Calls Finish first if the coefficients were never built. An empty bounds rectangle samples
    /// the whole curve, and a curve that never enters a non-empty bounds gives an empty array.
    /// </summary>
    public override PointD[] GetTestPoints(System.Drawing.RectangleF bounds, int numPoints)
    {
      if ((this.xCoeff == null) || (this.yCoeff == null))
      {
        this.Finish();
      }
      PointD[] result;
      if (bounds != System.Drawing.RectangleF.Empty)
      {
        //adjust the T values if we're using bounds
        double newStartT;
        double newEndT;
        if (FindBoundedTRange(bounds, out newStartT, out newEndT))
        {
          result = GetCurvePoints(newStartT, newEndT, numPoints);
        }
        else
        {
          return new PointD[0];
        }
      }
      else
      {
        result = GetCurvePoints(0, 1, numPoints);
      }
      //add the decomp points to help with intersections
      Array.Resize(ref result, result.Length + midPoints.Length);
      Array.Copy(midPoints, 0, result, result.Length - midPoints.Length, midPoints.Length);
      return result;
    }
    /// <summary>
    /// Scans in steps of 0.01 from t = 0 up to the first sample inside bounds and from t = 1 down
    /// to the last one, widening each end by one step. If the start already lies inside, startT
    /// becomes -0.01, which extrapolates the polynomial.
    /// </summary>
    private bool FindBoundedTRange(System.Drawing.RectangleF bounds, out double startT, out double endT)
    {
      //locate the start and end T values that make a curve that stays within the bounds rect.
      startT = 0;
      endT = 1;
      PointD pt;
      bool found = false;
      double tstep = (endT - startT) / 100;
      while ((startT <= 1) && (!found))
      {
        pt = new PointD(XofT(startT), YofT(startT));
        if (bounds.Contains(pt.ToPointF()))
        {
          startT -= tstep;
          found = true;
        }
        else
        {
          startT += tstep;
        }
      }
      if (found)
      {
        bool endFound = false;
        while ((endT >= startT) && (!endFound))
        {
          pt = new PointD(XofT(endT), YofT(endT));
          if (bounds.Contains(pt.ToPointF()))
          {
            endT += tstep;
            endFound = true;
          }
          else
          {
            endT -= tstep;
          }
        }
        // The fallback centres a one-step range on the found start sample.
        if (!endFound)
        {
          endT = startT + (tstep / 2);
          startT -= tstep / 2;
        }
      }
      return found;
    }
    /// <summary>
    /// Returns numPoints + 1 points, including both ends. For example, numPoints = 4 over [0, 1]
    /// gives t = 0, 0.25, 0.5, 0.75 and 1.
    /// </summary>
    private PointD[] GetCurvePoints(double startT, double endT, int numPoints)
    {
      PointD[] result = new PointD[numPoints + 1];
      double tstep = (endT - startT) / numPoints;
      double t;
      for (int i = 0; i <= numPoints; i++)
      {
        t = startT + (i * tstep);
        result[i] = new PointD(XofT(t), YofT(t));
      }
      return result;
    }
    public override PointD[] GetBoundsPoints()
    {
      // Delegates to the parameterless GetTestPoints overload.
      return this.GetTestPoints();
    }
    public override bool ContainsPoint(PointD point, double tolerance)
    {
      double longStart = MathUtil.Hypot(point.X - this.start.X, point.Y - this.start.Y);
      double longEnd = MathUtil.Hypot(point.X - this.End.X, point.Y - this.End.Y);
      // Starts the Newton search from whichever end is nearer and leaves t unclamped, so a point
      // past either end gives t outside [0, 1] and fails.
      double t = (longStart < longEnd) ? CalcT(point, 0, false) : CalcT(point, 1, false);
      double x = XofT(t);
      double y = YofT(t);
      // The tolerance test is an axis-aligned box, so a tolerance of 0.5 accepts any point within
      // a 1×1 square around P(t).
      bool retVal = (t >= 0) && (t <= 1) &&
       (point.X >= x - tolerance) &&
       (point.X <= x + tolerance) &&
       (point.Y >= y - tolerance) &&
       (point.Y <= y + tolerance);

      return retVal;
    }
    #endregion
  }
}
