using Torriro.Common.Controls;
namespace Torriro.Designer.Trace
{
    public partial class ucTracePropertiesSpline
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
            this.gbSpline = new WizGroupBox();
            this.txtLayer = new WizTextBox();
            this.lblLayer = new System.Windows.Forms.Label();
            this.txtBevelType = new WizTextBox();
            this.lblBevelType = new System.Windows.Forms.Label();
            this.edMid2YPos = new WizUpDown2();
            this.lblMid2YPos = new System.Windows.Forms.Label();
            this.lblMid2XPos = new System.Windows.Forms.Label();
            this.edMid2XPos = new WizUpDown2();
            this.edMid1YPos = new WizUpDown2();
            this.lblMid1YPos = new System.Windows.Forms.Label();
            this.lblMid1XPos = new System.Windows.Forms.Label();
            this.edMid1XPos = new WizUpDown2();
            this.edEndYPos = new WizUpDown2();
            this.lblEndYPos = new System.Windows.Forms.Label();
            this.lblEndXPos = new System.Windows.Forms.Label();
            this.edEndXPos = new WizUpDown2();
            this.edStartYPos = new WizUpDown2();
            this.lblStartYPos = new System.Windows.Forms.Label();
            this.lblStartXPos = new System.Windows.Forms.Label();
            this.edStartXPos = new WizUpDown2();
            this.gbSpline.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSpline
            // 
            this.gbSpline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSpline.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.gbSpline.Controls.Add(this.txtLayer);
            this.gbSpline.Controls.Add(this.lblLayer);
            this.gbSpline.Controls.Add(this.txtBevelType);
            this.gbSpline.Controls.Add(this.lblBevelType);
            this.gbSpline.Controls.Add(this.edMid2YPos);
            this.gbSpline.Controls.Add(this.lblMid2YPos);
            this.gbSpline.Controls.Add(this.lblMid2XPos);
            this.gbSpline.Controls.Add(this.edMid2XPos);
            this.gbSpline.Controls.Add(this.edMid1YPos);
            this.gbSpline.Controls.Add(this.lblMid1YPos);
            this.gbSpline.Controls.Add(this.lblMid1XPos);
            this.gbSpline.Controls.Add(this.edMid1XPos);
            this.gbSpline.Controls.Add(this.edEndYPos);
            this.gbSpline.Controls.Add(this.lblEndYPos);
            this.gbSpline.Controls.Add(this.lblEndXPos);
            this.gbSpline.Controls.Add(this.edEndXPos);
            this.gbSpline.Controls.Add(this.edStartYPos);
            this.gbSpline.Controls.Add(this.lblStartYPos);
            this.gbSpline.Controls.Add(this.lblStartXPos);
            this.gbSpline.Controls.Add(this.edStartXPos);
            this.gbSpline.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbSpline.ForeColor = System.Drawing.Color.Black;
            this.gbSpline.Location = new System.Drawing.Point(5, 2);
            this.gbSpline.Name = "gbSpline";
            this.gbSpline.Size = new System.Drawing.Size(180, 281);
            this.gbSpline.Style = WizGroupBox.WizGroupBoxStyle.OutlineWithCaption;
            this.gbSpline.TabIndex = 109;
            this.gbSpline.TabStop = false;
            this.gbSpline.Text = "Spline:";
            // 
            // txtLayer
            // 
            this.txtLayer.AllowNonIndexedText = false;
            this.txtLayer.BackColor = System.Drawing.SystemColors.Control;
            this.txtLayer.CueText = null;
            this.txtLayer.DataStorage = null;
            this.txtLayer.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.txtLayer.Location = new System.Drawing.Point(137, 221);
            this.txtLayer.Name = "txtLayer";
            this.txtLayer.ReadOnly = true;
            this.txtLayer.SelectedIndex = -1;
            this.txtLayer.Size = new System.Drawing.Size(43, 23);
            this.txtLayer.TabIndex = 10;
            // 
            // lblLayer
            // 
            this.lblLayer.AutoSize = true;
            this.lblLayer.Location = new System.Drawing.Point(135, 203);
            this.lblLayer.Name = "lblLayer";
            this.lblLayer.Size = new System.Drawing.Size(43, 16);
            this.lblLayer.TabIndex = 145;
            this.lblLayer.Text = "Layer:";
            // 
            // txtBevelType
            // 
            this.txtBevelType.AllowNonIndexedText = false;
            this.txtBevelType.BackColor = System.Drawing.SystemColors.Control;
            this.txtBevelType.CueText = null;
            this.txtBevelType.DataStorage = null;
            this.txtBevelType.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.txtBevelType.Location = new System.Drawing.Point(2, 221);
            this.txtBevelType.Name = "txtBevelType";
            this.txtBevelType.ReadOnly = true;
            this.txtBevelType.SelectedIndex = -1;
            this.txtBevelType.Size = new System.Drawing.Size(129, 23);
            this.txtBevelType.TabIndex = 9;
            // 
            // lblBevelType
            // 
            this.lblBevelType.AutoSize = true;
            this.lblBevelType.Location = new System.Drawing.Point(0, 203);
            this.lblBevelType.Name = "lblBevelType";
            this.lblBevelType.Size = new System.Drawing.Size(74, 16);
            this.lblBevelType.TabIndex = 143;
            this.lblBevelType.Text = "Bevel Type:";
            // 
            // edMid2YPos
            // 
            this.edMid2YPos.AltIncrement = 0.01F;
            this.edMid2YPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edMid2YPos.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edMid2YPos.ButtonsOnly = false;
            this.edMid2YPos.ButtonsUseParentFont = false;
            this.edMid2YPos.ButtonWidth = 18;
            this.edMid2YPos.CtrlIncrement = 0.0625F;
            this.edMid2YPos.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edMid2YPos.Increment = 0.0625F;
            this.edMid2YPos.IntegerOnly = false;
            this.edMid2YPos.Location = new System.Drawing.Point(94, 131);
            this.edMid2YPos.Margin = new System.Windows.Forms.Padding(4);
            this.edMid2YPos.MaximumValue = 9999F;
            this.edMid2YPos.MinimumValue = -9999F;
            this.edMid2YPos.Name = "edMid2YPos";
            this.edMid2YPos.ReadOnly = false;
            this.edMid2YPos.SelectionLength = 0;
            this.edMid2YPos.Size = new System.Drawing.Size(86, 23);
            this.edMid2YPos.Style = WizUpDown2.WizUpDown2Style.OutlineWithCaption;
            this.edMid2YPos.TabIndex = 6;
            this.edMid2YPos.Tag = "2";
            this.edMid2YPos.Value = 0F;
            this.edMid2YPos.ValueString = "0";
            this.edMid2YPos.ValueChanged += new System.EventHandler(this.Properties_Changed);
            // 
            // lblMid2YPos
            // 
            this.lblMid2YPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMid2YPos.AutoSize = true;
            this.lblMid2YPos.Location = new System.Drawing.Point(92, 113);
            this.lblMid2YPos.Name = "lblMid2YPos";
            this.lblMid2YPos.Size = new System.Drawing.Size(54, 16);
            this.lblMid2YPos.TabIndex = 132;
            this.lblMid2YPos.Text = "Mid 2 Y:";
            // 
            // lblMid2XPos
            // 
            this.lblMid2XPos.AutoSize = true;
            this.lblMid2XPos.Location = new System.Drawing.Point(0, 113);
            this.lblMid2XPos.Name = "lblMid2XPos";
            this.lblMid2XPos.Size = new System.Drawing.Size(55, 16);
            this.lblMid2XPos.TabIndex = 131;
            this.lblMid2XPos.Text = "Mid 2 X:";
            // 
            // edMid2XPos
            // 
            this.edMid2XPos.AltIncrement = 0.01F;
            this.edMid2XPos.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edMid2XPos.ButtonsOnly = false;
            this.edMid2XPos.ButtonsUseParentFont = false;
            this.edMid2XPos.ButtonWidth = 18;
            this.edMid2XPos.CtrlIncrement = 0.0625F;
            this.edMid2XPos.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edMid2XPos.Increment = 0.0625F;
            this.edMid2XPos.IntegerOnly = false;
            this.edMid2XPos.Location = new System.Drawing.Point(2, 131);
            this.edMid2XPos.Margin = new System.Windows.Forms.Padding(4);
            this.edMid2XPos.MaximumValue = 9999F;
            this.edMid2XPos.MinimumValue = -9999F;
            this.edMid2XPos.Name = "edMid2XPos";
            this.edMid2XPos.ReadOnly = false;
            this.edMid2XPos.SelectionLength = 0;
            this.edMid2XPos.Size = new System.Drawing.Size(86, 23);
            this.edMid2XPos.Style = WizUpDown2.WizUpDown2Style.OutlineWithCaption;
            this.edMid2XPos.TabIndex = 5;
            this.edMid2XPos.Tag = "1";
            this.edMid2XPos.Value = 0F;
            this.edMid2XPos.ValueString = "0";
            this.edMid2XPos.ValueChanged += new System.EventHandler(this.Properties_Changed);
            // 
            // edMid1YPos
            // 
            this.edMid1YPos.AltIncrement = 0.01F;
            this.edMid1YPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edMid1YPos.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edMid1YPos.ButtonsOnly = false;
            this.edMid1YPos.ButtonsUseParentFont = false;
            this.edMid1YPos.ButtonWidth = 18;
            this.edMid1YPos.CtrlIncrement = 0.0625F;
            this.edMid1YPos.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edMid1YPos.Increment = 0.0625F;
            this.edMid1YPos.IntegerOnly = false;
            this.edMid1YPos.Location = new System.Drawing.Point(94, 86);
            this.edMid1YPos.Margin = new System.Windows.Forms.Padding(4);
            this.edMid1YPos.MaximumValue = 9999F;
            this.edMid1YPos.MinimumValue = -9999F;
            this.edMid1YPos.Name = "edMid1YPos";
            this.edMid1YPos.ReadOnly = false;
            this.edMid1YPos.SelectionLength = 0;
            this.edMid1YPos.Size = new System.Drawing.Size(86, 23);
            this.edMid1YPos.Style = WizUpDown2.WizUpDown2Style.OutlineWithCaption;
            this.edMid1YPos.TabIndex = 4;
            this.edMid1YPos.Tag = "2";
            this.edMid1YPos.Value = 0F;
            this.edMid1YPos.ValueString = "0";
            this.edMid1YPos.ValueChanged += new System.EventHandler(this.Properties_Changed);
            // 
            // lblMid1YPos
            // 
            this.lblMid1YPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMid1YPos.AutoSize = true;
            this.lblMid1YPos.Location = new System.Drawing.Point(92, 68);
            this.lblMid1YPos.Name = "lblMid1YPos";
            this.lblMid1YPos.Size = new System.Drawing.Size(54, 16);
            this.lblMid1YPos.TabIndex = 123;
            this.lblMid1YPos.Text = "Mid 1 Y:";
            // 
            // lblMid1XPos
            // 
            this.lblMid1XPos.AutoSize = true;
            this.lblMid1XPos.Location = new System.Drawing.Point(0, 68);
            this.lblMid1XPos.Name = "lblMid1XPos";
            this.lblMid1XPos.Size = new System.Drawing.Size(55, 16);
            this.lblMid1XPos.TabIndex = 122;
            this.lblMid1XPos.Text = "Mid 1 X:";
            // 
            // edMid1XPos
            // 
            this.edMid1XPos.AltIncrement = 0.01F;
            this.edMid1XPos.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edMid1XPos.ButtonsOnly = false;
            this.edMid1XPos.ButtonsUseParentFont = false;
            this.edMid1XPos.ButtonWidth = 18;
            this.edMid1XPos.CtrlIncrement = 0.0625F;
            this.edMid1XPos.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edMid1XPos.Increment = 0.0625F;
            this.edMid1XPos.IntegerOnly = false;
            this.edMid1XPos.Location = new System.Drawing.Point(2, 86);
            this.edMid1XPos.Margin = new System.Windows.Forms.Padding(4);
            this.edMid1XPos.MaximumValue = 9999F;
            this.edMid1XPos.MinimumValue = -9999F;
            this.edMid1XPos.Name = "edMid1XPos";
            this.edMid1XPos.ReadOnly = false;
            this.edMid1XPos.SelectionLength = 0;
            this.edMid1XPos.Size = new System.Drawing.Size(86, 23);
            this.edMid1XPos.Style = WizUpDown2.WizUpDown2Style.OutlineWithCaption;
            this.edMid1XPos.TabIndex = 3;
            this.edMid1XPos.Tag = "1";
            this.edMid1XPos.Value = 0F;
            this.edMid1XPos.ValueString = "0";
            this.edMid1XPos.ValueChanged += new System.EventHandler(this.Properties_Changed);
            // 
            // edEndYPos
            // 
            this.edEndYPos.AltIncrement = 0.01F;
            this.edEndYPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edEndYPos.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edEndYPos.ButtonsOnly = false;
            this.edEndYPos.ButtonsUseParentFont = false;
            this.edEndYPos.ButtonWidth = 18;
            this.edEndYPos.CtrlIncrement = 0.0625F;
            this.edEndYPos.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edEndYPos.Increment = 0.0625F;
            this.edEndYPos.IntegerOnly = false;
            this.edEndYPos.Location = new System.Drawing.Point(94, 176);
            this.edEndYPos.Margin = new System.Windows.Forms.Padding(4);
            this.edEndYPos.MaximumValue = 9999F;
            this.edEndYPos.MinimumValue = -9999F;
            this.edEndYPos.Name = "edEndYPos";
            this.edEndYPos.ReadOnly = false;
            this.edEndYPos.SelectionLength = 0;
            this.edEndYPos.Size = new System.Drawing.Size(86, 23);
            this.edEndYPos.Style = WizUpDown2.WizUpDown2Style.OutlineWithCaption;
            this.edEndYPos.TabIndex = 8;
            this.edEndYPos.Tag = "2";
            this.edEndYPos.Value = 0F;
            this.edEndYPos.ValueString = "0";
            this.edEndYPos.ValueChanged += new System.EventHandler(this.Properties_Changed);
            // 
            // lblEndYPos
            // 
            this.lblEndYPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEndYPos.AutoSize = true;
            this.lblEndYPos.Location = new System.Drawing.Point(92, 158);
            this.lblEndYPos.Name = "lblEndYPos";
            this.lblEndYPos.Size = new System.Drawing.Size(44, 16);
            this.lblEndYPos.TabIndex = 119;
            this.lblEndYPos.Text = "End Y:";
            // 
            // lblEndXPos
            // 
            this.lblEndXPos.AutoSize = true;
            this.lblEndXPos.Location = new System.Drawing.Point(0, 158);
            this.lblEndXPos.Name = "lblEndXPos";
            this.lblEndXPos.Size = new System.Drawing.Size(45, 16);
            this.lblEndXPos.TabIndex = 118;
            this.lblEndXPos.Text = "End X:";
            // 
            // edEndXPos
            // 
            this.edEndXPos.AltIncrement = 0.01F;
            this.edEndXPos.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edEndXPos.ButtonsOnly = false;
            this.edEndXPos.ButtonsUseParentFont = false;
            this.edEndXPos.ButtonWidth = 18;
            this.edEndXPos.CtrlIncrement = 0.0625F;
            this.edEndXPos.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edEndXPos.Increment = 0.0625F;
            this.edEndXPos.IntegerOnly = false;
            this.edEndXPos.Location = new System.Drawing.Point(2, 176);
            this.edEndXPos.Margin = new System.Windows.Forms.Padding(4);
            this.edEndXPos.MaximumValue = 9999F;
            this.edEndXPos.MinimumValue = -9999F;
            this.edEndXPos.Name = "edEndXPos";
            this.edEndXPos.ReadOnly = false;
            this.edEndXPos.SelectionLength = 0;
            this.edEndXPos.Size = new System.Drawing.Size(86, 23);
            this.edEndXPos.Style = WizUpDown2.WizUpDown2Style.OutlineWithCaption;
            this.edEndXPos.TabIndex = 7;
            this.edEndXPos.Tag = "1";
            this.edEndXPos.Value = 0F;
            this.edEndXPos.ValueString = "0";
            this.edEndXPos.ValueChanged += new System.EventHandler(this.Properties_Changed);
            // 
            // edStartYPos
            // 
            this.edStartYPos.AltIncrement = 0.01F;
            this.edStartYPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edStartYPos.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edStartYPos.ButtonsOnly = false;
            this.edStartYPos.ButtonsUseParentFont = false;
            this.edStartYPos.ButtonWidth = 18;
            this.edStartYPos.CtrlIncrement = 0.0625F;
            this.edStartYPos.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edStartYPos.Increment = 0.0625F;
            this.edStartYPos.IntegerOnly = false;
            this.edStartYPos.Location = new System.Drawing.Point(94, 41);
            this.edStartYPos.Margin = new System.Windows.Forms.Padding(4);
            this.edStartYPos.MaximumValue = 9999F;
            this.edStartYPos.MinimumValue = -9999F;
            this.edStartYPos.Name = "edStartYPos";
            this.edStartYPos.ReadOnly = false;
            this.edStartYPos.SelectionLength = 0;
            this.edStartYPos.Size = new System.Drawing.Size(86, 23);
            this.edStartYPos.Style = WizUpDown2.WizUpDown2Style.OutlineWithCaption;
            this.edStartYPos.TabIndex = 2;
            this.edStartYPos.Tag = "2";
            this.edStartYPos.Value = 0F;
            this.edStartYPos.ValueString = "0";
            this.edStartYPos.ValueChanged += new System.EventHandler(this.Properties_Changed);
            // 
            // lblStartYPos
            // 
            this.lblStartYPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStartYPos.AutoSize = true;
            this.lblStartYPos.Location = new System.Drawing.Point(92, 23);
            this.lblStartYPos.Name = "lblStartYPos";
            this.lblStartYPos.Size = new System.Drawing.Size(51, 16);
            this.lblStartYPos.TabIndex = 115;
            this.lblStartYPos.Text = "Start Y:";
            // 
            // lblStartXPos
            // 
            this.lblStartXPos.AutoSize = true;
            this.lblStartXPos.Location = new System.Drawing.Point(0, 23);
            this.lblStartXPos.Name = "lblStartXPos";
            this.lblStartXPos.Size = new System.Drawing.Size(52, 16);
            this.lblStartXPos.TabIndex = 114;
            this.lblStartXPos.Text = "Start X:";
            // 
            // edStartXPos
            // 
            this.edStartXPos.AltIncrement = 0.01F;
            this.edStartXPos.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edStartXPos.ButtonsOnly = false;
            this.edStartXPos.ButtonsUseParentFont = false;
            this.edStartXPos.ButtonWidth = 18;
            this.edStartXPos.CtrlIncrement = 0.0625F;
            this.edStartXPos.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edStartXPos.Increment = 0.0625F;
            this.edStartXPos.IntegerOnly = false;
            this.edStartXPos.Location = new System.Drawing.Point(2, 41);
            this.edStartXPos.Margin = new System.Windows.Forms.Padding(4);
            this.edStartXPos.MaximumValue = 9999F;
            this.edStartXPos.MinimumValue = -9999F;
            this.edStartXPos.Name = "edStartXPos";
            this.edStartXPos.ReadOnly = false;
            this.edStartXPos.SelectionLength = 0;
            this.edStartXPos.Size = new System.Drawing.Size(86, 23);
            this.edStartXPos.Style = WizUpDown2.WizUpDown2Style.OutlineWithCaption;
            this.edStartXPos.TabIndex = 1;
            this.edStartXPos.Tag = "1";
            this.edStartXPos.Value = 0F;
            this.edStartXPos.ValueString = "0";
            this.edStartXPos.ValueChanged += new System.EventHandler(this.Properties_Changed);
            // 
            // ucTracePropertiesSpline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbSpline);
            this.Name = "ucTracePropertiesSpline";
            this.gbSpline.ResumeLayout(false);
            this.gbSpline.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion
                #region --- GUI Controls ---
		private WizGroupBox gbSpline;
		private WizUpDown2 edMid1YPos;
		private System.Windows.Forms.Label lblMid1YPos;
		private System.Windows.Forms.Label lblMid1XPos;
		private WizUpDown2 edMid1XPos;
		private WizUpDown2 edEndYPos;
		private System.Windows.Forms.Label lblEndYPos;
		private System.Windows.Forms.Label lblEndXPos;
		private WizUpDown2 edEndXPos;
		private WizUpDown2 edStartYPos;
		private System.Windows.Forms.Label lblStartYPos;
		private System.Windows.Forms.Label lblStartXPos;
		private WizUpDown2 edStartXPos;
		private WizUpDown2 edMid2YPos;
		private System.Windows.Forms.Label lblMid2YPos;
		private System.Windows.Forms.Label lblMid2XPos;
		private WizUpDown2 edMid2XPos;
		private WizTextBox txtLayer;
		private System.Windows.Forms.Label lblLayer;
		private WizTextBox txtBevelType;
		private System.Windows.Forms.Label lblBevelType;
		#endregion
    }
}
