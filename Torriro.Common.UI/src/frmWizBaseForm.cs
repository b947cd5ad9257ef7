/*
 * Supplies a borderless base window that paints its own title bar, border, status strip and
 * background into a bitmap, and handles moving, resizing and the system menu itself. Load,
 * Activated, Deactivate, Resize and most property setters lead to RefreshBackgroundImg.
 * RefreshBackgroundImg rebuilds the bitmap through GetBackgroundImg and swaps it in as
 * BackgroundImage; UpdateTitleBarButtons lays out the caption buttons from the right edge. WndProc
 * rewrites hit testing so points on the edges resize the window and points near the top drag it.
 * Window bounds are remembered per form Name in CoreGlobals.ScreenBounds on close and restored on
 * the next Load, and static helpers set WizUpDown2 increments from the current unit of measure.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using UnitOfMeasure = Torriro.Common.Core.Types.UnitOfMeasure;
using Torriro.Common.UI.Properties;

namespace Torriro.Common.UI
{
    /// <summary>
    /// Derived forms inherit the custom chrome; most of the public properties below trigger a
    /// relayout or repaint when set.
    /// </summary>
    public class frmWizBaseForm : Form
    {
        /// <summary>
        /// One logger shared by all instances; GetCurrentMethod inside the static initializer
        /// resolves to this class, so the logger is named after frmWizBaseForm even for derived
        /// forms.
        /// </summary>
        private static readonly Logger logger = new Logger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region Constructors
        public frmWizBaseForm()
        {
            // Builds the caption buttons and logo; the MaximizeBox, MinimizeBox and Text
            // assignments inside it already run the overriding setters, which lay out those
            // buttons and build a first background.
            InitializeComponent();

            // The custom window menu is shown from the logo and from the system-menu message in
            // WndProc; the commands it raises are replayed as WM_SYSCOMMAND through
            // SystemMenu_SystemEvent.
            SystemMenu = new WindowMenu(this);
            SystemMenu.SystemEvent += new WindowMenuEventHandler(SystemMenu_SystemEvent);
            // Lets the form's KeyDown and KeyPress handlers see keystrokes before the focused
            // child control does.
            KeyPreview = true;
        }

        /// <summary>
        /// Win32 GetFocus returns the handle of the window with keyboard focus on the calling
        /// thread, which may be a child control or a native window without a managed wrapper.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetFocus();
        #endregion

        #region Form events

        /// <summary>
        /// Runs once before first display: the background is painted for the designed size and the
        /// buttons are placed, then the saved or maximized size is applied, which raises Resize and
        /// repeats the first two steps for the new size.
        /// </summary>
        private void frmWizBaseForm_Load(object sender, System.EventArgs e)
        {
            RefreshBackgroundImg();

            UpdateTitleBarButtons();

            AutoMaximize();
        }

        private void frmWizBaseForm_Activated(object sender, System.EventArgs e)
        {
            // Activation state picks the title bar colour in GetBackgroundImg, so the flag is set
            // before the bitmap is rebuilt.
            activeFocus = true;

            RefreshBackgroundImg();
        }

        private void frmWizBaseForm_Deactivate(object sender, System.EventArgs e)
        {
            activeFocus = false;

            RefreshBackgroundImg();
        }

        /// <summary>
        /// Saves the normal-state bounds under the form's Name so the next form with the same Name
        /// reopens there; nothing is saved when the form closes maximized, so the previous entry is
        /// kept.
        /// </summary>
        private void frmWizBaseForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DesignMode || !allowAutoMaximize || !MaximizeBox || WindowState == FormWindowState.Maximized)
            {
                return;
            }

            // The position is stored relative to the screen under the mouse cursor, not
            // necessarily the screen the form is on; with screen origin (1920, 0) and the form at
            // (2020, 40), location (100, 40) is stored.
            var screen = Screen.FromPoint(Cursor.Position);

            // When minimized, Bounds holds the minimized placement, so RestoreBounds supplies the
            // size the window returns to.
            var rect = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;

            rect.Location = new Point(rect.X - screen.Bounds.X, rect.Y - screen.Bounds.Y);

            // Add is only used for a missing key; later closes overwrite the existing entry.
            if (!CoreGlobals.ScreenBounds.ContainsKey(Name))
            {
                CoreGlobals.ScreenBounds.Add(Name, rect);
            }
            else
            {
                CoreGlobals.ScreenBounds[Name] = rect;
            }
        }

        /// <summary>
        /// Called from Load only. The global auto-maximize setting wins over any saved bounds;
        /// otherwise saved bounds are clamped to fit the screen under the cursor.
        /// </summary>
        private void AutoMaximize()
        {
            if (DesignMode || !allowAutoMaximize || !MaximizeBox)
            {
                return;
            }

            if (CoreGlobals.AutoMaximizeScreens && WindowState != FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Maximized;
                return;
            }

            if (CoreGlobals.ScreenBounds.ContainsKey(Name))
            {
                var bounds = CoreGlobals.ScreenBounds[Name];
                var screen = Screen.FromPoint(Cursor.Position);
                // Size is capped first so the position clamp below works with a size that fits the
                // screen.
                bounds.Width = Math.Min(bounds.Width, screen.Bounds.Width);
                bounds.Height = Math.Min(bounds.Height, screen.Bounds.Height);
                // Clamping example on a 1920x1080 screen at origin (1920, 0): saved (1500, 50,
                // 800, 600) keeps 800x600, X = min(1920+1500, 3840-800) = 3040 so the right edge
                // meets the screen edge, and Y = min(50, 1080-600) = 50.
                SetBounds(Math.Min(screen.Bounds.X + bounds.X, screen.Bounds.Right - bounds.Width),
                    Math.Min(screen.Bounds.Y + bounds.Y, screen.Bounds.Bottom - bounds.Height),
                    bounds.Width,
                    bounds.Height);
            }
        }

        /// <summary>
        /// Every size change repaints the bitmap, because its layers are drawn at the current Width
        /// and Height, and re-anchors the buttons to the new right edge.
        /// </summary>
        private void frmWizBaseForm_Resize(object sender, EventArgs e)
        {
            RefreshBackgroundImg();

            UpdateTitleBarButtons();
        }

        #endregion

        /// <summary>
        /// Dispatches the message synchronously through this form's own WndProc override, so the
        /// maximize glyph handling and hit-test rules apply to commands from the custom menu too.
        /// </summary>
        private void SendNCWinMessage(int msg, IntPtr wParam, IntPtr lParam)
        {
            Message wm = Message.Create(Handle, msg, wParam, lParam);

            WndProc(ref wm); // perform the windows message thing
        }

        /// <summary>
        /// ev.SystemCommand is passed as the wParam of WM_SYSCOMMAND, the slot Windows uses for
        /// SC_* command values.
        /// </summary>
        protected void SystemMenu_SystemEvent(object sender, WindowMenuEventArgs ev)
        {
            SendNCWinMessage(Win32Api.WM_SYSCOMMAND, (IntPtr)ev.SystemCommand, IntPtr.Zero);
        }

        //naieve window border dragging
        protected override void WndProc(ref Message m)
        {
            // Handles the non-client behaviour a borderless window would otherwise lack.
            // Double-clicks on the caption are swallowed for fixed-size forms, which keeps the
            // window from maximizing or restoring that way.
            if (m.Msg == Win32Api.WM_NCLBUTTONDBLCLK && !isResizable)
            {
                return;
            }

            // The maximize glyph is switched before base processing changes WindowState.
            if (m.Msg == Win32Api.WM_SYSCOMMAND)
            {
                // SC_MAXIMIZE
                if ((m.WParam.ToInt32() & 0xF030) == 0xF030)
                {
                    btnSysMax.BtnGlyph = Properties.Resources.formrestore;
                }
                // SC_RESTORE
                else if ((m.WParam.ToInt32() & 0xF120) == 0xF120)
                {
                    btnSysMax.BtnGlyph = Properties.Resources.formmaximize;
                }
            }

            // Default processing runs first so the hit-test code below can inspect the result it
            // produced.
            base.WndProc(ref m);

            try
            {
                // system menu request (0x0313)
                if (m.Msg == 0x0313)
                {
                    // show system menu
                    SystemMenu.Show(this, PointToClient(new Point(m.LParam.ToInt32())));
                }
                else if (m.Msg == Win32Api.WM_NCHITTEST)
                {
                    // hit test

                    if (m.Result == (IntPtr)Win32Api.HTCLIENT)
                    {
                        // Only HTCLIENT results are rewritten: a borderless form reports its whole
                        // surface as client area, and this code carves resize edges and a caption
                        // out of it while leaving other results untouched.
                        Point clientPos = GetClientPoint(m);
                        int hit = Win32Api.HTCLIENT;

                        if (isResizable)
                        {
                            // Worked numbers with a 2-pixel 3D border: resize zone 5, corner zone
                            // 12; on an 894x600 form the right edge starts at X 889 and the bottom
                            // at Y 595. A left-edge point counts as bottom-left once Y reaches
                            // 588. Width and Height serve as client limits because the form has no
                            // border.
                            int iResizeZone = SystemInformation.Border3DSize.Width + 3;
                            int iCornerZone = iResizeZone * 2 + 2;
                            int iClientWidth = Width - iResizeZone;
                            int iClientHeight = Height - iResizeZone;

                            bool bBorder_Left = (clientPos.X <= iResizeZone);
                            bool bBorder_Right = (clientPos.X >= iClientWidth);
                            bool bBorder_Top = (clientPos.Y <= iResizeZone);
                            bool bBorder_Bottom = (clientPos.Y >= iClientHeight);

                            // Corners are tested before plain edges, so a point near two edges
                            // resizes diagonally; each corner extends along both adjoining edges
                            // for the corner-zone length.
                            if (bBorder_Left || bBorder_Right || bBorder_Top || bBorder_Bottom)
                            {
                                bool bCorner_BottomLeft = (
                                    (clientPos.X <= iCornerZone && bBorder_Bottom) ||
                                    (clientPos.Y >= Height - iCornerZone && bBorder_Left)
                                );
                                bool bCorner_BottomRight = (
                                    (clientPos.X >= Width - iCornerZone && bBorder_Bottom) ||
                                    (clientPos.Y >= Height - iCornerZone && bBorder_Right)
                                );
                                bool bCorner_TopLeft = (
                                    (clientPos.X <= iCornerZone && bBorder_Top) ||
                                    (clientPos.Y <= iCornerZone && bBorder_Left)
                                );
                                bool bCorner_TopRight = (
                                    (clientPos.X >= Width - iCornerZone && bBorder_Top) ||
                                    (clientPos.Y <= iCornerZone && bBorder_Right)
                                );

                                // border
                                if (bCorner_BottomLeft)
                                {
                                    hit = Win32Api.HTBOTTOMLEFT;
                                }
                                else if (bCorner_BottomRight)
                                {
                                    hit = Win32Api.HTBOTTOMRIGHT;
                                }
                                else if (bCorner_TopLeft)
                                {
                                    hit = Win32Api.HTTOPLEFT;
                                }
                                else if (bCorner_TopRight)
                                {
                                    hit = Win32Api.HTTOPRIGHT;
                                }
                                else if (bBorder_Left)
                                {
                                    hit = Win32Api.HTLEFT;
                                }
                                else if (bBorder_Right)
                                {
                                    hit = Win32Api.HTRIGHT;
                                }
                                else if (bBorder_Top)
                                {
                                    hit = Win32Api.HTTOP;
                                }
                                else
                                {
                                    hit = Win32Api.HTBOTTOM;
                                }
                            }
                            // caption region
                            else if (clientPos.Y <= iTopBorHeight)
                            {
                                // Outside the edges, the top iTopBorHeight pixels act as a
                                // caption, which lets the user drag the window and enables the
                                // default caption double-click.
                                hit = Win32Api.HTCAPTION;
                            }
                        }
                        else
                        {
                            // caption region
                            if (clientPos.Y <= iTopBorHeight)
                            {
                                hit = Win32Api.HTCAPTION;
                            }
                        }

                        // Reporting HTCAPTION or an edge code makes Windows perform the move or
                        // resize itself.
                        m.Result = (IntPtr)hit;

                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Raised at the end of each background rebuild with the drawing Graphics as sender, so
        /// subscribers can add to the bitmap; the Graphics is disposed as soon as the handlers
        /// return and must not be kept.
        /// </summary>
        public event EventHandler BackgroundImageUpdated;
        private void OnBackgroundImageUpdated(Graphics g)
        {
            if (BackgroundImageUpdated != null)
            {
                BackgroundImageUpdated(g, EventArgs.Empty);
            }
        }

        #region Protected support routines

        /// <summary>
        /// Returns a new bitmap the size of the whole form, with layers painted in order:
        /// background by BackgroundType, size-box frame, title bar, outer border, status strip,
        /// subtitle bar, caption text, then subscriber drawing. Returns null while the form or its
        /// client area has zero size; the caller owns the result.
        /// </summary>
        private Bitmap GetBackgroundImg()
        {
            if (Width == 0 || Height == 0 || ClientSize.Width == 0 || ClientSize.Height == 0)
            {
                return null;
            }

            Bitmap imgBackground = null;
            try
            {
                imgBackground = new Bitmap(this.Width, this.Height);
            }
            catch (Exception)
            {
                // If the full-size bitmap cannot be allocated, a 1x1 bitmap is used instead, which
                // the Stretch layout scales over the form.
                imgBackground = new Bitmap(1, 1);
            }

            Graphics g = Graphics.FromImage(imgBackground);
            // Antialiasing and half-pixel offsets are off so rectangles and lines land on whole
            // pixels.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;

            switch (backgroundType)
            {
                case IFSBaseFormBackground.None:
                    using (Brush bg = new SolidBrush(BackColor))
                    {
                        g.FillRectangle(bg, this.ClientRectangle);
                    }
                    break;
                case IFSBaseFormBackground.Gradient:
                    using (Brush bgb = ThemeSupport.BuildFormGradientBrush(ClientRectangle))
                    {
                        g.FillRectangle(bgb, ClientRectangle);
                    }
                    break;
                case IFSBaseFormBackground.Image:
                    using (Brush bg = new SolidBrush(BackColor))
                    {
                        g.FillRectangle(bg, this.ClientRectangle);
                    }

                    // The source image is stretched to the client rectangle without keeping its
                    // aspect ratio.
                    if (backgroundSourceImage != null)
                    {
                        g.DrawImage(backgroundSourceImage, ClientRectangle, new Rectangle(0, 0, backgroundSourceImage.Width, backgroundSourceImage.Height), GraphicsUnit.Pixel);
                    }
                    break;
                case IFSBaseFormBackground.Main:
                    using (Brush brOrange = new SolidBrush(ThemeSupport.TorriroOrange))
                    {
                        g.FillRectangle(brOrange, 0, 32, Width - 1, 90 );
                    }
                    using (Brush brOrange = new SolidBrush(ThemeSupport.TorriroOrange))
                    {
                        g.FillRectangle(brOrange, 0, 32, Width - 1, 90);
                    }
                    // The bottom 60 pixels get a charcoal band with a dark and a light line along
                    // its top edge.
                    using (Brush brCharcoal = new SolidBrush(Color.FromArgb(60, 57, 52)))
                    {
                        g.FillRectangle(brCharcoal, 0, Height - 60, Width - 1, 60);
                    }
                    g.DrawLine(new Pen(Color.FromArgb(96, 0, 0, 0)), 0, Height - 60, Width - 1, Height - 60);
                    g.DrawLine(new Pen(Color.FromArgb(96, 255, 255, 255)), 0, Height - 59, Width - 1, Height - 59);

                    // The source image is scaled into the fixed rectangle r. The loops then darken
                    // its top rows and right columns with alpha stepping down per pixel: the first
                    // top loop uses 128, 111, 94 and so on down to 9, and the right-edge loop
                    // reaches max(82 - 6*14, 0) = 0 at its last column.
                    Rectangle r = new Rectangle(1, 323, 768, 385);
                    if (backgroundSourceImage != null)
                    {
                        g.DrawImage(backgroundSourceImage, r, new Rectangle(0, 0, backgroundSourceImage.Width, backgroundSourceImage.Height), GraphicsUnit.Pixel);
                    }
                    for (int i = 0; i < 8; i++)
                    {
                        g.DrawLine(new Pen(Color.FromArgb(Math.Max(128 - i*17, 0), Color.Black)), r.Left, r.Top + i,
                                   r.Right - 1, r.Top + i);
                    }
                    for (int i = 0; i < 12; i++)
                    {
                        g.DrawLine(new Pen(Color.FromArgb(Math.Max(48 - i*4, 0), Color.Black)), r.Left, r.Top + i,
                                   r.Right - 1, r.Top + i);
                    }
                    for (int i = 0; i < 7; i++)
                    {
                        g.DrawLine(new Pen(Color.FromArgb(Math.Max(82 - i*14, 0), Color.Black)), r.Right - i, r.Top,
                                   r.Right - i, r.Bottom - 1);
                    }
                    break;
            }

            // The grey frame is only drawn when the form can both resize and auto-maximize; its
            // 9-pixel pen straddles the edge, so about half shows inside the form, close to the
            // width of the resize zone in WndProc.
            bool autoMaximize = isResizable && AllowAutoMaximize;
            // Draw gray size box
            if (autoMaximize)
            {
                g.DrawRectangle(new Pen(ThemeSupport.IsDarkMode ? Brushes.Black : Brushes.Gray, 9f), new Rectangle(0, 0, Width - 1, Height - 1));
            }

            // Draw title bar background
            if (backgroundType == IFSBaseFormBackground.Main)
            {
                // The Main background gets a near-black title bar that lightens when the form
                // loses focus.
                Color titleBackColor = Color.FromArgb(32, 32, 32);
                g.FillRectangle(activeFocus ? new SolidBrush(titleBackColor) : new SolidBrush(ColorUtil.Lighten(titleBackColor, 30)), new Rectangle(0, 0, Width, 32));
            }
            else
            {
                // Other backgrounds choose the title colour from two flags: active and
                // auto-maximizing gives black, otherwise active gives the theme orange. Inactive
                // and auto-maximizing gives the theme charcoal, otherwise inactive gives charcoal
                // lightened by 50. A darker orange line then separates the 32-pixel title bar from
                // the body.
                g.FillRectangle((activeFocus ? (autoMaximize ? Brushes.Black : new SolidBrush(ThemeSupport.TorriroOrange)) : (autoMaximize ? new SolidBrush(ThemeSupport.TorriroCharcoal) : new SolidBrush(ColorUtil.Lighten(ThemeSupport.TorriroCharcoal, 50)))), new Rectangle(0, 0, Width, 32));
                g.DrawLine(new Pen(ColorUtil.Lighten(ThemeSupport.TorriroOrange, -50)), 0, 31, Width - 1, 31);
            }

            // Draw border
            g.DrawRectangle(Pens.Black, new Rectangle(0, 0, Width - 1, Height - 1));

            // The status strip is 24 pixels tall and inset 4 pixels from the sides and bottom;
            // SetPadding reserves 20 extra bottom pixels for it.
            if (useStatus)
            {
                // Draw status bar
                g.FillRectangle(ThemeSupport.StatusBarBrush, new Rectangle(5 - 1, Height - 28, Width - 10 + 2, 24));
            }

            // The subtitle bar starts two pixels below the title bar and uses SubTitleBarHeight as
            // read at repaint time.
            if (useSubTitleBar)
            {
                using (Brush subTitleBrush = new SolidBrush(Color.FromArgb(80, 80, 80)))
                {
                    g.FillRectangle(subTitleBrush, new Rectangle(1, 34, Width - 2, subTitleBarHeight));
                }
            }

            // Draw text
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // The caption is drawn to the right of the logo; because it is baked into the bitmap,
            // the Text setter rebuilds the background for a change to show.
            g.DrawString(this.Text, new Font("Segoe UI", 14f, FontStyle.Bold), Brushes.White, new PointF(42f, 3f));

            // Subscribers draw last, on top of all built-in layers and before the Graphics is
            // disposed.
            OnBackgroundImageUpdated(g);

            g.Dispose();

            return imgBackground;
        }

        /// <summary>
        /// Places the caption buttons from the right edge inward: close first, then maximize,
        /// minimize and help, each only when its box property is set, so hidden buttons leave no
        /// gap. Example on an 894-wide form with all shown: close at 833, maximize 806, minimize
        /// 779, help 752.
        /// </summary>
        private void UpdateTitleBarButtons()
        {
            int xOffset = Width - 6;

            //  Close Button
            xOffset -= btnSysClose.Width;
            btnSysClose.Location = new Point(xOffset, 6);

            // Maximize Button
            btnSysMax.Visible = MaximizeBox;
            if (MaximizeBox)
            {
                xOffset -= btnSysMax.Width;
                btnSysMax.Location = new Point(xOffset, 6);
                if (WindowState == FormWindowState.Maximized)
                {
                    btnSysMax.BtnGlyph = Properties.Resources.formrestore;
                }
                else
                {
                    btnSysMax.BtnGlyph = Properties.Resources.formmaximize;
                }
            }

            // Minimize Button
            btnSysMin.Visible = MinimizeBox;
            if (MinimizeBox)
            {
                xOffset -= btnSysMin.Width;
                btnSysMin.Location = new Point(xOffset, 6);
            }

            // Help Button
            btnSysHelp.Visible = HelpButton;
            if (HelpButton)
            {
                xOffset -= btnSysHelp.Width;
                btnSysHelp.Location = new Point(xOffset, 6);
            }

            // Logo/System Menu icon
            pbLogo.Location = new Point(4, 4);
        }

        /// <summary>
        /// Reserves space for the title bar, optional subtitle bar and optional status strip
        /// through Padding, so docked child controls stay clear of the painted chrome. Example with
        /// both on and a 29-pixel subtitle: top 33 + 25 = 58, bottom 2 + 20 = 22.
        /// </summary>
        private void SetPadding()
        {
            int iSubTitle = useSubTitleBar ? this.subTitleBarHeight - 4 : 0;
            int iStatus = useStatus ? 5 * 4 : 0;
            Padding = new Padding(2, 33 + iSubTitle, 2, 2 + iStatus);
        }

        // Force paint of our background
        public void DoInvalidate()
        {
            // The bitmap is rebuilt before Invalidate so the repaint it schedules shows the new
            // background.
            RefreshBackgroundImg();

            Invalidate();
        }

        // Last background bitmap built by this form, released when replaced.
        private Bitmap ownedBackground;

        /// <summary>
        /// Swaps in the new background and only then disposes the previous one, so BackgroundImage
        /// never refers to a disposed bitmap; when GetBackgroundImg returns null the form is left
        /// without a background image.
        /// </summary>
        private void RefreshBackgroundImg()
        {
            Bitmap old = ownedBackground;
            ownedBackground = GetBackgroundImg();
            this.BackgroundImage = ownedBackground;
            if (old != null)
            {
                old.Dispose();
            }
        }

        // Window message utility
        private Point GetClientPoint(Message m)
        {
            // LParam packs signed 16-bit screen coordinates; values above 0x7FFF are made
            // negative, so a low word of 0xFFF6 (65526) becomes -10, a point on a monitor left of
            // or above the primary one.
            int x = Win32Api.LoWrd((uint)m.LParam);

            if (x > 0x7FFF)
            {
                x -= 65536;
            }

            int y = Win32Api.HiWrd((uint)m.LParam);

            if (y > 0x7FFF)
            {
                y -= 65536;
            }

            return PointToClient(new Point(x, y));
        }

        /// <summary>
        /// DisableSysClose is checked only here, for this button's click.
        /// </summary>
        private void btnSysClose_Click(object sender, System.EventArgs e)
        {
            if (!disableSysClose)
                OnSysCloseButtonClick(sender, e);
        }

        /// <summary>
        /// Overridable hook for the close button; the base version closes the form, and an override
        /// that skips the base call keeps it open.
        /// </summary>
        protected virtual void OnSysCloseButtonClick(object sender, System.EventArgs e)
        {
            Close();
        }

        private void btnSysMin_Click(object sender, System.EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Toggles state and glyph directly; the resulting Resize also calls UpdateTitleBarButtons,
        /// which sets the same glyph from the new WindowState.
        /// </summary>
        private void btnSysMax_Click(object sender, System.EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Normal;
                btnSysMax.BtnGlyph = Properties.Resources.formmaximize;
            }
            else
            {
                WindowState = FormWindowState.Maximized;
                btnSysMax.BtnGlyph = Properties.Resources.formrestore;
            }
        }

        private void btnSysHelp_Click(object sender, System.EventArgs e)
        {
            // Mouse capture is released first, otherwise the button would keep receiving mouse
            // input while the window is in the context-help mode that SC_CONTEXTHELP starts.
            btnSysHelp.Capture = false;

            Win32Api.SendMessage(Handle, Win32Api.WM_SYSCOMMAND, (IntPtr)Win32Api.SC_CONTEXTHELP, IntPtr.Zero);
        }

        /// <summary>
        /// The logo acts as the system menu button; the menu opens at the click point in client
        /// coordinates.
        /// </summary>
        private void pbLogo_MouseDown(object sender, MouseEventArgs e)
        {
            SystemMenu.Show(this, e.Location);
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Generic extension to set the UpDown incrementers
        /// </summary>
        /// <param name="container"></param>
        public static void SetMetricUpDownIncrements(Control container)
        {
            // Applies the current unit-of-measure increments to every WizUpDown2 nested anywhere
            // below the container.
            TestChildControls(container);
        }

        /// <summary>
        /// Recursive walk that reads the global values again at every level. A WizUpDown2 is
        /// configured but its own children are not visited, and integer-only controls keep their
        /// increments.
        /// </summary>
        private static void TestChildControls(Control container)
        {
            var increment = CoreGlobals.CurrentUnitOfMeasureIncrement;
            var ctrlIncrement = CoreGlobals.CurrentUnitOfMeasureCtrlIncrement;
            var altIncrement = CoreGlobals.CurrentUnitOfMeasureAltIncrement;
            // Fractions are allowed only when the current unit is inches and the global
            // ShowFractions option is on.
            var allowFractions = CoreGlobals.CurrentUnitOfMeasure.Guid == UnitOfMeasure.Inches.guid;
            foreach (Control control in container.Controls)
            {
                var updown = control as WizUpDown2;
                if (updown != null)
                {
                    if (!updown.IntegerOnly)
                    {
                        updown.Increment = increment;
                        updown.CtrlIncrement = ctrlIncrement;
                        updown.AltIncrement = altIncrement;
                        updown.AllowFractions = CoreGlobals.ShowFractions && allowFractions;
                    }
                }
                else
                {
                    TestChildControls(control);
                }
            }
        }

        /// <summary>
        /// Rotation values always use steps of 1, 0.5 and 0.1 without fractions, whatever the unit
        /// of measure.
        /// </summary>
        public static void SetRotationIncrements(WizUpDown2 control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }
            control.Increment = 1f;
            control.CtrlIncrement = .5f;
            control.AltIncrement = .1f;
            control.AllowFractions = false;
        }

        /// <summary>
        /// Thickness steps come from the current unit with a fixed 0.001 Alt step; the maximum
        /// depends on the active unit: two specific unit GUIDs get 0.6 and 6.2, and every other
        /// unit gets 0.25.
        /// </summary>
        public static void SetThicknessIncrements(WizUpDown2 control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }

            control.Increment = CoreGlobals.CurrentUOMThicknessIncrement;
            control.CtrlIncrement = CoreGlobals.CurrentUOMThicknessCtrlIncrement;
            control.AltIncrement = .001f;

            switch (CoreGlobals.CurrentUnitOfMeasure.GuidString)
            {
                case ("a4d820bb-5476-4c56-99c4-9b36f32e0ae8"):
                    control.MaximumValue = .6f;
                    break;
                case ("c07874db-81c8-4489-849c-85ea3a6daf41"):
                    control.MaximumValue = 6.2f;
                    break;
                default:
                    control.MaximumValue = .25f;
                    break;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// The appearance of form focus
        /// </summary>
        public bool Active { get { return activeFocus; } }

        /// <summary>
        /// Get/Set on closing allow
        /// </summary>
        public bool DisableSysClose
        {
            get { return disableSysClose; }
            set { disableSysClose = value; }
        }

        /// <summary>
        /// Show maximize button
        /// </summary>
        public new bool MaximizeBox
        {
            get { return base.MaximizeBox; }
            // The setter hides the base property, so it only relayouts the buttons when called
            // through this class or a derived type; an assignment through a Form reference
            // bypasses it.
            set
            {
                base.MaximizeBox = value;

                // Update layouts
                UpdateTitleBarButtons();
            }
        }

        /// <summary>
        /// Show minimize button
        /// </summary>
        public new bool MinimizeBox
        {
            get { return base.MinimizeBox; }
            set
            {
                base.MinimizeBox = value;

                // Update layouts
                UpdateTitleBarButtons();
            }
        }

        public new bool HelpButton
        {
            get { return base.HelpButton; }
            set
            {
                base.HelpButton = value;

                // Update layouts
                UpdateTitleBarButtons();
            }
        }

        /// <summary>
        /// Read by the hit test, the caption double-click check and the size-box drawing; the size
        /// box changes at the next background rebuild.
        /// </summary>
        public bool IsResizable
        {
            get { return isResizable; }
            set
            {
                isResizable = value;

                // Update layouts
                UpdateTitleBarButtons();
            }
        }

        public bool IsShort
        {
            get { return isShort; }
            set
            {
                isShort = value;

                // Update layouts
                SetPadding();
                UpdateTitleBarButtons();
                DoInvalidate();
            }
        }

        public bool UseStatus
        {
            get { return useStatus; }
            set
            {
                useStatus = value;

                // Update layouts
                DoInvalidate();
            }
        }

        public bool UseMenuBar
        {
            get { return useMenuBar; }
            set
            {
                useMenuBar = value;

                // Update layouts
                UpdateTitleBarButtons();
                DoInvalidate();
            }
        }

        /// <summary>
        /// Padding is recomputed along with the background so docked controls match the new chrome.
        /// </summary>
        public IFSBaseFormBackground BackgroundType
        {
            get { return backgroundType; }
            set
            {
                backgroundType = value;

                // Update layouts
                SetPadding();
                DoInvalidate();
            }
        }

        /// <summary>
        /// The image is held by reference and drawn on every rebuild; only the Image and Main
        /// background types use it.
        /// </summary>
        public Image BackgroundSourceImage
        {
            get { return backgroundSourceImage; }
            set
            {
                backgroundSourceImage = value;

                DoInvalidate();
            }
        }

        public bool UseSubTitleBar
        {
            get { return useSubTitleBar; }
            set
            {
                useSubTitleBar = value;

                // Update layouts
                SetPadding();
                UpdateTitleBarButtons();
                DoInvalidate();
            }
        }

        /// <summary>
        /// Takes effect at the next SetPadding and background rebuild, for example when
        /// UseSubTitleBar is set.
        /// </summary>
        public int SubTitleBarHeight
        {
            get { return subTitleBarHeight; }
            set { subTitleBarHeight = value; }
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                DoInvalidate();
            }
        }

        /// <summary>
        /// Read at Load, at close and by the size-box drawing; changing it does not resize an open
        /// form.
        /// </summary>
        public bool AllowAutoMaximize
        {
            get { return allowAutoMaximize; }
            set { allowAutoMaximize = value; }
        }

        #endregion

        #region Private/Protected Members
        // These are needed for borderless resizable forms and getting the proper immersion.
        int iTopBorHeight = 50;

        //Active vs. Inactive Focus (Active is true)
        bool activeFocus = true;

        // Is form resizable
        bool isResizable = true;

        /// <summary>
        /// Controls drawing of the status strip and its bottom padding.
        /// </summary>
        bool useStatus = true;

        bool useMenuBar = true;

        /// <summary>
        /// The default background is the theme gradient.
        /// </summary>
        IFSBaseFormBackground backgroundType = IFSBaseFormBackground.Gradient;

        /// <summary>
        /// Subtitle bar height in pixels; SetPadding adds it minus 4 to the top padding.
        /// </summary>
        int subTitleBarHeight = 29;

        bool allowAutoMaximize = true;

        /// <summary>
        /// When true, the close button's click does nothing.
        /// </summary>
        bool disableSysClose;

        bool isShort;

        Image backgroundSourceImage;

        bool useSubTitleBar;

        /// <summary>
        /// Custom system menu shared by the logo click, the 0x0313 message and the SystemEvent
        /// replay.
        /// </summary>
        WindowMenu SystemMenu;
       
        private void frmWizBaseForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 191 && e.Shift && e.Control)
            {
                Control control = Control.FromChildHandle(GetFocus());
            }
        }

        /// <summary>
        /// Public static styles shared by all instances; changing one affects every form that reads
        /// it.
        /// </summary>
        public static Color highlightColor = Color.Red;
        public static Font highlightFont = new Font("Segoe UI", 9.75f, FontStyle.Bold);
        public static Color normalColor = Color.Black;
        public static Font normalFont = new Font("Segoe UI", 9.75f, FontStyle.Regular);
        private void frmWizBaseForm_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// If this form belongs to a parent form that is currently hidden, the parent is shown
        /// again as this one closes.
        /// </summary>
        private void frmWizBaseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ParentForm != null && !ParentForm.Visible)
            {
                ParentForm.Show();
            }
        }
        #endregion

        #region Windows Form Designer generated code

        private IContainer components;
        private PictureBox pbLogo;
        protected WizButton btnSysClose;
        protected WizButton btnSysMin;
        protected WizButton btnSysMax;
        protected WizButton btnSysHelp;

        /// <summary>
        /// Disposes designer-owned components; child controls are disposed by base.Dispose through
        /// the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: FormBorderStyle None removes the native frame so all chrome comes from
        /// the background bitmap, DoubleBuffered reduces repaint flicker, and Stretch layout scales
        /// the bitmap. Button positions set here are replaced by UpdateTitleBarButtons on Load and
        /// Resize.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmWizBaseForm));
            this.btnSysMax = new WizButton();
            this.btnSysHelp = new WizButton();
            this.btnSysMin = new WizButton();
            this.btnSysClose = new WizButton();
            this.pbLogo = new PictureBox();
            ((ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSysMax
            // 
            this.btnSysMax.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnSysMax.BackColor = Color.Transparent;
            this.btnSysMax.BtnGlyph = null;
            this.btnSysMax.BtnImage = null;
            this.btnSysMax.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnSysMax.Checked = false;
            this.btnSysMax.CornerHighlightColor = Color.Empty;
            this.btnSysMax.Cursor = Cursors.Hand;
            this.btnSysMax.DialogResult = DialogResult.None;
            this.btnSysMax.FillColor = Color.White;
            this.btnSysMax.GlyphAlignment = WizGlyphAlignment.Center;
            this.btnSysMax.GlyphOffsetX = 0;
            this.btnSysMax.GlyphOffsetY = 0;
            this.btnSysMax.HoverColor = Color.Blue;
            this.btnSysMax.LabelOffsetX = 0;
            this.btnSysMax.LabelOffsetY = 0;
            this.btnSysMax.Location = new Point(801, 6);
            this.btnSysMax.Name = "btnSysMax";
            this.btnSysMax.NumGlyphs = 1;
            this.btnSysMax.PopupControl = null;
            this.btnSysMax.PopupMenu = null;
            this.btnSysMax.ShowCornerHighlight = false;
            this.btnSysMax.SideTabCaption = "";
            this.btnSysMax.Size = new Size(27, 21);
            this.btnSysMax.SplitPopupButton = false;
            this.btnSysMax.SuppressPopupGlyph = false;
            this.btnSysMax.TabDown = false;
            this.btnSysMax.TabIndex = 8;
            this.btnSysMax.ToggleOffText = "Off";
            this.btnSysMax.ToggleOnText = "On";
            this.btnSysMax.Type = WizButtonType.Flat;
            this.btnSysMax.Click += new EventHandler(this.btnSysMax_Click);
            // 
            // btnSysHelp
            // 
            this.btnSysHelp.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnSysHelp.BackColor = Color.Transparent;
            this.btnSysHelp.BtnGlyph = Properties.Resources.formhelp;
            this.btnSysHelp.BtnImage = null;
            this.btnSysHelp.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnSysHelp.Checked = false;
            this.btnSysHelp.CornerHighlightColor = Color.Empty;
            this.btnSysHelp.Cursor = Cursors.Hand;
            this.btnSysHelp.DialogResult = DialogResult.None;
            this.btnSysHelp.FillColor = Color.White;
            this.btnSysHelp.GlyphAlignment = WizGlyphAlignment.Center;
            this.btnSysHelp.GlyphOffsetX = 0;
            this.btnSysHelp.GlyphOffsetY = 0;
            this.btnSysHelp.HoverColor = Color.Blue;
            this.btnSysHelp.LabelOffsetX = 0;
            this.btnSysHelp.LabelOffsetY = 0;
            this.btnSysHelp.Location = new Point(741, 6);
            this.btnSysHelp.Name = "btnSysHelp";
            this.btnSysHelp.NumGlyphs = 1;
            this.btnSysHelp.PopupControl = null;
            this.btnSysHelp.PopupMenu = null;
            this.btnSysHelp.ShowCornerHighlight = false;
            this.btnSysHelp.SideTabCaption = "";
            this.btnSysHelp.Size = new Size(27, 21);
            this.btnSysHelp.SplitPopupButton = false;
            this.btnSysHelp.SuppressPopupGlyph = false;
            this.btnSysHelp.TabDown = false;
            this.btnSysHelp.TabIndex = 9;
            this.btnSysHelp.ToggleOffText = "Off";
            this.btnSysHelp.ToggleOnText = "On";
            this.btnSysHelp.Type = WizButtonType.Flat;
            this.btnSysHelp.Click += new EventHandler(this.btnSysHelp_Click);
            // 
            // btnSysMin
            // 
            this.btnSysMin.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnSysMin.BackColor = Color.Transparent;
            this.btnSysMin.BtnGlyph = ((Image)(resources.GetObject("btnSysMin.BtnGlyph")));
            this.btnSysMin.BtnImage = null;
            this.btnSysMin.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnSysMin.Checked = false;
            this.btnSysMin.CornerHighlightColor = Color.Empty;
            this.btnSysMin.Cursor = Cursors.Hand;
            this.btnSysMin.DialogResult = DialogResult.None;
            this.btnSysMin.FillColor = Color.White;
            this.btnSysMin.GlyphAlignment = WizGlyphAlignment.Center;
            this.btnSysMin.GlyphOffsetX = 0;
            this.btnSysMin.GlyphOffsetY = 0;
            this.btnSysMin.HoverColor = Color.Blue;
            this.btnSysMin.LabelOffsetX = 0;
            this.btnSysMin.LabelOffsetY = 0;
            this.btnSysMin.Location = new Point(771, 6);
            this.btnSysMin.Name = "btnSysMin";
            this.btnSysMin.NumGlyphs = 1;
            this.btnSysMin.PopupControl = null;
            this.btnSysMin.PopupMenu = null;
            this.btnSysMin.ShowCornerHighlight = false;
            this.btnSysMin.SideTabCaption = "";
            this.btnSysMin.Size = new Size(27, 21);
            this.btnSysMin.SplitPopupButton = false;
            this.btnSysMin.SuppressPopupGlyph = false;
            this.btnSysMin.TabDown = false;
            this.btnSysMin.TabIndex = 7;
            this.btnSysMin.ToggleOffText = "Off";
            this.btnSysMin.ToggleOnText = "On";
            this.btnSysMin.Type = WizButtonType.Flat;
            this.btnSysMin.Click += new EventHandler(this.btnSysMin_Click);
            // 
            // btnSysClose
            // 
            this.btnSysClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnSysClose.BackColor = Color.Transparent;
            this.btnSysClose.BtnGlyph = ((Image)(resources.GetObject("btnSysClose.BtnGlyph")));
            this.btnSysClose.BtnImage = null;
            this.btnSysClose.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnSysClose.Checked = false;
            this.btnSysClose.CornerHighlightColor = Color.Empty;
            this.btnSysClose.Cursor = Cursors.Hand;
            this.btnSysClose.DialogResult = DialogResult.None;
            this.btnSysClose.FillColor = Color.White;
            this.btnSysClose.GlyphAlignment = WizGlyphAlignment.Center;
            this.btnSysClose.GlyphOffsetX = 0;
            this.btnSysClose.GlyphOffsetY = 0;
            this.btnSysClose.HoverColor = Color.Blue;
            this.btnSysClose.LabelOffsetX = 0;
            this.btnSysClose.LabelOffsetY = 0;
            this.btnSysClose.Location = new Point(832, 6);
            this.btnSysClose.Name = "btnSysClose";
            this.btnSysClose.NumGlyphs = 1;
            this.btnSysClose.PopupControl = null;
            this.btnSysClose.PopupMenu = null;
            this.btnSysClose.ShowCornerHighlight = false;
            this.btnSysClose.SideTabCaption = "";
            this.btnSysClose.Size = new Size(55, 21);
            this.btnSysClose.SplitPopupButton = false;
            this.btnSysClose.SuppressPopupGlyph = false;
            this.btnSysClose.TabDown = false;
            this.btnSysClose.TabIndex = 6;
            this.btnSysClose.ToggleOffText = "Off";
            this.btnSysClose.ToggleOnText = "On";
            this.btnSysClose.Type = WizButtonType.Flat;
            this.btnSysClose.Click += new EventHandler(this.btnSysClose_Click);
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = Color.Transparent;
            this.pbLogo.Image = ((Image)(resources.GetObject("pbLogo.Image")));
            this.pbLogo.Location = new Point(1, 1);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new Size(24, 24);
            this.pbLogo.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbLogo.TabIndex = 3;
            this.pbLogo.TabStop = false;
            this.pbLogo.MouseDown += new MouseEventHandler(this.pbLogo_MouseDown);
            // 
            // frmWizBaseForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.DimGray;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(894, 570);
            this.Controls.Add(this.btnSysHelp);
            this.Controls.Add(this.btnSysMax);
            this.Controls.Add(this.btnSysMin);
            this.Controls.Add(this.btnSysClose);
            this.Controls.Add(this.pbLogo);
            this.DoubleBuffered = true;
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWizBaseForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmWizBaseForm";
            this.Activated += new EventHandler(this.frmWizBaseForm_Activated);
            this.Deactivate += new EventHandler(this.frmWizBaseForm_Deactivate);
            this.FormClosing += new FormClosingEventHandler(this.frmWizBaseForm_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.frmWizBaseForm_FormClosed);
            this.Load += new EventHandler(this.frmWizBaseForm_Load);
            this.KeyDown += new KeyEventHandler(this.frmWizBaseForm_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.frmWizBaseForm_KeyPress);
            this.Resize += new EventHandler(this.frmWizBaseForm_Resize);
            ((ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
