/*
 * Tree view that asks the native control for double-buffered painting and draws each node's label
 * itself. The extended style is sent once the window handle exists. The owner-draw handler then
 * paints a box sized to the measured label: highlight colours for the selected node, the window
 * colour for every other node.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Torriro.Common.Controls
{
    public class BufferedTreeView : TreeView
    {
        private const int TVM_SETEXTENDEDSTYLE = 0x1100 + 44;
        private const int TVS_EX_DOUBLEBUFFER = 0x0004;

        public BufferedTreeView()
        {
            // OwnerDrawText leaves lines, plus/minus buttons and images to the native control and
            // routes only the label area through OnDrawNode.
            DrawMode = TreeViewDrawMode.OwnerDrawText;
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            // The same flag goes in as mask (wParam) and value (lParam), so only the double-buffer
            // bit of the extended style is switched on. It is sent before the base handler runs.
            Win32Api.SendMessage(Handle, TVM_SETEXTENDEDSTYLE, (IntPtr)TVS_EX_DOUBLEBUFFER, (IntPtr)TVS_EX_DOUBLEBUFFER);
            base.OnHandleCreated(e);
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            // A node with no font of its own uses the tree's font, and a colour of Color.Empty
            // means the node has no colour of its own, so the tree's ForeColor is used instead.
            var textFont = e.Node.NodeFont ?? e.Node.TreeView.Font;
            var textColour = e.Node.ForeColor;

            if (textColour == Color.Empty)
            {
                textColour = e.Node.TreeView.ForeColor;
            }

            var size = TextRenderer.MeasureText(e.Node.Text, textFont);
            // The box is as wide as the measured text, not the full row, and the text rectangle
            // starts one pixel below the box top.
            var rect = new Rectangle(e.Bounds.Location.X, e.Bounds.Location.Y, size.Width, e.Bounds.Height);
            var textRect = new Rectangle(new Point(e.Bounds.Location.X, e.Bounds.Location.Y + 1), rect.Size);

            if (e.Node == e.Node.TreeView.SelectedNode)
            {
                textColour = SystemColors.HighlightText;
                e.Graphics.FillRectangle(SystemBrushes.Highlight, rect);
                ControlPaint.DrawFocusRectangle(e.Graphics, rect, textColour, SystemColors.Highlight);
                TextRenderer.DrawText(e.Graphics, e.Node.Text, textFont, textRect, textColour, TextFormatFlags.Default);
                return;
            }

            e.Graphics.FillRectangle(SystemBrushes.Window, rect);
            TextRenderer.DrawText(e.Graphics, e.Node.Text, textFont, textRect, textColour, TextFormatFlags.Default);
        }
    }
}
