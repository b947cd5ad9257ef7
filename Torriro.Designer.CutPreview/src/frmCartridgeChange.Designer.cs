namespace Torriro.Designer.CutPreview
{
   partial class frmCartridgeChange
   {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCartridgeChange));
         this.pbDepthDial = new System.Windows.Forms.PictureBox();
         this.lblDepthNumber = new System.Windows.Forms.Label();
         this.pbTool = new System.Windows.Forms.PictureBox();
         this.lblInsertCartridge1 = new System.Windows.Forms.Label();
         this.lblSetDepth = new System.Windows.Forms.Label();
         this.btnOK = new Torriro.Common.Controls.WizButton();
         this.btnCancel = new Torriro.Common.Controls.WizButton();
         this.wizPanel1 = new Torriro.Common.Controls.WizPanel();
         this.wizPanel2 = new Torriro.Common.Controls.WizPanel();
         this.wizPanel3 = new Torriro.Common.Controls.WizPanel();
         this.lblInsertCartridge2 = new System.Windows.Forms.Label();
         this.pbFlexTool = new System.Windows.Forms.PictureBox();
         this.btnDepthSub = new Torriro.Common.Controls.WizButton();
         this.btnDepthAdd = new Torriro.Common.Controls.WizButton();
         ((System.ComponentModel.ISupportInitialize)(this.pbDepthDial)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.pbTool)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.pbFlexTool)).BeginInit();
         this.SuspendLayout();
         // 
         // btnSysClose
         // 
         this.btnSysClose.Location = new System.Drawing.Point(493, 6);
         // 
         // btnSysMin
         // 
         this.btnSysMin.Location = new System.Drawing.Point(842, 6);
         // 
         // btnSysMax
         // 
         this.btnSysMax.Location = new System.Drawing.Point(837, 6);
         // 
         // btnSysHelp
         // 
         this.btnSysHelp.Location = new System.Drawing.Point(806, 6);
         // 
         // pbDepthDial
         // 
         this.pbDepthDial.BackColor = System.Drawing.Color.Transparent;
         this.pbDepthDial.Image = ((System.Drawing.Image)(resources.GetObject("pbDepthDial.Image")));
         this.pbDepthDial.Location = new System.Drawing.Point(256, 40);
         this.pbDepthDial.Name = "pbDepthDial";
         this.pbDepthDial.Size = new System.Drawing.Size(324, 324);
         this.pbDepthDial.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
         this.pbDepthDial.TabIndex = 9;
         this.pbDepthDial.TabStop = false;
         // 
         // lblDepthNumber
         // 
         this.lblDepthNumber.BackColor = System.Drawing.Color.Transparent;
         this.lblDepthNumber.Font = new System.Drawing.Font("Arial", 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblDepthNumber.ForeColor = System.Drawing.Color.DarkBlue;
         this.lblDepthNumber.Location = new System.Drawing.Point(319, 113);
         this.lblDepthNumber.Name = "lblDepthNumber";
         this.lblDepthNumber.Size = new System.Drawing.Size(191, 118);
         this.lblDepthNumber.TabIndex = 11;
         this.lblDepthNumber.Text = "12";
         this.lblDepthNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // pbTool
         // 
         this.pbTool.Image = Torriro.Designer.CutPreview.Properties.Resources.ConfigsDeboss;
         this.pbTool.Location = new System.Drawing.Point(10, 41);
         this.pbTool.Name = "pbTool";
         this.pbTool.Size = new System.Drawing.Size(61, 53);
         this.pbTool.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
         this.pbTool.TabIndex = 12;
         this.pbTool.TabStop = false;
         // 
         // lblInsertCartridge1
         // 
         this.lblInsertCartridge1.BackColor = System.Drawing.Color.Transparent;
         this.lblInsertCartridge1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblInsertCartridge1.Location = new System.Drawing.Point(75, 41);
         this.lblInsertCartridge1.Name = "lblInsertCartridge1";
         this.lblInsertCartridge1.Size = new System.Drawing.Size(221, 51);
         this.lblInsertCartridge1.TabIndex = 13;
         this.lblInsertCartridge1.Text = "Insert cartridge";
         // 
         // lblSetDepth
         // 
         this.lblSetDepth.BackColor = System.Drawing.Color.Transparent;
         this.lblSetDepth.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblSetDepth.ForeColor = System.Drawing.Color.Navy;
         this.lblSetDepth.Location = new System.Drawing.Point(10, 166);
         this.lblSetDepth.Name = "lblSetDepth";
         this.lblSetDepth.Size = new System.Drawing.Size(240, 65);
         this.lblSetDepth.TabIndex = 15;
         this.lblSetDepth.Text = "Set the blade depth knob to the setting shown on the right";
         this.lblSetDepth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // btnOK
         // 
         this.btnOK.BackColor = System.Drawing.Color.Transparent;
         this.btnOK.BtnGlyph = null;
         this.btnOK.BtnImage = null;
         this.btnOK.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
         this.btnOK.Checked = false;
         this.btnOK.CornerHighlightColor = System.Drawing.Color.Empty;
         this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
         this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
         this.btnOK.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(185)))), ((int)(((byte)(88)))));
         this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnOK.ForeColor = System.Drawing.Color.White;
         this.btnOK.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
         this.btnOK.GlyphOffsetX = 0;
         this.btnOK.GlyphOffsetY = 0;
         this.btnOK.HoverColor = System.Drawing.Color.Blue;
         this.btnOK.LabelOffsetX = 0;
         this.btnOK.LabelOffsetY = 0;
         this.btnOK.Location = new System.Drawing.Point(146, 255);
         this.btnOK.Name = "btnOK";
         this.btnOK.NumGlyphs = 1;
         this.btnOK.PopupControl = null;
         this.btnOK.PopupMenu = null;
         this.btnOK.ShowCornerHighlight = false;
         this.btnOK.SideTabCaption = "";
         this.btnOK.Size = new System.Drawing.Size(129, 28);
         this.btnOK.SplitPopupButton = false;
         this.btnOK.SuppressPopupGlyph = false;
         this.btnOK.TabDown = false;
         this.btnOK.TabIndex = 16;
         this.btnOK.Text = "OK";
         this.btnOK.ToggleOffText = "Off";
         this.btnOK.ToggleOnText = "On";
         this.btnOK.Type = Torriro.Common.Controls.WizButtonType.Rounded;
         this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
         // 
         // btnCancel
         // 
         this.btnCancel.BackColor = System.Drawing.Color.Transparent;
         this.btnCancel.BtnGlyph = null;
         this.btnCancel.BtnImage = null;
         this.btnCancel.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
         this.btnCancel.Checked = false;
         this.btnCancel.CornerHighlightColor = System.Drawing.Color.Empty;
         this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
         this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
         this.btnCancel.FillColor = System.Drawing.Color.White;
         this.btnCancel.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
         this.btnCancel.GlyphOffsetX = 0;
         this.btnCancel.GlyphOffsetY = 0;
         this.btnCancel.HoverColor = System.Drawing.Color.Blue;
         this.btnCancel.LabelOffsetX = 0;
         this.btnCancel.LabelOffsetY = 0;
         this.btnCancel.Location = new System.Drawing.Point(289, 255);
         this.btnCancel.Name = "btnCancel";
         this.btnCancel.NumGlyphs = 1;
         this.btnCancel.PopupControl = null;
         this.btnCancel.PopupMenu = null;
         this.btnCancel.ShowCornerHighlight = false;
         this.btnCancel.SideTabCaption = "";
         this.btnCancel.Size = new System.Drawing.Size(129, 28);
         this.btnCancel.SplitPopupButton = false;
         this.btnCancel.SuppressPopupGlyph = false;
         this.btnCancel.TabDown = false;
         this.btnCancel.TabIndex = 17;
         this.btnCancel.Text = "Cancel";
         this.btnCancel.ToggleOffText = "Off";
         this.btnCancel.ToggleOnText = "On";
         this.btnCancel.Type = Torriro.Common.Controls.WizButtonType.Rounded;
         this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
         // 
         // wizPanel1
         // 
         this.wizPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.wizPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
         this.wizPanel1.Caption = "";
         this.wizPanel1.Location = new System.Drawing.Point(1, 290);
         this.wizPanel1.Margin = new System.Windows.Forms.Padding(2);
         this.wizPanel1.Name = "wizPanel1";
         this.wizPanel1.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
         this.wizPanel1.PanelType = Torriro.Common.Controls.WizPanelType.Plain;
         this.wizPanel1.Radius = 10;
         this.wizPanel1.Size = new System.Drawing.Size(552, 41);
         this.wizPanel1.TabIndex = 18;
         // 
         // wizPanel2
         // 
         this.wizPanel2.BackColor = System.Drawing.Color.Black;
         this.wizPanel2.Caption = "";
         this.wizPanel2.Location = new System.Drawing.Point(256, 290);
         this.wizPanel2.Margin = new System.Windows.Forms.Padding(2);
         this.wizPanel2.Name = "wizPanel2";
         this.wizPanel2.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
         this.wizPanel2.PanelType = Torriro.Common.Controls.WizPanelType.Plain;
         this.wizPanel2.Radius = 10;
         this.wizPanel2.Size = new System.Drawing.Size(232, 1);
         this.wizPanel2.TabIndex = 19;
         // 
         // wizPanel3
         // 
         this.wizPanel3.BackColor = System.Drawing.Color.Black;
         this.wizPanel3.Caption = "";
         this.wizPanel3.Location = new System.Drawing.Point(1023, 53);
         this.wizPanel3.Margin = new System.Windows.Forms.Padding(2);
         this.wizPanel3.Name = "wizPanel3";
         this.wizPanel3.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
         this.wizPanel3.PanelType = Torriro.Common.Controls.WizPanelType.Plain;
         this.wizPanel3.Radius = 10;
         this.wizPanel3.Size = new System.Drawing.Size(1, 246);
         this.wizPanel3.TabIndex = 20;
         // 
         // lblInsertCartridge2
         // 
         this.lblInsertCartridge2.BackColor = System.Drawing.Color.Transparent;
         this.lblInsertCartridge2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblInsertCartridge2.Location = new System.Drawing.Point(10, 101);
         this.lblInsertCartridge2.Name = "lblInsertCartridge2";
         this.lblInsertCartridge2.Size = new System.Drawing.Size(272, 53);
         this.lblInsertCartridge2.TabIndex = 14;
         this.lblInsertCartridge2.Text = "Insert cartridge";
         // 
         // pbFlexTool
         // 
         this.pbFlexTool.BackColor = System.Drawing.Color.Transparent;
         this.pbFlexTool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
         this.pbFlexTool.Image = ((System.Drawing.Image)(resources.GetObject("pbFlexTool.Image")));
         this.pbFlexTool.Location = new System.Drawing.Point(256, 41);
         this.pbFlexTool.Name = "pbFlexTool";
         this.pbFlexTool.Size = new System.Drawing.Size(242, 195);
         this.pbFlexTool.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
         this.pbFlexTool.TabIndex = 21;
         this.pbFlexTool.TabStop = false;
         this.pbFlexTool.Visible = false;
         // 
         // btnDepthSub
         // 
         this.btnDepthSub.BackColor = System.Drawing.Color.Transparent;
         this.btnDepthSub.BtnGlyph = null;
         this.btnDepthSub.BtnImage = null;
         this.btnDepthSub.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
         this.btnDepthSub.Checked = false;
         this.btnDepthSub.CornerHighlightColor = System.Drawing.Color.Empty;
         this.btnDepthSub.Cursor = System.Windows.Forms.Cursors.Hand;
         this.btnDepthSub.DialogResult = System.Windows.Forms.DialogResult.None;
         this.btnDepthSub.FillColor = System.Drawing.Color.White;
         this.btnDepthSub.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnDepthSub.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
         this.btnDepthSub.GlyphOffsetX = 0;
         this.btnDepthSub.GlyphOffsetY = 0;
         this.btnDepthSub.HoverColor = System.Drawing.Color.Blue;
         this.btnDepthSub.LabelOffsetX = 0;
         this.btnDepthSub.LabelOffsetY = 0;
         this.btnDepthSub.Location = new System.Drawing.Point(320, 150);
         this.btnDepthSub.Name = "btnDepthSub";
         this.btnDepthSub.NumGlyphs = 1;
         this.btnDepthSub.PopupControl = null;
         this.btnDepthSub.PopupMenu = null;
         this.btnDepthSub.ShowCornerHighlight = false;
         this.btnDepthSub.SideTabCaption = "";
         this.btnDepthSub.Size = new System.Drawing.Size(43, 50);
         this.btnDepthSub.SplitPopupButton = false;
         this.btnDepthSub.SuppressPopupGlyph = false;
         this.btnDepthSub.TabDown = false;
         this.btnDepthSub.TabIndex = 22;
         this.btnDepthSub.Text = "-";
         this.btnDepthSub.ToggleOffText = "Off";
         this.btnDepthSub.ToggleOnText = "On";
         this.btnDepthSub.Type = Torriro.Common.Controls.WizButtonType.Rounded;
         this.btnDepthSub.Visible = false;
         this.btnDepthSub.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDepthSub_MouseDown);
         // 
         // btnDepthAdd
         // 
         this.btnDepthAdd.BackColor = System.Drawing.Color.Transparent;
         this.btnDepthAdd.BtnGlyph = null;
         this.btnDepthAdd.BtnImage = null;
         this.btnDepthAdd.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
         this.btnDepthAdd.Checked = false;
         this.btnDepthAdd.CornerHighlightColor = System.Drawing.Color.Empty;
         this.btnDepthAdd.Cursor = System.Windows.Forms.Cursors.Hand;
         this.btnDepthAdd.DialogResult = System.Windows.Forms.DialogResult.None;
         this.btnDepthAdd.FillColor = System.Drawing.Color.White;
         this.btnDepthAdd.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnDepthAdd.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
         this.btnDepthAdd.GlyphOffsetX = 0;
         this.btnDepthAdd.GlyphOffsetY = 0;
         this.btnDepthAdd.HoverColor = System.Drawing.Color.Blue;
         this.btnDepthAdd.LabelOffsetX = 0;
         this.btnDepthAdd.LabelOffsetY = 0;
         this.btnDepthAdd.Location = new System.Drawing.Point(468, 150);
         this.btnDepthAdd.Name = "btnDepthAdd";
         this.btnDepthAdd.NumGlyphs = 1;
         this.btnDepthAdd.PopupControl = null;
         this.btnDepthAdd.PopupMenu = null;
         this.btnDepthAdd.ShowCornerHighlight = false;
         this.btnDepthAdd.SideTabCaption = "";
         this.btnDepthAdd.Size = new System.Drawing.Size(43, 50);
         this.btnDepthAdd.SplitPopupButton = false;
         this.btnDepthAdd.SuppressPopupGlyph = false;
         this.btnDepthAdd.TabDown = false;
         this.btnDepthAdd.TabIndex = 23;
         this.btnDepthAdd.Text = "+";
         this.btnDepthAdd.ToggleOffText = "Off";
         this.btnDepthAdd.ToggleOnText = "On";
         this.btnDepthAdd.Type = Torriro.Common.Controls.WizButtonType.Rounded;
         this.btnDepthAdd.Visible = false;
         this.btnDepthAdd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDepthAdd_MouseDown);
         // 
         // frmCartridgeChange
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.BackgroundType = Torriro.Common.UI.IFSBaseFormBackground.Standard;
         this.ClientSize = new System.Drawing.Size(554, 340);
         this.Controls.Add(this.btnDepthAdd);
         this.Controls.Add(this.btnDepthSub);
         this.Controls.Add(this.lblDepthNumber);
         this.Controls.Add(this.wizPanel3);
         this.Controls.Add(this.wizPanel2);
         this.Controls.Add(this.btnCancel);
         this.Controls.Add(this.btnOK);
         this.Controls.Add(this.lblSetDepth);
         this.Controls.Add(this.lblInsertCartridge1);
         this.Controls.Add(this.pbTool);
         this.Controls.Add(this.wizPanel1);
         this.Controls.Add(this.pbDepthDial);
         this.Controls.Add(this.pbFlexTool);
         this.Controls.Add(this.lblInsertCartridge2);
         this.IsResizable = false;
         this.IsShort = true;
         this.Name = "frmCartridgeChange";
         this.Padding = new System.Windows.Forms.Padding(9, 37, 9, 9);
         this.Text = " ";
         this.UseMenuBar = false;
         this.UseStatus = false;
         this.Load += new System.EventHandler(this.frmCartridgeChange_Load);
         this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCartridgeChange_KeyDown);
         this.Controls.SetChildIndex(this.lblInsertCartridge2, 0);
         this.Controls.SetChildIndex(this.pbFlexTool, 0);
         this.Controls.SetChildIndex(this.pbDepthDial, 0);
         this.Controls.SetChildIndex(this.wizPanel1, 0);
         this.Controls.SetChildIndex(this.pbTool, 0);
         this.Controls.SetChildIndex(this.lblInsertCartridge1, 0);
         this.Controls.SetChildIndex(this.lblSetDepth, 0);
         this.Controls.SetChildIndex(this.btnOK, 0);
         this.Controls.SetChildIndex(this.btnCancel, 0);
         this.Controls.SetChildIndex(this.wizPanel2, 0);
         this.Controls.SetChildIndex(this.wizPanel3, 0);
         this.Controls.SetChildIndex(this.btnSysHelp, 0);
         this.Controls.SetChildIndex(this.btnSysClose, 0);
         this.Controls.SetChildIndex(this.btnSysMin, 0);
         this.Controls.SetChildIndex(this.btnSysMax, 0);
         this.Controls.SetChildIndex(this.lblDepthNumber, 0);
         this.Controls.SetChildIndex(this.btnDepthSub, 0);
         this.Controls.SetChildIndex(this.btnDepthAdd, 0);
         ((System.ComponentModel.ISupportInitialize)(this.pbDepthDial)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.pbTool)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.pbFlexTool)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.PictureBox pbDepthDial;
      private System.Windows.Forms.Label lblDepthNumber;
      private System.Windows.Forms.PictureBox pbTool;
      private System.Windows.Forms.Label lblInsertCartridge1;
      private System.Windows.Forms.Label lblSetDepth;
      private Torriro.Common.Controls.WizButton btnOK;
      private Torriro.Common.Controls.WizButton btnCancel;
      private Torriro.Common.Controls.WizPanel wizPanel1;
      private Torriro.Common.Controls.WizPanel wizPanel2;
      private Torriro.Common.Controls.WizPanel wizPanel3;
      private System.Windows.Forms.Label lblInsertCartridge2;
      private System.Windows.Forms.PictureBox pbFlexTool;
      private Torriro.Common.Controls.WizButton btnDepthSub;
      private Torriro.Common.Controls.WizButton btnDepthAdd;
   }
}
