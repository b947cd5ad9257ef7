/*
 * Check box that keeps a sibling PictureBox on the same parent, placed slightly up and to the left
 * and a few pixels larger, to show a focus frame when the box has no text. The picture box follows
 * the check box's parent, size and location through the change handlers. Its visibility is tied to
 * the check box through a shadowing Visible property. On focus, SetPicture paints a dotted frame
 * on a pale fill into a fresh bitmap, and on leave it repaints with the back color. The explicit
 * IWizCheckedControl members forward to the inherited properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Torriro.Common.Controls
{
    public class WizCheckBox : CheckBox, IWizCheckedControl
    {
        private PictureBox pictureBox;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Backs the shadowing Visible property. Code that sets Control.Visible through a
        /// base-class reference bypasses it and leaves the picture box unchanged.
        /// </summary>
        private bool isVisible = true;
               
        /// <summary>
        /// Constructors
        /// </summary>
        public WizCheckBox()
        {
            InitializeComponent();
            pictureBox = new PictureBox();
        }
        public WizCheckBox(IContainer container)
        {
            // The control joins the container before its own setup, so the container disposes it
            // along with its other components.
            container.Add(this);
            InitializeComponent();
            pictureBox = new PictureBox();
        }
        
        /// <summary>
        /// Control visible property
        /// </summary>
        public new bool Visible
        {
            get { return isVisible; }
            set { isVisible = value; ShowControl(); }
        }

        /// <summary>
        /// Show control
        /// </summary>
        private void ShowControl()
        {
            // Both controls are switched together so the frame never shows without its check box.
            pictureBox.Visible = isVisible;
            base.Visible = isVisible;
        }

        /// <summary>
        /// Show control
        /// </summary>
        public void Show()
        {
            Visible = true;
        }

        /// <summary>
        /// Hide control
        /// </summary>
        public void Hide()
        {
            Visible = false;
        }
               
        /// <summary>
        /// Parent change event
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (this.Parent != null)
            {
                AddPictureBox();
            }
            // Set even when the new parent is null, which detaches the picture box along with the
            // check box.
            pictureBox.Parent = this.Parent;
        }

        /// <summary>
        /// Add pictureBox
        /// </summary>
        private void AddPictureBox()
        {
            // The 3 pixel offset and the extra 4 by 5 pixels make the frame surround the check
            // box. Tag points back to this control so code holding the picture box can find it.
            pictureBox.Location = new Point(this.Left - 3, this.Top - 3);
            pictureBox.Size = new Size(this.Width + 4, this.Height + 5);
            pictureBox.Dock = this.Dock;
            pictureBox.Anchor = this.Anchor;
            pictureBox.Enabled = this.Enabled;
            // Visible here is the shadowing property, so the picture box follows isVisible.
            pictureBox.Visible = Visible;
            pictureBox.TabStop = this.TabStop;
            pictureBox.TabIndex = this.TabIndex;
            pictureBox.Tag = this;
        }
        
        /// <summary>
        /// Set picture
        /// </summary>
        /// <param name="focused">Whether control has focus</param>
        private void SetPicture(bool focused)
        {
            // A new bitmap at the picture box's current size is built on every focus change.
            Bitmap pic = new Bitmap(pictureBox.Width, pictureBox.Height);
            Graphics g = Graphics.FromImage(pic);

            if (focused && string.IsNullOrEmpty(this.Text))
            {
                g.Clear(Color.LemonChiffon);
                Pen p = new Pen(Color.Black);
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                g.DrawRectangle(p, new Rectangle(0, 0, pictureBox.Width - 1, pictureBox.Height - 1));
            }
            else
            {
                g.Clear(BackColor);
            }
            pictureBox.Image = pic;
            // The frame is shown only when the check box is visible and has no text.
            pictureBox.Visible = this.Visible && string.IsNullOrEmpty(this.Text);
        }
        
        /// <summary>
        /// Paint event
        /// </summary>
        /// <param name="pevent">Paint event arguments</param>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
        }
        
        /// <summary>
        /// OnEnabledChanged event
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Applies visibility again after the enabled change; the picture box copies Enabled
            // only when it is attached to a parent.
            ShowControl();
        }
        
        /// <summary>
        /// Resize event
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            pictureBox.Size = new Size(this.Width + 4, this.Height + 5);
        }

        /// <summary>
        /// OnLocationChanged event
        /// </summary>
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            pictureBox.Location = new Point(this.Left - 3, this.Top - 3);
        }
        
        /// <summary>
        /// Enter event
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            SetPicture(true);
            // SetPicture runs before this line, so when text is present the picture is cleared
            // with the previous back color.
            this.BackColor = Color.LemonChiffon;
        }
        /// <summary>
        /// Leave event
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (this.Parent != null)
            {
                // Restores the parent's back color before SetPicture clears the picture with it.
                this.BackColor = this.Parent.BackColor;                
            }
            SetPicture(false);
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

        #region Implement IWizCheckedControl

        /// <summary>
        /// These explicit members forward to the inherited properties, so the control can be used
        /// through IWizCheckedControl.
        /// </summary>
        bool IWizCheckedControl.Checked
        {
            get { return this.Checked; }
            set { this.Checked = value; }
        }

        bool IWizCheckedControl.Enabled
        {
            get { return this.Enabled; }
            set { this.Enabled = value; }
        }

        object IWizCheckedControl.Tag
        {
            get { return Tag; }
            set { Tag = value; }
        }

        #endregion
    }
}
