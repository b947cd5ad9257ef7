/*
 * Shows which tools to load before cutting: a lower tool, an upper tool and an optional pen, all
 * taken from a FlexLayerSetup. The constructors store the setup values in nullable fields, and the
 * Load handler reads them to fill in labels, pictures and check box states. UpdateImage then
 * builds the head-side picture by drawing overlay images onto a background bitmap, based on those
 * check boxes. The isLoading flag is shared by Load and both CheckedChanged handlers, so that
 * changing one box in code does not set off another handler's adjustments. OK and Cancel,
 * including Return and Escape, close the form with the matching DialogResult.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Torriro.Common.Core;
using Torriro.Common.Controls;
using Torriro.Common.UI;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Designer.Business;

namespace Torriro.Designer.CutPreview
{
    /// <summary>
    /// Form that prompts the user to install the required tools when the CUT dialog occurs.
    /// </summary>
    public class frmToolChange : Torriro.Designer.UI.PushToCutForm
    {
        /// <summary>
        /// Holds only ToolType.Ninety or null, set from HasNinety; Load checks only whether it has
        /// a value.
        /// </summary>
        private ToolType? toolLower = null;
        private ToolType? toolUpper = null;
        /// <summary>
        /// When null, Load treats the upper tool number as 1.
        /// </summary>
        private int? toolUpperNum = null;
        /// <summary>
        /// Null means no pen is used: Load unchecks cbPen and hides the pen picture and labels.
        /// </summary>
        private int? toolPenNum = null;

        private IContainer components = null;
        private PictureBox pbTool;
        private Label lblLowerName;
        private WizButton btnOK;
        private WizButton btnCancel;
        private Label lblInsertCartridge;
        private PictureBox pbFlexTool;
        private CheckBox cbOff;
        private CheckBox cb45;
        private CheckBox cb90;
        private CheckBox cbPen;
        private CheckBox cbCrease;
        private Label lblUpperName;
        private Label lbl90Message;
        private Label lblMessage;
        private Label lblPenName;
        private PictureBox pbPen;
        private Label lblInsertPen;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="frmToolChange"/> class.
        /// </summary>
        public frmToolChange()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the setup values that Load reads later, so it must run before the form is shown.
        /// </summary>
        public frmToolChange(FlexLayerSetup layerSetup) : this()
        {
            toolLower = layerSetup.HasNinety ? (ToolType?)ToolType.Ninety : null;
            toolUpper = layerSetup.BevelTool;
            toolUpperNum = layerSetup.BevelToolNum;
            toolPenNum = layerSetup.PenToolNum;
        }

        /// <summary>
        /// A Pen tool replaces only the pen number and keeps the setup's bevel tool; any other tool
        /// replaces the upper tool and its number. For example, (setup, Pen, 2) sets toolPenNum to
        /// 2 and leaves toolUpper as layerSetup.BevelTool.
        /// </summary>
        public frmToolChange(FlexLayerSetup layerSetup, ToolType tool, int? toolNum) : this(layerSetup)
        {
            if (tool == ToolType.Pen)
            {
                toolPenNum = toolNum;
            }
            else
            {
                toolUpper = tool;
                toolUpperNum = toolNum;
            }
        } 

        #endregion

        #region Events

        private void frmCartridgeChange_Load(object sender, EventArgs e)
        {
            // Setting Checked below raises CheckedChanged; the flag makes those handlers return
            // early, so the image is drawn once at the end.
            isLoading = true;
            if (toolLower.HasValue)
            {
                lbl90Message.Text = Localization.GetLocaleString(60011);
            }
            else
            {
                lbl90Message.Text = Localization.GetLocaleString(60012);
            }
            cb90.Checked = toolLower.HasValue;
            int toolNumber = toolUpperNum.HasValue ? toolUpperNum.Value : 1;
            if (!toolUpper.HasValue)
            {
                lblInsertCartridge.Text = Localization.GetLocaleString(60013);
                pbTool.Image = Properties.Resources.Configs45Plus;
            }
            else
            {
                // Pen, Router and any value not listed leave the designer's default text and
                // image, with no upper check box checked.
                switch (toolUpper)
                {
                    case ToolType.Pen:
                        break;
                    case ToolType.Router:
                        break;
                    case ToolType.FullDepth:
                        {
                            lblInsertCartridge.Text = Localization.GetLocaleString(3072);
                            pbTool.Image = Properties.Resources.Configs45Plus;
                            cb45.Checked = true;
                        }
                        break;
                    case ToolType.FortyFive:
                        {
                            lblInsertCartridge.Text = Localization.GetLocaleString(3071);
                            pbTool.Image = Properties.Resources.Configs52;
                            cb45.Checked = true;
                        }
                        break;
                    case ToolType.Emboss:
                        {
                            // The string id is offset by the tool number: 1 gives 3053, 2 gives
                            // 3054 and 3 gives 3055. Only numbers 1 to 3 change the picture; other
                            // numbers keep the designer's ConfigsDeboss image.
                            lblInsertCartridge.Text = Localization.GetLocaleString(3053 + toolNumber - 1);
                            if (toolNumber == 1)
                            {
                                pbTool.Image = Properties.Resources.ConfigsDeboss;
                            }
                            else if (toolNumber == 2)
                            {
                                pbTool.Image = Properties.Resources.ConfigsDebossMed;
                            }
                            else if (toolNumber == 3)
                            {
                                pbTool.Image = Properties.Resources.ConfigsDebossThin;
                            }
                            cb45.Checked = true;
                        }
                        break;
                    // Spur also renames the upper label, and it checks cbCrease instead of cb45,
                    // which makes UpdateImage draw the crease overlay.
                    case ToolType.Spur:
                        {
                            lblUpperName.Text = Localization.GetLocaleString(18908);
                            lblInsertCartridge.Text = Localization.GetLocaleString(18909);
                            pbTool.Image = Properties.Resources.ConfigsSpur;
                            cbCrease.Checked = true;
                        }
                        break;
                }
            }
            // Reuses toolNumber for the pen. The text is "N - label", and the label is empty when
            // N is outside 1..Pens.Count: pen 2 gives "2 - " plus Pens[1].Label, while pen 0 gives
            // "0 - ".
            toolNumber = toolPenNum.HasValue ? toolPenNum.Value : 1;
            cbPen.Checked = toolPenNum.HasValue;
            pbPen.Visible = toolPenNum.HasValue;
            lblPenName.Visible = toolPenNum.HasValue;
            lblInsertPen.Visible = toolPenNum.HasValue;
            lblInsertPen.Text = toolNumber.ToString() + " - " + ((toolNumber > 0 && toolNumber <= DesignerGlobals.Defaults.Pens.Count) ? DesignerGlobals.Defaults.Pens[toolNumber - 1].Label : string.Empty);

            isLoading = false;
            UpdateImage();
        }

        /// <summary>
        /// Handles the Click event of the btnOK control.  Sets the returned dlg result to DialogResult.OK and close. 
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Handles the Click event of the btnCancel control.  Sets the returned dlg result to DialogResult.Cancel and closes. 
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Handles the KeyDown event of the form control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void frmCartridgeChange_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnOK_Click(sender, new EventArgs());
            }
            else if (e.KeyCode == Keys.Escape)
            {
                btnCancel_Click(sender, new EventArgs());
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Layers are drawn at 0,0 in order, and each one covers the ones before it. The upper slot
        /// gets the 45 overlay if cb45 is checked (this wins over crease), otherwise crease,
        /// otherwise 45_off. Then the 90 or 90_off overlay is drawn, and the pen plate and pen only
        /// when cbPen is checked.
        /// </summary>
        private void UpdateImage()
        {
            Bitmap bmp = Properties.Resources.flex_headside_background2;
            Graphics g = Graphics.FromImage(bmp);

            if (cb45.Checked)
            {
                g.DrawImage(Properties.Resources.flex_headside_45, 0, 0);
            }
            else if (cbCrease.Checked)
            {
                g.DrawImage(Properties.Resources.flex_headside_crease, 0, 0);
            }
            else
            {
                g.DrawImage(Properties.Resources.flex_headside_45_off, 0, 0);
            }

            if (cb90.Checked)
            {
                g.DrawImage(Properties.Resources.flex_headside_90, 0, 0);
            }
            else
            {
                g.DrawImage(Properties.Resources.flex_headside_90_off, 0, 0);
            }

            if (cbPen.Checked)
            {
                g.DrawImage(Properties.Resources.flex_headside_penplate_off, 0, 0);
                g.DrawImage(Properties.Resources.flex_headside_pen, 0, 0);
            }

            pbFlexTool.Image = bmp;
        }

        /// <summary>
        /// Re-entry guard used by Load and both CheckedChanged handlers while they change check
        /// boxes in code.
        /// </summary>
        private bool isLoading = false;

        /// <summary>
        /// Checking cbOff clears every tool box under the guard, so checkBox2_CheckedChanged does
        /// not uncheck cbOff again. Unchecking cbOff only redraws.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoading) return;

            if (cbOff.Checked)
            {
                isLoading = true;
                cb45.Checked = false;
                cb90.Checked = false;
                cbPen.Checked = false;
                cbCrease.Checked = false;
                isLoading = false;
            }
            UpdateImage();
        }

        /// <summary>
        /// Any checked tool box clears cbOff. cb45 and cbCrease exclude each other, and the one
        /// just checked wins: checking cb45 while cbCrease is checked clears cbCrease, and the
        /// upper slot shows the 45 overlay.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoading) return;

            isLoading = true;
            // This test reads the states from before the exclusion below, and cbOff is cleared
            // whenever any tool box is checked.
            if (cb45.Checked || cb90.Checked || cbPen.Checked || cbCrease.Checked)
            {
                cbOff.Checked = false;
            }
            if (sender == cbCrease && cbCrease.Checked)
            {
                cb45.Checked = false;
            }
            else if (sender == cb45 && cb45.Checked)
            {
                cbCrease.Checked = false;
            }
            isLoading = false;
            UpdateImage();
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the components container; the base form disposes its controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// All four tool check boxes and cbOff start hidden, so in this form their states are set
        /// only by Load. cbOff is wired to checkBox1_CheckedChanged, and the tool boxes to
        /// checkBox2_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmToolChange));
            this.pbTool = new PictureBox();
            this.lblLowerName = new Label();
            this.btnOK = new WizButton();
            this.btnCancel = new WizButton();
            this.lblInsertCartridge = new Label();
            this.pbFlexTool = new PictureBox();
            this.cbOff = new CheckBox();
            this.cb45 = new CheckBox();
            this.cb90 = new CheckBox();
            this.cbPen = new CheckBox();
            this.cbCrease = new CheckBox();
            this.lblUpperName = new Label();
            this.lbl90Message = new Label();
            this.lblMessage = new Label();
            this.lblPenName = new Label();
            this.pbPen = new PictureBox();
            this.lblInsertPen = new Label();
            ((ISupportInitialize)(this.pbTool)).BeginInit();
            ((ISupportInitialize)(this.pbFlexTool)).BeginInit();
            ((ISupportInitialize)(this.pbPen)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSysClose
            // 
            this.btnSysClose.Location = new Point(759, 6);
            // 
            // btnSysMin
            // 
            this.btnSysMin.Location = new Point(1108, 6);
            // 
            // btnSysMax
            // 
            this.btnSysMax.Location = new Point(1103, 6);
            // 
            // btnSysHelp
            // 
            this.btnSysHelp.Location = new Point(1072, 6);
            // 
            // pbTool
            // 
            this.pbTool.Image = Properties.Resources.ConfigsDeboss;
            this.pbTool.Location = new Point(594, 59);
            this.pbTool.Name = "pbTool";
            this.pbTool.Size = new Size(61, 53);
            this.pbTool.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbTool.TabIndex = 12;
            this.pbTool.TabStop = false;
            // 
            // lblLowerName
            // 
            this.lblLowerName.BackColor = Color.Transparent;
            this.lblLowerName.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblLowerName.Location = new Point(-20, 37);
            this.lblLowerName.Name = "lblLowerName";
            this.lblLowerName.Size = new Size(227, 31);
            this.lblLowerName.TabIndex = 13;
            this.lblLowerName.Text = "90 Tool";
            this.lblLowerName.TextAlign = ContentAlignment.TopRight;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom;
            this.btnOK.BackColor = Color.Transparent;
            this.btnOK.BtnGlyph = null;
            this.btnOK.BtnImage = null;
            this.btnOK.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnOK.Checked = false;
            this.btnOK.CornerHighlightColor = Color.Empty;
            this.btnOK.Cursor = Cursors.Hand;
            this.btnOK.DialogResult = DialogResult.None;
            this.btnOK.FillColor = Color.FromArgb(75, 185, 88);
            this.btnOK.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = Color.White;
            this.btnOK.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnOK.GlyphOffsetX = 0;
            this.btnOK.GlyphOffsetY = 0;
            this.btnOK.HoverColor = Color.Blue;
            this.btnOK.LabelOffsetX = 0;
            this.btnOK.LabelOffsetY = 0;
            this.btnOK.Location = new Point(274, 376);
            this.btnOK.Name = "btnOK";
            this.btnOK.NumGlyphs = 1;
            this.btnOK.PopupControl = null;
            this.btnOK.PopupMenu = null;
            this.btnOK.ShowCornerHighlight = false;
            this.btnOK.SideTabCaption = "";
            this.btnOK.Size = new Size(129, 28);
            this.btnOK.SplitPopupButton = false;
            this.btnOK.SuppressPopupGlyph = false;
            this.btnOK.TabDown = false;
            this.btnOK.TabIndex = 16;
            this.btnOK.Text = "OK";
            this.btnOK.ToggleOffText = "Off";
            this.btnOK.ToggleOnText = "On";
            this.btnOK.Type = WizButtonType.Rounded;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom;
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.BtnGlyph = null;
            this.btnCancel.BtnImage = null;
            this.btnCancel.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnCancel.Checked = false;
            this.btnCancel.CornerHighlightColor = Color.Empty;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.DialogResult = DialogResult.None;
            this.btnCancel.FillColor = Color.White;
            this.btnCancel.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnCancel.GlyphOffsetX = 0;
            this.btnCancel.GlyphOffsetY = 0;
            this.btnCancel.HoverColor = Color.Blue;
            this.btnCancel.LabelOffsetX = 0;
            this.btnCancel.LabelOffsetY = 0;
            this.btnCancel.Location = new Point(417, 376);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NumGlyphs = 1;
            this.btnCancel.PopupControl = null;
            this.btnCancel.PopupMenu = null;
            this.btnCancel.ShowCornerHighlight = false;
            this.btnCancel.SideTabCaption = "";
            this.btnCancel.Size = new Size(129, 28);
            this.btnCancel.SplitPopupButton = false;
            this.btnCancel.SuppressPopupGlyph = false;
            this.btnCancel.TabDown = false;
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ToggleOffText = "Off";
            this.btnCancel.ToggleOnText = "On";
            this.btnCancel.Type = WizButtonType.Rounded;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // lblInsertCartridge
            // 
            this.lblInsertCartridge.BackColor = Color.Transparent;
            this.lblInsertCartridge.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblInsertCartridge.Location = new Point(661, 59);
            this.lblInsertCartridge.Name = "lblInsertCartridge";
            this.lblInsertCartridge.Size = new Size(171, 53);
            this.lblInsertCartridge.TabIndex = 14;
            this.lblInsertCartridge.Text = "Insert cartridge into the cartridge holder on the Bevel Tool.";
            // 
            // pbFlexTool
            // 
            this.pbFlexTool.BackColor = Color.Transparent;
            this.pbFlexTool.BackgroundImageLayout = ImageLayout.None;
            this.pbFlexTool.Image = Properties.Resources.flex_headside_background2;
            this.pbFlexTool.Location = new Point(118, -106);
            this.pbFlexTool.Name = "pbFlexTool";
            this.pbFlexTool.Size = new Size(538, 442);
            this.pbFlexTool.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbFlexTool.TabIndex = 21;
            this.pbFlexTool.TabStop = false;
            // 
            // cbOff
            // 
            this.cbOff.AutoSize = true;
            this.cbOff.Location = new Point(17, 149);
            this.cbOff.Name = "cbOff";
            this.cbOff.Size = new Size(44, 20);
            this.cbOff.TabIndex = 22;
            this.cbOff.Text = "Off";
            this.cbOff.UseVisualStyleBackColor = true;
            this.cbOff.Visible = false;
            this.cbOff.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            // 
            // cb45
            // 
            this.cb45.AutoSize = true;
            this.cb45.Location = new Point(17, 201);
            this.cb45.Name = "cb45";
            this.cb45.Size = new Size(41, 20);
            this.cb45.TabIndex = 23;
            this.cb45.Text = "45";
            this.cb45.UseVisualStyleBackColor = true;
            this.cb45.Visible = false;
            this.cb45.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged);
            // 
            // cb90
            // 
            this.cb90.AutoSize = true;
            this.cb90.Location = new Point(17, 175);
            this.cb90.Name = "cb90";
            this.cb90.Size = new Size(41, 20);
            this.cb90.TabIndex = 24;
            this.cb90.Text = "90";
            this.cb90.UseVisualStyleBackColor = true;
            this.cb90.Visible = false;
            this.cb90.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged);
            // 
            // cbPen
            // 
            this.cbPen.AutoSize = true;
            this.cbPen.Location = new Point(17, 253);
            this.cbPen.Name = "cbPen";
            this.cbPen.Size = new Size(48, 20);
            this.cbPen.TabIndex = 25;
            this.cbPen.Text = "Pen";
            this.cbPen.UseVisualStyleBackColor = true;
            this.cbPen.Visible = false;
            this.cbPen.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged);
            // 
            // cbCrease
            // 
            this.cbCrease.AutoSize = true;
            this.cbCrease.Location = new Point(17, 227);
            this.cbCrease.Name = "cbCrease";
            this.cbCrease.Size = new Size(67, 20);
            this.cbCrease.TabIndex = 26;
            this.cbCrease.Text = "Crease";
            this.cbCrease.UseVisualStyleBackColor = true;
            this.cbCrease.Visible = false;
            this.cbCrease.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged);
            // 
            // lblUpperName
            // 
            this.lblUpperName.AutoSize = true;
            this.lblUpperName.BackColor = Color.Transparent;
            this.lblUpperName.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblUpperName.Location = new Point(590, 37);
            this.lblUpperName.Name = "lblUpperName";
            this.lblUpperName.Size = new Size(95, 19);
            this.lblUpperName.TabIndex = 27;
            this.lblUpperName.Text = "Bevel Tool";
            // 
            // lbl90Message
            // 
            this.lbl90Message.BackColor = Color.Transparent;
            this.lbl90Message.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbl90Message.Location = new Point(14, 59);
            this.lbl90Message.Name = "lbl90Message";
            this.lbl90Message.Size = new Size(193, 53);
            this.lbl90Message.TabIndex = 28;
            this.lbl90Message.Text = "Install 90 Tool into the lower tool slot.";
            this.lbl90Message.TextAlign = ContentAlignment.TopRight;
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblMessage.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Location = new Point(12, 333);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(796, 38);
            this.lblMessage.TabIndex = 29;
            this.lblMessage.Text = "Make sure the correct tools are installed as shown.";
            this.lblMessage.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblPenName
            // 
            this.lblPenName.AutoSize = true;
            this.lblPenName.BackColor = Color.Transparent;
            this.lblPenName.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblPenName.Location = new Point(590, 127);
            this.lblPenName.Name = "lblPenName";
            this.lblPenName.Size = new Size(81, 19);
            this.lblPenName.TabIndex = 32;
            this.lblPenName.Text = "Pen Tool";
            // 
            // pbPen
            // 
            this.pbPen.Image = Properties.Resources.ConfigsPen;
            this.pbPen.Location = new Point(594, 149);
            this.pbPen.Name = "pbPen";
            this.pbPen.Size = new Size(61, 53);
            this.pbPen.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbPen.TabIndex = 30;
            this.pbPen.TabStop = false;
            // 
            // lblInsertPen
            // 
            this.lblInsertPen.BackColor = Color.Transparent;
            this.lblInsertPen.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblInsertPen.Location = new Point(661, 149);
            this.lblInsertPen.Name = "lblInsertPen";
            this.lblInsertPen.Size = new Size(171, 53);
            this.lblInsertPen.TabIndex = 31;
            this.lblInsertPen.Text = "Insert cartridge into the cartridge holder on the Bevel Tool.";
            // 
            // frmToolChange
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(213, 210, 206);
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundType = default(IFSBaseFormBackground);
            this.ClientSize = new Size(820, 421);
            this.Controls.Add(this.lblPenName);
            this.Controls.Add(this.pbPen);
            this.Controls.Add(this.lblInsertPen);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lbl90Message);
            this.Controls.Add(this.lblLowerName);
            this.Controls.Add(this.lblUpperName);
            this.Controls.Add(this.cbCrease);
            this.Controls.Add(this.cbPen);
            this.Controls.Add(this.cb90);
            this.Controls.Add(this.cb45);
            this.Controls.Add(this.cbOff);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pbTool);
            this.Controls.Add(this.lblInsertCartridge);
            this.Controls.Add(this.pbFlexTool);
            this.IsResizable = false;
            this.IsShort = true;
            this.Name = "frmToolChange";
            this.Padding = new Padding(9, 37, 9, 9);
            this.Text = " FLEX Tool Setup";
            this.TopMost = true;
            this.UseMenuBar = false;
            this.UseStatus = false;
            this.Load += new EventHandler(this.frmCartridgeChange_Load);
            this.KeyDown += new KeyEventHandler(this.frmCartridgeChange_KeyDown);
            this.Controls.SetChildIndex(this.pbFlexTool, 0);
            this.Controls.SetChildIndex(this.lblInsertCartridge, 0);
            this.Controls.SetChildIndex(this.pbTool, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.cbOff, 0);
            this.Controls.SetChildIndex(this.cb45, 0);
            this.Controls.SetChildIndex(this.cb90, 0);
            this.Controls.SetChildIndex(this.cbPen, 0);
            this.Controls.SetChildIndex(this.btnSysHelp, 0);
            this.Controls.SetChildIndex(this.btnSysClose, 0);
            this.Controls.SetChildIndex(this.btnSysMin, 0);
            this.Controls.SetChildIndex(this.btnSysMax, 0);
            this.Controls.SetChildIndex(this.cbCrease, 0);
            this.Controls.SetChildIndex(this.lblUpperName, 0);
            this.Controls.SetChildIndex(this.lblLowerName, 0);
            this.Controls.SetChildIndex(this.lbl90Message, 0);
            this.Controls.SetChildIndex(this.lblMessage, 0);
            this.Controls.SetChildIndex(this.lblInsertPen, 0);
            this.Controls.SetChildIndex(this.pbPen, 0);
            this.Controls.SetChildIndex(this.lblPenName, 0);
            ((ISupportInitialize)(this.pbTool)).EndInit();
            ((ISupportInitialize)(this.pbFlexTool)).EndInit();
            ((ISupportInitialize)(this.pbPen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
