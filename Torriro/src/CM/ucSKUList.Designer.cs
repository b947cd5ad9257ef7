namespace Torriro.CM
{
    partial class ucSKUList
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
            this.txtVendorSKU = new Torriro.Common.Controls.WizTextButtonBox();
            this.lblUPC = new System.Windows.Forms.Label();
            this.lblAlternateSKU = new System.Windows.Forms.Label();
            this.lblVendorSKU = new System.Windows.Forms.Label();
            this.cbPrimarySKU = new System.Windows.Forms.ComboBox();
            this.lblPrimarySKU = new System.Windows.Forms.Label();
            this.txtAlternateSKU = new Torriro.Common.Controls.WizTextButtonBox();
            this.txtUPC = new Torriro.Common.Controls.WizTextButtonBox();
            this.SuspendLayout();
            // 
            // txtVendorSKU
            // 
            this.txtVendorSKU.AllowNonIndexedText = false;
            this.txtVendorSKU.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVendorSKU.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtVendorSKU.ButtonGlyph = null;
            this.txtVendorSKU.ButtonNumGlyphs = 1;
            this.txtVendorSKU.ButtonText = "X";
            this.txtVendorSKU.ButtonWidth = 21;
            this.txtVendorSKU.DataStorage = null;
            this.txtVendorSKU.Location = new System.Drawing.Point(111, 39);
            this.txtVendorSKU.Name = "txtVendorSKU";
            this.txtVendorSKU.ReadOnly = false;
            this.txtVendorSKU.SelectedIndex = -1;
            this.txtVendorSKU.Size = new System.Drawing.Size(130, 23);
            this.txtVendorSKU.Style = Torriro.Common.Controls.WizTextButtonBox.WizTextButtonBoxStyle.DropDown;
            this.txtVendorSKU.TabIndex = 75;
            this.txtVendorSKU.ButtonClick += new System.EventHandler(this.btnResetVendor_Click);
            this.txtVendorSKU.TextBoxTextChanged += new System.EventHandler(this.txtVendorSKU_TextChanged);
            // 
            // lblUPC
            // 
            this.lblUPC.AutoSize = true;
            this.lblUPC.Location = new System.Drawing.Point(3, 100);
            this.lblUPC.Name = "lblUPC";
            this.lblUPC.Size = new System.Drawing.Size(36, 16);
            this.lblUPC.TabIndex = 71;
            this.lblUPC.Text = "UPC:";
            // 
            // lblAlternateSKU
            // 
            this.lblAlternateSKU.AutoSize = true;
            this.lblAlternateSKU.Location = new System.Drawing.Point(3, 71);
            this.lblAlternateSKU.Name = "lblAlternateSKU";
            this.lblAlternateSKU.Size = new System.Drawing.Size(86, 16);
            this.lblAlternateSKU.TabIndex = 69;
            this.lblAlternateSKU.Text = "User Defined:";
            // 
            // lblVendorSKU
            // 
            this.lblVendorSKU.AutoSize = true;
            this.lblVendorSKU.Location = new System.Drawing.Point(3, 42);
            this.lblVendorSKU.Name = "lblVendorSKU";
            this.lblVendorSKU.Size = new System.Drawing.Size(81, 16);
            this.lblVendorSKU.TabIndex = 67;
            this.lblVendorSKU.Text = "Vendor SKU:";
            // 
            // cbPrimarySKU
            // 
            this.cbPrimarySKU.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPrimarySKU.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbPrimarySKU.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbPrimarySKU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrimarySKU.FormattingEnabled = true;
            this.cbPrimarySKU.Location = new System.Drawing.Point(111, 3);
            this.cbPrimarySKU.Name = "cbPrimarySKU";
            this.cbPrimarySKU.Size = new System.Drawing.Size(130, 24);
            this.cbPrimarySKU.TabIndex = 0;
            this.cbPrimarySKU.SelectedIndexChanged += new System.EventHandler(this.cbPrimarySKU_SelectedIndexChanged);
            // 
            // lblPrimarySKU
            // 
            this.lblPrimarySKU.AutoSize = true;
            this.lblPrimarySKU.Location = new System.Drawing.Point(3, 6);
            this.lblPrimarySKU.Name = "lblPrimarySKU";
            this.lblPrimarySKU.Size = new System.Drawing.Size(92, 16);
            this.lblPrimarySKU.TabIndex = 65;
            this.lblPrimarySKU.Text = "Primary SKU*:";
            // 
            // txtAlternateSKU
            // 
            this.txtAlternateSKU.AllowNonIndexedText = false;
            this.txtAlternateSKU.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAlternateSKU.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtAlternateSKU.ButtonGlyph = null;
            this.txtAlternateSKU.ButtonNumGlyphs = 1;
            this.txtAlternateSKU.ButtonText = "X";
            this.txtAlternateSKU.ButtonWidth = 21;
            this.txtAlternateSKU.DataStorage = null;
            this.txtAlternateSKU.Location = new System.Drawing.Point(111, 68);
            this.txtAlternateSKU.Name = "txtAlternateSKU";
            this.txtAlternateSKU.ReadOnly = false;
            this.txtAlternateSKU.SelectedIndex = -1;
            this.txtAlternateSKU.Size = new System.Drawing.Size(130, 23);
            this.txtAlternateSKU.Style = Torriro.Common.Controls.WizTextButtonBox.WizTextButtonBoxStyle.DropDown;
            this.txtAlternateSKU.TabIndex = 76;
            this.txtAlternateSKU.ButtonClick += new System.EventHandler(this.btnResetAlternate_Click);
            this.txtAlternateSKU.TextBoxTextChanged += new System.EventHandler(this.txtAlternateSKU_TextChanged);
            // 
            // txtUPC
            // 
            this.txtUPC.AllowNonIndexedText = false;
            this.txtUPC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUPC.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtUPC.ButtonGlyph = null;
            this.txtUPC.ButtonNumGlyphs = 1;
            this.txtUPC.ButtonText = "X";
            this.txtUPC.ButtonWidth = 21;
            this.txtUPC.DataStorage = null;
            this.txtUPC.Location = new System.Drawing.Point(111, 97);
            this.txtUPC.Name = "txtUPC";
            this.txtUPC.ReadOnly = false;
            this.txtUPC.SelectedIndex = -1;
            this.txtUPC.Size = new System.Drawing.Size(130, 23);
            this.txtUPC.Style = Torriro.Common.Controls.WizTextButtonBox.WizTextButtonBoxStyle.DropDown;
            this.txtUPC.TabIndex = 77;
            this.txtUPC.ButtonClick += new System.EventHandler(this.btnResetUPC_Click);
            this.txtUPC.TextBoxTextChanged += new System.EventHandler(this.txtUPC_TextChanged);
            // 
            // ucSKUList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.Controls.Add(this.txtVendorSKU);
            this.Controls.Add(this.lblPrimarySKU);
            this.Controls.Add(this.lblUPC);
            this.Controls.Add(this.txtUPC);
            this.Controls.Add(this.lblAlternateSKU);
            this.Controls.Add(this.txtAlternateSKU);
            this.Controls.Add(this.lblVendorSKU);
            this.Controls.Add(this.cbPrimarySKU);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucSKUList";
            this.Size = new System.Drawing.Size(242, 137);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label lblPrimarySKU;
        public System.Windows.Forms.ComboBox cbPrimarySKU;
        private System.Windows.Forms.Label lblUPC;
        private System.Windows.Forms.Label lblVendorSKU;
        private System.Windows.Forms.Label lblAlternateSKU;
        private Common.Controls.WizTextButtonBox txtVendorSKU;
        private Common.Controls.WizTextButtonBox txtUPC;
        internal Common.Controls.WizTextButtonBox txtAlternateSKU;
    }
}
