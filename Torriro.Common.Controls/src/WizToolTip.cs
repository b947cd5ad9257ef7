/*
 * Draws tooltips itself, reading the tooltip text as an XML document on each draw. A Title element
 * and a base64 Image element are taken from it. The image is scaled into a square at the left, and
 * the title and lines about the control, bounds, window and raw text are written to its right. The
 * Popup handler sizes every tooltip at 400 by 150 pixels.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace Torriro.Common.Controls
{
    public class WizToolTip : ToolTip
    {
        /// <summary>
        /// tipHeight is both the tooltip height and the x position where text starts, so the image
        /// square and text column are sized from it.
        /// </summary>
        private int tipHeight = 150;
        private int tipWidth = 400;
        private int tipMargin = 10;

        public WizToolTip()
            : base()
        {
            // The Draw event is raised only while OwnerDraw is true and the tooltip is not a
            // balloon.
            OwnerDraw = true;
            IsBalloon = false;
            Draw += new DrawToolTipEventHandler(wizToolTip_Draw);
            Popup += new PopupEventHandler(wizToolTip_Popup);
        }
        private void wizToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            XmlDocument xmldoc = new XmlDocument();
            // With no resolver, external DTDs and entities named in the text are not fetched while
            // parsing.
            xmldoc.XmlResolver = null;
            // LoadXml throws XmlException if the tooltip text is not well-formed XML.
            xmldoc.LoadXml(e.ToolTipText);
            XmlElement xmlTooltipElement = xmldoc.DocumentElement;
            Image TooltipImage = null;
            string TipTitle = string.Empty;

            foreach (XmlNode node in xmlTooltipElement.ChildNodes)
            {
                // Only child elements named exactly Title or Image are read; a later duplicate
                // overwrites an earlier one.
                switch (node.Name)
                {
                    case "Title":
                        TipTitle = Xml.GetXMLValue(node);
                        break;
                    case "Image":
                        MemoryStream msBase64 = new MemoryStream(Convert.FromBase64String(Xml.GetXMLValue(node)));
                        if (msBase64 != null && msBase64.Length > 0)
                        {
                            TooltipImage = Image.FromStream(msBase64);
                        }
                        break;
                }
            }
            e.DrawBackground();
            e.DrawBorder();
            // With the defaults, 150 - 2 * 10 gives a 130-pixel square drawn at (10,10), leaving
            // the text column from x = 150.
            int imageWidth = tipHeight - (tipMargin * 2);

            if (TooltipImage != null)
            {
                e.Graphics.DrawImage(TooltipImage, new Rectangle(tipMargin, tipMargin, imageWidth, imageWidth),new Rectangle(0, 0, TooltipImage.Width, TooltipImage.Height), GraphicsUnit.Pixel);
            }
            Font TitleFont = new Font (e.Font, FontStyle.Bold);

            e.Graphics.DrawString(TipTitle, TitleFont, Brushes.Black, new PointF(tipHeight, tipMargin));
            // Each further line steps down 16 pixels, so the lines start at y = 10, 26, 42, 58 and
            // 74.
            e.Graphics.DrawString(e.AssociatedControl.ToString(), e.Font, Brushes.Black, new PointF(tipHeight, tipMargin + (16 * 1)));
            e.Graphics.DrawString(e.Bounds.ToString(), e.Font, Brushes.Black, new PointF(tipHeight, tipMargin + (16 * 2)));
            e.Graphics.DrawString(e.AssociatedWindow.ToString(), e.Font, Brushes.Black, new PointF(tipHeight, tipMargin + (16 * 3)));
            e.Graphics.DrawString(e.ToolTipText, e.Font, Brushes.Black, new PointF(tipHeight, tipMargin + (16 * 4)));

        }

        private void wizToolTip_Popup(object sender, PopupEventArgs e)
        {
            e.ToolTipSize = new Size(tipWidth, tipHeight);
            e.Cancel = false;
        }
    }
}
