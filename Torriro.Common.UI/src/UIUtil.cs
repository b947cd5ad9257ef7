/*
 * WinForms helpers. ControlExtensions moves delegate calls onto a control's UI thread. UIUtil
 * covers temp folders, text fitting and measuring, label transparency, combo-box selection,
 * appending formatted RichTextBox text, a cached short version string and custom cursors.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Torriro.Common.Core;

namespace Torriro.Common.UI
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Runs func on the control's thread when called from another thread. If the control is
        /// disposed during the Invoke, default(T) is returned instead of throwing.
        /// </summary>
        public static T InvokeIfRequired<T>(this Control control, Func<T> func)
        {
            if (control.InvokeRequired)
            {
                try
                {
                    return (T)control.Invoke(func);
                }
                catch (ObjectDisposedException)
                {
                    return default(T);
                }
            }
            else
            {
                return func();
            }
        }
        /// <summary>
        /// Same marshalling without a result. A disposed control makes the action silently not run.
        /// </summary>
        public static void InvokeIfRequired(this Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                try
                {
                    control.Invoke(action);
                }
                catch (ObjectDisposedException)
                {
                }
            }
            else
            {
                action();
            }
        }
    }
}

namespace Torriro.Common.UI
{
    public class UIUtil
    {
        private static string applicationVersion = string.Empty;

        #region Public Methods

        /// <summary>
        /// Prefers c:\temp and creates it if the drive exists. Otherwise it falls back to the
        /// executable's folder. Every branch ends in a backslash except when ExecutablePath
        /// contains none, in which case the path comes back unchanged.
        /// </summary>
        public static string GetTempDirectory()
        {
            //temporarily use c:\temp to avoid COM+ redirection issues associated with the root c: directory
            if (Directory.Exists(@"c:\temp")) return @"c:\temp\";
            
            if (Directory.Exists(@"c:"))
            {
                Directory.CreateDirectory(@"c:\temp");
                return @"c:\temp\";
            }

            string tempPath = Application.ExecutablePath;
            if (tempPath.LastIndexOf('\\') > -1)
            {
                tempPath = tempPath.Substring(0, tempPath.LastIndexOf('\\') + 1);
            }
            return tempPath;
        }

        /// <summary>
        /// Removes one trailing character at a time, re-measuring each time, until the text fits
        /// the control's width. No ellipsis is added.
        /// </summary>
        public static string TruncateToControlRect(Control control, string inputString)
        {
            Graphics g = control.CreateGraphics();
            string outputString = inputString;
            SizeF s = g.MeasureString(outputString, control.Font);
            while ((int)s.Width > control.Size.Width)
            {
                outputString = outputString.Substring(0, outputString.Length - 1);
                s = g.MeasureString(outputString, control.Font);
            }
            g.Dispose();
            return outputString;
        }

        public static Size MeasureString(string logoText, Font logoFont)
        {
            TextFormatFlags tff =
                TextFormatFlags.NoPrefix |
                TextFormatFlags.TextBoxControl |
                TextFormatFlags.WordBreak |
                TextFormatFlags.LeftAndRightPadding;

            // With unbounded width, WordBreak has no width limit to wrap against, so only explicit
            // line breaks add height.
            Size size = new Size(int.MaxValue, int.MaxValue);
            try
            {
                return TextRenderer.MeasureText(logoText, logoFont, size, tff);
            }
            catch
            {
                // Any measuring failure yields a 0×0 size instead of an exception.
                return new Size(0, 0);
            }
        }

        public static void MakeLabelTransparent(Label label, PictureBox parent)
        {
            label.Parent = parent;
            label.BackColor = Color.Transparent;
            // Converts from the shared container's coordinates to the picture box's coordinates. A
            // label at (50,40) over a picture box at (10,10) moves to (40,30), so it stays in the
            // same place on screen.
            label.Location = new Point(label.Location.X - parent.Location.X, label.Location.Y - parent.Location.Y);
        }

        /// <summary>
        /// Selects the first item whose text matches, ignoring case. With no match, the current
        /// selection is left as it was.
        /// </summary>
        public static void SelectValue(ComboBox comboBox, string value)
        {
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                if (String.Compare(comboBox.Items[i].ToString(), value, true) == 0)
                {
                    comboBox.SelectedIndex = i;
                    return;
                }
            }
        }

        public static void FormatRTB(RichTextBox box, string text, Color color, FontStyle fontstyle)
        {
            FormatRTB(box, text, color, fontstyle, HorizontalAlignment.Center);
        }

        public static void FormatRTB(RichTextBox box, string text, Color color, FontStyle fontstyle, HorizontalAlignment alignment)
        {
            // The new font keeps the family and size of the current selection and changes only the
            // style.
            FormatRTB(box, text, color, new Font(box.SelectionFont, fontstyle), alignment);
        }

        public static void FormatRTB(RichTextBox box, string text, Color color, Font font)
        {
            FormatRTB(box, text, color, font, HorizontalAlignment.Center);
        }

        public static void FormatRTB(RichTextBox box, string text, Color color, Font font, HorizontalAlignment alignment)
        {
            // Moving a zero-length selection to the end makes the color, font and alignment apply
            // only to the appended text, leaving earlier runs untouched.
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;

            box.SelectionColor = color;
            box.SelectionFont = font;
            box.SelectionAlignment = alignment;
            box.AppendText(text);
        }
        #endregion
        #region Public Properties
        public static string ApplicationVersion
        {
            get
            {
                if (String.IsNullOrEmpty(applicationVersion))
                {
                    string[] ver = Application.ProductVersion.Split('.', '.','.');
                    applicationVersion = ver[0] + "." + ver[1] + "." + ver[3];
                }
                return applicationVersion;
            }

            set { applicationVersion = value; }
        }
        #endregion
        #region Cursor Helpers

        public static Cursor CreateCursor(Bitmap bmp, int x, int y)
        {
            // The bitmap's icon data is copied, the hotspot is moved to (x, y) in bitmap pixels,
            // and fIcon is cleared so the new handle is built as a cursor rather than an icon.
            IntPtr ptr = bmp.GetHicon();
            Win32Api.IconInfo iconInfo = new Win32Api.IconInfo();
            Win32Api.GetIconInfo(ptr, ref iconInfo);
            iconInfo.xHotspot = x;
            iconInfo.yHotspot = y;
            iconInfo.fIcon = false;
            return new Cursor(Win32Api.CreateIconIndirect(ref iconInfo));
        }
        #endregion
    }
}
