using Torriro.Common.Controls;

namespace Torriro.Designer.CutPreview
{
    partial class ucNestPropertiesLayer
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
            this.components = new System.ComponentModel.Container();
            this.pnlLayerProperties = new Torriro.Common.Controls.WizPanel();
            this.lblCutFromFrontRequired = new System.Windows.Forms.Label();
            this.txtHeight = new Torriro.Common.Controls.WizTextBox();
            this.txtWidth = new Torriro.Common.Controls.WizTextBox();
            this.lblHeight = new System.Windows.Forms.Label();
            this.lblWidth = new System.Windows.Forms.Label();
            this.edLeft = new Torriro.Common.Controls.WizUpDown2();
            this.edBottom = new Torriro.Common.Controls.WizUpDown2();
            this.lblBottom = new System.Windows.Forms.Label();
            this.lblLeft = new System.Windows.Forms.Label();
            this.pnlLayerProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLayerProperties
            // 
            this.pnlLayerProperties.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.pnlLayerProperties.Caption = "Layer Properties";
            this.pnlLayerProperties.Controls.Add(this.lblCutFromFrontRequired);
            this.pnlLayerProperties.Controls.Add(this.txtHeight);
            this.pnlLayerProperties.Controls.Add(this.txtWidth);
            this.pnlLayerProperties.Controls.Add(this.lblHeight);
            this.pnlLayerProperties.Controls.Add(this.lblWidth);
            this.pnlLayerProperties.Controls.Add(this.edLeft);
            this.pnlLayerProperties.Controls.Add(this.edBottom);
            this.pnlLayerProperties.Controls.Add(this.lblBottom);
            this.pnlLayerProperties.Controls.Add(this.lblLeft);
            this.pnlLayerProperties.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlLayerProperties.Location = new System.Drawing.Point(0, 0);
            this.pnlLayerProperties.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLayerProperties.Name = "pnlLayerProperties";
            this.pnlLayerProperties.Padding = new System.Windows.Forms.Padding(6, 23, 6, 6);
            this.pnlLayerProperties.PanelType = Torriro.Common.Controls.WizPanelType.Standard;
            this.pnlLayerProperties.Radius = 10;
            this.pnlLayerProperties.Size = new System.Drawing.Size(206, 341);
            this.pnlLayerProperties.TabIndex = 67;
            // 
            // lblCutFromFrontRequired
            // 
            this.lblCutFromFrontRequired.AutoSize = true;
            this.lblCutFromFrontRequired.Location = new System.Drawing.Point(4, 146);
            this.lblCutFromFrontRequired.Name = "lblCutFromFrontRequired";
            this.lblCutFromFrontRequired.Size = new System.Drawing.Size(150, 16);
            this.lblCutFromFrontRequired.TabIndex = 48;
            this.lblCutFromFrontRequired.Text = "Cut From Front Required";
            this.lblCutFromFrontRequired.Visible = false;
            // 
            // txtHeight
            // 
            this.txtHeight.AllowNonIndexedText = false;
            this.txtHeight.BackColor = System.Drawing.SystemColors.Control;
            this.txtHeight.CueText = null;
            this.txtHeight.DataStorage = null;
            this.txtHeight.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.txtHeight.Location = new System.Drawing.Point(108, 106);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.ReadOnly = true;
            this.txtHeight.SelectedIndex = -1;
            this.txtHeight.Size = new System.Drawing.Size(87, 23);
            this.txtHeight.TabIndex = 47;
            // 
            // txtWidth
            // 
            this.txtWidth.AllowNonIndexedText = false;
            this.txtWidth.BackColor = System.Drawing.SystemColors.Control;
            this.txtWidth.CueText = null;
            this.txtWidth.DataStorage = null;
            this.txtWidth.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.txtWidth.Location = new System.Drawing.Point(7, 106);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.ReadOnly = true;
            this.txtWidth.SelectedIndex = -1;
            this.txtWidth.Size = new System.Drawing.Size(87, 23);
            this.txtWidth.TabIndex = 46;
            // 
            // lblHeight
            // 
            this.lblHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(105, 87);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(49, 16);
            this.lblHeight.TabIndex = 45;
            this.lblHeight.Text = "Height:";
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new System.Drawing.Point(4, 87);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(46, 16);
            this.lblWidth.TabIndex = 44;
            this.lblWidth.Text = "Width:";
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
            this.edBottom.Value = 18.9375F;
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
            // ucNestPropertiesLayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlLayerProperties);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucNestPropertiesLayer";
            this.pnlLayerProperties.ResumeLayout(false);
            this.pnlLayerProperties.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private WizPanel pnlLayerProperties;
        private WizUpDown2 edLeft;
        private WizUpDown2 edBottom;
        private System.Windows.Forms.Label lblBottom;
        private System.Windows.Forms.Label lblLeft;
        private Torriro.Common.Controls.WizTextBox txtHeight;
        private Torriro.Common.Controls.WizTextBox txtWidth;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.Label lblCutFromFrontRequired;

    }
}
