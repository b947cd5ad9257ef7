namespace Torriro.Designer.Trace
{
	partial class ucTracePropertiesFragment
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
            this.gbFragment = new Torriro.Common.Controls.WizGroupBox();
            this.edYPos = new Torriro.Common.Controls.WizUpDown2();
            this.lblYPos = new System.Windows.Forms.Label();
            this.lblXPos = new System.Windows.Forms.Label();
            this.edXPos = new Torriro.Common.Controls.WizUpDown2();
            this.edHeight = new Torriro.Common.Controls.WizUpDown2();
            this.lblHeight = new System.Windows.Forms.Label();
            this.lblWidth = new System.Windows.Forms.Label();
            this.edWidth = new Torriro.Common.Controls.WizUpDown2();
            this.btnViewList = new Torriro.Common.Controls.WizButton();
            this.txtSegmentsCount = new Torriro.Common.Controls.WizTextBox();
            this.txtLayer = new Torriro.Common.Controls.WizTextBox();
            this.lblLayer = new System.Windows.Forms.Label();
            this.lblSegments = new System.Windows.Forms.Label();
            this.txtBevelType = new Torriro.Common.Controls.WizTextBox();
            this.lblBevelType = new System.Windows.Forms.Label();
            this.edEndYPos = new Torriro.Common.Controls.WizUpDown2();
            this.lblEndYPos = new System.Windows.Forms.Label();
            this.lblEndXPos = new System.Windows.Forms.Label();
            this.edEndXPos = new Torriro.Common.Controls.WizUpDown2();
            this.edStartYPos = new Torriro.Common.Controls.WizUpDown2();
            this.lblStartYPos = new System.Windows.Forms.Label();
            this.lblStartXPos = new System.Windows.Forms.Label();
            this.edStartXPos = new Torriro.Common.Controls.WizUpDown2();
            this.gbFragment.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbFragment
            // 
            this.gbFragment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbFragment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.gbFragment.Controls.Add(this.edYPos);
            this.gbFragment.Controls.Add(this.lblYPos);
            this.gbFragment.Controls.Add(this.lblXPos);
            this.gbFragment.Controls.Add(this.edXPos);
            this.gbFragment.Controls.Add(this.edHeight);
            this.gbFragment.Controls.Add(this.lblHeight);
            this.gbFragment.Controls.Add(this.lblWidth);
            this.gbFragment.Controls.Add(this.edWidth);
            this.gbFragment.Controls.Add(this.btnViewList);
            this.gbFragment.Controls.Add(this.txtSegmentsCount);
            this.gbFragment.Controls.Add(this.txtLayer);
            this.gbFragment.Controls.Add(this.lblLayer);
            this.gbFragment.Controls.Add(this.lblSegments);
            this.gbFragment.Controls.Add(this.txtBevelType);
            this.gbFragment.Controls.Add(this.lblBevelType);
            this.gbFragment.Controls.Add(this.edEndYPos);
            this.gbFragment.Controls.Add(this.lblEndYPos);
            this.gbFragment.Controls.Add(this.lblEndXPos);
            this.gbFragment.Controls.Add(this.edEndXPos);
            this.gbFragment.Controls.Add(this.edStartYPos);
            this.gbFragment.Controls.Add(this.lblStartYPos);
            this.gbFragment.Controls.Add(this.lblStartXPos);
            this.gbFragment.Controls.Add(this.edStartXPos);
            this.gbFragment.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbFragment.ForeColor = System.Drawing.Color.Black;
            this.gbFragment.Location = new System.Drawing.Point(5, 2);
            this.gbFragment.Name = "gbFragment";
            this.gbFragment.Size = new System.Drawing.Size(180, 340);
            this.gbFragment.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.BoldUnderscore;
            this.gbFragment.TabIndex = 109;
            this.gbFragment.TabStop = false;
            this.gbFragment.Text = "Fragment:";
            // 
            // edYPos
            // 
            this.edYPos.AltIncrement = 0.01F;
            this.edYPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edYPos.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edYPos.ButtonsOnly = false;
            this.edYPos.ButtonsUseParentFont = false;
            this.edYPos.ButtonWidth = 18;
            this.edYPos.CtrlIncrement = 0.0625F;
            this.edYPos.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edYPos.Increment = 0.0625F;
            this.edYPos.IntegerOnly = false;
            this.edYPos.Location = new System.Drawing.Point(94, 41);
            this.edYPos.Margin = new System.Windows.Forms.Padding(4);
            this.edYPos.MaximumValue = 9999F;
            this.edYPos.MinimumValue = -9999F;
            this.edYPos.Name = "edYPos";
            this.edYPos.ReadOnly = false;
            this.edYPos.SelectionLength = 0;
            this.edYPos.Size = new System.Drawing.Size(86, 23);
            this.edYPos.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Default;
            this.edYPos.TabIndex = 1;
            this.edYPos.Tag = "2";
            this.edYPos.Value = 0F;
            this.edYPos.ValueString = "0";
            this.edYPos.ValueChanged += new System.EventHandler(this.Properties_Changed);
            // 
            // lblYPos
            // 
            this.lblYPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblYPos.AutoSize = true;
            this.lblYPos.Location = new System.Drawing.Point(92, 23);
            this.lblYPos.Name = "lblYPos";
            this.lblYPos.Size = new System.Drawing.Size(19, 16);
            this.lblYPos.TabIndex = 157;
            this.lblYPos.Text = "Y:";
            // 
            // lblXPos
            // 
            this.lblXPos.AutoSize = true;
            this.lblXPos.Location = new System.Drawing.Point(0, 23);
            this.lblXPos.Name = "lblXPos";
            this.lblXPos.Size = new System.Drawing.Size(20, 16);
            this.lblXPos.TabIndex = 156;
            this.lblXPos.Text = "X:";
            // 
            // edXPos
            // 
            this.edXPos.AltIncrement = 0.01F;
            this.edXPos.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edXPos.ButtonsOnly = false;
            this.edXPos.ButtonsUseParentFont = false;
            this.edXPos.ButtonWidth = 18;
            this.edXPos.CtrlIncrement = 0.0625F;
            this.edXPos.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edXPos.Increment = 0.0625F;
            this.edXPos.IntegerOnly = false;
            this.edXPos.Location = new System.Drawing.Point(2, 41);
            this.edXPos.Margin = new System.Windows.Forms.Padding(4);
            this.edXPos.MaximumValue = 9999F;
            this.edXPos.MinimumValue = -9999F;
            this.edXPos.Name = "edXPos";
            this.edXPos.ReadOnly = false;
            this.edXPos.SelectionLength = 0;
            this.edXPos.Size = new System.Drawing.Size(86, 23);
            this.edXPos.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Default;
            this.edXPos.TabIndex = 0;
            this.edXPos.Tag = "1";
            this.edXPos.Value = 0F;
            this.edXPos.ValueString = "0";
            this.edXPos.ValueChanged += new System.EventHandler(this.Properties_Changed);
            // 
            // edHeight
            // 
            this.edHeight.AltIncrement = 0.01F;
            this.edHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edHeight.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edHeight.ButtonsOnly = false;
            this.edHeight.ButtonsUseParentFont = false;
            this.edHeight.ButtonWidth = 18;
            this.edHeight.CtrlIncrement = 0.0625F;
            this.edHeight.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edHeight.Increment = 0.0625F;
            this.edHeight.IntegerOnly = false;
            this.edHeight.Location = new System.Drawing.Point(94, 86);
            this.edHeight.Margin = new System.Windows.Forms.Padding(4);
            this.edHeight.MaximumValue = 9999F;
            this.edHeight.MinimumValue = 0F;
            this.edHeight.Name = "edHeight";
            this.edHeight.ReadOnly = false;
            this.edHeight.SelectionLength = 0;
            this.edHeight.Size = new System.Drawing.Size(86, 23);
            this.edHeight.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Default;
            this.edHeight.TabIndex = 3;
            this.edHeight.Tag = "2";
            this.edHeight.Value = 0F;
            this.edHeight.ValueString = "0";
            this.edHeight.ValueChanged += new System.EventHandler(this.Properties_Changed);
            // 
            // lblHeight
            // 
            this.lblHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(92, 68);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(48, 16);
            this.lblHeight.TabIndex = 153;
            this.lblHeight.Text = "Height:";
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new System.Drawing.Point(0, 68);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(45, 16);
            this.lblWidth.TabIndex = 152;
            this.lblWidth.Text = "Width:";
            // 
            // edWidth
            // 
            this.edWidth.AltIncrement = 0.01F;
            this.edWidth.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edWidth.ButtonsOnly = false;
            this.edWidth.ButtonsUseParentFont = false;
            this.edWidth.ButtonWidth = 18;
            this.edWidth.CtrlIncrement = 0.0625F;
            this.edWidth.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edWidth.Increment = 0.0625F;
            this.edWidth.IntegerOnly = false;
            this.edWidth.Location = new System.Drawing.Point(2, 86);
            this.edWidth.Margin = new System.Windows.Forms.Padding(4);
            this.edWidth.MaximumValue = 9999F;
            this.edWidth.MinimumValue = 0F;
            this.edWidth.Name = "edWidth";
            this.edWidth.ReadOnly = false;
            this.edWidth.SelectionLength = 0;
            this.edWidth.Size = new System.Drawing.Size(86, 23);
            this.edWidth.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Default;
            this.edWidth.TabIndex = 2;
            this.edWidth.Tag = "1";
            this.edWidth.Value = 0F;
            this.edWidth.ValueString = "0";
            this.edWidth.ValueChanged += new System.EventHandler(this.Properties_Changed);
            // 
            // btnViewList
            // 
            this.btnViewList.BackColor = System.Drawing.Color.Transparent;
            this.btnViewList.BtnGlyph = null;
            this.btnViewList.BtnImage = null;
            this.btnViewList.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnViewList.Checked = false;
            this.btnViewList.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnViewList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnViewList.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnViewList.FillColor = System.Drawing.Color.White;
            this.btnViewList.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnViewList.GlyphOffsetX = 0;
            this.btnViewList.GlyphOffsetY = 0;
            this.btnViewList.HoverColor = System.Drawing.Color.Blue;
            this.btnViewList.LabelOffsetX = 2;
            this.btnViewList.LabelOffsetY = 0;
            this.btnViewList.Location = new System.Drawing.Point(94, 221);
            this.btnViewList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnViewList.Name = "btnViewList";
            this.btnViewList.NumGlyphs = 1;
            this.btnViewList.PopupControl = null;
            this.btnViewList.PopupMenu = null;
            this.btnViewList.ShowCornerHighlight = false;
            this.btnViewList.SideTabCaption = "";
            this.btnViewList.Size = new System.Drawing.Size(87, 25);
            this.btnViewList.SplitPopupButton = false;
            this.btnViewList.SuppressPopupGlyph = false;
            this.btnViewList.TabDown = false;
            this.btnViewList.TabIndex = 9;
            this.btnViewList.Tag = "10";
            this.btnViewList.Text = "View List";
            this.btnViewList.ToggleOffText = "Off";
            this.btnViewList.ToggleOnText = "On";
            this.btnViewList.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnViewList.Click += new System.EventHandler(this.btnViewList_Click);
            // 
            // txtSegmentsCount
            // 
            this.txtSegmentsCount.AllowNonIndexedText = false;
            this.txtSegmentsCount.BackColor = System.Drawing.SystemColors.Control;
            this.txtSegmentsCount.CueText = null;
            this.txtSegmentsCount.DataStorage = null;
            this.txtSegmentsCount.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.txtSegmentsCount.Location = new System.Drawing.Point(2, 221);
            this.txtSegmentsCount.Name = "txtSegmentsCount";
            this.txtSegmentsCount.ReadOnly = true;
            this.txtSegmentsCount.SelectedIndex = -1;
            this.txtSegmentsCount.Size = new System.Drawing.Size(86, 23);
            this.txtSegmentsCount.TabIndex = 8;
            // 
            // txtLayer
            // 
            this.txtLayer.AllowNonIndexedText = false;
            this.txtLayer.BackColor = System.Drawing.SystemColors.Control;
            this.txtLayer.CueText = null;
            this.txtLayer.DataStorage = null;
            this.txtLayer.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.txtLayer.Location = new System.Drawing.Point(137, 268);
            this.txtLayer.Name = "txtLayer";
            this.txtLayer.ReadOnly = true;
            this.txtLayer.SelectedIndex = -1;
            this.txtLayer.Size = new System.Drawing.Size(43, 23);
            this.txtLayer.TabIndex = 11;
            // 
            // lblLayer
            // 
            this.lblLayer.AutoSize = true;
            this.lblLayer.Location = new System.Drawing.Point(135, 249);
            this.lblLayer.Name = "lblLayer";
            this.lblLayer.Size = new System.Drawing.Size(43, 16);
            this.lblLayer.TabIndex = 129;
            this.lblLayer.Text = "Layer:";
            // 
            // lblSegments
            // 
            this.lblSegments.AutoSize = true;
            this.lblSegments.Location = new System.Drawing.Point(0, 203);
            this.lblSegments.Name = "lblSegments";
            this.lblSegments.Size = new System.Drawing.Size(69, 16);
            this.lblSegments.TabIndex = 127;
            this.lblSegments.Text = "Segments:";
            // 
            // txtBevelType
            // 
            this.txtBevelType.AllowNonIndexedText = false;
            this.txtBevelType.BackColor = System.Drawing.SystemColors.Control;
            this.txtBevelType.CueText = null;
            this.txtBevelType.DataStorage = null;
            this.txtBevelType.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.txtBevelType.Location = new System.Drawing.Point(2, 268);
            this.txtBevelType.Name = "txtBevelType";
            this.txtBevelType.ReadOnly = true;
            this.txtBevelType.SelectedIndex = -1;
            this.txtBevelType.Size = new System.Drawing.Size(129, 23);
            this.txtBevelType.TabIndex = 10;
            // 
            // lblBevelType
            // 
            this.lblBevelType.AutoSize = true;
            this.lblBevelType.Location = new System.Drawing.Point(0, 249);
            this.lblBevelType.Name = "lblBevelType";
            this.lblBevelType.Size = new System.Drawing.Size(74, 16);
            this.lblBevelType.TabIndex = 125;
            this.lblBevelType.Text = "Bevel Type:";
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
            this.edEndYPos.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Default;
            this.edEndYPos.TabIndex = 7;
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
            this.edEndXPos.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Default;
            this.edEndXPos.TabIndex = 6;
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
            this.edStartYPos.Location = new System.Drawing.Point(94, 131);
            this.edStartYPos.Margin = new System.Windows.Forms.Padding(4);
            this.edStartYPos.MaximumValue = 9999F;
            this.edStartYPos.MinimumValue = -9999F;
            this.edStartYPos.Name = "edStartYPos";
            this.edStartYPos.ReadOnly = false;
            this.edStartYPos.SelectionLength = 0;
            this.edStartYPos.Size = new System.Drawing.Size(86, 23);
            this.edStartYPos.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Default;
            this.edStartYPos.TabIndex = 5;
            this.edStartYPos.Tag = "2";
            this.edStartYPos.Value = 0F;
            this.edStartYPos.ValueString = "0";
            this.edStartYPos.ValueChanged += new System.EventHandler(this.Properties_Changed);
            // 
            // lblStartYPos
            // 
            this.lblStartYPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStartYPos.AutoSize = true;
            this.lblStartYPos.Location = new System.Drawing.Point(92, 113);
            this.lblStartYPos.Name = "lblStartYPos";
            this.lblStartYPos.Size = new System.Drawing.Size(51, 16);
            this.lblStartYPos.TabIndex = 115;
            this.lblStartYPos.Text = "Start Y:";
            // 
            // lblStartXPos
            // 
            this.lblStartXPos.AutoSize = true;
            this.lblStartXPos.Location = new System.Drawing.Point(0, 113);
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
            this.edStartXPos.Location = new System.Drawing.Point(2, 131);
            this.edStartXPos.Margin = new System.Windows.Forms.Padding(4);
            this.edStartXPos.MaximumValue = 9999F;
            this.edStartXPos.MinimumValue = -9999F;
            this.edStartXPos.Name = "edStartXPos";
            this.edStartXPos.ReadOnly = false;
            this.edStartXPos.SelectionLength = 0;
            this.edStartXPos.Size = new System.Drawing.Size(86, 23);
            this.edStartXPos.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Default;
            this.edStartXPos.TabIndex = 4;
            this.edStartXPos.Tag = "1";
            this.edStartXPos.Value = 0F;
            this.edStartXPos.ValueString = "0";
            this.edStartXPos.ValueChanged += new System.EventHandler(this.Properties_Changed);
            // 
            // ucTracePropertiesFragment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbFragment);
            this.Name = "ucTracePropertiesFragment";
            this.gbFragment.ResumeLayout(false);
            this.gbFragment.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

        private Common.Controls.WizGroupBox gbFragment;
        private Common.Controls.WizTextBox txtBevelType;
        private System.Windows.Forms.Label lblBevelType;
        private Common.Controls.WizUpDown2 edEndYPos;
        private System.Windows.Forms.Label lblEndYPos;
        private System.Windows.Forms.Label lblEndXPos;
        private Common.Controls.WizUpDown2 edEndXPos;
        private Common.Controls.WizUpDown2 edStartYPos;
        private System.Windows.Forms.Label lblStartYPos;
        private System.Windows.Forms.Label lblStartXPos;
        private Common.Controls.WizUpDown2 edStartXPos;
        private Common.Controls.WizTextBox txtLayer;
        private System.Windows.Forms.Label lblLayer;
        private System.Windows.Forms.Label lblSegments;
        private Common.Controls.WizButton btnViewList;
        private Common.Controls.WizTextBox txtSegmentsCount;
        private Common.Controls.WizUpDown2 edHeight;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.Label lblWidth;
        private Common.Controls.WizUpDown2 edWidth;
        private Common.Controls.WizUpDown2 edYPos;
        private System.Windows.Forms.Label lblYPos;
        private System.Windows.Forms.Label lblXPos;
        private Common.Controls.WizUpDown2 edXPos;
	}
}
