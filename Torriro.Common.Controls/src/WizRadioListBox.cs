/*
 * Draws a ListBox as a column of radio buttons: each row gets a radio glyph, checked when the row
 * is selected, followed by the item text. Transparent mode copies the parent's back color into a
 * brush that fills unselected rows, and it removes the border. Parent changes re-run the setter,
 * so the color keeps following the parent.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.ComponentModel;

namespace Torriro.Common.Controls
{
    public class WizRadioListBox : ListBox
    {
        private StringFormat Align;
        bool IsTransparent = false;
        private IContainer components;

        public WizRadioListBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            Align = new StringFormat(StringFormat.GenericDefault);
            Align.LineAlignment = StringAlignment.Center;
        }

        /// <summary>
        /// Fills unselected rows in transparent mode. A new brush replaces it each time
        /// transparency is turned on.
        /// </summary>
        private Brush TransparentBrush = SystemBrushes.Control;

        [DefaultValue(typeof(bool), "false")]
        public bool Transparent
        {
            set
            {
                IsTransparent = value;
                if (IsTransparent)
                {
                    if (Parent != null)
                        BackColor = Parent.BackColor;
                    else
                        BackColor = SystemColors.Control;
                    TransparentBrush = new SolidBrush(BackColor);
                    BorderStyle = BorderStyle.None;
                }
                else
                {
                    // Turning transparency off restores the window color and the 3D border; the
                    // brush is left unchanged.
                    BackColor = SystemColors.Window;
                    BorderStyle = BorderStyle.Fixed3D;
                }
            }
            get
            {
                return IsTransparent;
            }
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            // This height applies when the list raises MeasureItem, which WinForms does in the
            // variable-height owner-draw mode.
            e.ItemHeight = 24;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Skips draw requests with no item: index -1 for an empty list, or an index past the
            // end after items are removed.
            if (e.Index < 0)
                return;

            if (e.Index > Items.Count - 1)
                return;

            // The font height sets both the glyph width and the text indent.
            int nHeight = e.Font.Height;

            if (IsTransparent && e.State != DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(TransparentBrush, e.Bounds);
            }
            else
                e.DrawBackground();
            Brush TextBrush;
            bool OwnsTextBrush = false;
            // A flag test, so a selected row that also has focus still gets a checked glyph.
            bool Selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            System.Windows.Forms.VisualStyles.RadioButtonState State =
                (Selected) ? System.Windows.Forms.VisualStyles.RadioButtonState.CheckedNormal :
                             System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedNormal;
            // Text brush precedence: disabled, then grayed, then selected outside transparent
            // mode, then ForeColor. System colors reuse the shared system brush; any other color
            // gets a new brush that this method disposes at the end.
            if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled)
            {
                TextBrush = SystemBrushes.GrayText;
                State = (Selected) ? System.Windows.Forms.VisualStyles.RadioButtonState.CheckedDisabled :
                                     System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedDisabled;
            }
            else if ((e.State & DrawItemState.Grayed) == DrawItemState.Grayed)
            {
                TextBrush = SystemBrushes.GrayText;
                State = (Selected) ? System.Windows.Forms.VisualStyles.RadioButtonState.CheckedDisabled :
                                     System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedDisabled;
            }
            else if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && !this.Transparent)
                TextBrush = SystemBrushes.HighlightText;
            else if (ForeColor.IsSystemColor)
                TextBrush = SystemBrushes.FromSystemColor(ForeColor);
            else
            {
                TextBrush = new SolidBrush(ForeColor);
                OwnsTextBrush = true;
            }
            Rectangle boxRect = e.Bounds;
                      // Moves the glyph 1 px right and 1 px down from the row corner; only its
                      // location is passed to the renderer.
                      boxRect.Offset(1, 1);
                      boxRect.Width = nHeight;

            RadioButtonRenderer.DrawRadioButton(e.Graphics, boxRect.Location, State);

            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            // Text starts 2 px right of the glyph. When DisplayMember is set, the item text is
            // looked up through the list's own item-text lookup.
            Rectangle textShowRect = new Rectangle(
                e.Bounds.X + nHeight + 2,
                e.Bounds.Y, e.Bounds.Width - nHeight - 2,
                e.Bounds.Height);
            //Draw the text item

            if (!string.IsNullOrEmpty(DisplayMember))
                e.Graphics.DrawString(
                        GetItemText(Items[e.Index]),
                        e.Font, TextBrush, textShowRect, Align);
            else
                e.Graphics.DrawString(
                        Items[e.Index].ToString(),
                        e.Font, TextBrush, textShowRect, Align);

            e.DrawFocusRectangle();

            if (OwnsTextBrush)
                TextBrush.Dispose();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            // Re-runs the setter so a transparent list takes its new parent's back color.
            Transparent = IsTransparent;
        }

        protected override void OnParentBackColorChanged(EventArgs e)
        {
            // Keeps the fill brush in step when the parent's color changes.
            Transparent = IsTransparent;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
