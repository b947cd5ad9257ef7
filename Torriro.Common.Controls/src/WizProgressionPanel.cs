using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Torriro.Common.Controls {

    public class WizProgressionPanel : Panel {

        #region child class: WizProgressionStep

        public class WizProgressionStep {
            private Color fillColor;
            private GraphicsPath path;
            private bool passed;

            public Color FillColor {
                get { return fillColor; }
                set { fillColor = value; }
            }

            public GraphicsPath Path {
                get { return path; }
                set { path = value; }
            }

            public bool Passed {

                get { return passed; }
                set { passed = value; }
            }

            public WizProgressionStep(Color fillColor, string caption) {
                this.fillColor = fillColor;
                path = null;
            }
        }

        #endregion

        #region fields

        private List<WizProgressionStep> steps;

        #endregion

        #region properties

        /// <summary>
        /// Gets the steps of this control.
        /// Steps are filled from left to right.
        /// </summary>
        [Bindable(false)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public List<WizProgressionStep> Steps {
            get { return steps; }
        }

        private int arrowCount = 3; // default
        /// <summary>
        /// 
        /// <para>Gets/sets the number of arrows ("steps") to draw.</para>
        /// 
        /// <para>In detail, steps are added/removed from <see cref="Steps"/>, and are
        /// also visually added/removed thereby.
        /// </para>
        /// 
        /// </summary>
        public int ArrowCount {
            get { return arrowCount; }
            set {
                // Values below one are clamped to one.
                arrowCount = Math.Max(value, 1);
                
                if (steps == null) {
                    steps = new List<WizProgressionStep>();
                }

                // re-populate the list of steps
                if (arrowCount > steps.Count) {

                    // New steps are appended after the existing ones, so existing steps keep their
                    // color and passed flag.
                    for (int i = steps.Count + 1; i <= arrowCount; i++)
                        steps.Add(new WizProgressionStep(ThemeSupport.BaseColor,
                        "Step " + i));

                } else if (arrowCount < steps.Count) {

                    // GetRange returns a new list, so a reference taken earlier from Steps no
                    // longer follows the control once it shrinks.
                    steps = steps.GetRange(0, arrowCount);
                }

                // redraw
                UpdateStepPaths();
                Invalidate();
            }
        }

        private int arrowTipLength = 10; // default
        /// <summary>
        /// <para>Gets/sets the length (in pixels) of the tips of the arrows.</para>
        /// 
        /// <para>Unfortunately, it is recommended that you use a sufficiently large
        /// margin/padding in your parent container to prevent arrow tips from
        /// plotting off the container's boundaries.</para>
        /// </summary>
        public int ArrowTipLength {
            get { return arrowTipLength; }
            set {
                arrowTipLength = value;

                UpdateStepPaths();
                Invalidate();
            }
        }

        #endregion

        public WizProgressionPanel() {

            BackColor = Color.FromArgb(213, 210, 206);
            DoubleBuffered = true;

            Margin = new Padding(2);
            Padding = new Padding(5, 19, 5, 5);

            steps = new List<WizProgressionStep>();
            for (int i = 1; i <= arrowCount; i++)
                steps.Add(new WizProgressionStep(ThemeSupport.BaseColor,
                    "Step " + i));
        }

        protected override CreateParams CreateParams {
            get {
                CreateParams createParams = base.CreateParams;
                // IMPL: no flicker:
                createParams.ExStyle &= ~0x00010000;

                return createParams;
            }
        }

        /// <summary>
        /// The base background painting is replaced by a plain clear with BackColor.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e) {
            // clear with the back color only
            e.Graphics.Clear(BackColor);
        }

        protected override void OnResize(EventArgs eventargs) {
            base.OnResize(eventargs);

            // Arrow widths depend on Width and Height, so paths are rebuilt on every resize.
            UpdateStepPaths();
        }

        /// <summary>
        /// 
        /// Paints the arrows of this control. Nothing is painted when the
        /// control has no size or when there is only a single arrow.
        /// 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e) {
            // A zero size would build degenerate paths, so painting is skipped.
            if (Width == 0 || Height == 0 || arrowCount == 0) {
                return;
            }

            // A single arrow is never drawn, although its path is still built.
            if (arrowCount == 1) {
                return;
            }

            // else paint the arrows:
            GraphicsPath path;
            WizProgressionStep step;

            // save
            SmoothingMode smoothingMode = e.Graphics.SmoothingMode;
            // configure
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // start of paint:
            for (int i = 1; i <= arrowCount; i++) {
                step = steps[i - 1];
                path = step.Path;

                // paint the arrow area:
                using (SolidBrush brush = new SolidBrush(step.FillColor)) {
                    // Each arrow is filled first and then outlined, so later arrows paint over the
                    // shared edge of earlier ones.
                    e.Graphics.FillPath(brush, path);
                }
                e.Graphics.DrawPath(Pens.Black, path);
            }

            // restore
            e.Graphics.SmoothingMode = smoothingMode;

        }

        /// <summary>
        /// Calls <see cref="GetArrowPath(int)"/> for each
        /// <see cref="WizProgressionStep"/> in <see cref="steps"/>.
        /// </summary>
        private void UpdateStepPaths() {
            WizProgressionStep step;

            // This indexes steps up to arrowCount, so steps must hold at least that many entries;
            // the ArrowCount setter resizes the list before calling here.
            for (int i = 1; i <= arrowCount; i++) {
                step = steps[i - 1];

                // Paths are rebuilt on every resize, so the old path is disposed first rather than
                // left for the finalizer.
                if (step.Path != null) {
                    step.Path.Dispose();
                    step.Path = null;
                }

                step.Path = GetArrowPath(i);
            }
        }

        /// <summary>
        /// Gets the arrow path by index (1-based). Coordinates are with
        /// respect to the client area of this control.
        /// </summary>
        private GraphicsPath GetArrowPath(int index) {
            // Worked example: Width 300, three arrows, tip length 10 gives arrowWidth 100 and
            // halfTip 5. Arrow 2 runs from fromX 95 to toX 195, its outside apex sits at 205 and
            // its inside notch at 105. Arrow 1 ends at toX 95 with its apex at 105, so each notch
            // lands on the previous arrow's apex and the outlines share edges.
            float arrowWidth = (float)Width / (float)arrowCount;
            float midHeight = (float)Height / 2;
            float left = arrowWidth * (index - 1);
            float halfTip = (float)arrowTipLength / 2;

            // beginning of arrow, or where the tip starts for the previous 
            // step, to be connected:
            float fromX = index == 1 ? 0 : left - halfTip;

            // IMPL: stop at tip for last step before reaching the end
            // of the width:
            float toX = index == arrowCount ? Width - 1 : left + arrowWidth - halfTip;


            // IMPL: point order is important; do not change

            GraphicsPath path = new GraphicsPath();
            PointF fromPt = new PointF(fromX, 0);
            PointF toPt = new PointF(toX, 0);

            // top arrow line
            path.AddLine(fromPt, toPt);
            fromPt = toPt;

            // Only non-last arrows get an apex; it extends the full tip length past toX, into the
            // next arrow's area.
            if (index != arrowCount) { // add outside apex of arrow

                toPt = new PointF(toX + arrowTipLength, midHeight);
                path.AddLine(fromPt, toPt);
                fromPt = toPt;
            }

            // bottom arrow line
            toPt = new PointF(toX, Height - 1);
            path.AddLine(fromPt, toPt);
            fromPt = toPt;

            toPt = new PointF(fromX, Height - 1);
            path.AddLine(fromPt, toPt);
            fromPt = toPt;

            // The first arrow has a flat left side, so only later arrows get the notch that
            // receives the previous apex.
            if (index > 1) { // add inside apex of arrow

                toPt = new PointF(left + halfTip, midHeight);
                path.AddLine(fromPt, toPt);
                fromPt = toPt;
            }

            toPt = new PointF(fromX, 0);
            path.AddLine(fromPt, toPt);

            path.CloseFigure(); // connect start and end

            return path;
        }
    }

}
