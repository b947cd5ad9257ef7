/*
 * Shows project snapshot thumbnails in a panel as a two-column grid of picture boxes, each tagged
 * with its snapshot record, and tracks a click-driven selection. Adding or removing snapshots
 * repeats three steps: lay every box out at full cell size, find the largest framed outer
 * dimension among all records, then shrink each box about its centre in proportion to that largest
 * value. A selected box shows a tinted copy of its thumbnail and an unselected one the original.
 * Clicks, SelectAll and UnselectAll raise SelectionChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torriro.Designer.Business;
using System.Drawing;
using Torriro.Common;

namespace Torriro.RM.UI
{
    public class WizSnapshotViewer : Panel
    {
        #region Constructor

        public WizSnapshotViewer() : base()
        {
            selection = new List<PictureBox>();
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Selected picture boxes in the order they were picked; SelectedSnapshots returns them in
        /// panel order instead.
        /// </summary>
        private List<PictureBox> selection = null;
        public List<PictureBox> Selection
        {
            get { return selection; }
        }
        public List<TProjectSnapshotRec> SelectedSnapshots
        {
            get
            {
                List<TProjectSnapshotRec> retval = new List<TProjectSnapshotRec>();
                if (selection == null || selection.Count == 0)
                    return retval;

                // Walks the panel's children rather than the selection list, so records come back
                // in display order. The loop casts every child to PictureBox, so only picture
                // boxes may be added to this panel.
                foreach (PictureBox pictureBox in this.Controls)
                {
                    if (selection.Contains(pictureBox))
                        retval.Add(pictureBox.Tag as TProjectSnapshotRec);
                }
                return retval;
            }
        }
        public List<TProjectSnapshotRec> AllSnapshots
        {
            get
            {
                List<TProjectSnapshotRec> retval = new List<TProjectSnapshotRec>();
                foreach (PictureBox pictureBox in this.Controls)
                {
                    retval.Add(pictureBox.Tag as TProjectSnapshotRec);
                }
                return retval;
            }
        }
        public event EventHandler SelectionChanged;
        private void OnSelectionChanged()
        {
            if (SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }
        /// <summary>
        /// Side length in pixels of each grid cell before scaling.
        /// </summary>
        private int snapshotSize = 75;
        /// <summary>
        /// The whole grid is relaid and rescaled on every add, because a record larger than all the
        /// others changes the scale factor of every other box.
        /// </summary>
        public void AddSnapshot(TProjectSnapshotRec snapshot)
        {
            if (snapshot == null)
                throw new ArgumentNullException("snapshot");

            PictureBox pictureBox =
                new PictureBox()
                {
                    Parent = this,
                    Cursor = Cursors.Hand
                };
            pictureBox.MouseClick +=
                new MouseEventHandler(pictureBox_MouseClick);
            pictureBox.Image = snapshot.Thumbnail;
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox.Tag = snapshot;
            // Resetting every box to the full cell first matters: ScaleControl shrinks from the
            // current bounds, so skipping this would compound earlier shrinking.
            SetControlBounds();
            float maxDimension = CalculateMaxDimension();
            ScaleSnapshots(maxDimension);
        }
        private float CalculateMaxDimension()
        {
            float retval = 0f;
            foreach (Control control in this.Controls)
            {
                if (control.Tag is TProjectSnapshotRec)
                {
                    TProjectSnapshotRec snapshot =
                        (TProjectSnapshotRec)control.Tag;
                    // Example: a record 40 wide and 30 high with a frame width of 5 gives max(40,
                    // 30) + 2 * 5 = 50.
                    float dimension = Math.Max(snapshot.OutsideWidth,
                        snapshot.OutsideHeight) + 2 * snapshot.TotalFrameWidth;
                    if (dimension > retval)
                        retval = dimension;
                }
            }
            return retval;
        }
        private void ScaleSnapshots(float maxDimension)
        {
            foreach (Control control in this.Controls)
            {
                if (control.Tag is TProjectSnapshotRec)
                {
                    TProjectSnapshotRec snapshot =
                        (TProjectSnapshotRec)control.Tag;
                    float usedDimension = Math.Max(snapshot.OutsideWidth,
                        snapshot.OutsideHeight) + 2 * snapshot.TotalFrameWidth;
                    // The factor is at most 1, so the largest record fills its 75-pixel cell and
                    // the others shrink relative to it. A usedDimension of 50 against a maximum of
                    // 100 gives 0.5, about half a cell.
                    float factor = usedDimension / maxDimension;
                    ScaleControl(control, factor);
                }
            }
        }
        private void ScaleControl(Control control, float scale)
        {
            int newWidth = Framework.ToInt<float>(control.Width * scale);
            int newHeight = Framework.ToInt<float>(control.Height * scale);
            // Centres the shrunk box in its old cell: the left and top edges move inward by half
            // the lost width and height, using integer division.
            int newLeft = Framework.ToInt<int>(
                    control.Location.X + (control.Width - newWidth) / 2);
            int newTop = Framework.ToInt<int>(
                control.Location.Y + (control.Height - newHeight) / 2);

            control.SetBounds(newLeft, newTop, newWidth, newHeight);
        }
        private void SetControlBounds()
        {
            // Positions follow the panel's child order, so removing a box shifts every later one
            // up a slot.
            for (int index = 0; index < this.Controls.Count; index++)
            {
                // Two columns with 4-pixel gaps: index 3 lands in row 1 at top 4 + 1 * 79 = 83,
                // and in the right column at left 4 + 75 + 4 = 83.
                int top = 4 + (index / 2) * (snapshotSize + 4);
                if (index % 2 == 0)
                {
                    this.Controls[index].SetBounds(4, top,
                        snapshotSize, snapshotSize);
                }
                else
                {
                    this.Controls[index].SetBounds(
                        4 + snapshotSize + 4, top,
                        snapshotSize, snapshotSize);
                }
            }
        }
        private void pictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            PictureBox pictureBox = sender as PictureBox;
            if (pictureBox == null)
                return;

            TProjectSnapshotRec snapshot =
                pictureBox.Tag as TProjectSnapshotRec;
            // Clicking an already selected box deselects only that box, whatever modifier keys are
            // held.
            if (selection.Contains(pictureBox))
            {
                pictureBox.Image = snapshot.Thumbnail;
                selection.Remove(pictureBox);
            }
            else
            {
                // The tint is applied before ClearSelection, which restores only boxes already in
                // the list, so this box keeps its new highlight.
                pictureBox.Image = HighlightImage(snapshot.Thumbnail);
                // Without Shift or Ctrl the click replaces the selection; with either key held it
                // adds to it. Both keys behave alike, with no range selection.
                if (Keys.Shift != (ModifierKeys & Keys.Shift)
                    && Keys.Control != (ModifierKeys & Keys.Control))
                {
                    ClearSelection();
                }
                selection.Add(pictureBox);
            }
            OnSelectionChanged();
        }
        /// <summary>
        /// Paints a half-transparent blue layer over a copy, leaving the record's own Thumbnail
        /// intact so deselection can restore it.
        /// </summary>
        private Image HighlightImage(Image image)
        {
            Bitmap retval = new Bitmap(image);
            Graphics.FromImage(retval)
                .FillRectangle(
                new SolidBrush(
                Color.FromArgb(128, 0, 64, 170)),
                new Rectangle(0, 0, retval.Width, retval.Height));
            return retval;
        }
        /// <summary>
        /// Disposes each selected box, then relays and rescales the rest against the new largest
        /// dimension; SelectionChanged is not raised here.
        /// </summary>
        public void RemoveSelectedSnapshots()
        {
            if (selection.Count == 0)
                return;

            foreach (PictureBox pictureBox in selection)
            {
                this.Controls.Remove(pictureBox);
                pictureBox.Image = null;
                pictureBox.Dispose();
            }
            selection.Clear();
            SetControlBounds();
            float maxDimension = CalculateMaxDimension();
            ScaleSnapshots(maxDimension);
        }
        /// <summary>
        /// Rebuilds the list in panel order and gives every box a fresh tinted copy, even boxes
        /// that were already selected.
        /// </summary>
        public void SelectAll()
        {
            selection.Clear();
            foreach (PictureBox pictureBox in this.Controls)
            {
                selection.Add(pictureBox);
                pictureBox.Image =
                    HighlightImage(
                    ((TProjectSnapshotRec)pictureBox.Tag).Thumbnail);
            }
            OnSelectionChanged();
        }
        public void UnselectAll()
        {
            ClearSelection();
            OnSelectionChanged();
        }
        /// <summary>
        /// Restores original thumbnails without raising the event, so callers choose whether to
        /// notify.
        /// </summary>
        private void ClearSelection()
        {
            foreach (PictureBox pictureBox in selection)
            {
                TProjectSnapshotRec snapshot =
                    pictureBox.Tag as TProjectSnapshotRec;
                pictureBox.Image = snapshot.Thumbnail;
            }
            selection.Clear();
        }

        /// <summary>
        /// Drops all boxes and the selection without raising SelectionChanged.
        /// </summary>
        public void Clear()
        {
            this.Controls.Clear();
            selection.Clear();
        }
        /// <summary>
        /// A press on the panel's background, outside any box, clears the selection and notifies
        /// listeners.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            UnselectAll();
        }

        #endregion

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Masks one extended-style bit out of the base creation parameters; the other
                // parameters pass through unchanged.
                cp.ExStyle = cp.ExStyle & ~0x10000;
                return cp;
            }
        }
    }
}
