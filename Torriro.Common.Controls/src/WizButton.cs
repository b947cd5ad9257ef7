/*
 * Draws a clickable WinForms button by hand in one of many visual styles and tracks its pressed,
 * hovered and selected state. The mouse handlers update isDown, isHover, isTabDown and isSplitDown
 * and then invalidate. OnPaint then picks a Draw method by buttonType, and each one builds on the
 * shared helpers GetCaptionPoint, DrawGlyph, DrawText and DrawPopupGlyph. Speed-button types act
 * as a radio group among sibling WizButtons through UpdateGroup, and toggle types flip on each
 * press. With SplitPopupButton set, a right-hand strip of splitButtonWidth opens PopupMenu and
 * holds back Click. The SR array of source rectangles is shared by the Type setter, SetCustomRects
 * and the image-based draw methods, which overwrite it while painting.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using ContentAlignment = System.Drawing.ContentAlignment;

namespace Torriro.Common.Controls
{
    /// <summary>
    /// Panel subclass that implements IButtonControl so a form can use it as its accept or cancel
    /// button, and IWizCheckedControl, whose Checked maps onto TabDown.
    /// </summary>
    [Designer(typeof(WizButtonDesigner))]
    [DefaultEvent("Click")]
    public class WizButton : Panel, IButtonControl, IWizCheckedControl
    {
        /// <summary>
        /// Only stored and returned here; the click path in this class never reads it.
        /// </summary>
        public DialogResult DialogResult
        {
            get { return dlgResult; }
            set { dlgResult = value; }
        }
        /// <summary>
        /// Called through IButtonControl to say whether this is the form's default button; the flag
        /// is only stored.
        /// </summary>
        public void NotifyDefault(bool value)
        {
            isDefault = value;
        }
        /// <summary>
        /// Goes through the overridden OnClick, so when SplitPopupButton is set and the last press
        /// landed on the popup strip, no Click event is raised.
        /// </summary>
        public void PerformClick()
        {
            // Raises Click for the form's accept and cancel keys and for calls from code.
            this.OnClick(EventArgs.Empty);
        }

        bool isDefault = false;
        /// <summary>
        /// Source rectangles into button images. Medium and Large fill entries 0 to 2, Tab fills
        /// all six, and Custom fills 0 and 1. DrawCustom, DrawCustomTab and DrawNewMain3 rewrite
        /// entries 0 to 2 on every paint and use entry 2 as the destination rectangle.
        /// </summary>
        Rectangle[] SR = new Rectangle[6];
        DialogResult dlgResult = DialogResult.None;
        /// <summary>
        /// Assigning this field directly, as the constructor does, skips the Type setter, so SR
        /// stays all-empty until Type is set.
        /// </summary>
        WizButtonType buttonType = WizButtonType.Medium;
        /// <summary>
        /// Horizontal inset of 3 pixels shared by glyph placement, caption placement, the popup
        /// arrow and the split strip width.
        /// </summary>
        int glyphXAdjust = 3;

        /// <summary>
        /// The constructor sets buttonType to Large without going through Type, so no SR slices are
        /// chosen and the height is not changed here. The 87×50 size is the value that the Type
        /// setter treats as untouched.
        /// </summary>
        public WizButton()
        {
            this.BackColor = Color.Transparent;
            this.DoubleBuffered = true;
            this.Cursor = Cursors.Hand;
            this.buttonType = WizButtonType.Large;
            this.captionAlignment = ContentAlignment.MiddleCenter;
            this.glyphAlignment = WizGlyphAlignment.Right;
            // The Type setter checks for exactly this size; if it still holds, the setter replaces
            // Height with the strip height of the chosen style.
            Size = new Size(87, 50);
        }

        /// <summary>
        /// Picks the SR slices for the new style and, if the button still has the constructor's
        /// 87×50 size, shrinks Height to that style's strip height. For example, choosing Large on
        /// a fresh button gives Height 31. Styles without a case leave SR and the size unchanged.
        /// Every set repaints, even when the value is the same.
        /// </summary>
        public WizButtonType Type
        {
            get { return buttonType; }
            set
            {
                buttonType = value;
                switch (buttonType)
                {
                    // Both custom styles split BtnImage into halves; with no image yet, entries 0
                    // and 1 become empty and are worked out again when painting.
                    case WizButtonType.Custom:
                    case WizButtonType.CustomTab:
                        SetCustomRects();
                        break;
                    case WizButtonType.Medium:
                        SR[0] = new Rectangle(0, 0, 6, 20);
                        SR[1] = new Rectangle(6, 0, 7, 20);
                        SR[2] = new Rectangle(13, 0, 7, 20);
                        // Only a button still at the default 87×50 is resized, so a size set in
                        // the designer beforehand is kept.
                        if (Width == 87 && Height == 50) Height = 20;
                        break;

                    case WizButtonType.Large:
                        SR[0] = new Rectangle(0, 0, 6, 31);
                        SR[1] = new Rectangle(6, 0, 6, 31);
                        SR[2] = new Rectangle(12, 0, 8, 31);
                        if (Width == 87 && Height == 50) Height = 31;
                        break;

                    // Tab fills two sets of three slices, one set per image strip.
                    case WizButtonType.Tab:
                        SR[0] = new Rectangle(0, 0, 6, 23);
                        SR[1] = new Rectangle(6, 0, 2, 23);
                        SR[2] = new Rectangle(8, 0, 25, 23);
                        SR[3] = new Rectangle(34, 0, 6, 23);
                        SR[4] = new Rectangle(40, 0, 2, 23);
                        SR[5] = new Rectangle(42, 0, 25, 23);
                        if (Width == 87 && Height == 50) Height = 23;
                        break;
                }
                Invalidate();
            }
        }

        bool isTabDown = false;
        /// <summary>
        /// Selected state for speed-button and toggle styles; Checked routes here as well. Only a
        /// real change has any effect. It clears the pressed flag and, for speed-button styles,
        /// turning it on releases the other group members through UpdateGroup. A selected tab shows
        /// the arrow cursor, except for SubTab, and every other state shows the hand.
        /// </summary>
        public bool TabDown
        {
            get { return isTabDown; }
            set
            {
                if (isTabDown != value)
                {
                    isTabDown = value;
                    isDown = false;
                    if (isSpeedButtonStyle)
                    {
                        // Only turning on propagates to the group. Siblings are set to false,
                        // which never calls UpdateGroup again, so the walk cannot recurse.
                        if (value) UpdateGroup();
                        Invalidate();
                    }
                    if (isTabDown && buttonType != WizButtonType.SubTab)
                    {
                        this.Cursor = Cursors.Default;
                    }
                    else
                    {
                        this.Cursor = Cursors.Hand;
                    }
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Clears one bit from the extended window style that Panel would otherwise pass when the
        /// window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get {
                CreateParams cp = base.CreateParams;
                // Clears the 0x00010000 flag from the extended style and leaves all other bits as
                // Panel set them.
                cp.ExStyle &= (~0x00010000);
                return cp;
            }           
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                Invalidate();
            }
        }

        string toggleOnText = "On";
        /// <summary>
        /// Caption drawn beside the knob by DrawToggle while the toggle is on; no other style reads
        /// it.
        /// </summary>
        public string ToggleOnText
        {
            get { return toggleOnText; }
            set
            {
                toggleOnText = value;
                Invalidate();
            }
        }

        string toggleOffText = "Off";
        /// <summary>
        /// Caption drawn beside the knob by DrawToggle while the toggle is off.
        /// </summary>
        public string ToggleOffText
        {
            get { return toggleOffText; }
            set
            {
                toggleOffText = value;
                Invalidate();
            }
        }

        Image glyphImage = null;
        WizGlyphAlignment glyphAlignment;
        /// <summary>
        /// Glyph strip made of NumGlyphs equal-width frames side by side. DrawGlyph picks one frame
        /// from it depending on the state.
        /// </summary>
        public Image BtnGlyph
        {
            get { return glyphImage; }
            set
            {
                glyphImage = value;
                Invalidate();
            }
        }
        public WizGlyphAlignment GlyphAlignment
        {
            get { return glyphAlignment; }
            set
            {
                glyphAlignment = value;
                Invalidate();
            }
        }

        ContentAlignment captionAlignment;
        public ContentAlignment CaptionAlignment
        {
            get { return captionAlignment; }
            set
            {
                captionAlignment = value;
                Invalidate();
            }
        }

        int numGlyphs = 1;
        /// <summary>
        /// Clamped to at least 1 because the glyph width is the image width divided by this value;
        /// for example, setting 0 stores 1.
        /// </summary>
        public int NumGlyphs
        {
            get { return numGlyphs; }
            set
            {
                numGlyphs = Math.Max(value, 1);
                Invalidate();
            }
        }

        Image buttonImage = null;
        /// <summary>
        /// Background image for the Custom, CustomTab and NewMain3 styles. Only Custom recomputes
        /// SR here, and there is no repaint, so a new image shows on the next paint.
        /// </summary>
        public Image BtnImage
        {
            get { return buttonImage; }
            set
            {
                buttonImage = value;
                if ((WizButtonType.Custom == buttonType))
                    SetCustomRects();
            }
        }

        ContextMenuStrip popupMenu = null;
        /// <summary>
        /// Menu opened by Popup on mouse down. When it is set, several styles also draw a down
        /// arrow, and the default style switches to DrawDefaultSplit when SplitPopupButton is on.
        /// </summary>
        public ContextMenuStrip PopupMenu
        {
            get { return popupMenu; }
            set
            {
                popupMenu = value;
                Invalidate();
            }
        }

        Control popupControl = null;
        /// <summary>
        /// When set, the menu opens just below this control instead of below the button.
        /// </summary>
        public Control PopupControl
        {
            get { return popupControl; }
            set { popupControl = value; }
        }

        bool splitPopupButton = false;
        /// <summary>
        /// Splits the button into a caption area and a right-hand strip of splitButtonWidth; a
        /// press on the strip opens the menu and holds back Click.
        /// </summary>
        public bool SplitPopupButton
        {
            get { return splitPopupButton; }
            set { splitPopupButton = value; }
        }

        /// <summary>
        /// Width of the split strip: 10 plus glyphXAdjust plus the width of the down-arrow resource
        /// image. For example, a 9-pixel-wide image gives 10 + 3 + 9 = 22.
        /// </summary>
        private int splitButtonWidth {
            get {
                Image glyphCloseButton = global::Torriro.Common.Controls.Resources.BUTTON_Glyph_Down;
                return 10 + glyphXAdjust + glyphCloseButton.Width;
            }
        }
        /// <summary>
        /// Set on each mouse down, when a popup menu exists, to whether the press landed in the
        /// split strip. It keeps that value until the next such press, and OnClick, GetCaptionPoint
        /// and DrawDefaultSplit all read it.
        /// </summary>
        bool isSplitDown = false;

        /// <summary>
        /// Splits BtnImage into equal left and right halves in SR[0] and SR[1]. With no image, both
        /// become empty rectangles, and DrawCustomTab treats that as a cue to split again once an
        /// image exists.
        /// </summary>
        private void SetCustomRects()
        {
            if (buttonImage == null)
            {
                SR[0] = new Rectangle(0, 0, 0, 0);
                SR[1] = SR[0];
                return;
            }
            // Integer halving, so an odd width leaves the last column unused; for example, width
            // 121 gives two 60-pixel halves.
            int halfWidth = Framework.ToInt(buttonImage.Width / 2);
            SR[0] = new Rectangle(0, 0, halfWidth, buttonImage.Height);
            SR[1] = new Rectangle(halfWidth, 0, halfWidth, buttonImage.Height);
        }

        int labelOffsetX = 0;
        /// <summary>
        /// Extra caption shift in pixels, added in DrawText and in the direct DrawString calls of
        /// several styles.
        /// </summary>
        public int LabelOffsetX
        {
            get { return labelOffsetX; }
            set
            {
                labelOffsetX = value;
                Invalidate();
            }
        }

        int labelOffsetY = 0;
        public int LabelOffsetY
        {
            get { return labelOffsetY; }
            set
            {
                labelOffsetY = value;
                Invalidate();
            }
        }

        int glyphOffsetX = 0;
        /// <summary>
        /// Extra glyph shift in pixels, added after alignment in DrawGlyph and in the glyph box
        /// placement of DrawNewMain2.
        /// </summary>
        public int GlyphOffsetX
        {
            get { return glyphOffsetX; }
            set
            {
                glyphOffsetX = value;
                Invalidate();
            }
        }

        int glyphOffsetY = 0;
        public int GlyphOffsetY
        {
            get { return glyphOffsetY; }
            set
            {
                glyphOffsetY = value;
                Invalidate();
            }
        }

        Color hoverColor = Color.Blue;
        /// <summary>
        /// No repaint on set; the new colour shows on the next paint, for example on mouse enter or
        /// leave.
        /// </summary>
        public Color HoverColor
        {
            get { return hoverColor; }
            set { hoverColor = value; }
        }

        Color fillColor = Color.White;
        public Color FillColor
        {
            get { return fillColor; }
            set
            {
                fillColor = value;
                Invalidate();
            }
        }

        #region IWizCheckedControl Members

        /// <summary>
        /// Alias for TabDown, so setting it also runs the group release and cursor update.
        /// </summary>
        public bool Checked
        {
            get { return TabDown; }
            set { TabDown = value; }
        }

        /// <summary>
        /// Explicit interface members that forward to the control's own Enabled and Tag.
        /// </summary>
        bool IWizCheckedControl.Enabled
        {
            get { return Enabled; }
            set { Enabled = value; }
        }

        object IWizCheckedControl.Tag
        {
            get { return Tag; }
            set { Tag = value; }
        }

        #endregion

        bool showCornerHighlight = false;
        /// <summary>
        /// Turns on a 4-pixel strip along the top edge in cornerHighlightColor; only DrawCustom
        /// paints it.
        /// </summary>
        public bool ShowCornerHighlight
        {
            get { return showCornerHighlight; }
            set { showCornerHighlight = value; Invalidate(); }
        }

        Color cornerHighlightColor = Color.Empty;
        public Color CornerHighlightColor
        {
            get { return cornerHighlightColor; }
            set { cornerHighlightColor = value; Invalidate(); }
        }


        #region Behavior

        /// <summary>
        /// Last known side of the split under the cursor. OnMouseMove repaints only when the cursor
        /// crosses between the caption and the strip, not on every move.
        /// </summary>
        bool previousHoverSplitText = true;

        /// <summary>
        /// Styles that act as a radio group: a press always selects the button and releases
        /// speed-style siblings in the same parent.
        /// </summary>
        private bool isSpeedButtonStyle
        {
            get
            {
                return (buttonType == WizButtonType.Tab || 
                    buttonType == WizButtonType.SubTab ||
                    buttonType == WizButtonType.TouchTab ||
                    buttonType == WizButtonType.CustomTab ||
                    buttonType == WizButtonType.RadioDropDown);
            }
        }
        /// <summary>
        /// Styles whose selected state flips on each press instead of staying on.
        /// </summary>
        private bool isToggleStyle
        {
            get
            {
                return (buttonType == WizButtonType.Toggle ||
                    buttonType == WizButtonType.TouchCheckbox ||
                    buttonType == WizButtonType.TouchSpeedButton ||
                    buttonType == WizButtonType.PushRight ||
                    buttonType == WizButtonType.CheckRight);
            }
        }
        /// <summary>
        /// Releases every other speed-style WizButton among the parent's direct children by setting
        /// TabDown to false, which also repaints them. Buttons in different containers therefore
        /// form separate groups. Non-speed styles return at once.
        /// </summary>
        private void UpdateGroup()
        {
            if (!isSpeedButtonStyle) return;

            Control c = null;
            for (int i = 0; i < Parent.Controls.Count; i++)
            {
                c = Parent.Controls[i];
                // The c != this check keeps the button that was just selected from releasing
                // itself.
                if (c is WizButton && ((WizButton)c).isSpeedButtonStyle && c != this)
                {
                    ((WizButton)c).TabDown = false;
                }
            }
        }

        /// <summary> Shows the popup menu </summary>
        public void Popup()
        {
            if (popupMenu == null) {
                return;
            }
            if (popupControl != null) {
                popupMenu.Show(popupControl, 
                    new Point(0, popupControl.Height));
                return;
            }

            popupMenu.Show(this, new Point(splitPopupButton && 
                Width > popupMenu.Width ? Width - popupMenu.Width : 0, Height));
        }

        protected override void OnClick(EventArgs e)
        {
            // A click whose press landed on the split strip only opens the menu, so Click is held
            // back for it.
            if(!splitPopupButton || !isSplitDown)
            {
                base.OnClick(e);
            }
        }

        /// <summary>
        /// Tracks which side of the split the cursor is over while hovering, so the caption hover
        /// colour follows the cursor. It repaints only when the side changes.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if(isHover && splitPopupButton)
            {
                // Reads the global cursor position, just as DrawDefaultSplit does at paint time,
                // so both use the same reading for the test.
                Point pntCursor = PointToClient(Cursor.Position);
                bool hoverSplitText = pntCursor.X < 
                    this.Width - splitButtonWidth;
                if (hoverSplitText != previousHoverSplitText)
                {
                    previousHoverSplitText = hoverSplitText;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Applies state changes on press, before Click fires on release, so Checked already holds
        /// its new value inside Click handlers. A speed-style press always selects the button,
        /// while a toggle press flips it. In split mode a press on the strip opens the menu, and
        /// except for RadioDropDown it skips base.OnMouseDown, so no MouseDown event is raised.
        /// Outside split mode, any press opens the menu when one is set.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // The isDown guard makes a second press, such as another mouse button while one is
            // held, leave the state alone until mouse up or leave clears it.
            if (!isDown)
            {
                isDown = true;
                if (isSpeedButtonStyle)
                {
                    // Writes the field directly instead of going through TabDown, so the group
                    // release is called here explicitly and there is no change check. Pressing a
                    // tab that is already selected keeps it selected.
                    isTabDown = true;
                    if (buttonType != WizButtonType.SubTab)
                    {
                        this.Cursor = Cursors.Default;
                    }
                    UpdateGroup();
                }
                else if(isToggleStyle)
                {
                    // Toggle styles flip on each press; the field is written directly, so the
                    // TabDown setter's cursor handling does not run.
                    isTabDown = !isTabDown;
                }

                if(splitPopupButton && popupMenu != null)
                {
                    // The strip is the last splitButtonWidth pixels. For example, Width 120 and a
                    // 22-pixel strip count presses at x 98 and above as split presses.
                    isSplitDown = mevent.X >= this.Width - splitButtonWidth;
                }
                Invalidate();
            }
            if(splitPopupButton)
            {
                if(isSplitDown)
                {
                    Popup();
                    // RadioDropDown still passes the press to the base class, so its MouseDown
                    // event fires even for strip presses.
                    if (buttonType != WizButtonType.RadioDropDown) return;

                    base.OnMouseDown(mevent);
                    return;
                }
                base.OnMouseDown(mevent);
                return;
            }
            // Outside split mode the menu opens on any press, before base handling raises
            // MouseDown.
            Popup();
            base.OnMouseDown(mevent);
        }

        /// <summary>
        /// Only the pressed look is cleared; a selected or toggled state set on mouse down stays.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);

            if (isDown)
            {
                isDown = false;
                Invalidate();
            }
        }

        bool isDown = false;
        bool isHover = false;

        /// <summary>
        /// Repaints only on the first enter, since most styles switch to hoverColor while hovered.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e) 
        {
            base.OnMouseEnter(e);

            if (!isHover)
            {                   
                isHover = true;
                Invalidate();
            }
        }

        /// <summary>
        /// Also drops the pressed flag, so dragging out of the button and releasing elsewhere
        /// leaves no pressed look. Without a hover change, that alone does not repaint.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e) 
        {
            base.OnMouseLeave(e);

            if (isHover)
            {
                isHover = false;
                Invalidate();
            }

            isDown = false;
        }

        #endregion

        #region Drawing

        /// <summary>
        /// Picks the painter for the current style. Types without their own case, such as Medium,
        /// Large, PushRight and CheckRight, use the default painter, which becomes the split
        /// painter only when both a menu and SplitPopupButton are set.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            switch (buttonType)
            {
                case WizButtonType.Custom:
                    DrawCustom(e.Graphics);
                    break;
                case WizButtonType.CustomTab:
                    DrawCustomTab(e.Graphics);
                    break;
                case WizButtonType.ExtensionPopup:
                    DrawExtensionPopup(e.Graphics);
                    break;
                case WizButtonType.RadioDropDown:
                    DrawRadioDropDown(e.Graphics);
                    break;
                case WizButtonType.Tab:
                    DrawTab(e.Graphics);
                    break;
                case WizButtonType.SubTab:
                    DrawSubTab(e.Graphics);
                    break;
                case WizButtonType.Touch:
                case WizButtonType.TouchCheckbox:
                case WizButtonType.TouchSpeedButton:
                    DrawTouch(e.Graphics);
                    break;
                case WizButtonType.TouchTab:
                    DrawTouchTab(e.Graphics);
                    break;
                case WizButtonType.Square:
                    DrawSquare(e.Graphics);
                    break;
                case WizButtonType.Toggle:
                    DrawToggle(e.Graphics);
                    break;
                case WizButtonType.NewMain:
                    DrawNewMain(e.Graphics);
                    break;
                case WizButtonType.NewMain2:
                    DrawNewMain2(e.Graphics);
                    break;
                case WizButtonType.NewMain3:
                    DrawNewMain3(e.Graphics);
                    break;
                case WizButtonType.Thumbnail:
                    DrawThumbnail(e.Graphics);
                    break;
                default:
                    if (popupMenu != null && splitPopupButton)
                    {
                        DrawDefaultSplit(e.Graphics);
                    }
                    else
                    {
                        DrawDefault(e.Graphics);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the top-left point for Text. The horizontal position follows CaptionAlignment
        /// within the caption area, which excludes the split strip. The vertical position is always
        /// centred, whatever the Top, Middle or Bottom part of the alignment. A 1-pixel press shift
        /// is added to both coordinates.
        /// </summary>
        private PointF GetCaptionPoint(Graphics graphics)
        {
            // Square never shifts its caption on press.
            int iDisplacement = (isDown && buttonType != WizButtonType.Square)
                ? 1 : 0;

            // A press on the split strip keeps the caption still, and Tab always gets the 1-pixel
            // shift, even when it is not pressed.
            if (splitPopupButton && isSplitDown) iDisplacement = 0;
            else if (Type == WizButtonType.Tab) iDisplacement = 1;

            // In split mode the caption is laid out in the width to the left of the strip.
            int captionWidth = !splitPopupButton ? 
                this.Width : base.Width - splitButtonWidth;
            PointF captionPt = new PointF(0.0F, 0.0F);
            SizeF captionSize = graphics.MeasureString(Text, Font);
            int GLYPH_PADDING = 0;

            // Centred example: width 87, height 31, text 40×15, not pressed gives ((87−40)/2,
            // (31−15)/2) = (23.5, 8).
            switch (this.captionAlignment)
            {
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    captionPt = new PointF((captionWidth - captionSize.Width) 
                        / 2 + iDisplacement, 
                        (this.Height - captionSize.Height) / 2 + iDisplacement);
                    break;

                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    if (glyphImage != null && glyphAlignment 
                        == WizGlyphAlignment.Left && this.captionAlignment 
                        != ContentAlignment.BottomLeft)
                    {
                        // Left-glyph padding is the frame width plus glyphXAdjust plus 3. For
                        // example, a 16-pixel frame gives 22, so the caption starts at x = 3 + 22
                        // = 25. BottomLeft never reserves room for the glyph.
                        GLYPH_PADDING = glyphImage.Width / numGlyphs + glyphXAdjust + 3;
                    }
                    captionPt = new PointF((3) + iDisplacement + 
                        GLYPH_PADDING, (this.Height - captionSize.Height) 
                        / 2 + iDisplacement);
                    break;

                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    if (glyphImage != null && glyphAlignment == 
                        WizGlyphAlignment.Right && this.captionAlignment 
                        != ContentAlignment.BottomRight)
                    {
                        // Right-glyph padding is the frame width plus 3. The caption's right edge
                        // then sits glyphXAdjust + 3 + padding pixels inside the caption area.
                        GLYPH_PADDING = glyphImage.Width / numGlyphs + 3;
                    }
                    captionPt = new PointF((captionWidth - captionSize.Width) 
                        - glyphXAdjust - (3) - GLYPH_PADDING + iDisplacement,
                        (this.Height - captionSize.Height) 
                        / 2 + iDisplacement);
                    break;
            }
            return captionPt;
        }


        /// <summary>
        /// Default painter: a rounded body with a vertical gradient, lighter when up and darker
        /// when pressed, and a grey outline that turns DimGray when disabled. An inner highlight
        /// path follows, then the glyph, the popup arrow, the caption and, for toggle styles, the
        /// check box. The smoothing mode is restored at the end.
        /// </summary>
        private void DrawDefault(Graphics graphics)
        { 
            int iDisplacement = isDown ? 1 : 0;

            SmoothingMode priorMode = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // The base colour comes from ThemeSupport.AdjustedModeColor(fillColor), not from
            // fillColor directly.
            Color col = ThemeSupport.AdjustedModeColor(fillColor);
            GraphicsPath gp = RoundedRectangle.Create(0, 0, Width - 2, Height - 2);
            LinearGradientBrush b;
            // An angle of 90 degrees runs the gradient from the top to the bottom of the client
            // rectangle.
            if (!isDown)
            {
                b = new LinearGradientBrush(ClientRectangle, col.Lighten(20), col.Lighten(-40), 90f);                
            }
            else
            {
                b = new LinearGradientBrush(ClientRectangle, col, col.Lighten(-60), 90f);                
            }

            graphics.FillPath(b, gp);

            if (Enabled)
                graphics.DrawPath(new Pen(Color.FromArgb(100, 100, 100)), gp);
            else
                graphics.DrawPath(Pens.DimGray, gp);

            // The brush and outer path are disposed before gp is reused for the inner highlight
            // path.
            b.Dispose();
            gp.Dispose();

            // Inner highlight ring in a lighter tint of the base colour, drawn over the outline.
            gp = ThemeSupport.GetRoundedRectPath(Width - 2, Height - 2, 3);
            using (var darkPen = new Pen(col.Lighten(25)))
                graphics.DrawPath(darkPen, gp);

            if (glyphImage != null)
            {
                DrawGlyph(graphics, iDisplacement);
            }

            if(popupMenu != null)
            {
                Color c = isHover ? hoverColor : ForeColor;
                DrawPopupGlyph(graphics, c, iDisplacement);
            }

            PointF captionPt = GetCaptionPoint(graphics);
            // Moves the caption 1 pixel to the right of GetCaptionPoint for this style.
            captionPt.X += 1;

            using (Brush textBrush = isHover ? new SolidBrush(hoverColor) : new SolidBrush(ForeColor))
                DrawText(graphics, captionPt, textBrush);


            // Toggle styles painted here, PushRight and CheckRight, also draw the centred check
            // box.
            if(isToggleStyle)
            {
                DrawCheckState(graphics, isHover ? hoverColor : Color.FromArgb(100,100,100));
            }
            graphics.SmoothingMode = priorMode;
        }

        /// <summary>
        /// Draws a 14×14 box centred in the control and, while Checked, a two-stroke check mark of
        /// 3-pixel lines. For example, 87×31 gives the box at (36, 8).
        /// </summary>
        private void DrawCheckState(Graphics graphics, Color color)
        {
            Point middle = new Point(this.Width / 2, this.Height / 2);
            graphics.DrawRectangle(new Pen(color), new Rectangle(middle.X - 7, middle.Y - 7, 14, 14));
            if (this.Checked)
            {
                Pen blackPen = new Pen(Color.Black, 3);
                graphics.DrawLine(blackPen, new Point(middle.X, middle.Y + 2), 
                    new Point(middle.X - 2, middle.Y - 3));
                graphics.DrawLine(blackPen, new Point(middle.X, middle.Y + 2), 
                    new Point(middle.X + 8, middle.Y - 12));
            }
        }

        /// <summary>
        /// Split painter. It paints the whole body unpressed, and when pressed it repaints only the
        /// pressed part, the strip or the caption side, with the darker gradient. A divider line
        /// marks the strip. The glyph shifts only for caption presses and the arrow only for strip
        /// presses. The caption uses hoverColor only while the cursor is over the caption side.
        /// </summary>
        private void DrawDefaultSplit(Graphics graphics)
        {
            SmoothingMode priorMode = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            GraphicsPath gp = RoundedRectangle.Create(0, 0, Width - 2, Height - 2);
            // Uses fillColor as is, without the ThemeSupport adjustment that DrawDefault applies.
            LinearGradientBrush b = new LinearGradientBrush(ClientRectangle, fillColor.Lighten(20), 
                fillColor.Lighten(-40), 90f);

            graphics.FillPath(b, gp);

            if (isDown)
            {
                b = new LinearGradientBrush(ClientRectangle, fillColor, 
                    fillColor.Lighten(-60), 90f);

                GraphicsPath pressedPath;
                if (isSplitDown)
                {
                    // The strip overlay rounds only its right corners and the caption overlay only
                    // its left ones, so the two meet in a straight edge at the divider.
                    pressedPath = RoundedRectangle.Create(Width - splitButtonWidth, 0, splitButtonWidth - 2, Height - 2,
                        4, RoundedRectangle.RectangleCorners.TopRight | RoundedRectangle.RectangleCorners.BottomRight);
                }
                else
                {
                    pressedPath = RoundedRectangle.Create(0, 0, Width - splitButtonWidth - 2, Height - 2, 
                        4, RoundedRectangle.RectangleCorners.TopLeft | RoundedRectangle.RectangleCorners.BottomLeft);
                }
                graphics.FillPath(b, pressedPath);
            }

            // Divider at x = Width − splitButtonWidth − 1, inset 3 pixels at the top and 6 at the
            // bottom.
            graphics.DrawLine(Pens.Gray, Width - splitButtonWidth - 1, 3, 
                Width - splitButtonWidth - 1, Height - 6);

            if (Enabled)
                graphics.DrawPath(new Pen(Color.FromArgb(100, 100, 100)), gp);
            else
                graphics.DrawPath(Pens.DimGray, gp);

            gp = ThemeSupport.GetRoundedRectPath(Width - 2, Height - 2, 3);
            graphics.DrawPath(new Pen(fillColor.Lighten(25)), gp);

            if (glyphImage != null)
            {
                DrawGlyph(graphics, isDown && !isSplitDown ? 1 : 0);
            }

            if (popupMenu != null)
            {
                Color c = isHover ? hoverColor : ForeColor;
                DrawPopupGlyph(graphics, c, isDown && isSplitDown ? 1 : 0);
            }

            PointF captionPt = GetCaptionPoint(graphics);
            captionPt.X += 1;

            // The hover side is read from the cursor position at paint time, which matches the
            // repaint that OnMouseMove triggers when the side changes.
            Point pntCursor = PointToClient(Cursor.Position);
            bool hoverSplitText = pntCursor.X < this.Width - splitButtonWidth;

            Brush txtBrush = isHover && hoverSplitText ? 
                new SolidBrush(hoverColor) : new SolidBrush(ForeColor);

            DrawText(graphics, captionPt, txtBrush);
            graphics.SmoothingMode = priorMode;
        }

        /// <summary>
        /// Sliding switch layout: a glyph zone on the left of width glyphPartWidth, a track filling
        /// the rest, and a knob at the right end when on and at the left end when off. The On or
        /// Off text is centred in the free part of the track.
        /// </summary>
        private void DrawToggle(Graphics graphics)
        {
            SmoothingMode priorMode = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            GraphicsPath gp = RoundedRectangle.Create(0, 0, Width - 2, Height - 2);
            graphics.FillPath(new SolidBrush(Color.FromArgb(212, 212, 212)), gp);

            if (Enabled)
                graphics.DrawPath(new Pen(Color.FromArgb(100, 100, 100)), gp);
            else
                graphics.DrawPath(new Pen(Color.FromArgb(132, 132, 132)), gp);

            // The glyph zone is at least Height + 4 wide, and wider when a glyph frame + 4 is
            // larger.
            float glyphPartWidth = Math.Max(Height + 4, glyphImage != null ? glyphImage.Width / numGlyphs + 4 : Height + 4);
            // Knob width example: Width 120, Height 30 and no glyph give glyphPartWidth 34 and
            // knob max((120−34)/2 − 10, 26) = 33.
            float knobWidth = Math.Max((float)(Width - glyphPartWidth) / 2f - 10, Height - 4);
            // Continuing that example, the knob sits at x = 120 − 33 − 4 = 83 when on, and at x =
            // 34 + 2 = 36 when off.
            var tabRect = isTabDown ? new RectangleF(Width - (knobWidth) - 4, 2, knobWidth, Height - 6) : new RectangleF(glyphPartWidth + 2, 2, knobWidth, Height - 6);

            gp = RoundedRectangle.Create(new RectangleF(glyphPartWidth, 1, Width - glyphPartWidth - 2, Height - 4));
            // The track is tinted LemonChiffon when on and enabled, WhiteSmoke when on and
            // disabled, and a faint dark tint when off.
            if(isTabDown)
            {
                graphics.FillPath(new SolidBrush(Color.FromArgb(128, Enabled ? Color.LemonChiffon : Color.WhiteSmoke)), gp);
            }
            else
            {
                graphics.FillPath(new SolidBrush(Color.FromArgb(32, 0, 0, 0)), gp);
            }
            graphics.DrawPath(new Pen(Color.FromArgb(32, 0, 0, 0)), gp);
            gp = RoundedRectangle.Create(tabRect);
            LinearGradientBrush b = new LinearGradientBrush(ClientRectangle, Color.White, Color.FromArgb(215, 215, 215), 90f);
            graphics.FillPath(b, gp);
            if (Enabled)
                graphics.DrawPath(new Pen(Color.FromArgb(32, 32, 32)), gp);
            else
                graphics.DrawPath(Pens.DimGray, gp);

            if (glyphImage != null)
            {
                // The glyph is centred in the glyph zone, and its frame choice follows the on
                // state through showDownState.
                var glyphWidth = glyphImage.Width / numGlyphs;
                // calculate center of the left button
                DrawGlyph(graphics, glyphImage, Framework.ToInt((glyphPartWidth - glyphWidth) / 2f), (Height - glyphImage.Height) / 2, numGlyphs, Enabled, isTabDown);
            }

            if(isTabDown)
            {
                // In the example, the On text is centred between the zone edge at 34 and the
                // knob's left edge at 83.
                SizeF sz = graphics.MeasureString(toggleOnText, Font);
                PointF pt = new PointF((tabRect.Left - glyphPartWidth - sz.Width)/2 + glyphPartWidth, (Height - sz.Height) / 2f);
                DrawText(graphics, pt, isHover ? new SolidBrush(hoverColor) : new SolidBrush(ForeColor), Font, toggleOnText);
            }
            else
            {
                SizeF sz = graphics.MeasureString(toggleOffText, Font);
                // The Off text is centred between the knob's right edge (69 in the example) and
                // the control's right edge.
                PointF pt = new PointF((Width - tabRect.Right - sz.Width) / 2f + tabRect.Right, (Height - sz.Height) / 2f);
                DrawText(graphics, pt, isHover ? new SolidBrush(hoverColor) : new SolidBrush(ForeColor), Font, toggleOffText);
            }

            graphics.SmoothingMode = priorMode;
        }

        /// <summary>
        /// Flat rectangular button whose colours depend on ThemeSupport.IsDarkMode and on the
        /// pressed state. GetCaptionPoint gives Square no press shift, but the glyph still moves by
        /// 1 pixel.
        /// </summary>
        private void DrawSquare(Graphics graphics)
        {
            LinearGradientBrush b;
            if (ThemeSupport.IsDarkMode)
            {
                if (!isDown)
                    b = new LinearGradientBrush(ClientRectangle, Color.Gray, Color.FromArgb(88, 88, 88), 90f);
                else
                    b = new LinearGradientBrush(ClientRectangle, Color.FromArgb(80, 80, 80), Color.FromArgb(48, 48, 48), 90f);
            }
            else
            {
                if (!isDown)
                    b = new LinearGradientBrush(ClientRectangle, Color.White, Color.FromArgb(215, 215, 215), 90f);
                else
                    b = new LinearGradientBrush(ClientRectangle, Color.Gainsboro, Color.Silver, 90f);
            }
            graphics.FillRectangle(b, ClientRectangle);

            if (ThemeSupport.IsDarkMode)
                graphics.DrawRectangle(new Pen(Color.FromArgb(20, 20, 20)), 0, 0, Width - 1, Height - 1);
            else
                graphics.DrawRectangle(new Pen(Color.FromArgb(100, 100, 100)), 0, 0, Width - 1, Height - 1);

            int iDisplacement = isDown ? 1 : 0;

            if (glyphImage != null)
            {
                DrawGlyph(graphics, iDisplacement);
            }

            PointF captionPt = GetCaptionPoint(graphics);
            Brush textBrush = isHover ? new SolidBrush(hoverColor) : new SolidBrush(ForeColor);

            DrawText(graphics, captionPt, textBrush);
        }

        /// <summary>
        /// Touch painter shared by Touch, TouchCheckbox and TouchSpeedButton. Only Touch and
        /// TouchSpeedButton draw the glyph. TouchSpeedButton centres its text with a one-pixel drop
        /// copy and shows bold while selected. TouchCheckbox draws a symbol character before the
        /// caption. The two toggle-style types then also get DrawCheckState.
        /// </summary>
        private void DrawTouch(Graphics graphics)
        {
            int iDisplacement = isDown ? 1 : 0;
            Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
            DrawTouchButtonBackground(graphics, rect, isDown, isHover, Enabled);

            Brush txtBrush = new SolidBrush(isHover ? hoverColor : ForeColor);

            if ((buttonType == WizButtonType.Touch) || (buttonType == WizButtonType.TouchSpeedButton))
            {
                if (glyphImage != null)
                {
                    DrawGlyph(graphics, iDisplacement);
                }
            }

            PointF captionPt;

            if (buttonType == WizButtonType.TouchSpeedButton)
            {
                // The hint is set on the paint Graphics and left in place after this method.
                graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                StringFormat sf = StringFormat.GenericTypographic;
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                // A bold copy of the font is used while selected.
                var f = isTabDown ? new Font(Font, FontStyle.Bold) : Font;
                // The first pass is offset by one pixel, black when enabled and white when
                // disabled, under the main text.
                graphics.DrawString(Text, f, Enabled ? Brushes.Black : Brushes.White,
                    new RectangleF(4, 4, Width - 6, Height - 6), sf);
                graphics.DrawString(Text, f, Enabled ? txtBrush : Brushes.Gray,
                    new RectangleF(3, 3, Width - 6, Height - 6), sf);
            }
            else
            {
                if (buttonType == WizButtonType.TouchCheckbox)
                {
                    // The symbol character is drawn in a symbol font at the caption's size and
                    // style, picked by TabDown.
                    Font f = new Font("Wingdings", Font.Size, Font.Style);
                    string chkChar = TabDown ? "þ" : "¨";
                    SizeF chkSize = graphics.MeasureString(chkChar, f);
                    // Despite its name, this value is the vertical position that centres the
                    // symbol in the height.
                    var x = Framework.ToInt((Height - chkSize.Height) / 2f);
                    DrawText(graphics, new PointF(14 + iDisplacement, x + 2 + iDisplacement), txtBrush, f, chkChar);

                    // The caption starts 6 pixels after the symbol, which itself starts at x = 14.
                    captionPt = new PointF(14 + chkSize.Width + 6 + iDisplacement, x + iDisplacement);
                }
                else
                {
                    captionPt = GetCaptionPoint(graphics);
                }

                DrawText(graphics, captionPt, txtBrush);
            }

            if (isToggleStyle)
            {
                DrawCheckState(graphics, isHover ? hoverColor : Color.FromArgb(100, 100, 100));
            }
            txtBrush.Dispose();
        }

        /// <summary>
        /// Black tile. When pressed or selected, it gets a soft rounded overlay, a gradient on the
        /// top half and a small filled triangle pointing up from the middle of the bottom edge. The
        /// caption is always white.
        /// </summary>
        private void DrawTouchTab(Graphics graphics)
        {
            // ClientRectangle is in client coordinates, so the whole client area is covered.
            graphics.FillRectangle(Brushes.Black, this.ClientRectangle);
            PointF captionPt;
            if (isDown || isTabDown)
            {
                // Rounding the rectangle corners gives the button a nice look and softens
                // the transition from the speedbutton navigation, which has square corners.
                Rectangle rect = new Rectangle(0, 0, Width, Height);
                GraphicsPath gp = this.CreateRoundedRectanglePath(rect, 3);
                graphics.FillPath(new SolidBrush(Color.FromArgb(35, Color.Silver)), gp);
                rect = new Rectangle(0, 0, Width, Height / 2);
                LinearGradientBrush lb = new LinearGradientBrush(rect, Color.FromArgb(80, Color.DimGray),
                    Color.FromArgb(80, Color.Silver), LinearGradientMode.Vertical);
                graphics.FillRectangle(lb, rect);
                // The triangle spans 10 pixels each side of the centre. For example, Width 100 and
                // Height 40 give the points (40,40), (50,30) and (60,40).
                int adjust = 10;
                int y = Width / 2;
                gp = new GraphicsPath();
                gp.AddLines(new Point[] { new Point(y - adjust, Height), 
                    new Point(y, Height - adjust), new Point(y + adjust, Height)});
                gp.CloseFigure();
                graphics.FillPath(new SolidBrush(Color.FromArgb(0, 0, 144)), gp);
            }
            captionPt = GetCaptionPoint(graphics);
            DrawText(graphics, captionPt, Brushes.White);
        }

        /// <summary>
        /// Fills the rectangle dark grey and outlines it in a lighter grey.
        /// </summary>
        private void DrawTouchButtonBackground(Graphics g, Rectangle rectangle, bool pressed, bool hovered, bool enabled)
        {
            g.FillRectangle(new SolidBrush(Color.FromArgb(68, 68, 68)), rectangle);
            g.DrawRectangle(new Pen(Color.FromArgb(100,100,100)), rectangle);
        }

        /// <summary>
        /// Sub-tab painter: a translucent shadow offset by (1,1), a body that is lighter when
        /// pressed or selected, a grey outline and an inner white line. The caption is drawn with
        /// TextRenderer at the truncated integer point.
        /// </summary>
        private void DrawSubTab(Graphics graphics)
        {
            int iDisplacement = isDown ? 1 : 0;

            SmoothingMode priorMode = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            GraphicsPath gp = ThemeSupport.GetRoundedRectPath(Width - 2, Height - 2, 5, 0);
            // Moves the shadow path 1 pixel right and down so it peeks out from under the body.
            Matrix m = new Matrix();
            m.Translate(1, 1);
            gp.Transform(m);
            graphics.FillPath(new SolidBrush(Color.FromArgb(100, 0, 0, 0)), gp);

            gp = ThemeSupport.GetRoundedRectPath(Width - 2, Height - 2, 4, 0);

            LinearGradientBrush b;
            if (isDown || isTabDown)
            {
                b = new LinearGradientBrush(ClientRectangle, Color.White, Color.FromArgb(215, 215, 215), 90f);
            }
            else
            {
                b = new LinearGradientBrush(ClientRectangle, Color.Gainsboro, Color.Silver, 90f);
            }
            graphics.FillPath(b, gp);
            graphics.DrawPath(Pens.Gray, gp);

            gp = ThemeSupport.GetRoundedRectPath(Width - 2, Height - 2, 3, 3);
            graphics.DrawPath(Pens.White, gp);

            if (glyphImage != null)
            {
                DrawGlyph(graphics, iDisplacement);
            }

            PointF captionPt = GetCaptionPoint(graphics);

            System.Windows.Forms.TextRenderer.DrawText(graphics, Text, this.Font, System.Drawing.Point.Truncate(captionPt), isHover ? hoverColor : ForeColor);

            graphics.SmoothingMode = priorMode;
        }

        /// <summary>
        /// Plain stored string; setting it does not repaint.
        /// </summary>
        public string SideTabCaption
        {
            get
            {
                return sideTabCaption;
            }

            set
            {
                sideTabCaption = value;
            }
        }
        string sideTabCaption = String.Empty;
        /// <summary>
        /// Top-tab painter: a dark strip from y = 5, then a full fill in the base colour when
        /// pressed or selected, or a dark base fill that leaves the bottom row uncovered. The text
        /// is dark grey, or black when selected.
        /// </summary>
        private void DrawTab(Graphics graphics)
        {
            int iDisplacement = isDown ? 1 : 0;

            // Turns off anti-aliasing and pixel offsetting so the rectangles land on whole pixels;
            // the modes are not restored afterwards.
            graphics.PixelOffsetMode = PixelOffsetMode.None;
            graphics.SmoothingMode = SmoothingMode.None;

            // Tab
            graphics.FillRectangle(new SolidBrush(Color.FromArgb(44, 44, 44)), new Rectangle(0, 5, Width, Height - 5));

            if (isDown || isTabDown)
            {
                graphics.FillRectangle(ThemeSupport.BaseColorBrush, new Rectangle(0, 0, Width, Height));
            }
            else
            {
                graphics.FillRectangle(ThemeSupport.BaseColorDarkBrush, new Rectangle(0, 0, Width, Height - 1));
            }

            // Main button and text
            Brush textBrush = new SolidBrush(Color.FromArgb(64, 64, 64));
            // Brushes.Black replaces the dark-grey brush while selected.
            if (isTabDown)
            {
                textBrush = Brushes.Black;
            }
            
            if (glyphImage != null)
            {
                DrawGlyph(graphics, iDisplacement);
            }

            PointF captionPt = GetCaptionPoint(graphics);
            // Adds 2 right and 1 up on top of the 1-pixel shift GetCaptionPoint always gives Tab.
            captionPt.X += 2F;
            captionPt.Y -= 1F;
            DrawText(graphics, captionPt, textBrush);
        }

        /// <summary>
        /// Menu-like style. While hovered, it asks the current ToolStrip renderer to paint a
        /// selected menu item background the size of the button. The glyph and arrow never shift,
        /// and the text is drawn directly with label offsets under a temporary ClearType hint.
        /// </summary>
        private void DrawExtensionPopup(Graphics graphics)
        {
            int iDisplacement = 0;
            if (isHover)
            {
                // A temporary, selected menu item sized to the button lets the renderer draw the
                // highlight; it is disposed straight after.
                using (ToolStripMenuItem mi = new ToolStripMenuItem())
                {
                    mi.Width = Width;
                    mi.Height = Height;
                    mi.Select();
                    ToolStripManager.Renderer.DrawMenuItemBackground(new ToolStripItemRenderEventArgs(graphics, mi));
                }
            }

            if (glyphImage != null) 
                DrawGlyph(graphics, iDisplacement);

            PointF captionPt = GetCaptionPoint(graphics);

            using (Brush txtBrush = isHover ? new SolidBrush(hoverColor) : new SolidBrush(ForeColor))
            {
                var old = graphics.TextRenderingHint;
                graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                graphics.DrawString(Text, Font, txtBrush, new PointF(captionPt.X + labelOffsetX, captionPt.Y + labelOffsetY));
                graphics.TextRenderingHint = old;
            }

            if (popupMenu != null)
                DrawPopupGlyph(graphics, isHover ? hoverColor : ForeColor, iDisplacement);
        }

        /// <summary>
        /// Radio-with-dropdown style. With a menu, the frame splits into a caption box and a
        /// 16-pixel arrow box; otherwise it is one box. The fill appears while hovered (alpha 32)
        /// or selected (alpha 30), and the outline is stronger (alpha 128) when selected. A themed
        /// radio glyph sits on the left, followed by the caption.
        /// </summary>
        private void DrawRadioDropDown(Graphics graphics)
        {
            int glyphPadding = 16;

            if (isHover)
            {
                using (var lightBrush = new SolidBrush(Color.FromArgb(32, ForeColor)))
                    if (popupMenu != null)
                    {
                        // Example for Width 120: the caption box spans x 0 to 102, and the arrow
                        // box starts at 104 and is 15 wide.
                        graphics.FillRectangle(lightBrush, 0, 0, Width - glyphPadding - 2, Height - 1);
                        graphics.FillRectangle(lightBrush, Width - glyphPadding, 0, glyphPadding - 1, Height - 1);
                    }
                    else
                        graphics.FillRectangle(lightBrush, 0, 0, Width - 1, Height - 1);

                using (var pen = new Pen(Color.FromArgb(isTabDown ? 128 : 64, ForeColor)))
                    if (popupMenu != null)
                    {
                        graphics.DrawRectangle(pen, 0, 0, Width - glyphPadding - 2, Height - 1);
                        graphics.DrawRectangle(pen, Width - glyphPadding, 0, glyphPadding - 1, Height - 1);
                    }
                    else
                        graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
            else
            {
                if (isTabDown)
                {
                    using (var lightBrush = new SolidBrush(Color.FromArgb(30, ForeColor)))
                        if (popupMenu != null)
                        {
                            graphics.FillRectangle(lightBrush, 0, 0, Width - glyphPadding - 2, Height - 1);
                            graphics.FillRectangle(lightBrush, Width - glyphPadding, 0, glyphPadding - 1, Height - 1);
                        }
                        else
                            graphics.FillRectangle(lightBrush, 0, 0, Width - 1, Height - 1);
                }

                using (var pen = new Pen(Color.FromArgb(isTabDown ? 128 : 64, ForeColor)))
                    if (popupMenu != null)
                    {
                        graphics.DrawRectangle(pen, 0, 0, Width - glyphPadding - 2, Height - 1);
                        graphics.DrawRectangle(pen, Width - glyphPadding, 0, glyphPadding - 1, Height - 1);
                    }
                    else
                        graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }

            var state = isTabDown ? RadioButtonState.CheckedNormal : RadioButtonState.UncheckedNormal;
            var size = RadioButtonRenderer.GetGlyphSize(graphics, state);
            // The radio glyph sits at x = 16 / 4 = 4 and is vertically centred using its themed
            // size.
            RadioButtonRenderer.DrawRadioButton(graphics, new Point(Framework.ToInt(glyphPadding / 4), Framework.ToInt((Height - size.Height) / 2)), state);

            PointF captionPt = GetCaptionPoint(graphics);
            // The caption is pushed right past the radio glyph plus a 6-pixel gap.
            captionPt.X = captionPt.X + size.Width + 6;

            using (Brush textBrush = new SolidBrush(ForeColor))
            {
                var old = graphics.TextRenderingHint;
                graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                graphics.DrawString(Text, Font, textBrush, new PointF(captionPt.X + LabelOffsetX, captionPt.Y + LabelOffsetY));
                graphics.TextRenderingHint = old;
            }

            if (popupMenu != null)
            {
                // The arrow sits 3 pixels into the arrow box; with Width 120 that is x = 107. The
                // y value uses integer division of (Height − 5).
                int x = Framework.ToInt(Width - glyphPadding + 3);
                int y = Framework.ToInt((Height - 5) / 2);
                DrawPopupGlyph(graphics, isHover ? hoverColor : ForeColor, x, y);
            }
        }

        /// <summary>
        /// No background is painted; the glyph is drawn, then the caption with a translucent black
        /// copy 1.5 pixels down and right as a shadow.
        /// </summary>
        private void DrawNewMain(Graphics graphics)
        {
            int iDisplacement = isDown ? 1 : 0;

            if (glyphImage != null)
            {
                DrawGlyph(graphics, iDisplacement);
            }

            PointF captionPt = GetCaptionPoint(graphics);

            using (Brush textBrush = isHover ? new SolidBrush(hoverColor) : new SolidBrush(ForeColor))
            {
                var old = graphics.TextRenderingHint;
                graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

                graphics.DrawString(Text, Font, new SolidBrush(Color.FromArgb(80, Color.Black)),
                    new PointF(captionPt.X + labelOffsetX + 1.5f, captionPt.Y + labelOffsetY + 1.5f));
                graphics.DrawString(Text, Font, textBrush, 
                    new PointF(captionPt.X + labelOffsetX, captionPt.Y + labelOffsetY));

                graphics.TextRenderingHint = old;
            }
        }

        /// <summary>
        /// Draws a 50×50 rounded box in fillColor, its top at y = glyphXAdjust and centred
        /// horizontally on the glyph's aligned position. The glyph itself appears only while
        /// hovered or in the designer. The caption follows with a light shadow.
        /// </summary>
        private void DrawNewMain2(Graphics graphics)
        {
            int iDisplacement = isDown ? 1 : 0;
            if (glyphImage != null)
            {
                int glyphWidth = (glyphImage.Width / numGlyphs);
                var left = 3 + glyphXAdjust + iDisplacement;
                var right = this.Width - 3 - glyphXAdjust - glyphWidth + iDisplacement;
                var center = (Width - glyphWidth) / 2 + iDisplacement;

                int x = 0;
                switch (glyphAlignment)
                {
                    case WizGlyphAlignment.Left:
                        x = left;
                        break;
                    case WizGlyphAlignment.Right:
                        x = right;
                        break;
                    case WizGlyphAlignment.Center:
                        x = center;
                        break;
                }
                x += glyphOffsetX;
                // Turns the glyph's left edge into its centre. For example, Center alignment,
                // Width 100 and a 32-pixel frame give 34 + 16 = 50, so the box spans x 25 to 75.
                x += glyphWidth / 2;

                const int glyphContainerSize = 50;

                GraphicsPath gp = RoundedRectangle.Create(new RectangleF(x - (glyphContainerSize / 2f), glyphXAdjust, glyphContainerSize, glyphContainerSize), 4);
                graphics.FillPath(new SolidBrush(fillColor), gp);
                graphics.DrawPath(new Pen(fillColor.Lighten(16)), gp);

                if (isHover || DesignMode)
                    DrawGlyph(graphics, iDisplacement);
            }

            PointF captionPt = GetCaptionPoint(graphics);

            using (Brush textBrush = isHover ? new SolidBrush(hoverColor) : new SolidBrush(ForeColor))
            {
                var old = graphics.TextRenderingHint;
                graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                graphics.DrawString(Text, Font, new SolidBrush(Color.FromArgb(40, Color.Black)),
                    new PointF(captionPt.X + labelOffsetX + 1.5f, captionPt.Y + labelOffsetY + 1.5f));
                graphics.DrawString(Text, Font, textBrush,
                    new PointF(captionPt.X + labelOffsetX, captionPt.Y + labelOffsetY));

                graphics.TextRenderingHint = old;
            }
        }

        private void DrawNewMain3(Graphics graphics)
        {
            int iDisplacement = isDown ? 1 : 0;

            // Image-backed style that changes image on hover, not on press; a press only moves the
            // image 1 pixel. With no image, it fills with BackColor.
            if (buttonImage == null)
            {
                graphics.FillRectangle(new SolidBrush(BackColor), ClientRectangle);
            }
            else
            {
                // The NumGlyphs setting decides whether BtnImage holds two halves, left for normal
                // and right for hover, or one picture for both states.
                if (numGlyphs == 2)
                {
                    int halfWidth = Framework.ToInt(buttonImage.Width / 2);
                    SR[0] = new Rectangle(0, 0, halfWidth, buttonImage.Height);
                    SR[1] = new Rectangle(halfWidth, 0, halfWidth, buttonImage.Height);
                }
                else
                {
                    SR[0] = new Rectangle(0, 0, buttonImage.Width, buttonImage.Height);
                    SR[1] = SR[0];
                }

                // SR[2] is the destination here, the whole client area shifted by the press
                // offset, and the image is stretched into it.
                SR[2] = new Rectangle(iDisplacement, iDisplacement, Width, Height);

                if (isHover)
                {
                    graphics.DrawImage(buttonImage, SR[2], SR[1], GraphicsUnit.Pixel);
                }
                else
                {
                    graphics.DrawImage(buttonImage, SR[2], SR[0], GraphicsUnit.Pixel);
                }
            }

            PointF captionPt = GetCaptionPoint(graphics);

            using (Brush textBrush = isHover ? new SolidBrush(hoverColor) : new SolidBrush(ForeColor))
            {
                DrawText(graphics, captionPt, textBrush);
            }
        }

        /// <summary>
        /// Clears to BackColor and draws the glyph scaled to fit and centred. While the mouse is
        /// inside, a 15-pixel white box with a bold "X" is drawn in the top-right corner.
        /// </summary>
        private void DrawThumbnail(Graphics g)
        {
            g.Clear(this.BackColor);

            if (this.BtnGlyph != null)
            {
                int drawnWidth = Width;
                int drawnHeight = Height;

                // Fits the glyph inside the client area while keeping its aspect ratio. The image
                // side that limits the fit fills the matching button side.
                if ((long)BtnGlyph.Width * Height > (long)BtnGlyph.Height * Width)
                {
                    // Example: a 200×100 glyph in a 100×100 button is wider in ratio, so the
                    // height becomes 100 × 0.5 = 50 and it is drawn at (0, 25, 100, 50).
                    drawnHeight = Convert.ToInt32(Width * ((float)BtnGlyph.Height / (float)BtnGlyph.Width));
                }
                else
                {
                    drawnWidth = Convert.ToInt32(Height * ((float)BtnGlyph.Width / (float)BtnGlyph.Height));
                }

                g.DrawImage(this.BtnGlyph,
                    new Rectangle((this.Width - drawnWidth) / 2, (this.Height - drawnHeight) / 2, drawnWidth, drawnHeight),
                    new Rectangle(0, 0, BtnGlyph.Width, BtnGlyph.Height), GraphicsUnit.Pixel);
            }

            // Mouse containment is tested at paint time, so the marker follows the repaints that
            // mouse enter and leave trigger.
            if (this.ClientRectangle.Contains(PointToClient(Control.MousePosition)))
            {
                int xsize = 15;
                using (Font font = new Font("Segoe UI", 10, FontStyle.Bold))
                {
                    g.FillRectangle(Brushes.White, new Rectangle(Width - xsize - 1, 0, xsize, xsize));
                    g.DrawRectangle(new Pen(Brushes.Black, 1.5f), new Rectangle(Width - xsize - 1, 0, xsize, xsize));
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    g.DrawString("X", font, Brushes.Black, new Point(Width - 15, -1));
                }
            }
        }

        /// <summary>
        /// Image-backed button. With NumGlyphs 2, the left half of BtnImage shows normally and the
        /// right half while pressed; otherwise the whole image serves both states, stretched to the
        /// client area. The optional top highlight, the glyph and the caption are drawn on top.
        /// </summary>
        private void DrawCustom(Graphics graphics)
        {
            int iDisplacement = isDown ? 1 : 0;

            if (buttonImage == null)
            {
                graphics.FillRectangle(new SolidBrush(BackColor), ClientRectangle);
            }
            else
            {
                // These writes replace whatever SetCustomRects stored, so the split used here is
                // decided on each paint by NumGlyphs.
                if (numGlyphs == 2)
                {
                    int halfWidth = Framework.ToInt(buttonImage.Width / 2);
                    SR[0] = new Rectangle(0, 0, halfWidth, buttonImage.Height);
                    SR[1] = new Rectangle(halfWidth, 0, halfWidth, buttonImage.Height);
                }
                else
                {
                    SR[0] = new Rectangle(0, 0, buttonImage.Width, buttonImage.Height);
                    SR[1] = SR[0];
                }

                SR[2] = new Rectangle(0, 0, Width, Height);

                if (isDown)
                {
                    graphics.DrawImage(buttonImage, SR[2], SR[1], GraphicsUnit.Pixel);
                }
                else
                {
                    graphics.DrawImage(buttonImage, SR[2], SR[0], GraphicsUnit.Pixel);
                }
            }

            if (showCornerHighlight)
            {
                GraphicsPath gp = CreateBrandedHighlight();
                graphics.FillPath(new SolidBrush(cornerHighlightColor), gp);
            }
            
            if (glyphImage != null)
            {
                DrawGlyph(graphics, iDisplacement);
            }

            PointF captionPt = GetCaptionPoint(graphics);

            using (Brush textBrush = isHover ? new SolidBrush(hoverColor) : new SolidBrush(ForeColor))
            {
                DrawText(graphics, captionPt, textBrush);
            }
        }

        /// <summary>
        /// Image-backed tab. It shows the left half of BtnImage while selected and the right half
        /// otherwise. The glyph never shifts.
        /// </summary>
        private void DrawCustomTab(Graphics graphics)
        {
            if (buttonImage == null)
            {
                graphics.FillRectangle(new SolidBrush(BackColor), ClientRectangle);
            }
            else
            {
                // The halves are worked out here only when SR[0] is still empty, as it is after
                // Type was set before any image.
                if (SR[0].IsEmpty)
                {
                    int halfWidth = Framework.ToInt(buttonImage.Width / 2);
                    SR[0] = new Rectangle(0, 0, halfWidth, buttonImage.Height);
                    SR[1] = new Rectangle(halfWidth, 0, halfWidth, buttonImage.Height);
                }

                SR[2] = new Rectangle(0, 0, Width, Height);

                if (!isTabDown)
                {
                    graphics.DrawImage(buttonImage, SR[2], SR[1], GraphicsUnit.Pixel);
                }
                else
                {
                    graphics.DrawImage(buttonImage, SR[2], SR[0], GraphicsUnit.Pixel);
                }
            }

            if (glyphImage != null)
            {
                DrawGlyph(graphics, 0);
            }

            PointF captionPt = GetCaptionPoint(graphics);

            Brush textBrush = (isHover) ? new SolidBrush(hoverColor) : new SolidBrush(ForeColor);

            DrawText(graphics, captionPt, textBrush);
        }

        /// <summary>
        /// Draws Text in the control's Font.
        /// </summary>
        private void DrawText(Graphics graphics, PointF captionPt, Brush brush)
        {
            DrawText(graphics, captionPt, brush, Font, Text);
        }

        /// <summary>
        /// Draws text at the point plus the label offsets with an anti-alias hint, which stays set
        /// afterwards. Enabled controls and ExtensionPopup use the given brush. A disabled Custom
        /// button draws plain grey, and other disabled styles draw a white copy 1 pixel down and
        /// right under the grey text, which gives an engraved look.
        /// </summary>
        private void DrawText(Graphics graphics, PointF captionPt, Brush brush, Font font, string text)
        {
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            if (Enabled || buttonType == WizButtonType.ExtensionPopup)
            {
                graphics.DrawString(text, font, brush, new PointF(captionPt.X + labelOffsetX, captionPt.Y + labelOffsetY));
            }
            else
            {
                if (buttonType == WizButtonType.Custom)
                {
                    graphics.DrawString(text, font, Brushes.Gray, new PointF(captionPt.X + labelOffsetX, captionPt.Y + labelOffsetY));
                }
                else
                {
                    graphics.DrawString(text, font, Brushes.White, new PointF(captionPt.X + labelOffsetX + 1, captionPt.Y + labelOffsetY + 1));
                    graphics.DrawString(text, font, Brushes.Gray, new PointF(captionPt.X + labelOffsetX, captionPt.Y + labelOffsetY));
                }
            }
        }

        /// <summary>
        /// Places the 9-pixel-wide arrow near the right edge: x = Width − 17 + offset and y =
        /// (Height − 5) / 2 + offset. For example, 87×31 gives (70, 13).
        /// </summary>
        private void DrawPopupGlyph(Graphics graphics, Color c, int offset)
        {
            int x = this.Width - 5 - glyphXAdjust - 9 + offset;
            int y = Framework.ToInt((this.Height - 5) / 2 + offset);
            DrawPopupGlyph(graphics, c, x, y);
        }

        bool suppressPopupGlyph = false;
        /// <summary>
        /// Hides the arrow in every style, since both arrow overloads go through the check below;
        /// the menu still opens.
        /// </summary>
        public bool SuppressPopupGlyph
        {
            get { return suppressPopupGlyph; }
            set { suppressPopupGlyph = value; Invalidate(); }
        }

        /// <summary>
        /// Draws a down-pointing 4-row triangle. Row i spans x+i to x+8−i, from 9 pixels wide down
        /// to 3. A wider semi-transparent pass forms a soft edge under a narrower full-colour pass,
        /// and a short vertical line fills in the centre.
        /// </summary>
        private void DrawPopupGlyph(Graphics graphics, Color c, int x, int y)
        {
            if (suppressPopupGlyph) return;
            using (Pen p = new Pen(Color.FromArgb(150, c)))
            {
                for (int i = 0; i < 4; i++)
                {
                    graphics.DrawLine(p, x + i, y + i, x + 8 - i, y + i);
                }
                graphics.DrawLine(p, x + 4, y + 2, x + 4, y + 4);
            }

            using (Pen p = new Pen(c))
            {
                for (int i = 0; i < 4; i++)
                {
                    graphics.DrawLine(p, x + i + 1, y + i, x + 7 - i, y + i);
                }
                graphics.DrawLine(p, x + 4, y + 1, x + 4, y + 3);
            }
        }

        private void DrawGlyph(Graphics graphics, int offset)
        {
            DrawGlyph(graphics, offset, numGlyphs);
        }

        /// <summary>
        /// Positions the glyph frame: vertically centred on the full image height plus the offset,
        /// and horizontally by GlyphAlignment, with Left at 3 + glyphXAdjust and Right the same
        /// distance inside the right edge. GlyphOffsetX and GlyphOffsetY are then added. For
        /// example, Width 87 and a 48-pixel strip of 3 frames give frame 16 and a Right x of 87 − 6
        /// − 16 = 65.
        /// </summary>
        private void DrawGlyph(Graphics graphics, int offset, int numberOfGlyphs)
        {
            if (glyphImage == null) return;

            int glyphWidth = glyphImage.Width / numberOfGlyphs;
            int x = 0;
            int y = Framework.ToInt((Height - glyphImage.Height) / 2 + offset);

            switch (glyphAlignment)
            {
                case WizGlyphAlignment.Left:
                    x = 3 + glyphXAdjust + offset;
                    break;
                case WizGlyphAlignment.Right:
                    x = Width - (3) - glyphXAdjust - glyphWidth + offset;
                    break;
                case WizGlyphAlignment.Center:
                    x = (Width - glyphWidth) / 2 + offset;
                    break;
            }
            x += glyphOffsetX;
            y += glyphOffsetY;

            DrawGlyph(graphics, glyphImage, x, y, numberOfGlyphs, Enabled);
        }

        private void DrawGlyph(Graphics graphics, Image image, int posX, int posY, int numberOfGlyphs, bool showEnabled)
        {
            DrawGlyph(graphics, image, posX, posY, numberOfGlyphs, showEnabled, false);
        }

        /// <summary>
        /// Copies one frame of the strip to posX and posY at its natural size. Disabled drawing
        /// renders the whole image through ControlPaint.DrawImageDisabled into a temporary bitmap,
        /// then copies the same frame from it.
        /// </summary>
        private void DrawGlyph(Graphics graphics, Image image, int posX, int posY, int numberOfGlyphs, bool showEnabled, bool showDownState)
        {
            if (image == null) return;

            int width = image.Width / numberOfGlyphs;
            Rectangle dstRect = new Rectangle(posX, posY, width, image.Height);
            Rectangle sizeRect;

            // With 1 frame the whole image is used. With 3 frames, hover or the down state picks
            // the second, disabled the third, and otherwise the first. Any other count shows the
            // first frame in the down state and the second otherwise.
            if (numberOfGlyphs == 1)
                sizeRect = new Rectangle(0, 0, image.Width, image.Height);
            else if (numberOfGlyphs == 3) //3 states - normal, down, disabled
            {
                if(isHover || showDownState)
                    sizeRect = new Rectangle(width, 0, width, image.Height);
                else if (!Enabled)
                    sizeRect = new Rectangle(width * 2, 0, width, image.Height);
                else
                    sizeRect = new Rectangle(0, 0, width, image.Height);
            }
            else if (showDownState)
                sizeRect = new Rectangle(0, 0, width, image.Height);
            else
                sizeRect = new Rectangle(width, 0, width, image.Height);

            // Callers pass Enabled here, so a disabled three-frame glyph gets both its third frame
            // and the greyed rendering.
            if (!showEnabled)
            {
                Bitmap bm = new Bitmap(image.Width, image.Height);

                Graphics disabledGraphics = Graphics.FromImage(bm);
                ControlPaint.DrawImageDisabled(disabledGraphics, image, 0, 0, Color.FromArgb(0, Color.Silver));

                graphics.DrawImage(bm, dstRect, sizeRect, GraphicsUnit.Pixel);
                disabledGraphics.Dispose();
                bm.Dispose();

            }
            else
                graphics.DrawImage(image, dstRect, sizeRect, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Builds a closed path from four corner arcs of diameter 2 × cornerRadius joined by
        /// straight edges; DrawTouchTab uses it with radius 3.
        /// </summary>
        private GraphicsPath CreateRoundedRectanglePath(Rectangle rect, int cornerRadius)
        {
            GraphicsPath roundedRect = new GraphicsPath();
            roundedRect.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);
            roundedRect.AddLine(rect.X + cornerRadius, rect.Y, rect.Right - cornerRadius * 2, rect.Y);
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);
            roundedRect.AddLine(rect.Right, rect.Y + cornerRadius * 2, rect.Right, rect.Y + rect.Height - cornerRadius * 2);
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y + rect.Height - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);
            roundedRect.AddLine(rect.Right - cornerRadius * 2, rect.Bottom, rect.X + cornerRadius * 2, rect.Bottom);
            roundedRect.AddArc(rect.X, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);
            roundedRect.AddLine(rect.X, rect.Bottom - cornerRadius * 2, rect.X, rect.Y + cornerRadius * 2);
            roundedRect.CloseFigure();

            return roundedRect;
        }

        /// <summary>
        /// A full-width rectangle 4 pixels tall at the top, which DrawCustom fills with
        /// cornerHighlightColor.
        /// </summary>
        private GraphicsPath CreateBrandedHighlight()
        {
            GraphicsPath branded = new GraphicsPath();
            branded.AddRectangle(new Rectangle(0, 0, Width, 4));
            branded.CloseFigure();
            return branded;
        }

        #endregion
    }
}
