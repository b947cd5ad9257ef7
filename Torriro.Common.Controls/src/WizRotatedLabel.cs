/*
 * Paints label text rotated, along an arc, or around a full circle. Each appearance property
 * stores its value and invalidates, and OnPaint reads all three. Rotate turns the whole string
 * about the centre. Arc and Circle draw one character at a time on a circle whose radius is 45% of
 * the client's shorter side, translating to each point and turning the glyph there. Direction
 * mirrors the vertical placement and reverses the turn.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Torriro.Common.Controls
{
    public enum RotatedLabelDirection
    {
        Clockwise,
        AntiClockwise
    }

    public class WizRotatedLabel : System.Windows.Forms.Label
    {
        public enum Orientation
        {
            Rotate,
            Arc,
            Circle
        }

        /// <summary>
        /// In degrees; converted to radians for positions.
        /// </summary>
        private double rotationAngle;
        /// <summary>
        /// Backs the Text override; painting reads this field.
        /// </summary>
        private String text;
        private Orientation textOrientation;
        private RotatedLabelDirection textDirection;

        public WizRotatedLabel()
        {
            rotationAngle = 0;
            textOrientation = Orientation.Rotate;
            Size = new Size(105, 12);
        }

        [Description("Rotation Angle")]
        [Category("Appearance")]
        public Double RotationAngle
        {
            get
            {
                return rotationAngle;
            }
            set
            {
                rotationAngle = value;
                Invalidate();
            }
        }

        [Description("Kind of Text Orientation")]
        [Category("Appearance")]
        public Orientation TextOrientation
        {
            get
            {
                return textOrientation;
            }
            set
            {
                textOrientation = value;
                Invalidate();
            }
        }

        [Description("Direction of the Text")]
        [Category("Appearance")]
        public RotatedLabelDirection TextDirection
        {
            get
            {
                return textDirection;
            }
            set
            {
                textDirection = value;
                Invalidate();
            }
        }

        [Description("Display Text")]
        [Category("Appearance")]
        public override String Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Center;
            drawFormat.Trimming = StringTrimming.None;

            Brush drawBrush = new SolidBrush(this.ForeColor);
            SizeF stringSize = g.MeasureString(text, this.Font);

            float stringWidth = stringSize.Width;
            float stringHeight = stringSize.Height;

            // 90% of half the shorter client side, used as the circle's radius. The default 105 x
            // 12 size gives 12 * 0.9 / 2 = 5.4.
            float diameter = 0;

            if (ClientRectangle.Width < ClientRectangle.Height)
                diameter = ClientRectangle.Width * .90f / 2;
            else
                diameter = ClientRectangle.Height * .90f / 2;

            switch (textOrientation)
            {
                case Orientation.Arc:
                    // Radians per character, spreading 2 * stringWidth / diameter across the
                    // string. A width of 60 with diameter 45 gives about 2.67 rad in total, or
                    // 0.27 rad per character for 10 characters.
                    float angle = 2 * stringWidth / diameter / Text.Length;

                    if (textDirection == RotatedLabelDirection.Clockwise)
                    {
                        for (int i = 0; i < Text.Length; i++)
                        {
                            // Positions each glyph on a circle centred at (diameter, diameter).
                            // Angle 0 puts the first glyph at the left edge (0, diameter), and
                            // larger angles move it up over the top, because of the 1 - sin term.
                            g.TranslateTransform((float)(diameter * (1.0 - Math.Cos(angle * i + rotationAngle / 180 * Math.PI))),
                                                 (float)(diameter * (1.0 - Math.Sin(angle * i + rotationAngle / 180 * Math.PI))));

                            // Turns each glyph by its position angle in degrees, less 90, so it
                            // lies along the circle.
                            g.RotateTransform(-90 + (float)rotationAngle + (180 * angle * i / (float)Math.PI));
                            g.DrawString(text[i].ToString(), Font, drawBrush, 0, 0);
                            // Resets after each glyph, so the next translation starts from the
                            // control origin.
                            g.ResetTransform();
                        }
                    }
                    else
                    {
                        for (int i = 0; i < Text.Length; i++)
                        {
                            // Uses 1 + sin, so the characters run down through the bottom half
                            // instead.
                            g.TranslateTransform((float)(diameter * (1.0 - Math.Cos(angle * i + rotationAngle / 180 * Math.PI))),
                                                 (float)(diameter * (1.0 + Math.Sin(angle * i + rotationAngle / 180 * Math.PI))));

                            g.RotateTransform(-90 - (float)rotationAngle - (180 * angle * i / (float)Math.PI));
                            g.DrawString(text[i].ToString(), Font, drawBrush, 0, 0);
                            g.ResetTransform();
                        }
                    }
                    break;
                case Orientation.Circle:

                    if (textDirection == RotatedLabelDirection.Clockwise)
                    {
                        for (int i = 0; i < Text.Length; i++)
                        {
                            // Spaces the characters 2π / length radians apart around the whole
                            // circle; 8 characters sit 45 degrees apart.
                            g.TranslateTransform((float)(diameter * (1.0 - Math.Cos(2 * Math.PI / Text.Length * i + rotationAngle / 180 * Math.PI))),
                                                 (float)(diameter * (1.0 - Math.Sin(2 * Math.PI / Text.Length * i + rotationAngle / 180 * Math.PI))));

                            // The glyph turn uses integer division: for 7 characters each step is
                            // 51 degrees, while the positions step about 51.4.
                            g.RotateTransform(-(float)90 + (float)rotationAngle + 360 / Text.Length * i);

                            g.DrawString(Text[i].ToString(), Font, drawBrush, 0, 0);
                            g.ResetTransform();
                        }
                    }
                    else
                    {
                        for (int i = 0; i < Text.Length; i++)
                        {
                            g.TranslateTransform((float)(diameter * (1.0 - Math.Cos(2 * Math.PI / Text.Length * i + rotationAngle / 180 * Math.PI))),
                                                 (float)(diameter * (1.0 + Math.Sin(2 * Math.PI / Text.Length * i + rotationAngle / 180 * Math.PI))));

                            g.RotateTransform(-(float)90 - (float)rotationAngle - 360 / Text.Length * i);
                            g.DrawString(Text[i].ToString(), Font, drawBrush, 0, 0);
                            g.ResetTransform();
                        }
                    }
                    break;
                case Orientation.Rotate:

                    double angleRadian = rotationAngle / 180 * Math.PI;

                    // Centres the rotated string. At 0 degrees the origin is ((W - w) / 2, (H - h)
                    // / 2). At 90 degrees it is ((W + h) / 2, (H - w) / 2), because text turned 90
                    // degrees clockwise extends to the left of its origin by its height.
                    g.TranslateTransform((ClientRectangle.Width + (float)(stringHeight * Math.Sin(angleRadian)) - (float)(stringWidth * Math.Cos(angleRadian))) / 2,
                                         (ClientRectangle.Height - (float)(stringHeight * Math.Cos(angleRadian)) - (float)(stringWidth * Math.Sin(angleRadian))) / 2);

                    g.RotateTransform((float)rotationAngle);
                    g.DrawString(text, Font, drawBrush, 0, 0);

                    g.ResetTransform();

                    break;
            }
        }
    }
}
