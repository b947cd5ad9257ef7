/*
 * Runs automatic nesting on a given frmNesting screen after the user picks options for drop
 * nesting, padding and rotation. Start passes the options, this form and a cancellation token to
 * PackDesignsAsync, and it locks the controls while packing runs; UpdateProgress moves the bar
 * from any thread. isPacking records whether a run is in progress, so Cancel and the close button
 * fire the token only then, before closing. A finished run closes the form with DialogResult.OK,
 * while cancellation unlocks the options for another try.
 */
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Torriro.Designer.CutPreview
{
    public class frmAutoNesting : frmWizBaseForm
    {
        frmNesting nest;
        /// <summary>
        /// One token source serves the whole form; Cancel and the close button trigger it only
        /// while isPacking is true.
        /// </summary>
        private CancellationTokenSource cancelTokenSource = new CancellationTokenSource();
        private Boolean isPacking = false;
        private IContainer components;
        private WizPanel wizPanel1;
        private WizCheckBox cbDropUtilization;
        private WizButton btnCancel;
        private WizButton btnStart;
        private ProgressBar progressBar1;
        private Label lblPadding;
        private WizUpDown2 edDropPadding;
        private WizCheckBox cbRotateDesigns;

        /// <summary>
        /// InitializeComponent must come before LoadCaptions, because LoadCaptions sets text on the
        /// controls it creates. Setting Maximum to 100 makes each UpdateProgress increment a
        /// percentage of the bar.
        /// </summary>
        public frmAutoNesting(frmNesting nestScreen)
        {
            InitializeComponent();
            LoadCaptions();
            nest = nestScreen;
            progressBar1.Maximum = 100;
        }

        private void LoadCaptions()
        {
            this.Text = Localization.GetLocaleString(30101);
            // The panel caption joins two localized strings with a space, and the first of them is
            // the form title.
            wizPanel1.Caption = Localization.GetLocaleString(30101) + " " + Localization.GetLocaleString(512);
            cbRotateDesigns.Text = Localization.GetLocaleString(517) + " " + Localization.GetLocaleString(16575);
            lblPadding.Text = Localization.GetLocaleString(1130);
            cbDropUtilization.Text = Localization.GetLocaleString(30103);
            btnCancel.Text = Localization.GetLocaleString(Localization.iCancel);
            btnStart.Text = Localization.GetLocaleString(17841);
        }

        /// <summary>
        /// AutoNest is async void and returns at its first await, so the controls lock while
        /// packing runs. On success the form closes itself.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            AutoNest(cancelTokenSource.Token);
            // If PackDesignsAsync finishes without yielding, the form has already been closed with
            // OK by the time this line runs.
            updateControls(false);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (isPacking)
            {
                cancelTokenSource.Cancel();
            }

            this.Close();
        }

        /// <summary>
        /// Cancellation of either kind unlocks the options and resets the bar. Any other exception
        /// from packing is not caught here.
        /// </summary>
        private async void AutoNest(CancellationToken ct)
        {
            // This is set before the first await so that a Cancel click during packing reaches the
            // token.
            isPacking = true;
            try
            {
                // Padding is limited to 0–0.5 and steps by 0.0625.
                await nest.PackDesignsAsync(true, cbDropUtilization.Checked, true, 1f, edDropPadding.Value, cbRotateDesigns.Checked , this, ct);
                isPacking = false;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (System.Threading.Tasks.TaskCanceledException)
            {
                isPacking = false;
                updateControls(true);
            }
            catch (OperationCanceledException)
            {
                isPacking = false;
                updateControls(true);
            }
        }

        /// <summary>
        /// false locks the options and shows the bar for a run; true restores them. The bar is
        /// reset to 0 either way.
        /// </summary>
        public void updateControls(bool enabled)
        {
            btnStart.Enabled = enabled;
            cbDropUtilization.Enabled = enabled;
            cbRotateDesigns.Enabled = enabled;
            edDropPadding.Enabled = enabled;
            progressBar1.Visible = !enabled;
            progressBar1.Value = 0;
            lblPadding.Enabled = enabled;
           
        }
        /// <summary>
        /// Lets UpdateProgress call itself again on the UI thread through Control.Invoke.
        /// </summary>
        private delegate void SetValueCallback(int value);

        /// <summary>
        /// The value is added to the bar, not assigned. With Maximum at 100, steps of 25 fill it
        /// after four calls, and the bar clamps any overshoot. Calls from other threads block on
        /// Invoke until the UI thread applies them.
        /// </summary>
        public void UpdateProgress(int value)
        {
            if (progressBar1.InvokeRequired)
            {
                SetValueCallback d = new SetValueCallback(UpdateProgress);
                this.Invoke(d, new object[] { value });
            }
            else
            {
                progressBar1.Increment(value);
                progressBar1.Update();
            }
        }

        /// <summary>
        /// Does the same as btnCancel_Click, for the title-bar close button.
        /// </summary>
        private void btnSysClose_Click(object sender, EventArgs e)
        {
            if (isPacking)
            {
                cancelTokenSource.Cancel();
            }
            this.Close();
        }

        /// <summary>
        /// Unchecking greys out the padding label and editor. After a cancelled run,
        /// updateControls(true) enables them again whatever state this box is in.
        /// </summary>
        private void cbDropUtilization_CheckedChanged(object sender, EventArgs e)
        {
            lblPadding.Enabled = cbDropUtilization.Checked;
            edDropPadding.Enabled = cbDropUtilization.Checked;
        }

        /// <summary>
        /// Editing the padding turns drop nesting back on, since padding only applies to it.
        /// </summary>
        private void edDropPadding_ValueChanged(object sender, EventArgs e)
        {
            // Setting Checked raises CheckedChanged when the box was off, and that handler enables
            // the padding controls again.
            cbDropUtilization.Checked = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The two check boxes receive components, the container that Dispose releases. The system
        /// close button is also wired to btnSysClose_Click here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAutoNesting));
            this.wizPanel1 = new WizPanel();
            this.cbRotateDesigns = new WizCheckBox(this.components);
            this.lblPadding = new Label();
            this.edDropPadding = new WizUpDown2();
            this.progressBar1 = new ProgressBar();
            this.btnCancel = new WizButton();
            this.btnStart = new WizButton();
            this.cbDropUtilization = new WizCheckBox(this.components);
            ((Control)this.wizPanel1).SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSysClose
            // 
            this.btnSysClose.DialogResult = DialogResult.Cancel;
            ((Control)this.btnSysClose).Location = new Point(439, 6);
            ((Control)this.btnSysClose).Click += new EventHandler(btnSysClose_Click);
            // 
            // btnSysMin
            // 
            ((Control)this.btnSysMin).Location = new Point(410, 39);
            // 
            // btnSysMax
            // 
            ((Control)this.btnSysMax).Location = new Point(405, 39);
            // 
            // btnSysHelp
            // 
            ((Control)this.btnSysHelp).Location = new Point(345, 39);
            // 
            // wizPanel1
            // 
            ((Control)this.wizPanel1).Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ((Control)this.wizPanel1).BackColor = Color.FromArgb(213, 210, 206);
            this.wizPanel1.Caption = "Auto-Nesting Options";
            ((Control)this.wizPanel1).Controls.Add(this.cbRotateDesigns);
            ((Control)this.wizPanel1).Controls.Add(this.lblPadding);
            ((Control)this.wizPanel1).Controls.Add(this.edDropPadding);
            ((Control)this.wizPanel1).Controls.Add(this.progressBar1);
            ((Control)this.wizPanel1).Controls.Add(this.btnCancel);
            ((Control)this.wizPanel1).Controls.Add(this.btnStart);
            ((Control)this.wizPanel1).Controls.Add(this.cbDropUtilization);
            ((Control)this.wizPanel1).Location = new Point(4, 35);
            ((Control)this.wizPanel1).Margin = new Padding(2);
            ((Control)this.wizPanel1).Name = "wizPanel1";
            ((Control)this.wizPanel1).Padding = new Padding(5, 19, 5, 5);
            this.wizPanel1.PanelType = WizPanelType.Normal;
            this.wizPanel1.Radius = 10;
            ((Control)this.wizPanel1).Size = new Size(492, 281);
            ((Control)this.wizPanel1).TabIndex = 10;
            // 
            // cbRotateDesigns
            // 
            ((Control)this.cbRotateDesigns).AutoSize = true;
            this.cbRotateDesigns.Checked = true;
            this.cbRotateDesigns.CheckState = CheckState.Checked;
            ((Control)this.cbRotateDesigns).Location = new Point(8, 81);
            ((Control)this.cbRotateDesigns).Name = "cbRotateDesigns";
            ((Control)this.cbRotateDesigns).Padding = new Padding(8, 0, 0, 0);
            ((Control)this.cbRotateDesigns).Size = new Size(240, 20);
            ((Control)this.cbRotateDesigns).TabIndex = 24;
            ((Control)this.cbRotateDesigns).Text = "Allow designs to rotate 90 degrees?";
            this.cbRotateDesigns.UseVisualStyleBackColor = true;
            // 
            // lblPadding
            // 
            this.lblPadding.AutoSize = true;
            this.lblPadding.Location = new Point(24, 45);
            this.lblPadding.Name = "lblPadding";
            this.lblPadding.Padding = new Padding(8, 0, 0, 0);
            this.lblPadding.Size = new Size(61, 16);
            this.lblPadding.TabIndex = 23;
            this.lblPadding.Text = "Padding";
            // 
            // edDropPadding
            // 
            this.edDropPadding.AltIncrement = 0.01F;
            ((Control)this.edDropPadding).BackColor = Color.FromArgb(213, 210, 206);
            this.edDropPadding.ButtonsUseParentFont = false;
            this.edDropPadding.ButtonWidth = 18;
            this.edDropPadding.CtrlIncrement = 0.25F;
            this.edDropPadding.Increment = 0.0625F;
            this.edDropPadding.IntegerOnly = false;
            ((Control)this.edDropPadding).Location = new Point(133, 43);
            this.edDropPadding.MaximumValue = 0.5F;
            this.edDropPadding.MinimumValue = 0F;
            ((Control)this.edDropPadding).Name = "edDropPadding";
            this.edDropPadding.ReadOnly = false;
            this.edDropPadding.SelectionLength = 0;
            ((Control)this.edDropPadding).Size = new Size(73, 23);
            this.edDropPadding.Style = WizUpDown2.WizUpDown2Style.Normal;
            ((Control)this.edDropPadding).TabIndex = 22;
            this.edDropPadding.Value = 0F;
            this.edDropPadding.ValueString = "0";
            this.edDropPadding.ValueChanged += new EventHandler(edDropPadding_ValueChanged);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.progressBar1.Location = new Point(27, 204);
            this.progressBar1.MarqueeAnimationSpeed = 1;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(434, 23);
            this.progressBar1.TabIndex = 11;
            this.progressBar1.Visible = false;
            // 
            // btnCancel
            // 
            ((Control)this.btnCancel).Anchor = AnchorStyles.Bottom;
            ((Control)this.btnCancel).BackColor = Color.Transparent;
            this.btnCancel.BtnGlyph = null;
            this.btnCancel.BtnImage = null;
            this.btnCancel.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnCancel.Checked = false;
            this.btnCancel.CornerHighlightColor = Color.Empty;
            ((Control)this.btnCancel).Cursor = Cursors.Hand;
            this.btnCancel.DialogResult = DialogResult.None;
            this.btnCancel.FillColor = Color.White;
            this.btnCancel.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnCancel.GlyphOffsetX = 0;
            this.btnCancel.GlyphOffsetY = 0;
            this.btnCancel.HoverColor = Color.Blue;
            this.btnCancel.LabelOffsetX = 0;
            this.btnCancel.LabelOffsetY = 0;
            ((Control)this.btnCancel).Location = new Point(267, 237);
            ((Control)this.btnCancel).Name = "btnCancel";
            this.btnCancel.NumGlyphs = 1;
            ((Control)this.btnCancel).Padding = new Padding(4, 8, 8, 8);
            this.btnCancel.PopupControl = null;
            this.btnCancel.PopupMenu = null;
            this.btnCancel.ShowCornerHighlight = false;
            this.btnCancel.SideTabCaption = "";
            ((Control)this.btnCancel).Size = new Size(113, 32);
            this.btnCancel.SplitPopupButton = false;
            this.btnCancel.SuppressPopupGlyph = false;
            this.btnCancel.TabDown = false;
            ((Control)this.btnCancel).TabIndex = 10;
            ((Control)this.btnCancel).Text = "Cancel";
            this.btnCancel.ToggleOffText = "Off";
            this.btnCancel.ToggleOnText = "On";
            this.btnCancel.Type = WizButtonType.Normal;
            ((Control)this.btnCancel).Click += new EventHandler(btnCancel_Click);
            // 
            // btnStart
            // 
            ((Control)this.btnStart).Anchor = AnchorStyles.Bottom;
            ((Control)this.btnStart).BackColor = Color.Transparent;
            this.btnStart.BtnGlyph = null;
            this.btnStart.BtnImage = null;
            this.btnStart.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnStart.Checked = false;
            this.btnStart.CornerHighlightColor = Color.Empty;
            ((Control)this.btnStart).Cursor = Cursors.Hand;
            this.btnStart.DialogResult = DialogResult.None;
            this.btnStart.FillColor = Color.FromArgb(75, 185, 88);
            ((Control)this.btnStart).Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            ((Control)this.btnStart).ForeColor = Color.White;
            this.btnStart.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnStart.GlyphOffsetX = 0;
            this.btnStart.GlyphOffsetY = 0;
            this.btnStart.HoverColor = Color.Blue;
            this.btnStart.LabelOffsetX = 0;
            this.btnStart.LabelOffsetY = 0;
            ((Control)this.btnStart).Location = new Point(111, 237);
            ((Control)this.btnStart).Name = "btnStart";
            this.btnStart.NumGlyphs = 1;
            ((Control)this.btnStart).Padding = new Padding(8, 8, 4, 8);
            this.btnStart.PopupControl = null;
            this.btnStart.PopupMenu = null;
            this.btnStart.ShowCornerHighlight = false;
            this.btnStart.SideTabCaption = "";
            ((Control)this.btnStart).Size = new Size(150, 32);
            this.btnStart.SplitPopupButton = false;
            this.btnStart.SuppressPopupGlyph = false;
            this.btnStart.TabDown = false;
            ((Control)this.btnStart).TabIndex = 9;
            ((Control)this.btnStart).Text = "Start";
            this.btnStart.ToggleOffText = "Off";
            this.btnStart.ToggleOnText = "On";
            this.btnStart.Type = WizButtonType.Normal;
            ((Control)this.btnStart).Click += new EventHandler(btnStart_Click);
            // 
            // cbDropUtilization
            // 
            ((Control)this.cbDropUtilization).AutoSize = true;
            this.cbDropUtilization.Checked = true;
            this.cbDropUtilization.CheckState = CheckState.Checked;
            ((Control)this.cbDropUtilization).Location = new Point(8, 22);
            ((Control)this.cbDropUtilization).Name = "cbDropUtilization";
            ((Control)this.cbDropUtilization).Padding = new Padding(8, 0, 0, 0);
            ((Control)this.cbDropUtilization).Size = new Size(272, 20);
            ((Control)this.cbDropUtilization).TabIndex = 1;
            ((Control)this.cbDropUtilization).Text = "Nest smaller designs within larger Drops?";
            this.cbDropUtilization.UseVisualStyleBackColor = true;
            this.cbDropUtilization.CheckedChanged += new EventHandler(cbDropUtilization_CheckedChanged);
            // 
            // frmAutoNesting
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            this.ClientSize = new Size(500, 320);
            this.Controls.Add(this.wizPanel1);
            this.DisableSysClose = true;
            this.IsResizable = false;
            this.IsShort = true;
            this.Name = "frmAutoNesting";
            this.Padding = new Padding(2, 33, 2, 2);
            this.Text = "`";
            this.UseStatus = false;
            this.Controls.SetChildIndex((Control)this.wizPanel1, 0);
            this.Controls.SetChildIndex((Control)this.btnSysClose, 0);
            this.Controls.SetChildIndex((Control)this.btnSysMin, 0);
            this.Controls.SetChildIndex((Control)this.btnSysMax, 0);
            this.Controls.SetChildIndex((Control)this.btnSysHelp, 0);
            ((Control)this.wizPanel1).ResumeLayout(false);
            ((Control)this.wizPanel1).PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
