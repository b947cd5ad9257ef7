/*
 * Holds the template wizard's settings and turns them into cutting outlines for a multi-layer
 * opening. WizTemplateMenuInfo carries the opening's position and size, the layer count, per-layer
 * reveals and bevels, and shape values in Var. A menu class such as Menu1 stores that object in
 * its info field and picks a shape by CurrentButton. Each shape builds one Circuit per layer, from
 * the highest layer index down to 0, widening the opening by the accumulated reveal, and inserts
 * each circuit at the front so the result runs from layer 0 upward. The base class also wraps
 * System.Math functions in float versions for the shape code.
 */
using System;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    /// <summary>
    /// Plain holder. The default arrays give 6 bevels and 5 reveals, which covers up to 6 layers in
    /// the Menu1 shapes, because those read Bevels[layer] and Reveal[layer - 1] for layer up to
    /// NumOfLayers - 1.
    /// </summary>
    public class WizTemplateMenuInfo
    {
        /// <summary>
        /// Menu and button both start at 1; Menu1 dispatches on CurrentButton only.
        /// </summary>
        int currentMenu = 1;
        int currentButton = 1;
        float outsideX;
        float outsideY;
        float borderX;
        float borderYTop;
        float borderYBottom;
        float insideX;
        float insideY;
        short numOfLayers;
        float[] reveal = new float[5];
        float[] reveal2 = new float[5];
        /// <summary>
        /// Menu1 uses Var[0] as the corner cut, the corner radius or the step size, and Var[1] as
        /// the number of steps.
        /// </summary>
        float[] var = new float[7];
        BevelType[] bevels = new BevelType[6];
        public int CurrentMenu
        {
            get
            {
                return currentMenu;
            }
            set
            {
                currentMenu = value;
            }
        }

        public int CurrentButton
        {
            get
            {
                return currentButton;
            }
            set
            {
                currentButton = value;
            }
        }

        public float OutsideX
        {
            get
            {
                return outsideX;
            }
            set
            {
                outsideX = value;
            }
        }

        public float OutsideY
        {
            get
            {
                return outsideY;
            }
            set
            {
                outsideY = value;
            }
        }

        public float BorderX
        {
            get
            {
                return borderX;
            }
            set
            {
                borderX = value;
            }
        }

        public float BorderYTop
        {
            get
            {
                return borderYTop;
            }
            set
            {
                borderYTop = value;
            }
        }

        public float BorderYBottom
        {
            get
            {
                return borderYBottom;
            }
            set
            {
                borderYBottom = value;
            }
        }

        public float InsideX
        {
            get
            {
                return insideX;
            }
            set
            {
                insideX = value;
            }
        }

        public float InsideY
        {
            get
            {
                return insideY;
            }
            set
            {
                insideY = value;
            }
        }

        public short NumOfLayers
        {
            get
            {
                return numOfLayers;
            }
            set
            {
                numOfLayers = value;
            }
        }

        public float[] Reveal
        {
            get
            {
                return reveal;
            }
            set
            {
                reveal = value;
            }
        }

        public float[] Reveal2
        {
            get
            {
                return reveal2;
            }
            set
            {
                reveal2 = value;
            }
        }

        public float[] Var
        {
            get
            {
                return var;
            }
            set
            {
                var = value;
            }
        }

        public BevelType[] Bevels
        {
            get
            {
                return bevels;
            }
            set
            {
                bevels = value;
            }
        }

        /// <summary>
        /// Pads Var with zeros to 7 entries when it is shorter; for example, 3 values become 7,
        /// with indexes 3 to 6 set to 0. A longer or null array is left as it is.
        /// </summary>
        public void EnforceVarLength()
        {
            const int NEED_LENGTH = 7;

            if (var != null && var.Length < NEED_LENGTH)
            {
                float[] values = (float[])var.Clone();
                Array.Resize<float>(ref values, NEED_LENGTH);
                var = values;
            }
        }
    }

    /// <summary>
    /// NextReveal and NextKeyReveal read info, so a subclass sets it first, as
    /// Menu1.GetTemplateCircuits does.
    /// </summary>
    public class WizTemplateMenuBase
    {
        protected WizTemplateMenuInfo info;

        /// <summary>
        /// The base class has no shapes and returns null for every button.
        /// </summary>
        public virtual Circuits GetTemplateCircuits(WizTemplateMenuInfo info)
        {
            return null;
        }

        protected float NextReveal(Int32 layer)
        {
            // Returns the gap added after a layer is built: layer 3 reads Reveal[2], and layer 0,
            // which is built last, gets 0.
            if ((layer - 1) >= 0) { return info.Reveal[layer - 1]; } else { return 0; }
        }

        protected float NextKeyReveal(Int32 layer)
        {
            // Same indexing, applied to Reveal2.
            if ((layer - 1) >= 0) { return info.Reveal2[layer - 1]; } else { return 0; }
        }

        protected float atan2(float y, float x)
        {
            return Convert.ToSingle(Math.Atan2(y, x));
        }

        protected float cos(float value)
        {
            return Convert.ToSingle(Math.Cos(value));
        }

        protected float sin(float value)
        {
            return Convert.ToSingle(Math.Sin(value));
        }

        protected float asin(float value)
        {
            return Convert.ToSingle(Math.Asin(value));
        }

        protected float sqrt(float value)
        {
            return Convert.ToSingle(Math.Sqrt(value));
        }

        protected float tan(float value)
        {
            return Convert.ToSingle(Math.Tan(value));
        }

        protected float atan(float value)
        {
            return Convert.ToSingle(Math.Atan(value));
        }

        protected float hypot(float val1, float val2)
        {
            // Squares and sums in float precision; only the square root runs in double.
            return Convert.ToSingle(Math.Sqrt(val1 * val1 + val2 * val2));
        }

        protected float fabs(double value)
        {
            return Convert.ToSingle(Math.Abs(value));
        }
    }

    public class Menu1 : WizTemplateMenuBase
    {
        public override Circuits GetTemplateCircuits(WizTemplateMenuInfo info)
        {
            // Stored so the template methods and NextReveal work on this call's settings; the
            // object stays referenced after the call.
            this.info = info;
            switch (info.CurrentButton)
            {
                case 1:
                    return Template101();
                case 2:
                    return Template102();
                case 3:
                    return Template103();
                case 4:
                    return Template104();
                case 5:
                    return Template105();
                // Button 8 draws the same rectangle as button 1; any button not listed returns
                // null.
                case 8:
                    return Template101();
                default: return null;
            }
        }

        private Circuits Template101()
        {
            if (info == null)
            {
                return null;
            }

            Circuits circuits = new Circuits();
            Circuit circuit;
            float Reveal = 0;
            // Trace with 3 layers and Reveal = {0.25, 0.5}: layer 2 gets the bare opening, layer 1
            // grows 0.5 on every side, and layer 0 grows 0.75. The returned order is layer 0, 1,
            // 2.
            for (int x = 0; x <= info.NumOfLayers - 1; x++)
            {
                int layer = (info.NumOfLayers - x - 1);
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[layer]), layer);
                circuit.Path.StartFigure();
                // The corners are (BorderX, BorderYBottom) and that point plus InsideX and
                // InsideY, each pushed outward by Reveal.
                circuit.PathRect(info.BorderX - Reveal, info.BorderYBottom - Reveal, info.BorderX + info.InsideX + Reveal, info.BorderYBottom + info.InsideY + Reveal);
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                Reveal = Reveal + NextReveal(layer);
                circuits.Insert(0, circuit);
            }
            return circuits;
        }

        private Circuits Template102()
        {
            if (info == null)
            {
                return null;
            }

            Circuits circuits = new Circuits();
            Circuit circuit;
            float Reveal = 0;
            for (int x = 0; x < info.NumOfLayers; x++)
            {
                int layer = (info.NumOfLayers - x - 1);
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[layer]), layer);
                // The ellipse fits the same rectangle as Template101 but is given as origin, width
                // and height, so each size grows by twice the reveal.
                circuit.EllipseToSplines(new System.Drawing.RectangleF(
                    info.BorderX - Reveal, info.BorderYBottom - Reveal,
                    info.InsideX + Reveal * 2, info.InsideY + Reveal * 2));
                circuit.Path.SetMarkers();
                Reveal = Reveal + NextReveal(layer);
                circuit.Path.Reverse();
                circuits.Insert(0, circuit);
            }
            return circuits;
        }

        private Circuits Template103()
        {
            if (info == null)
            {
                return null;
            }

            Circuits circuits = new Circuits();
            Circuit circuit;
            float Reveal = 0;
            int layer;
            float comp = 0;
            for (int x = 0; x < info.NumOfLayers; x++)
            {
                layer = (info.NumOfLayers - x - 1);
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[layer]), layer);
                circuit.Path.StartFigure();
                // Moves the chamfer ends so each outer chamfer stays parallel to the inner one and
                // Reveal away from it. With Var[0] = 1 and Reveal = 0.5, comp is about 0.207, and
                // the left side's cut starts at BorderYBottom + 0.793 instead of + 1.
                comp = 0.4142F * Reveal;
                float tempX = info.BorderX - Reveal;
                float tempY = info.BorderYBottom + info.Var[0] - comp;
                // The outline runs up the left side, across the top, down the right and along the
                // bottom, with a 45-degree cut at each corner, and ends at its start.
                circuit.PathStart(tempX, tempY);
                tempY = info.BorderYBottom + info.InsideY - info.Var[0] + comp;
                circuit.PathLine(tempX, tempY);
                tempX = info.BorderX + info.Var[0] - comp;
                tempY = info.BorderYBottom + info.InsideY + Reveal;
                circuit.PathLine(tempX, tempY);
                tempX = info.BorderX + info.InsideX - info.Var[0] + comp;
                circuit.PathLine(tempX, tempY);
                tempX = info.BorderX + info.InsideX + Reveal;
                tempY = info.BorderYBottom + info.InsideY - info.Var[0] + comp;
                circuit.PathLine(tempX, tempY);
                tempY = info.BorderYBottom + info.Var[0] - comp;
                circuit.PathLine(tempX, tempY);
                tempX = info.BorderX + info.InsideX - info.Var[0] + comp;
                tempY = info.BorderYBottom - Reveal;
                circuit.PathLine(tempX, tempY);
                tempX = info.BorderX + info.Var[0] - comp;
                circuit.PathLine(tempX, tempY);
                tempX = info.BorderX - Reveal;
                tempY = info.BorderYBottom + info.Var[0] - comp;
                circuit.PathLine(tempX, tempY);
                circuit.Path.CloseFigure();
                Reveal = Reveal + NextReveal(layer);
                circuits.Insert(0, circuit);
            }
            return circuits;
        }

        private Circuits Template104()
        {
            if (info == null)
            {
                return null;
            }

            Circuits circuits = new Circuits();
            Circuit circuit;
            float Reveal = 0;
            // Negative radii are clamped to 0 in the caller's own Var array, so the change remains
            // after the call.
            if (info.Var[0] < 0) { info.Var[0] = 0; }
            int layer;
            float rvl;
            // The corner centres are (Ax, By) bottom-left, (Ax, Ay) top-left, (Bx, Ay) top-right
            // and (Bx, By) bottom-right, each Var[0] inside the opening.
            float Ax = info.BorderX + info.Var[0];
            float Ay = info.BorderYBottom + info.InsideY - info.Var[0];
            float Bx = info.BorderX + info.InsideX - info.Var[0];
            float By = info.BorderYBottom + info.Var[0];
            for (int x = 0; x < info.NumOfLayers; x++)
            {
                layer = (info.NumOfLayers - x - 1);
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[layer]), layer);
                float Dx = info.BorderX - Reveal;
                float Dy = info.BorderYBottom + info.InsideY + Reveal;
                float Cx = info.BorderX + info.InsideX + Reveal;
                float Cy = info.BorderYBottom - Reveal;

                // Each layer's corner radius is Var[0] plus its accumulated reveal, so the rounded
                // corners of all layers share centres.
                rvl = info.Var[0] + Reveal;
                // 0.7071 places the middle point of each corner arc on the diagonal, rvl from its
                // centre. With rvl = 2, that point lies about 1.414 out along each axis from the
                // centre.
                float Ex = Ax - 0.7071F * rvl;
                float Ey = Ay + 0.7071F * rvl;
                float Fx = Bx + 0.7071F * rvl;
                float Fy = By - 0.7071F * rvl;
                circuit.Path.StartFigure();
                circuit.PathStart(Ax, Cy);
                // With a zero radius the arcs are skipped, and the outline is the plain rectangle,
                // starting and ending on the bottom edge at Ax.
                if (rvl != 0) { circuit.PathArc(Ex, Fy, Dx, By); }
                circuit.PathLine(Dx, Ay);
                if (rvl != 0) { circuit.PathArc(Ex, Ey, Ax, Dy); }
                circuit.PathLine(Bx, Dy);
                if (rvl != 0) { circuit.PathArc(Fx, Ey, Cx, Ay); }
                circuit.PathLine(Cx, By);
                if (rvl != 0) { circuit.PathArc(Fx, Fy, Bx, Cy); }
                circuit.PathLine(Ax, Cy);

                Reveal = Reveal + NextReveal(layer);
                circuits.Insert(0, circuit);
            }
            return circuits;
        }

        private Circuits Template105()
        {
            if (info == null)
            {
                return null;
            }
            Circuits circuits = new Circuits();
            Circuit circuit;
            float Reveal = 0;
            int layer;
            // Var[1] is truncated to a whole step count, so 2.7 gives 2; zero or negative means no
            // steps.
            int step = (info.Var[1] > 0) ? (int)info.Var[1] : 0;
            for (int x = 0; x < info.NumOfLayers; x++)
            {
                layer = (info.NumOfLayers - x - 1);
                circuit = new Circuit(CMCTool.ToolFromBevelType(info.Bevels[layer]), layer);
                // Trace for BorderX = BorderYBottom = 2, InsideX = 8, InsideY = 10, Var[0] = 0.5,
                // two steps and no reveal: (2, 3) up to (2, 11), steps to (3, 12), across to (9,
                // 12), steps to (10, 11), down to (10, 3), steps to (9, 2), across to (3, 2) and
                // steps back to (2, 3).
                float Ax = info.BorderX - Reveal;
                float Ay = info.BorderYBottom + step * info.Var[0] - Reveal;

                circuit.PathStart(Ax, Ay);
                Ay = Ay + info.InsideY - 2 * info.Var[0] * step + 2 * Reveal;
                circuit.PathLine(Ax, Ay);
                // Each corner gets step notches of size Var[0]. The straight edges between corners
                // are shortened by 2 × Var[0] × step and lengthened by 2 × Reveal, as the trace's
                // left edge of 8 shows.
                for (int y = 1; y <= step; y++)
                {
                    Ax = Ax + info.Var[0];
                    circuit.PathLine(Ax, Ay);
                    Ay = Ay + info.Var[0];
                    circuit.PathLine(Ax, Ay);
                }
                Ax = Ax + info.InsideX - 2 * info.Var[0] * step + 2 * Reveal;
                circuit.PathLine(Ax, Ay);
                for (int y = 1; y <= step; y++)
                {
                    Ay = Ay - info.Var[0];
                    circuit.PathLine(Ax, Ay);
                    Ax = Ax + info.Var[0];
                    circuit.PathLine(Ax, Ay);
                }
                Ay = Ay - info.InsideY + 2 * info.Var[0] * step - 2 * Reveal;
                circuit.PathLine(Ax, Ay);
                for (int y = 1; y <= step; y++)
                {
                    Ax = Ax - info.Var[0];
                    circuit.PathLine(Ax, Ay);
                    Ay = Ay - info.Var[0];
                    circuit.PathLine(Ax, Ay);
                }
                Ax = Ax - info.InsideX + 2 * info.Var[0] * step - 2 * Reveal;
                circuit.PathLine(Ax, Ay);
                for (int y = 1; y <= step; y++)
                {
                    Ay = Ay + info.Var[0];
                    circuit.PathLine(Ax, Ay);
                    Ax = Ax - info.Var[0];
                    circuit.PathLine(Ax, Ay);
                }
                circuit.Path.CloseFigure();
                circuit.Path.SetMarkers();
                Reveal = Reveal + NextReveal(layer);
                circuits.Insert(0, circuit);
            }
            return circuits;
        }

        public Menu1()
        {
        }
    }
}
