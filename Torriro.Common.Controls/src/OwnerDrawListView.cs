/*
 * Turns a WizListView into an owner-drawn, double-buffered list. The constructor wires its own
 * drawing and column-resize handlers, and WndProc filters incoming messages. Item backgrounds and
 * sub-item text are painted by hand, while column headers use default drawing. A notification with
 * header code -12 is forwarded to the base only while message 0x0F is being handled, which a flag
 * set around that call tracks.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Torriro.Common.Controls
{
    public class OwnerDrawListView : WizListView
    {
        [StructLayout(LayoutKind.Sequential)]
        private class NMHDR
        {
            private System.IntPtr hwndFrom;
            public uint idFrom;
            public int code;
        }

        public OwnerDrawListView()
        {
            Init();
        }

        private void Init()
        {
            OwnerDraw = true;
            ColumnWidthChanged += new ColumnWidthChangedEventHandler(DoColumnWidthChanged);
            DrawItem += new DrawListViewItemEventHandler(DoDrawItem);
            DrawSubItem += new DrawListViewSubItemEventHandler(DoDrawSubItem);
            DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(DoDrawColumnHeader);
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// True only while the base handles message 0x0F; WndProc reads it to decide whether to
        /// forward a code -12 notification.
        /// </summary>
        bool isInWmPaintMsg;

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x0000000f:
                    isInWmPaintMsg = true;
                    base.WndProc(ref m);
                    isInWmPaintMsg = false;
                    break;
                case 0x0000204E:
                    NMHDR h = (NMHDR)m.GetLParam(typeof(NMHDR));
                    // A -12 notification arriving outside that window is dropped; every other code
                    // passes through unchanged.
                    if (h.code == -12)
                    {
                        if (isInWmPaintMsg) 
                            base.WndProc(ref m);
                    }
                    else
                        base.WndProc(ref m);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        public void DoDrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Only items in the Selected state get a background; e.Item.Selected picks Highlight
            // or Window, and other items are left unpainted here.
            if ((e.State & ListViewItemStates.Selected) != 0)
            {
                // Draw the background for a selected item.
                if (e.Item.Selected)
                    e.Graphics.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.SystemColors.Highlight), e.Bounds);
                else
                    e.Graphics.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.SystemColors.Window), e.Bounds);
            }
            // In Details view the text comes from DoDrawSubItem, so drawing it here too would
            // duplicate it.
            if (View != View.Details)
                // Draw the item text for views other than the Details view.
                e.DrawText();
        }

        public void DoDrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            System.Windows.Forms.TextFormatFlags flags = TextFormatFlags.Default;
            using (System.Drawing.StringFormat sf = new System.Drawing.StringFormat())
            {
                // Store the column text alignment, letting it default
                // to Left if it has not been set to Center or Right.
                switch (e.Header.TextAlign)
                {
                    case HorizontalAlignment.Center:
                        sf.Alignment = System.Drawing.StringAlignment.Center;
                        flags = TextFormatFlags.HorizontalCenter;
                        break;
                    case HorizontalAlignment.Right:
                        sf.Alignment = System.Drawing.StringAlignment.Far;
                        flags = TextFormatFlags.Right;
                        break;
                    default:
                        sf.Alignment = System.Drawing.StringAlignment.Near;
                        flags = TextFormatFlags.Default;
                        break;
                }
                // Only flags affects the output; for example, a Right-aligned header draws the
                // text with TextFormatFlags.Right.
                e.DrawText(flags);
            }
            // The first column also asks for default drawing after the custom text.
            if (e.ColumnIndex == 0)
                e.DrawDefault = true;
        }

        public void DoDrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        public void DoColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // Repaints the whole control so sub-item text is redrawn within the new column bounds.
            this.Invalidate();
        }
    }
}
