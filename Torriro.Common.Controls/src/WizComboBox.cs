/*
 * Owner-drawn combo box whose items can carry images and can be disabled one by one. AddItem keeps
 * Items and the ImageList in step by index. OnDrawItem picks an image, a fill and a text color
 * from the item state, and recolors images for focused or selected rows through
 * ChangeImageBackground. Selecting a disabled item is undone by restoring the last valid index,
 * and disabling the control switches it to a drop-down list until it is enabled again. An optional
 * delegate supplies item text in place of the items' ToString.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Torriro.Common.Controls
{
    public class WizComboBox: ComboBox
    {
        /// <summary>
        /// Receives the index being drawn, which can be -1 for the edit area when nothing is
        /// selected, and returns the text to show.
        /// </summary>
        public delegate string GetWizComboItemText(int index);
        /// <summary>
        /// When set, this handler supplies the text for every drawn item instead of Items.
        /// </summary>
        public GetWizComboItemText getItemTextHandler;
        private Color highlightColor = Color.LemonChiffon;
        private Color selectedColor = Color.Blue;
        private ImageList images;
        /// <summary>
        /// Per-item enabled flags, created with this combo and a default of true. They are read by
        /// index on each selection change.
        /// </summary>
        private BooleanMatchList itemsEnabled;
        /// <summary>
        /// The style in use before the control was last disabled, restored when it is enabled
        /// again.
        /// </summary>
        private ComboBoxStyle prevDropDownStyle;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Last selected index whose item was enabled; it stays -1 until a valid selection is made.
        /// </summary>
        private int previousValidIndex = -1;

        /// <summary>
        /// Constructor
        /// </summary>
        public WizComboBox()
        {
            InitializeComponent();
            images = new ImageList();
            itemsEnabled = new BooleanMatchList(this, true);

            // Fixed owner drawing sends every list item, and the edit area, through OnDrawItem.
            DrawMode = DrawMode.OwnerDrawFixed;

            this.DoubleBuffered = true;
        }
        public WizComboBox(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// Highlight color property
        /// </summary>
        public Color HighlightColor
        {
            get { return highlightColor; }
            set { highlightColor = value; }
        }
                
        /// <summary>
        /// Items enabled
        /// </summary>
        public BooleanMatchList ItemsEnabled
        {
            get { return itemsEnabled; }
            set { itemsEnabled = value; }
        }
        
        /// <summary>
        /// Return whether all items are disabled
        /// </summary>
        public bool AllItemsDisabled
        {
            // Delegates to the flag list, asking whether every flag is false.
            get { return itemsEnabled.AllItemsSet(false); }
        }

        /// <summary>
        /// Add item to combo box
        /// </summary>
        /// <param name="text">Item text</param>
        /// <param name="image">Item image</param>
        public void AddItem(string text, Image image)
        {
            // Text and image are added together so the image index matches the item index. Items
            // added through Items directly shift this pairing.
            Items.Add(text);            
            images.Images.Add(image);
        }

        /// <summary>
        /// Enter event
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            this.BackColor = highlightColor;
        }
        
        /// <summary>
        /// Leave event
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            this.BackColor = SystemColors.Window;
        }
        
        /// <summary>
        /// Override enabled event
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (this.Enabled)
            {
                this.DropDownStyle = prevDropDownStyle;
                return;
            }

            prevDropDownStyle = this.DropDownStyle;
            // The current style is saved before the switch so that enabling the control again can
            // restore it.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }
                
        /// <summary>
        /// Override selected index changed event
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // An empty selection is passed over without raising the event.
            if (this.SelectedIndex == -1)
                return;

            // Setting SelectedIndex back re-enters this method with the earlier index, which
            // passes the check. If that earlier index is -1, the re-entry returns at once.
            if (itemsEnabled[this.SelectedIndex] == false)
                this.SelectedIndex = previousValidIndex;
            else
                previousValidIndex = this.SelectedIndex;
            
            base.OnSelectedIndexChanged(e);
        }
        
        /// <summary>
        /// Override paint event
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawRectangle(Pens.Black, ClientRectangle);
        }

        /// <summary>
        /// Draw item event
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle bounds = e.Bounds;
            string text = string.Empty;
            if (getItemTextHandler != null)
                text = getItemTextHandler(e.Index);
            else
                text = e.Index > -1 && e.Index < Items.Count ? Items[e.Index].ToString() : string.Empty;

            // Images are matched to items by index. An item with no image at its index is drawn
            // with a flat fill instead.
            Image image = (e.Index != -1 && images.Images.Count > e.Index) ? images.Images[e.Index] : null;

            // States are checked in priority order: disabled, then the edit area, then focused or
            // selected rows, then ordinary rows.
            if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled)
            {
                if (image != null)
                {
                    e.Graphics.DrawImage(image, bounds, new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
                }
                else
                {
                    e.Graphics.FillRectangle(new SolidBrush(SystemColors.ButtonFace), bounds);
                }

                g.DrawString(text, e.Font, Brushes.Black, bounds);
            }
            else if ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
            {
                // The edit area uses the highlight fill while focused and white otherwise, and the
                // image is then drawn over it.
                if (this.Focused)
                    e.Graphics.FillRectangle(new SolidBrush(highlightColor), bounds);
                else
                    e.Graphics.FillRectangle(new SolidBrush(Color.White), bounds);

                if (image != null)
                {
                    if (this.Focused)
                    {
                        Image highlightImage = ChangeImageBackground(image, highlightColor);
                        e.Graphics.DrawImage(highlightImage, bounds, new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
                    }
                    else
                    {
                        e.Graphics.DrawImage(image, bounds, new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
                    }
                }

                g.DrawString(text, e.Font, Brushes.Black, bounds);
                // Draws the same black frame as OnPaint, around the whole client area.
                e.Graphics.DrawRectangle(Pens.Black, ClientRectangle);
            }
            else if ((e.State & DrawItemState.Focus) == DrawItemState.Focus || (e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                // Selected rows recolor their image against selectedColor, and rows without an
                // image use the system hot-track fill; both use white text.
                Image focusSelectedImage = image != null ? ChangeImageBackground(image, selectedColor) : null;

                if (focusSelectedImage != null)
                {
                    e.Graphics.DrawImage(focusSelectedImage, bounds, new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
                }
                else
                {
                    e.Graphics.FillRectangle(new SolidBrush(SystemColors.HotTrack), bounds);
                }

                g.DrawString(text, e.Font, Brushes.White, bounds);
            }
            else
            {
                if (image != null)
                {
                    e.Graphics.DrawImage(image, bounds, new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
                }
                else
                {
                    e.Graphics.FillRectangle(new SolidBrush(SystemColors.Window), bounds);
                }

                Brush brush = Brushes.Black;
                g.DrawString(text, e.Font, brush, bounds);
            }
        }

        /// <summary>
        /// Resize event
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // ImageList sizes must be between 1 and 256, so the width is clamped. Example: a
            // DropDownWidth of 121 gives 101, and one of 10 gives 1. The height follows ItemHeight
            // so images fill a row.
            int width = Math.Max(1, Math.Min(256, this.DropDownWidth - 20));
            this.images.ImageSize = new Size(width, this.ItemHeight);
        }
        
        /// <summary>
        /// Change image background
        /// </summary>
        /// <param name="input">Input image</param>
        /// <param name="newColor">New color</param>
        /// <returns>Image with new background</returns>
        private Bitmap ChangeImageBackground(Image input, Color newColor)
        {
            // Returns a new bitmap on each call, owned by the caller.
            Bitmap newImage = new Bitmap(input.Width, input.Height);

            using (Graphics g = Graphics.FromImage(newImage))
            {   
                // Two remaps: black becomes white and white becomes newColor. Each pixel is looked
                // up once, so a black pixel ends up white rather than newColor.
                ColorMap[] colorMap = new ColorMap[2];
                colorMap[0] = new ColorMap();
                colorMap[0].OldColor = Color.Black;
                colorMap[0].NewColor = Color.White;
                colorMap[1] = new ColorMap();
                colorMap[1].OldColor = Color.White;
                colorMap[1].NewColor = newColor;
                ImageAttributes at = new ImageAttributes();
                at.SetRemapTable(colorMap);

                Rectangle rect = new Rectangle(0, 0, input.Width, input.Height);
                g.DrawImage(input, rect, 0, 0, rect.Width, rect.Height, GraphicsUnit.Pixel, at);
                at.Dispose();                
            }
            return newImage;
        }
    
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">Whether disposing</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Init component
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
