namespace Torriro.CM
{
    partial class VendorDetails
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuOverheadType = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemPercent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDollar = new System.Windows.Forms.ToolStripMenuItem();
            this.lblCategory = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.edPrefix = new System.Windows.Forms.TextBox();
            this.edShortName = new System.Windows.Forms.TextBox();
            this.lblShortName = new System.Windows.Forms.Label();
            this.lblPrefix = new System.Windows.Forms.Label();
            this.edName = new System.Windows.Forms.TextBox();
            this.chkSubscribed = new System.Windows.Forms.CheckBox();
            this.lblName = new System.Windows.Forms.Label();
            this.cbShowSubscribed = new System.Windows.Forms.CheckBox();
            this.wizButton43 = new Torriro.Common.Controls.WizButton();
            this.wizButton44 = new Torriro.Common.Controls.WizButton();
            this.edNotes = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlFilter.SuspendLayout();
            this.menuOverheadType.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.cbShowSubscribed);
            this.pnlFilter.Location = new System.Drawing.Point(6, 459);
            this.pnlFilter.Size = new System.Drawing.Size(289, 113);
            this.pnlFilter.Controls.SetChildIndex(this.cbShowSubscribed, 0);
            // 
            // lvRecords
            // 
            this.lvRecords.Size = new System.Drawing.Size(289, 537);
            // 
            // menuOverheadType
            // 
            this.menuOverheadType.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.menuOverheadType.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.menuOverheadType.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemPercent,
            this.toolStripMenuItemDollar});
            this.menuOverheadType.Name = "menuOverheadType";
            this.menuOverheadType.ShowImageMargin = false;
            this.menuOverheadType.ShowItemToolTips = false;
            this.menuOverheadType.Size = new System.Drawing.Size(60, 48);
            // 
            // toolStripMenuItemPercent
            // 
            this.toolStripMenuItemPercent.Name = "toolStripMenuItemPercent";
            this.toolStripMenuItemPercent.Size = new System.Drawing.Size(59, 22);
            this.toolStripMenuItemPercent.Text = "%";
            this.toolStripMenuItemPercent.Click += new System.EventHandler(this.toolStripMenuItemPercent_Click);
            // 
            // toolStripMenuItemDollar
            // 
            this.toolStripMenuItemDollar.Name = "toolStripMenuItemDollar";
            this.toolStripMenuItemDollar.Size = new System.Drawing.Size(59, 22);
            this.toolStripMenuItemDollar.Text = "$";
            this.toolStripMenuItemDollar.Click += new System.EventHandler(this.toolStripMenuItemDollar_Click);
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCategory.Location = new System.Drawing.Point(1, 25);
            this.lblCategory.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(64, 16);
            this.lblCategory.TabIndex = 63;
            this.lblCategory.Text = "Category:";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.Location = new System.Drawing.Point(1, 55);
            this.lblAddress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(59, 16);
            this.lblAddress.TabIndex = 59;
            this.lblAddress.Text = "Address:";
            // 
            // edPrefix
            // 
            this.edPrefix.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edPrefix.Location = new System.Drawing.Point(400, 102);
            this.edPrefix.Name = "edPrefix";
            this.edPrefix.Size = new System.Drawing.Size(114, 23);
            this.edPrefix.TabIndex = 2;
            this.edPrefix.TextChanged += new System.EventHandler(this.PropertyChanged);
            // 
            // edShortName
            // 
            this.edShortName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edShortName.Location = new System.Drawing.Point(400, 73);
            this.edShortName.Name = "edShortName";
            this.edShortName.Size = new System.Drawing.Size(114, 23);
            this.edShortName.TabIndex = 1;
            this.edShortName.TextChanged += new System.EventHandler(this.PropertyChanged);
            // 
            // lblShortName
            // 
            this.lblShortName.AutoSize = true;
            this.lblShortName.Location = new System.Drawing.Point(310, 76);
            this.lblShortName.Name = "lblShortName";
            this.lblShortName.Size = new System.Drawing.Size(81, 16);
            this.lblShortName.TabIndex = 11;
            this.lblShortName.Text = "Short Name:";
            // 
            // lblPrefix
            // 
            this.lblPrefix.AutoSize = true;
            this.lblPrefix.Location = new System.Drawing.Point(310, 104);
            this.lblPrefix.Name = "lblPrefix";
            this.lblPrefix.Size = new System.Drawing.Size(57, 16);
            this.lblPrefix.TabIndex = 9;
            this.lblPrefix.Text = "Prefix: *";
            // 
            // edName
            // 
            this.edName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edName.Location = new System.Drawing.Point(400, 44);
            this.edName.Name = "edName";
            this.edName.Size = new System.Drawing.Size(502, 23);
            this.edName.TabIndex = 0;
            this.edName.TextChanged += new System.EventHandler(this.NamePropertyChanged);
            // 
            // chkSubscribed
            // 
            this.chkSubscribed.AutoSize = true;
            this.chkSubscribed.Location = new System.Drawing.Point(313, 153);
            this.chkSubscribed.Name = "chkSubscribed";
            this.chkSubscribed.Size = new System.Drawing.Size(90, 20);
            this.chkSubscribed.TabIndex = 3;
            this.chkSubscribed.Text = "Subscribed";
            this.chkSubscribed.UseVisualStyleBackColor = true;
            this.chkSubscribed.CheckedChanged += new System.EventHandler(this.chkSubscribed_CheckedChanged);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(309, 47);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(58, 16);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name: *";
            // 
            // cbShowSubscribed
            // 
            this.cbShowSubscribed.AutoSize = true;
            this.cbShowSubscribed.Location = new System.Drawing.Point(0, 90);
            this.cbShowSubscribed.Name = "cbShowSubscribed";
            this.cbShowSubscribed.Size = new System.Drawing.Size(155, 20);
            this.cbShowSubscribed.TabIndex = 4;
            this.cbShowSubscribed.Text = "Show Subscribed Only";
            this.cbShowSubscribed.UseVisualStyleBackColor = true;
            this.cbShowSubscribed.CheckedChanged += new System.EventHandler(this.cbShowSubscribed_CheckedChanged);
            // 
            // wizButton43
            // 
            this.wizButton43.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.wizButton43.BackColor = System.Drawing.Color.Transparent;
            this.wizButton43.BtnGlyph = null;
            this.wizButton43.BtnImage = null;
            this.wizButton43.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.wizButton43.Checked = false;
            this.wizButton43.CornerHighlightColor = System.Drawing.Color.Empty;
            this.wizButton43.Cursor = System.Windows.Forms.Cursors.Hand;
            this.wizButton43.DialogResult = System.Windows.Forms.DialogResult.None;
            this.wizButton43.FillColor = System.Drawing.Color.White;
            this.wizButton43.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.wizButton43.GlyphOffsetX = 0;
            this.wizButton43.GlyphOffsetY = 0;
            this.wizButton43.HoverColor = System.Drawing.Color.Blue;
            this.wizButton43.LabelOffsetX = 0;
            this.wizButton43.LabelOffsetY = 0;
            this.wizButton43.Location = new System.Drawing.Point(789, 665);
            this.wizButton43.Name = "wizButton43";
            this.wizButton43.NumGlyphs = 1;
            this.wizButton43.PopupControl = null;
            this.wizButton43.PopupMenu = null;
            this.wizButton43.ShowCornerHighlight = false;
            this.wizButton43.SideTabCaption = "";
            this.wizButton43.Size = new System.Drawing.Size(128, 26);
            this.wizButton43.SplitPopupButton = false;
            this.wizButton43.SuppressPopupGlyph = false;
            this.wizButton43.TabDown = false;
            this.wizButton43.TabIndex = 83;
            this.wizButton43.Text = "Revert";
            this.wizButton43.ToggleOffText = "Off";
            this.wizButton43.ToggleOnText = "On";
            this.wizButton43.Type = Torriro.Common.Controls.WizButtonType.Standard;
            // 
            // wizButton44
            // 
            this.wizButton44.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.wizButton44.BackColor = System.Drawing.Color.Transparent;
            this.wizButton44.BtnGlyph = null;
            this.wizButton44.BtnImage = null;
            this.wizButton44.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.wizButton44.Checked = false;
            this.wizButton44.CornerHighlightColor = System.Drawing.Color.Empty;
            this.wizButton44.Cursor = System.Windows.Forms.Cursors.Hand;
            this.wizButton44.DialogResult = System.Windows.Forms.DialogResult.None;
            this.wizButton44.FillColor = System.Drawing.Color.White;
            this.wizButton44.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.wizButton44.GlyphOffsetX = 0;
            this.wizButton44.GlyphOffsetY = 0;
            this.wizButton44.HoverColor = System.Drawing.Color.Blue;
            this.wizButton44.LabelOffsetX = 0;
            this.wizButton44.LabelOffsetY = 0;
            this.wizButton44.Location = new System.Drawing.Point(648, 665);
            this.wizButton44.Name = "wizButton44";
            this.wizButton44.NumGlyphs = 1;
            this.wizButton44.PopupControl = null;
            this.wizButton44.PopupMenu = null;
            this.wizButton44.ShowCornerHighlight = false;
            this.wizButton44.SideTabCaption = "";
            this.wizButton44.Size = new System.Drawing.Size(128, 26);
            this.wizButton44.SplitPopupButton = false;
            this.wizButton44.SuppressPopupGlyph = false;
            this.wizButton44.TabDown = false;
            this.wizButton44.TabIndex = 82;
            this.wizButton44.Text = "Save";
            this.wizButton44.ToggleOffText = "Off";
            this.wizButton44.ToggleOnText = "On";
            this.wizButton44.Type = Torriro.Common.Controls.WizButtonType.Standard;
            // 
            // edNotes
            // 
            this.edNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edNotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edNotes.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edNotes.Location = new System.Drawing.Point(312, 322);
            this.edNotes.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.edNotes.Multiline = true;
            this.edNotes.Name = "edNotes";
            this.edNotes.Size = new System.Drawing.Size(590, 224);
            this.edNotes.TabIndex = 17;
            this.edNotes.TextChanged += new System.EventHandler(this.PropertyChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(164)))), ((int)(((byte)(164)))));
            this.panel2.Location = new System.Drawing.Point(313, 310);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(589, 1);
            this.panel2.TabIndex = 277;
            // 
            // VendorDetails
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.edNotes);
            this.Controls.Add(this.edPrefix);
            this.Controls.Add(this.edShortName);
            this.Controls.Add(this.lblShortName);
            this.Controls.Add(this.wizButton43);
            this.Controls.Add(this.wizButton44);
            this.Controls.Add(this.lblPrefix);
            this.Controls.Add(this.edName);
            this.Controls.Add(this.chkSubscribed);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.panel2);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "VendorDetails";
            this.Load += new System.EventHandler(this.VendorDetails_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.VendorDetails_HelpRequested);
            this.Controls.SetChildIndex(this.pnlFilter, 0);
            this.Controls.SetChildIndex(this.lblRequiredFieldMsg, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.chkSubscribed, 0);
            this.Controls.SetChildIndex(this.lvRecords, 0);
            this.Controls.SetChildIndex(this.edName, 0);
            this.Controls.SetChildIndex(this.lblRecName, 0);
            this.Controls.SetChildIndex(this.lblPrefix, 0);
            this.Controls.SetChildIndex(this.wizButton44, 0);
            this.Controls.SetChildIndex(this.wizButton43, 0);
            this.Controls.SetChildIndex(this.lblShortName, 0);
            this.Controls.SetChildIndex(this.edShortName, 0);
            this.Controls.SetChildIndex(this.edPrefix, 0);
            this.Controls.SetChildIndex(this.edNotes, 0);
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.menuOverheadType.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Torriro.Common.Controls.WizButton wizButton43;
        private Torriro.Common.Controls.WizButton wizButton44;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox edName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.CheckBox chkSubscribed;
        private System.Windows.Forms.Label lblPrefix;
        private System.Windows.Forms.Label lblShortName;
        private System.Windows.Forms.TextBox edPrefix;
        private System.Windows.Forms.TextBox edShortName;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.ContextMenuStrip menuOverheadType;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPercent;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDollar;
        private System.Windows.Forms.CheckBox cbShowSubscribed;
        private System.Windows.Forms.TextBox edNotes;
        private System.Windows.Forms.Panel panel2;
    }
}
