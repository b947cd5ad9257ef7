/*
 * Draws a record list whose first data column acts as a hyperlink, and tracks which row's link
 * text is under the mouse. Each mouse move runs the hit tests, which set inLinkAreaItem. The
 * renderer reads that field to draw that row's first column as a link. A change of the field
 * raises ItemHovered and repaints. In details mode a hit counts only over the measured text of the
 * column with ordinal 0, while in thumbnails mode any item hit counts.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Torriro.Common.Controls;

namespace Torriro.Designer.UI;

public class TicketProjectBrowseControl : WizRecordList
{
    /// <summary>
    /// Shared by painting and hit testing; its Alignment is overwritten for each column before use.
    /// </summary>
    private readonly StringFormat format;

    private readonly SolidBrush textBrush;

    /// <summary>
    /// Row whose link area holds the mouse, or null; recomputed from scratch on every mouse move.
    /// </summary>
    private WizRecordListItem inLinkAreaItem;

    public TicketProjectBrowseControl()
    {
        format = StringFormat.GenericTypographic;
        // Text is vertically centred on one line and trimmed with an ellipsis when the column is
        // too narrow.
        format.LineAlignment = StringAlignment.Center;
        format.Trimming = StringTrimming.EllipsisCharacter;
        format.FormatFlags = StringFormatFlags.NoWrap;
        textBrush = new SolidBrush(ForeColor);
    }

    /// <summary>
    /// Raised with the newly hovered link row, or with null when the mouse leaves a link.
    /// </summary>
    public event WizRecordListItemEventHandler ItemHovered;

    private void OnItemHovered(WizRecordListItem item)
    {
        if (ItemHovered != null)
        {
            ItemHovered(this, new WizRecordListItemEventArgs(item));
        }
    }

    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams createParams = base.CreateParams;
            // Clears the single 0x10000 bit of the extended window style before the handle is
            // created.
            createParams.ExStyle &= -65537;
            return createParams;
        }
    }

    protected override void RenderDetailItem(WizRecordListItem item, Graphics g, Rectangle itemBounds)
    {
        bool selected = selectedIndices.Contains(items.IndexOf(item));
        if (selected)
        {
            SmoothingMode oldSmoothingMode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.None;
            g.FillRectangle(SystemBrushes.Highlight, itemBounds);
            g.SmoothingMode = oldSmoothingMode;
        }

        // A row without data still gets its selection fill above, but no text.
        if (item.DataItem == null || item.DataItem.Length == 0)
        {
            return;
        }
        // Cells are laid out left to right, shifted by the horizontal scroll. Example: left 0,
        // offsetX 30, first column 100 wide, textPadding 4 → first cell starts at -26, second at
        // 74.
        int relativeLeft = itemBounds.Left - offsetX;
        Brush textBrush = selected ? Brushes.White : this.textBrush;
        for (int i = 0; i < columns.Count; i++)
        {
            format.Alignment = columns[i].Alignment;
            Rectangle r = new(relativeLeft + textPadding, itemBounds.Top, columns[i].Width - textPadding, itemBounds.Height);
            if (r.Width > 0)
            {
                // Only the hovered row's ordinal-0 cell is drawn as a link: white when selected,
                // otherwise blue and underlined.
                if (columns[i].Ordinal == 0 && item == inLinkAreaItem)
                {
                    var lnkFont = inLinkAreaItem != null ? new Font(Font, FontStyle.Underline) : Font;
                    var linkBrush = new SolidBrush(selected ? Color.White : inLinkAreaItem != null ? Color.Blue : ForeColor);
                    g.DrawString(item.DataItem[columns[i].Ordinal].Text, lnkFont, linkBrush, r, format);
                }
                else if (columns[i].Ordinal < item.DataItem.Length)
                {
                    g.DrawString(item.DataItem[columns[i].Ordinal].Text, Font, textBrush, r, format);
                }
            }
            // Advances even past skipped cells so later columns stay aligned with their headers.
            relativeLeft += columns[i].Width;
        }
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);
        // Kept so the hover event and repaint fire only when the link row actually changes.
        var prevInLinkAreaItem = inLinkAreaItem;
        TestLinkHitState(e.Location);
        int itemIndex = -1;
        WizRecordListHitState state = TestHitState(e.Location, out itemIndex);
        if (Mode == WizRecordListViewMode.Details)
        {
            // The cursor becomes a hand over a link; Default is restored only over a non-link part
            // of an item, and other areas keep whatever cursor is set.
            if (inLinkAreaItem != null && Cursor != Cursors.Hand)
            {
                Cursor = Cursors.Hand;
            }
            else if (inLinkAreaItem == null && state == WizRecordListHitState.Item && Cursor != Cursors.Default)
            {
                Cursor = Cursors.Default;
            }
        }

        if (prevInLinkAreaItem != inLinkAreaItem)
        {
            OnItemHovered(inLinkAreaItem);
            Invalidate();
        }
    }

    private void TestLinkHitState(Point p)
    {
        // Cleared first so every early return below means "no link under the mouse".
        inLinkAreaItem = null;
        if (Mode == WizRecordListViewMode.Thumbnails)
        {
            TestThumbnailLinkHitState(p);
        }
        else
        {
            TextDetailLinkHitState(p);
        }
    }

    private void TextDetailLinkHitState(Point p)
    {
        int columnIndex = -1;
        for (int i = 0; i < columns.Count; i++)
        {
            if (p.X >= columns[i].Bounds.Left && p.X <= columns[i].Bounds.Right)
            {
                columnIndex = i;
                break;
            }
        }
        // Only the column showing ordinal 0 can be a link.
        if (columnIndex == -1 || columns[columnIndex].Ordinal != 0)
        {
            return;
        }
        int index = -1;
        if (TestHitState(p, out index) != WizRecordListHitState.Item || index == -1)
        {
            return;
        }
        WizRecordListItem item = items[index];
        if (item.DataItem == null || item.DataItem.Length == 0)
        {
            return;
        }
        format.Alignment = columns[columnIndex].Alignment;
        Rectangle r = item.Bounds;
        // Shifts the row by the vertical scroll so it lines up with the mouse point, which is in
        // client coordinates.
        r.Offset(0, -offsetY);
        int relativeLeft = r.Left - offsetX;
        for (int i = 0; i < columnIndex; i++)
        {
            relativeLeft += columns[i].Width;
        }

        // Padding is taken off both sides, then the width is cut to the measured text, so blank
        // space after short text is not a link. Example: column 120, padding 4 → 112; text 60 wide
        // → 60.
        Rectangle tr = new(relativeLeft + textPadding, r.Top, columns[columnIndex].Width - (textPadding * 2), r.Height);
        tr.Width = Math.Min(Torriro.Common.Framework.MeasureStringPixels(item.DataItem[columns[columnIndex].Ordinal].Text, Font), tr.Width);
        if (!tr.Contains(p))
        {
            return;
        }
        inLinkAreaItem = item;
    }

    private void TestThumbnailLinkHitState(Point p)
    {
        int index = -1;
        // In thumbnails mode the whole item counts as the link.
        if (TestHitState(p, out index) != WizRecordListHitState.Item || index <= -1)
        {
            return;
        }
        inLinkAreaItem = items[index];
    }
}
