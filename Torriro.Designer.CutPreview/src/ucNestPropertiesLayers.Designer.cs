using Torriro.Common.Controls;

namespace Torriro.Designer.CutPreview
{
    partial class ucNestPropertiesLayers
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlLayersProperties = new Torriro.Common.Controls.WizPanel();
            this.edLeft = new Torriro.Common.Controls.WizUpDown2();
            this.edBottom = new Torriro.Common.Controls.WizUpDown2();
            this.lblBottom = new System.Windows.Forms.Label();
            this.lblLeft = new System.Windows.Forms.Label();
            this.pnlLayersProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLayersProperties
            // 
            this.pnlLayersProperties.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.pnlLayersProperties.Caption = "Layers Properties";
            this.pnlLayersProperties.Controls.Add(this.edLeft);
            this.pnlLayersProperties.Controls.Add(this.edBottom);
            this.pnlLayersProperties.Controls.Add(this.lblBottom);
            this.pnlLayersProperties.Controls.Add(this.lblLeft);
            this.pnlLayersProperties.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlLayersProperties.Location = new System.Drawing.Point(0, 0);
            this.pnlLayersProperties.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLayersProperties.Name = "pnlLayersProperties";
            this.pnlLayersProperties.Padding = new System.Windows.Forms.Padding(6, 23, 6, 6);
            this.pnlLayersProperties.PanelType = Torriro.Common.Controls.WizPanelType.Standard;
            this.pnlLayersProperties.Radius = 10;
            this.pnlLayersProperties.Size = new System.Drawing.Size(206, 341);
            this.pnlLayersProperties.TabIndex = 67;
            // 
            // edLeft
            // 
            this.edLeft.AltIncrement = 0.01F;
            this.edLeft.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edLeft.ButtonsUseParentFont = false;
            this.edLeft.ButtonWidth = 18;
            this.edLeft.CtrlIncrement = 0.0625F;
            this.edLeft.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edLeft.Increment = 0.0625F;
            this.edLeft.IntegerOnly = false;
            this.edLeft.Location = new System.Drawing.Point(7, 49);
            this.edLeft.Margin = new System.Windows.Forms.Padding(5);
            this.edLeft.MaximumValue = 9999F;
            this.edLeft.MinimumValue = 0F;
            this.edLeft.Name = "edLeft";
            this.edLeft.ReadOnly = false;
            this.edLeft.SelectionLength = 0;
            this.edLeft.Size = new System.Drawing.Size(87, 23);
            this.edLeft.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Basic;
            this.edLeft.TabIndex = 39;
            this.edLeft.Tag = "1";
            this.edLeft.Value = 0F;
            this.edLeft.ValueChgOnBtnRelease = true;
            this.edLeft.ValueChanged += new System.EventHandler(this.Position_ValueChanged);
            // 
            // edBottom
            // 
            this.edBottom.AltIncrement = 0.01F;
            this.edBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edBottom.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edBottom.ButtonsUseParentFont = false;
            this.edBottom.ButtonWidth = 18;
            this.edBottom.CtrlIncrement = 0.0625F;
            this.edBottom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edBottom.Increment = 0.0625F;
            this.edBottom.IntegerOnly = false;
            this.edBottom.Location = new System.Drawing.Point(108, 49);
            this.edBottom.Margin = new System.Windows.Forms.Padding(5);
            this.edBottom.MaximumValue = 9999F;
            this.edBottom.MinimumValue = 0F;
            this.edBottom.Name = "edBottom";
            this.edBottom.ReadOnly = false;
            this.edBottom.SelectionLength = 0;
            this.edBottom.Size = new System.Drawing.Size(87, 23);
            this.edBottom.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Basic;
            this.edBottom.TabIndex = 40;
            this.edBottom.Tag = "2";
            this.edBottom.Value = 0F;
            this.edBottom.ValueChgOnBtnRelease = true;
            this.edBottom.ValueChanged += new System.EventHandler(this.Position_ValueChanged);
            // 
            // lblBottom
            // 
            this.lblBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBottom.AutoSize = true;
            this.lblBottom.Location = new System.Drawing.Point(105, 30);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(53, 16);
            this.lblBottom.TabIndex = 42;
            this.lblBottom.Text = "Bottom:";
            // 
            // lblLeft
            // 
            this.lblLeft.AutoSize = true;
            this.lblLeft.Location = new System.Drawing.Point(4, 30);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(34, 16);
            this.lblLeft.TabIndex = 41;
            this.lblLeft.Text = "Left:";
            // 
            // ucNestPropertiesLayers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlLayersProperties);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucNestPropertiesLayers";
            this.Size = new System.Drawing.Size(206, 341);
            this.pnlLayersProperties.ResumeLayout(false);
            this.pnlLayersProperties.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private WizPanel pnlLayersProperties;
        private WizUpDown2 edLeft;
        private WizUpDown2 edBottom;
        private System.Windows.Forms.Label lblBottom;
        private System.Windows.Forms.Label lblLeft;

    }
}
