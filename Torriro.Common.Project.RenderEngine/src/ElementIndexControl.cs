/*
 * Paints a yellow number over each opening sprite in Items, counting from 1 in list order. The
 * sprite whose element is the Attacher gets no label but still uses up its number, so each other
 * label keeps its list position. The caller's smoothing mode is saved, switched to anti-aliasing
 * for the text, and restored afterwards.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Common.Project.RenderEngine
{
    public class ElementIndexControl : SizeRegionControl
    {
        #region Constructors
        public ElementIndexControl( DesignEditor container )
        {
            items = new List<OpeningSprite>();
            this.Container = container;
        }
        #endregion

        #region Properties
        protected List<OpeningSprite> items;
        public List<OpeningSprite> Items
        {
            get { return items; }
            set { items = value; }
        }

        protected BaseElement attacher;
        public BaseElement Attacher
        {
            get { return attacher; }
            set { attacher = value; }
        }
        #endregion

        #region Methods
        public override void Paint( Graphics g )
        {
            SmoothingMode mode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Font labelFont = new Font( "Arial", 24, FontStyle.Regular );

            TemplateOpening templateOpening;
            SizeF size;
            // The index advances for the skipped attacher too; with three items where the second
            // is the attacher, the labels read 1 and 3.
            int index = 1;
            string s;
            foreach( OpeningSprite os in items )
            {
                if ( os.Element == attacher )
                {
                    index++;
                    continue;
                }
                PointF here = this.Container.WorldToScreen( os.Opening.Location );
                s = ( index++ ).ToString();
                size = g.MeasureString( s, labelFont );
                templateOpening = os.Element as TemplateOpening;
                // V-groove template openings get a label centred horizontally with its vertical
                // middle on the bottom edge of the sprite's screen bounds. All other openings get
                // a label centred in both directions.
                if ( templateOpening != null && templateOpening.Style == TemplateStyle.VGroove )
                {
                    g.DrawString( s, labelFont, Brushes.Yellow,
                        os.ScreenBounds.X + ( os.ScreenBounds.Width - size.Width ) / 2f,
                        os.ScreenBounds.Y + os.ScreenBounds.Height - size.Height / 2f );
                }
                else
                {
                    g.DrawString( s, labelFont, Brushes.Yellow,
                        os.ScreenBounds.X + ( os.ScreenBounds.Width - size.Width ) / 2f,
                        os.ScreenBounds.Y + ( os.ScreenBounds.Height - size.Height ) / 2f );
                }
            }
            g.SmoothingMode = mode;
        }
        #endregion
    }
}
