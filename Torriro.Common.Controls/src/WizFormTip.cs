/*
 * A borderless, semi-transparent, topmost form that shows one shared tooltip built from an XML
 * string: a title, four text lines and an optional thumbnail. Callers use the static ShowToolTip.
 * On first use it creates the single instance, hooks the parent control's Leave, MouseLeave and
 * MouseMove events, and stores the data and position. If the window is already visible it renders
 * at once; otherwise it starts a half-second timer. The timer tick clears the labels, parses the
 * XML, positions the window and shows it without activation. Leaving the parent, or passing empty
 * data, closes the instance and clears the static field.
 */
namespace Torriro.Common.Controls;

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class WizFormTip : Form
{
    #region Public variables

    /// <summary>
    /// return true if the tooltip window is showing
    /// </summary>
    public static bool Showing
    {
        // This tests whether the shared instance exists, not the form's Visible flag, so it is
        // already true during the timer delay.
        get { return tooltip != null; }
    }

    #endregion

    #region Constructor

    public WizFormTip()
        : base()
    {
        InitializeComponent();
    }
    #endregion

    #region Public methods
    /// <summary>
    /// Show the tooltip at the location given using the xml formatted string specified
    /// </summary>
    /// <param name="x">x position of the parent window's client rectangle</param>
    /// <param name="y">y position of the parent window's client rectangle</param>
    /// <param name="parent">the parent object which is making the request</param>
    /// <param name="data">the xml formatted string</param>
    /// 
    public static void ShowToolTip(int x, int y, Control parent, string data, Image toolTipImage)
    {
        // Null or empty data is a hide request: the instance is closed, the static reference is
        // cleared and the pending timer is stopped. With no instance it does nothing.
        if (string.IsNullOrEmpty(data))
        {
            if (tooltip != null)
            {
                tooltip.Close();
                tooltip = null;
                tooltipTimer.Stop();
            }
            return;
        }

        // Handlers are hooked only when a new instance is created. A later call with another
        // parent updates the parent field, but the handlers stay on the control recorded in
        // subscribedParent, which Dispose unhooks through DetachParent.
        if (tooltip == null)
        {
            tooltip = new WizFormTip();
            parent.Leave += new EventHandler(tooltip.parent_Leave);
            parent.MouseLeave += new EventHandler(tooltip.parent_Leave);
            parent.MouseMove += new MouseEventHandler(tooltip.parent_MouseMove);
            tooltip.subscribedParent = parent;
        }

        // These fields are overwritten on every call, so the latest request is the one the timer
        // renders.
        tooltip.data = data;
        tooltip.parent = parent;
        tooltip.toolTipImage = toolTipImage;
        tooltip.startPosX = x;
        tooltip.startPosY = y;

        // The Tag serves as a one-time setup flag on the shared timer, so the Tick handler is
        // attached only once.
        if (tooltipTimer.Tag == null)
        {
            tooltipTimer.Tick += new EventHandler(tooltipTimer_Tick);
            tooltipTimer.Interval = 500;//half a second
            tooltipTimer.Tag = "init";
        }

        // Stopping and later restarting resets the countdown, so repeated calls push the first
        // appearance to 500 ms after the last call.
        if (tooltipTimer.Enabled)
            tooltipTimer.Stop();

        //no delay after the first time
        if (tooltip.Visible)
        {
            // Once the window is visible, content and position are refreshed synchronously by
            // calling the tick handler directly.
            tooltipTimer_Tick(tooltip, EventArgs.Empty);
            return;
        }

        //start the timer
        tooltipTimer.Start();
    }

    /// <summary>
    /// Renders the stored request on the shared instance. Any exception, such as malformed XML
    /// rejected by LoadXml, is swallowed.
    /// </summary>
    private static void tooltipTimer_Tick(object sender, EventArgs e)
    {
        try
        {
            tooltipTimer.Stop();

            tooltip.Reset();
            tooltip.ProcessData(tooltip.data);

            // With a parent, the stored coordinates are treated as client coordinates and
            // converted to screen; without one, they are used as screen coordinates.
            if (tooltip.parent != null)
            {
                tooltip.SetLocation(tooltip.startPosX, tooltip.startPosY);
            }
            else
            {
                tooltip.SetBounds(tooltip.startPosX, tooltip.startPosY, tooltip.Width, tooltip.Height);
            }

            // Shown through Win32 instead of Show so the window goes topmost without taking
            // activation.
            ShowInactiveTopmost(tooltip);
            tooltip.FocusParentForm(tooltip.parent);
        }
        catch (Exception)
        {

        }
    }

    /// <summary>
    /// The offsets place the window just below and right of the point: client point (100,40) on a
    /// parent whose client origin is at screen (300,200) gives bounds at (405,242).
    /// </summary>
    private void SetLocation(int x, int y)
    {
        if (parent == null)
            return;
        Point ControlPoint = parent.PointToScreen(new Point(x, y));
        SetBounds(ControlPoint.X + 5, ControlPoint.Y + 2, Width, Height);
        Invalidate();
    }

    #endregion

    #region Event handlers
    /// <summary>
    /// Each mouse move over the hooked control repositions the window at the cursor without
    /// reparsing the data.
    /// </summary>
    private void parent_MouseMove(object sender, MouseEventArgs e)
    {
        SetLocation(e.X, e.Y);
    }

    /// <summary>
    /// Closing drops the shared instance, so the next ShowToolTip builds a new form and hooks
    /// events again.
    /// </summary>
    private void parent_Leave(object sender, EventArgs e)
    {
        if (tooltip != null)
        {
            tooltip.Close();
            tooltip = null;
        }
    }

    /// <summary>
    /// Clears the previous request's values so that elements missing from the new XML show blank
    /// instead of stale text.
    /// </summary>
    private void Reset()
    {
        pbThumbnail.BackgroundImage = null;
        lblTitle.Text = string.Empty;
        label1.Text = string.Empty;
        label2.Text = string.Empty;
        label3.Text = string.Empty;
        label4.Text = string.Empty;
    }

    /// <summary>
    /// focus the parent form
    /// </summary>
    /// <param name="control">the control that the mouse/key events occur on</param>
    private void FocusParentForm(Control control)
    {
        // Walks the Parent chain to the outermost ancestor. The control itself is never a
        // candidate, so a control with no parent leads to nothing being focused.
        Control ctrlTemp = control.Parent;
        Control ctrlParent = null;

        while (ctrlTemp != null)
        {
            ctrlParent = ctrlTemp;
            ctrlTemp = ctrlTemp.Parent;
        }

        // Only a root that is a Form receives focus; any other root is ignored.
        if (ctrlParent != null && ctrlParent is Form)
        {
            ctrlParent.Focus();
        }
        else
        {
            ctrlParent = null;
        }

    }

    /// <summary>
    /// Parse the xml data which contains the information for the tooltip
    /// </summary>
    /// <param name="data">The uxml formatted string to parse</param>
    /// 
    private void ProcessData(string data)
    {
        // Only direct children of the root element are read. Unknown names are ignored, and a
        // repeated name overwrites the earlier value.
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(data);

        XmlElement chartElement = xmlDoc.DocumentElement;
        int lLeft = lblTitle.Left;

        foreach (XmlNode node in chartElement.ChildNodes)
        {
            switch (node.Name)
            {
                case "Ticket":
                case "Entity":
                        entityID = Framework.ToGuid(Xml.GetXMLValue(node));
                        break;
                case "Title":
                    lblTitle.Text = Xml.GetXMLValue(node);
                    break;
                case "Label1":
                    label1.Text = Xml.GetXMLValue(node);
                    break;
                case "Label2":
                    label2.Text = Xml.GetXMLValue(node);
                    break;
                case "Label3":
                    label3.Text = Xml.GetXMLValue(node);
                    break;
                case "Label4":
                    // Only Label4 is passed through UnEscapeXml after GetXMLValue.
                    label4.Text = Xml.UnEscapeXml(Xml.GetXMLValue(node));
                    break;
            }
        }

        // With an image, the text column starts 16 px right of the thumbnail: its Right of 109
        // within the panel gives lLeft = 125. Without one, lLeft is 9.
        if (toolTipImage != null)
        {
            lLeft = pbThumbnail.Right + 16;
            pbThumbnail.BackgroundImage = toolTipImage;
        }
        else
        {
            lLeft = 9;
        }

        picWorking.Visible = false;

        lblTitle.Left = lLeft;
        label1.Left = lLeft;
        label2.Left = lLeft;
        label3.Left = lLeft;
        label4.Left = lLeft;

        // The width comes from the widest of the title and label1 to label3, with a floor of 150.
        // label4 is left out because it is not auto-sized and is anchored on all sides, so it
        // stretches with the form. For example, with lLeft 9 and a widest right edge of 200, Width
        // = 9 + 200 + 9 = 218.
        int max = Math.Max(Math.Max(Math.Max(Math.Max(lblTitle.Right, label1.Right), label2.Right), label3.Right), 150);

        Width = lblTitle.Left + max + 9;
    }

    #endregion

    #region private
    /// <summary>
    /// The xml string of information
    /// </summary>
    private string data = string.Empty;

    /// <summary>
    /// This is the control whose client coordinates the position is relative to; every ShowToolTip
    /// call replaces it.
    /// </summary>
    private System.Windows.Forms.Control parent = null;

    /// <summary>
    /// The control whose events this instance handles
    /// </summary>
    private System.Windows.Forms.Control subscribedParent = null;

    /// <summary>
    /// Removing a handler with a new delegate matches it by target and method, so these undo the
    /// subscriptions made in ShowToolTip.
    /// </summary>
    private void DetachParent()
    {
        if (subscribedParent == null)
            return;
        subscribedParent.Leave -= new EventHandler(parent_Leave);
        subscribedParent.MouseLeave -= new EventHandler(parent_Leave);
        subscribedParent.MouseMove -= new MouseEventHandler(parent_MouseMove);
        subscribedParent = null;
    }

    private Image toolTipImage = null;

    private Guid? entityID = null;

    /// <summary>
    /// Coordinates from the latest request, used when the timer fires.
    /// </summary>
    private int startPosX = 0, startPosY = 0;

    /// <summary>
    /// The current instance this singleton of the tool tip
    /// </summary>
    private static WizFormTip tooltip = null;

    /// <summary>
    /// Timer used for the hovering effect
    /// </summary>
    private static Timer tooltipTimer = new Timer();


    private const int HWND_TOPMOST = -1;

    /// <summary>
    /// The handle is declared as int, and ShowInactiveTopmost converts the form's handle with
    /// ToInt32.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
    private static extern bool SetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

    [DllImport("user32.dll", EntryPoint = "ShowWindow")]
    private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

    private const uint SWP_NOACTIVATE = 0x0010;
    private const int SW_SHOWNOACTIVATE = 4;
    /// <summary>
    /// Class style bit added in CreateParams; it takes effect when the window handle is created.
    /// </summary>
    private const int CS_DROPSHADOW = 0x00020000;

    private System.Windows.Forms.PictureBox pbThumbnail;
    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.PictureBox picWorking;
    private System.ComponentModel.BackgroundWorker bwViewTicketWorker;
    private System.Windows.Forms.Panel panel1;
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// We want a drop shadow around out tooltip window, so add it into the create params
    /// </summary>
    protected override System.Windows.Forms.CreateParams CreateParams
    {
        get
        {
            System.Windows.Forms.CreateParams cp = base.CreateParams;
            // Keeps the base parameters and only adds the shadow bit to the class style.
            cp.ClassStyle |= CS_DROPSHADOW;
            return cp;
        }
    }

    #endregion

    #region Private methods
    /// <summary>
    /// Draws the border around the tootip window
    /// </summary>
    private void WizFormTip_Paint(object sender, PaintEventArgs e)
    {
        // Fills with the Info system color, then draws a one-pixel black border. Width - 1 and
        // Height - 1 are needed because DrawRectangle covers one extra pixel on each axis.
        e.Graphics.FillRectangle(new SolidBrush(SystemColors.Info), ClientRectangle);
        e.Graphics.DrawRectangle(Pens.Black, new Rectangle(0, 0, Width - 1, Height - 1));
    }

    /// <summary>
    /// Clears the thumbnail image while a tooltip is showing.
    /// </summary>
    private void bwViewTicketWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        // Acts only while a shared instance exists; any exception is swallowed.
        try
        {
            if (tooltip != null)
            {

                Image im = null;
                pbThumbnail.BackgroundImage = im;
            }
        }
        catch
        {
        }
    }

    private void bwViewTicketWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // Hides the busy indicator once the worker finishes.
        picWorking.Visible = false;
    }

    /// <summary>
    /// Show form in the topmost order without activating it
    /// </summary>
    private static void ShowInactiveTopmost(Form frm)
    {
        // ShowWindow with SW_SHOWNOACTIVATE displays the window without activating it.
        // SetWindowPos with HWND_TOPMOST then raises it above non-topmost windows, keeping its
        // current bounds and again not activating it.
        ShowWindow(frm.Handle, SW_SHOWNOACTIVATE);
        SetWindowPos(frm.Handle.ToInt32(), HWND_TOPMOST, frm.Left, frm.Top, frm.Width, frm.Height, SWP_NOACTIVATE);
    }
    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // DetachParent runs before the components are released, so the parent control stops
        // calling into this disposed form.
        if (disposing)
        {
            DetachParent();
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizFormTip));
            pbThumbnail = new PictureBox();
            lblTitle = new Label();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            picWorking = new PictureBox();
            bwViewTicketWorker = new System.ComponentModel.BackgroundWorker();
            panel1 = new Panel();
            ((ISupportInitialize)pbThumbnail).BeginInit();
            ((ISupportInitialize)picWorking).BeginInit();
            panel1.SuspendLayout();
            SuspendLayout();
            // pbThumbnail
            // 
            pbThumbnail.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left));
            pbThumbnail.BackColor = System.Drawing.Color.White;
            pbThumbnail.BackgroundImageLayout = ImageLayout.Zoom;
            pbThumbnail.Location = new System.Drawing.Point(0, 0);
            pbThumbnail.Margin = new Padding(0);
            pbThumbnail.Name = "pbThumbnail";
            pbThumbnail.Size = new System.Drawing.Size(109, 84);
            pbThumbnail.TabIndex = 0;
            pbThumbnail.TabStop = false;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTitle.Location = new System.Drawing.Point(122, 9);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(45, 13);
            lblTitle.TabIndex = 1;
            lblTitle.Text = "lblTitle";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(122, 25);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(35, 13);
            label1.TabIndex = 2;
            label1.Text = "label1";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(122, 38);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(35, 13);
            label2.TabIndex = 3;
            label2.Text = "label2";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(122, 51);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(35, 13);
            label3.TabIndex = 4;
            label3.Text = "label3";
            // 
            // label4
            // 
            label4.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            label4.Location = new System.Drawing.Point(122, 64);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(443, 29);
            label4.TabIndex = 5;
            label4.Text = "label4";
            // 
            // picWorking
            // 
            picWorking.BackColor = System.Drawing.Color.White;
            picWorking.Image = ((System.Drawing.Image)(resources.GetObject("picWorking.Image")));
            picWorking.Location = new System.Drawing.Point(46, 34);
            picWorking.Name = "picWorking";
            picWorking.Size = new System.Drawing.Size(16, 16);
            picWorking.SizeMode = PictureBoxSizeMode.AutoSize;
            picWorking.TabIndex = 46;
            picWorking.TabStop = false;
            // 
            // bwViewTicketWorker
            // 
            bwViewTicketWorker.WorkerSupportsCancellation = true;
            bwViewTicketWorker.DoWork += new DoWorkEventHandler(bwViewTicketWorker_DoWork);
            bwViewTicketWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwViewTicketWorker_RunWorkerCompleted);
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.Silver;
            panel1.Controls.Add(picWorking);
            panel1.Controls.Add(pbThumbnail);
            panel1.Location = new System.Drawing.Point(9, 9);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(109, 84);
            panel1.TabIndex = 47;
            // 
            // WizFormTip
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = System.Drawing.SystemColors.Info;
            ClientSize = new System.Drawing.Size(577, 102);
            ControlBox = false;
            Controls.Add(panel1);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(lblTitle);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WizFormTip";
            Opacity = 0.9D;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "WizFormTip";
            TopMost = true;
            Paint += new PaintEventHandler(WizFormTip_Paint);
            ((ISupportInitialize)pbThumbnail).EndInit();
            ((ISupportInitialize)picWorking).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    #endregion
}
