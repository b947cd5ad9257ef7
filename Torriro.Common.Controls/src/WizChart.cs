/*
 * Draws a line, area or bar chart of PointF data inside a panel and lets the user select points
 * with the mouse. Callers fill Points, which is kept sorted by X, and then call UpdateChart to
 * recompute the data-to-pixel scale before the next paint; a resize does the same. OnPaint clears
 * the surface and draws both axes with ticks, labels and optional grid lines, then draws the
 * series through PtToScreen. Mouse clicks go through a hit test that edits the shared
 * selectedPoints list according to the Ctrl and Shift keys. selectState remembers the direction of
 * the last Shift range, so later Shift-clicks extend from the right anchor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Torriro.Common.Controls
{
    public class WizChart: Panel
    {
        /// <summary>
        /// Diameter in pixels of the dot drawn for each point.
        /// </summary>
        private int pointSize = 4;
        /// <summary>
        /// Half-width in pixels of the square hit area around a point, and the radius of the
        /// selection halo.
        /// </summary>
        private int handleSize = 8;
        private List<PointF> points;
        private List<PointF> selectedPoints;
        private List<float>[] series;

        /// <summary>
        /// Data extent per axis, measured from zero and never below rangeMinX or rangeMinY. Uniform
        /// tick labels are also computed from it.
        /// </summary>
        private float xRange;
        private float yRange;
        /// <summary>
        /// Pixels per data unit, recomputed by SetScale from the plot area size and the ranges.
        /// </summary>
        private float scaleX = 1.0f;
        private float scaleY = 1.0f;

        /// <summary>
        /// Space in pixels around the plot area, reserved for tick labels and axis titles.
        /// </summary>
        private int marginLeft = 35;
        private int marginTop = 15;
        private int marginRight = 15;
        private int marginBottom = 35;

        private WizChartType chartType;
        private ChartAxis verticalAxis;
        private ChartAxis horizontalAxis;
        private bool showPoints;

        /// <summary>
        /// These starting values last only until the constructor runs SetScale, which resets both
        /// minimums to zero and rebuilds the maximums from the data.
        /// </summary>
        private float xMin = Single.MaxValue;
        private float xMax = Single.MinValue;
        private float yMin = Single.MaxValue;
        private float yMax = Single.MinValue;
        /// <summary>
        /// Smallest range used for each axis, which keeps the scale finite when the data are empty
        /// or all zero.
        /// </summary>
        private float rangeMinX = 10;
        private float rangeMinY = 2;

        /// <summary>
        /// Chart points
        /// </summary>
        public List<PointF> Points
        {
            get { return points; }
            // The assigned list is replaced by a sorted copy, so later changes to the caller's
            // list are not seen by the chart. The scale is not recomputed here; that waits for
            // UpdateChart or a resize.
            set {
                points = value;
                points = SortPoints(points);
            }
        }

        /// <summary>
        /// Selected chart points
        /// </summary>
        public List<PointF> SelectedPoints
        {
            // Returns the live list that mouse clicks edit, so callers see selection changes
            // without fetching it again.
            get { return selectedPoints; }
        }

        /// <summary>
        /// Chart type
        /// </summary>
        public WizChartType ChartType
        {
            set { chartType = value; }
            get { return chartType; }
        }

        /// <summary>
        /// Direction of the last Shift range selection. Any click without Shift resets it, and
        /// SelectPointRange reads it to choose which end of the range stays anchored.
        /// </summary>
        private ShiftSelectState selectState = ShiftSelectState.None;

        private Color colLines = Color.Black;

        /// <summary>
        /// Line color
        /// </summary>
        public Color LineColor
        {
            get { return colLines; }
            set { colLines = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public WizChart()
        {
            points = new List<PointF>();
            selectedPoints = new List<PointF>();
            // Runs on the still-empty list, so the ranges fall back to rangeMinX and rangeMinY.
            SetScale();
            verticalAxis = new ChartAxis();
            horizontalAxis = new ChartAxis();
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Set scale for data
        /// </summary>
        private void SetScale()
        {
            if (points == null)
                return;

            // Both minimums are pinned at zero so the axes start at the origin that DrawAxis
            // labels 0; only the maximums come from the data.
            xMin = 0;
            xMax = Single.MinValue;
            yMin = 0;
            yMax = Single.MinValue;

            foreach (PointF p in points)
            {
                if (p.X > xMax)
                    xMax = p.X;
                if (p.Y > yMax)
                    yMax = p.Y;
            }

            // Example: with a largest X of 40 and a largest Y of 1, xRange is 40 and yRange is
            // raised to 2. With no points, xMax stays at Single.MinValue, the difference is
            // negative, and the minimum range of 10 is used.
            xRange = xMax - xMin;
            if (xRange < rangeMinX)
                xRange = rangeMinX;
            yRange = yMax - yMin;
            if (yRange < rangeMinY)
                yRange = rangeMinY;

            // Example: a 300 by 200 control gives (300-35-15)/40 = 6.25 pixels per X unit and
            // (200-15-35)/2 = 75 pixels per Y unit.
            scaleX = (Width - marginLeft - marginRight) / xRange;
            scaleY = (Height - marginTop - marginBottom) / yRange;
        }

        /// <summary>
        /// Chart data
        /// </summary>
        public DataTable DataSource
        {
            set
            {
                if (value == null)
                    return;

                series = new List<float>[value.Columns.Count - 1];                
                for (int col = 0; col < series.Length-1; col++)
                {
                    series[col] = new List<float>();
                    if (value.Rows.Count >= 1)
                        for (int row = 0; row < value.Rows.Count - 1; row++)
                        {
                        }
                }
            }
        }

        /// <summary>
        /// Vertical axis
        /// </summary>
        [Browsable(true)]
        [EditorBrowsableAttribute(EditorBrowsableState.Always)]
        public ChartAxis VerticalAxis
        {
            // Assigning a new axis object repaints at once. Changing members of the current axis
            // does not, so call Invalidate or UpdateChart afterwards.
            set { verticalAxis = value; this.Invalidate(); }
            get { return verticalAxis; }
        }

        /// <summary>
        /// Horizontal axis
        /// </summary>
        [Browsable(true)]
        [EditorBrowsableAttribute(EditorBrowsableState.Always)]
        public ChartAxis HorizontalAxis
        {
            set { horizontalAxis = value; this.Invalidate(); }
            get { return horizontalAxis; }
        }

        /// <summary>
        /// Show points
        /// </summary>
        public bool ShowPoints
        {
            // Takes effect on the next paint; no repaint is requested here.
            set { showPoints = value; }
            get { return showPoints; }
        }

        /// <summary>
        /// Convert point in data coordinates to screen coordinates
        /// </summary>
        /// <param name="p">Point</param>
        /// <returns>Convert point</returns>
        private PointF PtToScreen(PointF p)
        {
            // Y is flipped because screen Y grows downward. Example: with the scales above, data
            // point (20, 1) maps to x = 35 + 20*6.25 = 160 and y = 200 - 35 - 1*75 = 90.
            return new PointF(marginLeft + (p.X - xMin) * scaleX,
                              Height - marginBottom - (p.Y - yMin) * scaleY);
        }

        /// <summary>
        /// Draw axis
        /// </summary>
        /// <param name="g">Graphics object</param>
        private void DrawAxis(Graphics g)
        {
            // The pens and font are created here and disposed at the end, so every paint allocates
            // and releases these GDI+ objects.
            Pen axisPen = new Pen(Brushes.Black, 2);
            Pen tickPen = new Pen(Brushes.Black);
            Pen gridPen = new Pen(Color.Gray);
            gridPen.DashPattern = new float[] { 4, 2, 4, 2 };
            Font font = new Font(Font.FontFamily, 8);
            // bottom and right are the pixel edges of the plot area; the two axes meet at
            // (marginLeft, bottom).
            int bottom = Height - marginBottom;
            int right = Width - marginRight;
            g.DrawLine(axisPen, marginLeft, marginTop, marginLeft, bottom);
            g.DrawLine(axisPen, marginLeft, bottom, right, bottom);

            // Vertical text direction is used for every label on the Y axis, including its title.
            StringFormat format = new StringFormat(StringFormatFlags.DirectionVertical);
            SizeF size = SizeF.Empty;
            if (verticalAxis.TickArrangement == TickPlacement.Uniform)
            {
                // Example: a 150 pixel tall plot with 10 ticks places one every 15 pixels, and
                // with a yRange of 50 the labels read 5, 10 and so on up to 50. The loop starts at
                // 1 because the zero label is drawn once, below.
                float axisDiv = (float)(bottom - marginTop) / (float)verticalAxis.NumTicks;
                for (int div = 1; div <= verticalAxis.NumTicks; div++)
                {

                    if (verticalAxis.DrawGridLines == true)
                        g.DrawLine(gridPen, marginLeft, bottom - axisDiv * div, right, bottom - axisDiv * div);

                    g.DrawLine(tickPen, marginLeft - 5, bottom - axisDiv * div, marginLeft, bottom - axisDiv * div);
                    string tickText = ((float)yRange / (float)verticalAxis.NumTicks * div).ToString("N0");
                    size = g.MeasureString(tickText, font, 8, format);
                    g.DrawString(tickText,
                                 font, Brushes.Black, marginLeft - 22, bottom - axisDiv * div - size.Height / 2, format);
                    
                }
            }
            else
            {
                // Non-uniform placement puts a tick at each data point's Y value instead. Points
                // with a Y of zero are skipped because the origin already carries the 0 label. The
                // position uses Y times scaleY directly, which matches PtToScreen because yMin is
                // zero.
                for (int p=0; p<points.Count; p++)
                {
                    if (points[p].Y != 0)
                    {
                        if (verticalAxis.DrawGridLines == true)
                            g.DrawLine(gridPen, marginLeft, bottom - points[p].Y * scaleY, right, bottom - points[p].Y * scaleY);

                        g.DrawLine(tickPen, marginLeft - 5, bottom - points[p].Y * scaleY, marginLeft, bottom - points[p].Y * scaleY);
                        string tickText = points[p].Y.ToString("N0");
                        size = g.MeasureString(tickText, font, 8, format);
                        g.DrawString(tickText,
                                     font, Brushes.Black, marginLeft - 22, bottom - points[p].Y * scaleY - size.Height / 2, format);
                    }
                }
            }

            // The axis title is centred vertically beside the plot, to the left of the tick
            // labels.
            size = g.MeasureString(verticalAxis.Label, font, 8, format);
            g.DrawString(verticalAxis.Label, font, Brushes.Black, marginLeft - 36, marginTop + ((bottom - marginTop) - size.Height) / 2, format);

            // A single tick and 0 label at the origin serve both axes.
            g.DrawLine(tickPen, marginLeft, bottom, marginLeft, bottom + 5);
            size = g.MeasureString("0", font);
            g.DrawString("0", font, Brushes.Black, marginLeft - size.Width / 2, bottom + 7);

            if (horizontalAxis.TickArrangement == TickPlacement.Uniform)
            {
                // Uses the same spacing rule as the vertical axis, measured across the plot width,
                // with each label centred under its tick.
                float axisDiv = (float)(right - marginLeft) / (float)horizontalAxis.NumTicks;
                for (int div = 1; div <= horizontalAxis.NumTicks; div++)
                {

                    if (horizontalAxis.DrawGridLines == true)
                        g.DrawLine(gridPen, marginLeft + axisDiv * div, bottom, marginLeft + axisDiv * div, marginTop);

                    g.DrawLine(tickPen, marginLeft + axisDiv * div, bottom, marginLeft + axisDiv * div, bottom + 5);
                    string text = ((float)xRange / (float)horizontalAxis.NumTicks * div).ToString("N0");
                    size = g.MeasureString(text, font);
                    g.DrawString(text, 
                                 font, Brushes.Black, marginLeft + axisDiv * div - size.Width / 2, bottom + 7);
                }
            }
            else
            {
                // Places a tick at each nonzero X, at marginLeft plus X times scaleX, which again
                // depends on xMin being zero.
                for (int p = 0; p < points.Count; p++)
                {
                    if (points[p].X != 0)
                    {
                        if (horizontalAxis.DrawGridLines == true)
                            g.DrawLine(gridPen, points[p].X * scaleX + marginLeft, bottom, points[p].X * scaleX + marginLeft, marginTop);

                        g.DrawLine(tickPen, points[p].X * scaleX + marginLeft, bottom, points[p].X * scaleX + marginLeft, bottom + 5);
                        string text = points[p].X.ToString("N0");
                        size = g.MeasureString(text, font);
                        g.DrawString(text,
                                     font, Brushes.Black, points[p].X * scaleX + marginLeft - size.Width / 2, bottom + 7);
                    }
                }
            }

            // The horizontal title is centred under the plot, below the tick labels.
            size = g.MeasureString(horizontalAxis.Label, font);
            g.DrawString(horizontalAxis.Label, 
                         font, 
                         Brushes.Black, 
                         marginLeft + (right - marginLeft - size.Width) / 2, 
                         bottom + 20);

            axisPen.Dispose();
            tickPen.Dispose();
            gridPen.Dispose();
            font.Dispose();
        }

        /// <summary>
        /// Sort points
        /// </summary>
        /// <param name="points">Points</param>
        /// <returns>Sorted points</returns>
        private List<PointF> SortPoints(List<PointF> points)
        {
            // Insertion sort into a new list by ascending X. Example: X values 3, 1, 2 give [3],
            // then [1, 3], and then 2 goes after 1 to give [1, 2, 3].
            List<PointF> sorted = new List<PointF>(points.Count);

            if (points.Count == 0)
                return sorted;

            bool added;
            foreach (PointF p in points)
            {
                added = false;
                // Scans from the end for the last entry with a smaller X and inserts just after
                // it; if no entry is smaller, the point goes to the front. For equal X the new
                // point lands before those already present, so ties come out in reverse input
                // order.
                for (int s = sorted.Count - 1; s >= 0; s--)
                {
                    if (p.X > sorted[s].X)
                    {
                        sorted.Insert(s + 1, p);
                        added = true;
                        break;
                    }
                }
                if (added == false)
                    sorted.Insert(0, p);
            }

            return sorted;
        }

        /// <summary>
        /// Draw points
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="points">Points</param>
        private void DrawPoints(Graphics g, List<PointF> points)
        {
            // Nothing is drawn when the list is null or empty.
            if (points == null || points.Count == 0)
                return;

            g.SmoothingMode = SmoothingMode.AntiAlias;

            Pen pen = new Pen(colLines);
            Brush brushLine = new SolidBrush(colLines);
            // The halo color is the line color with each RGB component inverted, so black lines
            // get a white halo.
            Brush haloBrush = new SolidBrush(Color.FromArgb(255-colLines.R, 255-colLines.G, 255-colLines.B));
            // The gradient runs corner to corner across the whole control, from ForeColor
            // lightened by 15 to ForeColor lightened by -45. It fills both area and bar shapes.
            Brush brushGrad = new LinearGradientBrush(new Point(0, 0), new Point(Width, Height), ColorUtil.Lighten(ForeColor, 15), ColorUtil.Lighten(ForeColor, -45));

            GraphicsPath path = new GraphicsPath();

            PointF p = PointF.Empty;
            if (chartType == WizChartType.Line || chartType == WizChartType.Area)
            {
                // Consecutive segments are joined into one path. A single point adds no segment,
                // so only its dot appears, and only when ShowPoints is on.
                for (int i = 1; i < points.Count; i++)
                {
                    path.AddLine(PtToScreen(points[i - 1]), PtToScreen(points[i]));
                }

                if (showPoints == true)
                {
                    for (int i = 0; i < points.Count; i++)
                    {
                        p = PtToScreen(points[i]);
                        // Membership is tested by value, so any point equal to a selected one gets
                        // a halo.
                        if (selectedPoints.IndexOf(points[i]) != -1)
                        {
                            g.FillEllipse(haloBrush, 
                                          p.X - handleSize, 
                                          p.Y - handleSize, 
                                          handleSize * 2, 
                                          handleSize * 2);
                        }
                        g.FillEllipse(brushLine,
                                      p.X - pointSize / 2,
                                      p.Y - pointSize / 2,
                                      pointSize,
                                      pointSize);
                    }
                }

                // Closes the area by running down from the last point to the X axis and then back
                // to data point (0, 0). FillPath implicitly closes the figure back to the first
                // point.
                if (chartType == WizChartType.Area)
                {
                    PointF last = points[points.Count - 1];
                    path.AddLine(PtToScreen(last), PtToScreen(new PointF(last.X, 0)));
                    path.AddLine(PtToScreen(new PointF(last.X, 0)), PtToScreen(new PointF(0, 0)));

                    g.FillPath(brushGrad, path);
                }

                // The outline is drawn after the fill so it stays on top; for Area it includes the
                // closing edges along the axis.
                g.DrawPath(pen, path);
            }
            else if (chartType == WizChartType.Bar)
            {
                // Each bar is a separate path 10 pixels wide, centred on the point's screen X and
                // running from the X axis up to its screen Y. It is filled with the gradient and
                // then outlined.
                int bottom = Height - marginBottom;
                for (int i = 0; i < points.Count; i+=1)
                {
                    path = new GraphicsPath();
                    p = PtToScreen(points[i]);
                    path.AddLine(p.X-5, bottom, p.X-5, p.Y);
                    path.AddLine(p.X-5, p.Y, p.X+5, p.Y);
                    path.AddLine(p.X+5, bottom, p.X+5, p.Y);
                    path.AddLine(p.X+5, bottom, p.X-5, bottom);
                    
                    g.FillPath(brushGrad, path);
                    g.DrawPath(pen, path);
                }
            }

            pen.Dispose();
            brushLine.Dispose();
            haloBrush.Dispose();
            brushGrad.Dispose();
        }
        
        /// <summary>
        /// Do hit test to select point
        /// </summary>
        /// <param name="p">Point</param>
        /// <returns>Selected point</returns>
        private Nullable<PointF> DoHitTest(PointF p)
        {
            PointF point;
            // Modifiers are read once per click: Shift selects a range, Ctrl toggles a single
            // point, and a click with neither replaces the selection.
            bool ctrl = IsModifierKeyDown(Keys.Control);
            bool shift = IsModifierKeyDown(Keys.Shift);

            // Points are tested in sorted order, and the first whose square of plus or minus
            // handleSize contains the click wins. When points overlap, the one with the smaller X
            // is therefore picked.
            for (int i = 0; i < points.Count; i++)
            {
                point = PtToScreen(points[i]);
                if (p.X >= point.X - handleSize && p.X <= point.X + handleSize &&
                    p.Y >= point.Y - handleSize && p.Y <= point.Y + handleSize)
                {
                    // For an unselected point, Shift extends the range to it, Ctrl adds it, and a
                    // plain click makes it the only selection.
                    if (selectedPoints.IndexOf(points[i]) == -1)
                    {
                        if (shift)
                        {
                            SelectPointRange(i);
                        }
                        else if (ctrl == false)
                        {
                            selectedPoints.Clear();
                        }
                        selectedPoints.Add(points[i]);
                    }
                    else
                    {
                        // For a point that is already selected, Shift recomputes the range, Ctrl
                        // removes it, and a plain click collapses the selection to that point.
                        if (shift)
                        {
                            SelectPointRange(i);
                        }
                        else if (ctrl)
                        {
                            selectedPoints.Remove(points[i]);
                        }
                        else
                        {
                            selectedPoints.Clear();
                            selectedPoints.Add(points[i]);
                        }
                    }
                    this.Invalidate();

                    // selectState is kept only while Shift is held, so consecutive Shift-clicks
                    // keep their anchor and any other click starts fresh.
                    if (shift == false)
                        selectState = ShiftSelectState.None;
                    return points[i];
                }
            }

            // A click that hits no point clears the whole selection.
            selectedPoints.Clear();
            this.Invalidate();
            return null;
        }

        /// <summary>
        /// Handle shift key selection
        /// </summary>
        /// <param name="index">Index</param>
        private void SelectPointRange(int index)
        {
            // Start values for the smallest and largest index in the current selection; with an
            // empty selection they stay at 999999 and 0.
            int minSelected = 999999;
            int maxSelected = 0;
            int selectIndex = 0;

            foreach (PointF p in selectedPoints)
            {
                // Indices come from IndexOf, so points with equal values resolve to the first
                // match, and selected points that are no longer in the list are ignored.
                selectIndex = points.IndexOf(p);
                if (selectIndex == -1)
                    continue;
                if (selectIndex < minSelected)
                {
                    minSelected = selectIndex;
                }
                if (selectIndex > maxSelected)
                {
                    maxSelected = selectIndex;
                }
            }
            
            //deal with unusual selections
            selectedPoints.Clear();

            int minSelect = 0;
            int maxSelect = 0;
            // A click inside the selected span trims it so that it runs from its lowest index up
            // to the click.
            if (index >= minSelected && index <= maxSelected)
            {
                minSelect = minSelected;
                maxSelect = index;
            }
            else
            {
                // A click outside the span extends it from an anchor. Below the span, the new
                // range runs from the click to the old minimum, or to the old maximum if the last
                // range also went backwards; above the span it works the same way in reverse.
                // Example: selection 2..4 with state Forwards and a click on 7 gives 2..7, and a
                // following click on 0 gives 0..2, because the state is not Backwards.
                minSelect = (index < minSelected ? index : selectState == ShiftSelectState.Forwards ? minSelected : maxSelected);
                maxSelect = (index >= maxSelected ? index : selectState == ShiftSelectState.Backwards ? maxSelected : minSelected);
            }

            // The state is Forwards when the click is at or above the old minimum. With no prior
            // selection, the 999999 start value makes it Backwards and the range is just the
            // clicked point.
            selectState = (index >= minSelected ? ShiftSelectState.Forwards : ShiftSelectState.Backwards);            
            for (int i = minSelect; i <= maxSelect; i++)
            {
                selectedPoints.Add(points[i]);
            }
        }

        /// <summary>
        /// Is modifier key down
        /// </summary>
        /// <param name="key">Key value</param>
        /// <returns>Whether modifier key is down</returns>
        private bool IsModifierKeyDown(Keys key)
        {
            // True when every bit of key is held, whatever other modifiers are also down.
            return (ModifierKeys & key) == key;
        }

        /// <summary>
        /// Paint chart
        /// </summary>
        /// <param name="e">Paint event arguments</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The background is cleared first, then the axes and grid are drawn, and the series
            // comes last so it lies over the grid.
            e.Graphics.Clear(BackColor);
            DrawAxis(e.Graphics);
            DrawPoints(e.Graphics, points);
        }

        /// <summary>
        /// Mouse button down event
        /// </summary>
        /// <param name="e">Mouse event information</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The Point converts implicitly to PointF; the returned point is not used here.
            DoHitTest(new Point(e.X, e.Y));
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Resize event
        /// </summary>
        /// <param name="eventargs">Event arguments</param>
        protected override void OnResize(EventArgs eventargs)
        {
            // Resizing changes the plot area, so the scale is rebuilt before the base handler runs
            // and before the next paint.
            UpdateChart();
            base.OnResize(eventargs);
        }

        /// <summary>
        /// Update chart
        /// </summary>
        public void UpdateChart()
        {
            // Sorts again in case the caller edited the list in place through the Points getter.
            points = SortPoints(points);
            SetScale();
            this.Invalidate();
        }
    }

    /// <summary>
    /// Chart axis
    /// </summary>
    [TypeConverter(typeof(ChartAxisConverter))]
    public class ChartAxis
    {
        /// <summary>
        /// Plain settings that WizChart.DrawAxis reads on each paint; changing them does not
        /// repaint the chart.
        /// </summary>
        private string label;
        private TickPlacement tickArrangement;
        private int numTicks;
        private bool drawGridLines;

        /// <summary>
        /// Axis label
        /// </summary>
        public string Label
        {
            set { label = value; }
            get { return label; }
        }

        /// <summary>
        /// Tick arrangement
        /// </summary>
        public TickPlacement TickArrangement
        {
            set { tickArrangement = value; }
            get { return tickArrangement; }
        }

        /// <summary>
        /// Number of ticks
        /// </summary>
        public int NumTicks
        {
            set { numTicks = value; }
            get { return numTicks; }
        }

        /// <summary>
        /// Draw grid lines
        /// </summary>
        public bool DrawGridLines
        {
            set { drawGridLines = value; }
            get { return drawGridLines; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ChartAxis()
        {
            label = string.Empty;
            tickArrangement = TickPlacement.Uniform;
            // With uniform placement, DrawAxis divides the axis length by numTicks, so it should
            // stay above zero.
            numTicks = 10;
            drawGridLines = false;
        }

        /// <summary>
        /// To string
        /// </summary>
        /// <returns>Chart axis members in order seprated by commas</returns>
        public override string ToString()
        {
            // Joins the four settings with commas in declaration order; for example, the defaults
            // give ,Uniform,10,False.
            string retStr = this.label + "," +
                            this.tickArrangement.ToString() + "," +
                            this.numTicks.ToString() + "," +
                            this.drawGridLines.ToString();
            return retStr;
        }
    }
}
