using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Torriro.Common.Admin;
using Torriro.Common.UI;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Controls;

using Torriro.Designer.Business;

namespace Torriro.Common.Admin
{
	partial class SettingsDefaults : BaseAdmin
	{
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

		private void InitializeComponent()
		{
			this.wbtnDelete = new WizButton();
			this.wbtnSizesUpdate = new WizButton();
			this.cboSizeCategory = new ComboBox();
			this.wbtnSizesAdd = new WizButton();
			this.lbxSizes = new System.Windows.Forms.ListBox();
			this.lblHeight = new System.Windows.Forms.Label();
			this.lblSizeCategory = new System.Windows.Forms.Label();
			this.lblWidth = new System.Windows.Forms.Label();
			this.wudWidth = new WizUpDown2();
			this.wudHeight = new WizUpDown2();
			this.btnReveal1 = new WizButton();
			this.edReveal6 = new WizUpDown2();
			this.lblReveals6 = new System.Windows.Forms.Label();
			this.edReveal5 = new WizUpDown2();
			this.lblReveals5 = new System.Windows.Forms.Label();
			this.edReveal4 = new WizUpDown2();
			this.lblReveals4 = new System.Windows.Forms.Label();
			this.edReveal3 = new WizUpDown2();
			this.lblReveals3 = new System.Windows.Forms.Label();
			this.edReveal2 = new WizUpDown2();
			this.lblReveals2 = new System.Windows.Forms.Label();
			this.lblReveals1 = new System.Windows.Forms.Label();
			this.cbLayerDirection = new ComboBox();
			this.lblLayerDirection = new System.Windows.Forms.Label();
			this.cbHideDavinci = new System.Windows.Forms.CheckBox();
			this.cbInstallDesktopIcon = new System.Windows.Forms.CheckBox();
			this.cbSilentInstall = new System.Windows.Forms.CheckBox();
			this.cbInstallStartupLink = new System.Windows.Forms.CheckBox();
			this.btnFlushLogs = new WizButton();
			this.cbOpeningSizeFirst = new System.Windows.Forms.CheckBox();
			this.lblBordersOrder = new System.Windows.Forms.Label();
			this.cboBorderOrder = new ComboBox();
			this.gbMatDefaults = new WizGroupBox();
			this.gbStandardSizes = new WizGroupBox();
			this.gbReveals = new WizGroupBox();
			this.gbScreens = new WizGroupBox();
			this.gbImages = new WizGroupBox();
			this.cbGetScaleOnFileLoad = new CheckBox();
			this.cbLimitImageSize = new CheckBox();
			this.edMaxImageDimension = new WizUpDown2();
			this.lblMaxImageDimension = new Label();
			this.rbScreenAuto = new RadioButton();
			this.rbScreenPrev = new RadioButton();
			this.gbCreatorMode = new WizGroupBox();
            this.cbHideCreatorMode = new CheckBox();
			this.lblPixels = new Label();
            this.gbLaunch = new WizGroupBox();
            this.rbLaunchEdit = new RadioButton();
            this.rbLaunchCut = new RadioButton();
            this.lblActionTaken = new Label();
            this.gbMatDefaults.SuspendLayout();
            this.gbStandardSizes.SuspendLayout();
            this.gbReveals.SuspendLayout();
            this.gbScreens.SuspendLayout();
            this.gbImages.SuspendLayout();
            this.gbCreatorMode.SuspendLayout();
            this.gbLaunch.SuspendLayout();
            this.SuspendLayout();
			// 
			// wbtnDelete
			// 
			this.wbtnDelete.BackColor = System.Drawing.Color.Transparent;
			this.wbtnDelete.BtnGlyph = null;
			this.wbtnDelete.BtnImage = null;
			this.wbtnDelete.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.wbtnDelete.Checked = false;
			this.wbtnDelete.CornerHighlightColor = System.Drawing.Color.Empty;
			this.wbtnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
			this.wbtnDelete.DialogResult = System.Windows.Forms.DialogResult.None;
			this.wbtnDelete.FillColor = System.Drawing.Color.White;
			this.wbtnDelete.GlyphAlignment = WizGlyphAlignment.Left;
			this.wbtnDelete.GlyphOffsetX = 0;
			this.wbtnDelete.GlyphOffsetY = 0;
			this.wbtnDelete.HoverColor = System.Drawing.Color.Blue;
			this.wbtnDelete.LabelOffsetX = 0;
			this.wbtnDelete.LabelOffsetY = 0;
			this.wbtnDelete.Location = new System.Drawing.Point(192, 84);
			this.wbtnDelete.Name = "wbtnDelete";
			this.wbtnDelete.NumGlyphs = 1;
			this.wbtnDelete.PopupControl = null;
			this.wbtnDelete.PopupMenu = null;
			this.wbtnDelete.ShowCornerHighlight = false;
			this.wbtnDelete.SideTabCaption = "";
			this.wbtnDelete.Size = new System.Drawing.Size(91, 23);
			this.wbtnDelete.SplitPopupButton = false;
			this.wbtnDelete.SuppressPopupGlyph = false;
			this.wbtnDelete.TabDown = false;
			this.wbtnDelete.TabIndex = 14;
			this.wbtnDelete.Text = "Remove";
			this.wbtnDelete.ToggleOffText = "Off";
			this.wbtnDelete.ToggleOnText = "On";
			this.wbtnDelete.Type = WizButtonType.Standard;
			this.wbtnDelete.Click += new System.EventHandler(this.wbtnDelete_Click);
			// 
			// wbtnSizesUpdate
			// 
			this.wbtnSizesUpdate.BackColor = System.Drawing.Color.Transparent;
			this.wbtnSizesUpdate.BtnGlyph = null;
			this.wbtnSizesUpdate.BtnImage = null;
			this.wbtnSizesUpdate.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.wbtnSizesUpdate.Checked = false;
			this.wbtnSizesUpdate.CornerHighlightColor = System.Drawing.Color.Empty;
			this.wbtnSizesUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
			this.wbtnSizesUpdate.DialogResult = System.Windows.Forms.DialogResult.None;
			this.wbtnSizesUpdate.FillColor = System.Drawing.Color.White;
			this.wbtnSizesUpdate.GlyphAlignment = WizGlyphAlignment.Left;
			this.wbtnSizesUpdate.GlyphOffsetX = 0;
			this.wbtnSizesUpdate.GlyphOffsetY = 0;
			this.wbtnSizesUpdate.HoverColor = System.Drawing.Color.Blue;
			this.wbtnSizesUpdate.LabelOffsetX = 0;
			this.wbtnSizesUpdate.LabelOffsetY = 0;
			this.wbtnSizesUpdate.Location = new System.Drawing.Point(98, 83);
			this.wbtnSizesUpdate.Name = "wbtnSizesUpdate";
			this.wbtnSizesUpdate.NumGlyphs = 1;
			this.wbtnSizesUpdate.PopupControl = null;
			this.wbtnSizesUpdate.PopupMenu = null;
			this.wbtnSizesUpdate.ShowCornerHighlight = false;
			this.wbtnSizesUpdate.SideTabCaption = "";
			this.wbtnSizesUpdate.Size = new System.Drawing.Size(91, 24);
			this.wbtnSizesUpdate.SplitPopupButton = false;
			this.wbtnSizesUpdate.SuppressPopupGlyph = false;
			this.wbtnSizesUpdate.TabDown = false;
			this.wbtnSizesUpdate.TabIndex = 13;
			this.wbtnSizesUpdate.Text = "Update";
			this.wbtnSizesUpdate.ToggleOffText = "Off";
			this.wbtnSizesUpdate.ToggleOnText = "On";
			this.wbtnSizesUpdate.Type = WizButtonType.Standard;
			this.wbtnSizesUpdate.Click += new System.EventHandler(this.wbtnSizesUpdate_Click);
			// 
			// cboSizeCategory
			// 
			this.cboSizeCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSizeCategory.FormattingEnabled = true;
			this.cboSizeCategory.Items.AddRange(new object[] {
            "Opening",
            "Outer"});
			this.cboSizeCategory.Location = new System.Drawing.Point(106, 22);
			this.cboSizeCategory.Name = "cboSizeCategory";
			this.cboSizeCategory.Size = new System.Drawing.Size(176, 24);
			this.cboSizeCategory.TabIndex = 9;
			this.cboSizeCategory.SelectedIndexChanged += new System.EventHandler(this.cboSizeCategory_SelectedIndexChanged);
			// 
			// wbtnSizesAdd
			// 
			this.wbtnSizesAdd.BackColor = System.Drawing.Color.Transparent;
			this.wbtnSizesAdd.BtnGlyph = null;
			this.wbtnSizesAdd.BtnImage = null;
			this.wbtnSizesAdd.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.wbtnSizesAdd.Checked = false;
			this.wbtnSizesAdd.CornerHighlightColor = System.Drawing.Color.Empty;
			this.wbtnSizesAdd.Cursor = System.Windows.Forms.Cursors.Hand;
			this.wbtnSizesAdd.DialogResult = System.Windows.Forms.DialogResult.None;
			this.wbtnSizesAdd.FillColor = System.Drawing.Color.White;
			this.wbtnSizesAdd.GlyphAlignment = WizGlyphAlignment.Left;
			this.wbtnSizesAdd.GlyphOffsetX = 0;
			this.wbtnSizesAdd.GlyphOffsetY = 0;
			this.wbtnSizesAdd.HoverColor = System.Drawing.Color.Blue;
			this.wbtnSizesAdd.LabelOffsetX = 0;
			this.wbtnSizesAdd.LabelOffsetY = 0;
			this.wbtnSizesAdd.Location = new System.Drawing.Point(9, 83);
			this.wbtnSizesAdd.Name = "wbtnSizesAdd";
			this.wbtnSizesAdd.NumGlyphs = 1;
			this.wbtnSizesAdd.PopupControl = null;
			this.wbtnSizesAdd.PopupMenu = null;
			this.wbtnSizesAdd.ShowCornerHighlight = false;
			this.wbtnSizesAdd.SideTabCaption = "";
			this.wbtnSizesAdd.Size = new System.Drawing.Size(86, 24);
			this.wbtnSizesAdd.SplitPopupButton = false;
			this.wbtnSizesAdd.SuppressPopupGlyph = false;
			this.wbtnSizesAdd.TabDown = false;
			this.wbtnSizesAdd.TabIndex = 12;
			this.wbtnSizesAdd.Text = "Insert";
			this.wbtnSizesAdd.ToggleOffText = "Off";
			this.wbtnSizesAdd.ToggleOnText = "On";
			this.wbtnSizesAdd.Type = WizButtonType.Standard;
			this.wbtnSizesAdd.Click += new System.EventHandler(this.wbtnSizesAdd_Click);
			// 
			// lbxSizes
			// 
			this.lbxSizes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lbxSizes.FormattingEnabled = true;
			this.lbxSizes.ItemHeight = 16;
			this.lbxSizes.Location = new System.Drawing.Point(9, 114);
			this.lbxSizes.Name = "lbxSizes";
			this.lbxSizes.Size = new System.Drawing.Size(273, 436);
			this.lbxSizes.TabIndex = 17;
			this.lbxSizes.TabStop = false;
			this.lbxSizes.SelectedIndexChanged += new System.EventHandler(this.lbxSizes_SelectedIndexChanged);
			// 
			// lblHeight
			// 
			this.lblHeight.AutoSize = true;
			this.lblHeight.Location = new System.Drawing.Point(149, 57);
			this.lblHeight.Name = "lblHeight";
			this.lblHeight.Size = new System.Drawing.Size(48, 16);
			this.lblHeight.TabIndex = 202;
			this.lblHeight.Text = "Height:";
			// 
			// lblSizeCategory
			// 
			this.lblSizeCategory.AutoSize = true;
			this.lblSizeCategory.Location = new System.Drawing.Point(6, 25);
			this.lblSizeCategory.Name = "lblSizeCategory";
			this.lblSizeCategory.Size = new System.Drawing.Size(89, 16);
			this.lblSizeCategory.TabIndex = 200;
			this.lblSizeCategory.Text = "Size category:";
			// 
			// lblWidth
			// 
			this.lblWidth.AutoSize = true;
			this.lblWidth.Location = new System.Drawing.Point(7, 57);
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Size = new System.Drawing.Size(45, 16);
			this.lblWidth.TabIndex = 201;
			this.lblWidth.Text = "Width:";
			// 
			// wudWidth
			// 
			this.wudWidth.AltIncrement = 0.01F;
			this.wudWidth.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.wudWidth.ButtonsOnly = false;
			this.wudWidth.ButtonsUseParentFont = false;
			this.wudWidth.ButtonWidth = 18;
			this.wudWidth.CtrlIncrement = 0.25F;
			this.wudWidth.Increment = 0.0625F;
			this.wudWidth.IntegerOnly = false;
			this.wudWidth.Location = new System.Drawing.Point(56, 54);
			this.wudWidth.MaximumValue = 1000000F;
			this.wudWidth.MinimumValue = 0F;
			this.wudWidth.Name = "wudWidth";
			this.wudWidth.ReadOnly = false;
			this.wudWidth.SelectionLength = 0;
			this.wudWidth.Size = new System.Drawing.Size(80, 23);
			this.wudWidth.Style = WizUpDown2.WizUpDown2Style.Inch;
			this.wudWidth.TabIndex = 10;
			this.wudWidth.Value = 0F;
			this.wudWidth.ValueString = "0";
			// 
			// wudHeight
			// 
			this.wudHeight.AltIncrement = 0.01F;
			this.wudHeight.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.wudHeight.ButtonsOnly = false;
			this.wudHeight.ButtonsUseParentFont = false;
			this.wudHeight.ButtonWidth = 18;
			this.wudHeight.CtrlIncrement = 0.25F;
			this.wudHeight.Increment = 0.0625F;
			this.wudHeight.IntegerOnly = false;
			this.wudHeight.Location = new System.Drawing.Point(201, 55);
			this.wudHeight.MaximumValue = 1000000F;
			this.wudHeight.MinimumValue = 0F;
			this.wudHeight.Name = "wudHeight";
			this.wudHeight.ReadOnly = false;
			this.wudHeight.SelectionLength = 0;
			this.wudHeight.Size = new System.Drawing.Size(81, 23);
			this.wudHeight.Style = WizUpDown2.WizUpDown2Style.Inch;
			this.wudHeight.TabIndex = 11;
			this.wudHeight.Value = 0F;
			this.wudHeight.ValueString = "0";
			// 
			// btnReveal1
			// 
			this.btnReveal1.BackColor = System.Drawing.Color.Transparent;
			this.btnReveal1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.btnReveal1.BtnGlyph = null;
			this.btnReveal1.BtnImage = null;
			this.btnReveal1.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnReveal1.Checked = false;
			this.btnReveal1.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnReveal1.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnReveal1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnReveal1.Enabled = false;
			this.btnReveal1.FillColor = System.Drawing.Color.White;
			this.btnReveal1.GlyphAlignment = WizGlyphAlignment.Left;
			this.btnReveal1.GlyphOffsetX = 0;
			this.btnReveal1.GlyphOffsetY = 0;
			this.btnReveal1.HoverColor = System.Drawing.SystemColors.ControlText;
			this.btnReveal1.LabelOffsetX = 0;
			this.btnReveal1.LabelOffsetY = 0;
			this.btnReveal1.Location = new System.Drawing.Point(29, 22);
			this.btnReveal1.Name = "btnReveal1";
			this.btnReveal1.NumGlyphs = 1;
			this.btnReveal1.PopupControl = null;
			this.btnReveal1.PopupMenu = null;
			this.btnReveal1.ShowCornerHighlight = false;
			this.btnReveal1.SideTabCaption = "";
			this.btnReveal1.Size = new System.Drawing.Size(95, 23);
			this.btnReveal1.SplitPopupButton = false;
			this.btnReveal1.SuppressPopupGlyph = false;
			this.btnReveal1.TabDown = false;
			this.btnReveal1.TabIndex = 3;
			this.btnReveal1.Text = "Top";
			this.btnReveal1.ToggleOffText = "Off";
			this.btnReveal1.ToggleOnText = "On";
			this.btnReveal1.Type = WizButtonType.Toggle;
			// 
			// edReveal6
			// 
			this.edReveal6.AltIncrement = 0.01F;
			this.edReveal6.BackColor = System.Drawing.SystemColors.Window;
			this.edReveal6.ButtonsOnly = false;
			this.edReveal6.ButtonsUseParentFont = false;
			this.edReveal6.ButtonWidth = 18;
			this.edReveal6.CtrlIncrement = 0.25F;
			this.edReveal6.Increment = 0.0625F;
			this.edReveal6.IntegerOnly = false;
			this.edReveal6.Location = new System.Drawing.Point(29, 167);
			this.edReveal6.MaximumValue = 1000000F;
			this.edReveal6.MinimumValue = 0F;
			this.edReveal6.Name = "edReveal6";
			this.edReveal6.ReadOnly = false;
			this.edReveal6.SelectionLength = 0;
			this.edReveal6.Size = new System.Drawing.Size(95, 23);
			this.edReveal6.Style = WizUpDown2.WizUpDown2Style.Inch;
			this.edReveal6.TabIndex = 8;
			this.edReveal6.Tag = "37";
			this.edReveal6.Value = 0F;
			this.edReveal6.ValueString = "0";
			this.edReveal6.ValueChanged += new System.EventHandler(this.ValueChanged);
			// 
			// lblReveals6
			// 
			this.lblReveals6.AutoSize = true;
			this.lblReveals6.Location = new System.Drawing.Point(6, 169);
			this.lblReveals6.Name = "lblReveals6";
			this.lblReveals6.Size = new System.Drawing.Size(19, 16);
			this.lblReveals6.TabIndex = 210;
			this.lblReveals6.Text = "6:";
			// 
			// edReveal5
			// 
			this.edReveal5.AltIncrement = 0.01F;
			this.edReveal5.BackColor = System.Drawing.SystemColors.Window;
			this.edReveal5.ButtonsOnly = false;
			this.edReveal5.ButtonsUseParentFont = false;
			this.edReveal5.ButtonWidth = 18;
			this.edReveal5.CtrlIncrement = 0.25F;
			this.edReveal5.Increment = 0.0625F;
			this.edReveal5.IntegerOnly = false;
			this.edReveal5.Location = new System.Drawing.Point(29, 138);
			this.edReveal5.MaximumValue = 1000000F;
			this.edReveal5.MinimumValue = 0F;
			this.edReveal5.Name = "edReveal5";
			this.edReveal5.ReadOnly = false;
			this.edReveal5.SelectionLength = 0;
			this.edReveal5.Size = new System.Drawing.Size(95, 23);
			this.edReveal5.Style = WizUpDown2.WizUpDown2Style.Inch;
			this.edReveal5.TabIndex = 7;
			this.edReveal5.Tag = "36";
			this.edReveal5.Value = 0F;
			this.edReveal5.ValueString = "0";
			this.edReveal5.ValueChanged += new System.EventHandler(this.ValueChanged);
			// 
			// lblReveals5
			// 
			this.lblReveals5.AutoSize = true;
			this.lblReveals5.Location = new System.Drawing.Point(6, 140);
			this.lblReveals5.Name = "lblReveals5";
			this.lblReveals5.Size = new System.Drawing.Size(19, 16);
			this.lblReveals5.TabIndex = 209;
			this.lblReveals5.Text = "5:";
			// 
			// edReveal4
			// 
			this.edReveal4.AltIncrement = 0.01F;
			this.edReveal4.BackColor = System.Drawing.SystemColors.Window;
			this.edReveal4.ButtonsOnly = false;
			this.edReveal4.ButtonsUseParentFont = false;
			this.edReveal4.ButtonWidth = 18;
			this.edReveal4.CtrlIncrement = 0.25F;
			this.edReveal4.Increment = 0.0625F;
			this.edReveal4.IntegerOnly = false;
			this.edReveal4.Location = new System.Drawing.Point(29, 109);
			this.edReveal4.MaximumValue = 1000000F;
			this.edReveal4.MinimumValue = 0F;
			this.edReveal4.Name = "edReveal4";
			this.edReveal4.ReadOnly = false;
			this.edReveal4.SelectionLength = 0;
			this.edReveal4.Size = new System.Drawing.Size(95, 23);
			this.edReveal4.Style = WizUpDown2.WizUpDown2Style.Inch;
			this.edReveal4.TabIndex = 6;
			this.edReveal4.Tag = "35";
			this.edReveal4.Value = 0F;
			this.edReveal4.ValueString = "0";
			this.edReveal4.ValueChanged += new System.EventHandler(this.ValueChanged);
			// 
			// lblReveals4
			// 
			this.lblReveals4.AutoSize = true;
			this.lblReveals4.Location = new System.Drawing.Point(6, 111);
			this.lblReveals4.Name = "lblReveals4";
			this.lblReveals4.Size = new System.Drawing.Size(19, 16);
			this.lblReveals4.TabIndex = 209;
			this.lblReveals4.Text = "4:";
			// 
			// edReveal3
			// 
			this.edReveal3.AltIncrement = 0.01F;
			this.edReveal3.BackColor = System.Drawing.SystemColors.Window;
			this.edReveal3.ButtonsOnly = false;
			this.edReveal3.ButtonsUseParentFont = false;
			this.edReveal3.ButtonWidth = 18;
			this.edReveal3.CtrlIncrement = 0.25F;
			this.edReveal3.Increment = 0.0625F;
			this.edReveal3.IntegerOnly = false;
			this.edReveal3.Location = new System.Drawing.Point(29, 80);
			this.edReveal3.MaximumValue = 1000000F;
			this.edReveal3.MinimumValue = 0F;
			this.edReveal3.Name = "edReveal3";
			this.edReveal3.ReadOnly = false;
			this.edReveal3.SelectionLength = 0;
			this.edReveal3.Size = new System.Drawing.Size(95, 23);
			this.edReveal3.Style = WizUpDown2.WizUpDown2Style.Inch;
			this.edReveal3.TabIndex = 5;
			this.edReveal3.Tag = "34";
			this.edReveal3.Value = 0F;
			this.edReveal3.ValueString = "0";
			this.edReveal3.ValueChanged += new System.EventHandler(this.ValueChanged);
			// 
			// lblReveals3
			// 
			this.lblReveals3.AutoSize = true;
			this.lblReveals3.Location = new System.Drawing.Point(6, 82);
			this.lblReveals3.Name = "lblReveals3";
			this.lblReveals3.Size = new System.Drawing.Size(19, 16);
			this.lblReveals3.TabIndex = 208;
			this.lblReveals3.Text = "3:";
			// 
			// edReveal2
			// 
			this.edReveal2.AltIncrement = 0.01F;
			this.edReveal2.BackColor = System.Drawing.SystemColors.Window;
			this.edReveal2.ButtonsOnly = false;
			this.edReveal2.ButtonsUseParentFont = false;
			this.edReveal2.ButtonWidth = 18;
			this.edReveal2.CtrlIncrement = 0.25F;
			this.edReveal2.Increment = 0.0625F;
			this.edReveal2.IntegerOnly = false;
			this.edReveal2.Location = new System.Drawing.Point(29, 51);
			this.edReveal2.MaximumValue = 1000000F;
			this.edReveal2.MinimumValue = 0F;
			this.edReveal2.Name = "edReveal2";
			this.edReveal2.ReadOnly = false;
			this.edReveal2.SelectionLength = 0;
			this.edReveal2.Size = new System.Drawing.Size(95, 23);
			this.edReveal2.Style = WizUpDown2.WizUpDown2Style.Inch;
			this.edReveal2.TabIndex = 4;
			this.edReveal2.Tag = "33";
			this.edReveal2.Value = 0F;
			this.edReveal2.ValueString = "0";
			this.edReveal2.ValueChanged += new System.EventHandler(this.ValueChanged);
			// 
			// lblReveals2
			// 
			this.lblReveals2.AutoSize = true;
			this.lblReveals2.Location = new System.Drawing.Point(6, 53);
			this.lblReveals2.Name = "lblReveals2";
			this.lblReveals2.Size = new System.Drawing.Size(19, 16);
			this.lblReveals2.TabIndex = 207;
			this.lblReveals2.Text = "2:";
			// 
			// lblReveals1
			// 
			this.lblReveals1.AutoSize = true;
			this.lblReveals1.Location = new System.Drawing.Point(6, 26);
			this.lblReveals1.Name = "lblReveals1";
			this.lblReveals1.Size = new System.Drawing.Size(19, 16);
			this.lblReveals1.TabIndex = 206;
			this.lblReveals1.Text = "1:";
			// 
			// cbLayerDirection
			// 
			this.cbLayerDirection.BackColor = System.Drawing.SystemColors.Window;
			this.cbLayerDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLayerDirection.FormattingEnabled = true;
			this.cbLayerDirection.Location = new System.Drawing.Point(113, 45);
			this.cbLayerDirection.Name = "cbLayerDirection";
			this.cbLayerDirection.Size = new System.Drawing.Size(140, 24);
			this.cbLayerDirection.TabIndex = 1;
			this.cbLayerDirection.Tag = "1";
			this.cbLayerDirection.SelectedIndexChanged += new System.EventHandler(this.ValueChanged);
			// 
			// lblLayerDirection
			// 
			this.lblLayerDirection.AutoSize = true;
			this.lblLayerDirection.Location = new System.Drawing.Point(6, 48);
			this.lblLayerDirection.Name = "lblLayerDirection";
			this.lblLayerDirection.Size = new System.Drawing.Size(97, 16);
			this.lblLayerDirection.TabIndex = 205;
			this.lblLayerDirection.Text = "Layer Direction:";
			// 
			// cbHideDavinci
			// 
			this.cbHideDavinci.AutoSize = true;
			this.cbHideDavinci.Location = new System.Drawing.Point(674, 512);
			this.cbHideDavinci.Name = "cbHideDavinci";
			this.cbHideDavinci.Size = new System.Drawing.Size(102, 20);
			this.cbHideDavinci.TabIndex = 17;
			this.cbHideDavinci.Text = "Hide daVinci?";
			this.cbHideDavinci.UseVisualStyleBackColor = true;
			this.cbHideDavinci.Visible = false;
			this.cbHideDavinci.CheckedChanged += new System.EventHandler(this.ValueChanged);
			// 
			// cbInstallDesktopIcon
			// 
			this.cbInstallDesktopIcon.AutoSize = true;
			this.cbInstallDesktopIcon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
			this.cbInstallDesktopIcon.Location = new System.Drawing.Point(674, 442);
			this.cbInstallDesktopIcon.Name = "cbInstallDesktopIcon";
			this.cbInstallDesktopIcon.Size = new System.Drawing.Size(143, 20);
			this.cbInstallDesktopIcon.TabIndex = 14;
			this.cbInstallDesktopIcon.Text = "Install Desktop Icon?";
			this.cbInstallDesktopIcon.UseVisualStyleBackColor = false;
			this.cbInstallDesktopIcon.Visible = false;
			this.cbInstallDesktopIcon.CheckedChanged += new System.EventHandler(this.ValueChanged);
			// 
			// cbSilentInstall
			// 
			this.cbSilentInstall.AutoSize = true;
			this.cbSilentInstall.Location = new System.Drawing.Point(674, 486);
			this.cbSilentInstall.Name = "cbSilentInstall";
			this.cbSilentInstall.Size = new System.Drawing.Size(102, 20);
			this.cbSilentInstall.TabIndex = 16;
			this.cbSilentInstall.Text = "Silent Install?";
			this.cbSilentInstall.UseVisualStyleBackColor = true;
			this.cbSilentInstall.Visible = false;
			this.cbSilentInstall.CheckedChanged += new System.EventHandler(this.ValueChanged);
			// 
			// cbInstallStartupLink
			// 
			this.cbInstallStartupLink.AutoSize = true;
			this.cbInstallStartupLink.Location = new System.Drawing.Point(674, 464);
			this.cbInstallStartupLink.Name = "cbInstallStartupLink";
			this.cbInstallStartupLink.Size = new System.Drawing.Size(138, 20);
			this.cbInstallStartupLink.TabIndex = 15;
			this.cbInstallStartupLink.Text = "Install Startup Link?";
			this.cbInstallStartupLink.UseVisualStyleBackColor = true;
			this.cbInstallStartupLink.Visible = false;
			this.cbInstallStartupLink.CheckedChanged += new System.EventHandler(this.ValueChanged);
			// 
			// btnFlushLogs
			// 
			this.btnFlushLogs.BackColor = System.Drawing.Color.Transparent;
			this.btnFlushLogs.BtnGlyph = null;
			this.btnFlushLogs.BtnImage = null;
			this.btnFlushLogs.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnFlushLogs.Checked = false;
			this.btnFlushLogs.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnFlushLogs.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnFlushLogs.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnFlushLogs.Enabled = false;
			this.btnFlushLogs.FillColor = System.Drawing.Color.White;
			this.btnFlushLogs.GlyphAlignment = WizGlyphAlignment.Left;
			this.btnFlushLogs.GlyphOffsetX = 0;
			this.btnFlushLogs.GlyphOffsetY = 0;
			this.btnFlushLogs.HoverColor = System.Drawing.Color.Blue;
			this.btnFlushLogs.LabelOffsetX = 0;
			this.btnFlushLogs.LabelOffsetY = 0;
			this.btnFlushLogs.Location = new System.Drawing.Point(674, 394);
			this.btnFlushLogs.Name = "btnFlushLogs";
			this.btnFlushLogs.NumGlyphs = 1;
			this.btnFlushLogs.PopupControl = null;
			this.btnFlushLogs.PopupMenu = null;
			this.btnFlushLogs.ShowCornerHighlight = false;
			this.btnFlushLogs.SideTabCaption = "";
			this.btnFlushLogs.Size = new System.Drawing.Size(194, 23);
			this.btnFlushLogs.SplitPopupButton = false;
			this.btnFlushLogs.SuppressPopupGlyph = false;
			this.btnFlushLogs.TabDown = false;
			this.btnFlushLogs.TabIndex = 16;
			this.btnFlushLogs.Text = "Flush All Logs";
			this.btnFlushLogs.ToggleOffText = "Off";
			this.btnFlushLogs.ToggleOnText = "On";
			this.btnFlushLogs.Type = WizButtonType.Standard2;
			this.btnFlushLogs.Visible = false;
			// 
			// cbOpeningSizeFirst
			// 
			this.cbOpeningSizeFirst.AutoSize = true;
			this.cbOpeningSizeFirst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
			this.cbOpeningSizeFirst.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbOpeningSizeFirst.Location = new System.Drawing.Point(5, 22);
			this.cbOpeningSizeFirst.Name = "cbOpeningSizeFirst";
			this.cbOpeningSizeFirst.Size = new System.Drawing.Size(161, 20);
			this.cbOpeningSizeFirst.TabIndex = 0;
			this.cbOpeningSizeFirst.Tag = "21";
			this.cbOpeningSizeFirst.Text = "Edit Opening Size First?";
			this.cbOpeningSizeFirst.UseVisualStyleBackColor = false;
			this.cbOpeningSizeFirst.CheckedChanged += new System.EventHandler(this.ValueChanged);
			// 
			// lblBordersOrder
			// 
			this.lblBordersOrder.AutoSize = true;
			this.lblBordersOrder.Location = new System.Drawing.Point(6, 78);
			this.lblBordersOrder.Name = "lblBordersOrder";
			this.lblBordersOrder.Size = new System.Drawing.Size(93, 16);
			this.lblBordersOrder.TabIndex = 204;
			this.lblBordersOrder.Text = "Borders Order:";
			// 
			// cboBorderOrder
			// 
			this.cboBorderOrder.BackColor = System.Drawing.SystemColors.Window;
			this.cboBorderOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBorderOrder.FormattingEnabled = true;
			this.cboBorderOrder.Location = new System.Drawing.Point(113, 75);
			this.cboBorderOrder.Name = "cboBorderOrder";
			this.cboBorderOrder.Size = new System.Drawing.Size(140, 24);
			this.cboBorderOrder.TabIndex = 2;
			this.cboBorderOrder.Tag = "2";
			this.cboBorderOrder.SelectedIndexChanged += new System.EventHandler(this.ValueChanged);
			// 
			// gbMatDefaults
			// 
			this.gbMatDefaults.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
			this.gbMatDefaults.Controls.Add(this.cbOpeningSizeFirst);
			this.gbMatDefaults.Controls.Add(this.cboBorderOrder);
			this.gbMatDefaults.Controls.Add(this.lblBordersOrder);
			this.gbMatDefaults.Controls.Add(this.lblLayerDirection);
			this.gbMatDefaults.Controls.Add(this.cbLayerDirection);
			this.gbMatDefaults.ForeColor = System.Drawing.Color.Black;
			this.gbMatDefaults.Location = new System.Drawing.Point(4, 4);
			this.gbMatDefaults.Name = "gbMatDefaults";
			this.gbMatDefaults.Size = new System.Drawing.Size(295, 127);
			this.gbMatDefaults.Style = WizGroupBox.WizGroupBoxStyle.RoyalSapphire;
			this.gbMatDefaults.TabIndex = 219;
			this.gbMatDefaults.TabStop = false;
			this.gbMatDefaults.Text = "Mat Defaults:";
			// 
			// gbStandardSizes
			// 
			this.gbStandardSizes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
			this.gbStandardSizes.Controls.Add(this.lblSizeCategory);
			this.gbStandardSizes.Controls.Add(this.lblHeight);
			this.gbStandardSizes.Controls.Add(this.wbtnSizesAdd);
			this.gbStandardSizes.Controls.Add(this.lblWidth);
			this.gbStandardSizes.Controls.Add(this.cboSizeCategory);
			this.gbStandardSizes.Controls.Add(this.wudWidth);
			this.gbStandardSizes.Controls.Add(this.wbtnSizesUpdate);
			this.gbStandardSizes.Controls.Add(this.wudHeight);
			this.gbStandardSizes.Controls.Add(this.wbtnDelete);
			this.gbStandardSizes.Controls.Add(this.lbxSizes);
			this.gbStandardSizes.ForeColor = System.Drawing.Color.Black;
			this.gbStandardSizes.Location = new System.Drawing.Point(305, 4);
			this.gbStandardSizes.Name = "gbStandardSizes";
			this.gbStandardSizes.Size = new System.Drawing.Size(295, 555);
			this.gbStandardSizes.Style = WizGroupBox.WizGroupBoxStyle.RoyalSapphire;
			this.gbStandardSizes.TabIndex = 220;
			this.gbStandardSizes.TabStop = false;
			this.gbStandardSizes.Text = "Standard Sizes:";
			// 
			// gbReveals
			// 
			this.gbReveals.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
			this.gbReveals.Controls.Add(this.lblReveals1);
			this.gbReveals.Controls.Add(this.lblReveals2);
			this.gbReveals.Controls.Add(this.edReveal2);
			this.gbReveals.Controls.Add(this.lblReveals3);
			this.gbReveals.Controls.Add(this.btnReveal1);
			this.gbReveals.Controls.Add(this.edReveal3);
			this.gbReveals.Controls.Add(this.edReveal6);
			this.gbReveals.Controls.Add(this.lblReveals4);
			this.gbReveals.Controls.Add(this.lblReveals6);
			this.gbReveals.Controls.Add(this.edReveal4);
			this.gbReveals.Controls.Add(this.edReveal5);
			this.gbReveals.Controls.Add(this.lblReveals5);
			this.gbReveals.ForeColor = System.Drawing.Color.Black;
			this.gbReveals.Location = new System.Drawing.Point(4, 152);
			this.gbReveals.Name = "gbReveals";
			this.gbReveals.Size = new System.Drawing.Size(295, 225);
			this.gbReveals.Style = WizGroupBox.WizGroupBoxStyle.RoyalSapphire;
			this.gbReveals.TabIndex = 221;
			this.gbReveals.TabStop = false;
			this.gbReveals.Text = "Reveals:";
			// 
			// gbScreens
			// 
			this.gbScreens.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
			this.gbScreens.Controls.Add(this.rbScreenAuto);
			this.gbScreens.Controls.Add(this.rbScreenPrev);
			this.gbScreens.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbScreens.ForeColor = System.Drawing.Color.Black;
			this.gbScreens.Location = new System.Drawing.Point(4, 394);
			this.gbScreens.Name = "gbScreens";
			this.gbScreens.Size = new System.Drawing.Size(295, 100);
			this.gbScreens.Style = WizGroupBox.WizGroupBoxStyle.RoyalSapphire;
			this.gbScreens.TabIndex = 224;
			this.gbScreens.TabStop = false;
			this.gbScreens.Text = "Screens:";
			// 
			// rbScreenAuto
			// 
			this.rbScreenAuto.AutoSize = true;
			this.rbScreenAuto.Location = new System.Drawing.Point(7, 24);
			this.rbScreenAuto.Name = "rbScreenAuto";
			this.rbScreenAuto.Size = new System.Drawing.Size(109, 20);
			this.rbScreenAuto.TabIndex = 227;
			this.rbScreenAuto.TabStop = true;
			this.rbScreenAuto.Text = "Auto maximize";
			this.rbScreenAuto.UseVisualStyleBackColor = true;
			this.rbScreenAuto.CheckedChanged += new System.EventHandler(this.ValueChanged);
			// 
			// rbScreenPrev
			// 
			this.rbScreenPrev.AutoSize = true;
			this.rbScreenPrev.Location = new System.Drawing.Point(7, 48);
			this.rbScreenPrev.Name = "rbScreenPrev";
			this.rbScreenPrev.Size = new System.Drawing.Size(166, 20);
			this.rbScreenPrev.TabIndex = 226;
			this.rbScreenPrev.TabStop = true;
			this.rbScreenPrev.Text = "Remember previous size";
			this.rbScreenPrev.UseVisualStyleBackColor = true;
			this.rbScreenPrev.CheckedChanged += new System.EventHandler(this.ValueChanged);
			// 
			// gbImages
			// 
			this.gbImages.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
			this.gbImages.Controls.Add(this.lblPixels);
			this.gbImages.Controls.Add(this.cbLimitImageSize);
			this.gbImages.Controls.Add(this.edMaxImageDimension);
			this.gbImages.Controls.Add(this.lblMaxImageDimension);
			this.gbImages.Controls.Add(this.cbGetScaleOnFileLoad);
			this.gbImages.ForeColor = System.Drawing.Color.Black;
			this.gbImages.Location = new System.Drawing.Point(607, 5);
			this.gbImages.Name = "gbImages";
			this.gbImages.Size = new System.Drawing.Size(295, 114);
			this.gbImages.Style = WizGroupBox.WizGroupBoxStyle.RoyalSapphire;
			this.gbImages.TabIndex = 225;
			this.gbImages.TabStop = false;
			this.gbImages.Text = "Images:";
			// 
			// lblPixels
			// 
			this.lblPixels.AutoSize = true;
			this.lblPixels.Location = new System.Drawing.Point(230, 74);
			this.lblPixels.Name = "lblPixels";
			this.lblPixels.Size = new System.Drawing.Size(39, 16);
			this.lblPixels.TabIndex = 282;
			this.lblPixels.Text = "Pixels";
			// 
			// cbLimitImageSize
			// 
			this.cbLimitImageSize.AutoSize = true;
			this.cbLimitImageSize.Location = new System.Drawing.Point(6, 48);
			this.cbLimitImageSize.Name = "cbLimitImageSize";
			this.cbLimitImageSize.Size = new System.Drawing.Size(121, 20);
			this.cbLimitImageSize.TabIndex = 281;
			this.cbLimitImageSize.Text = "Limit Image Size";
			this.cbLimitImageSize.UseVisualStyleBackColor = true;
			this.cbLimitImageSize.CheckedChanged += new System.EventHandler(this.cbLimitImageSize_CheckedChanged);
			// 
			// edMaxImageDimension
			// 
			this.edMaxImageDimension.AltIncrement = 25F;
			this.edMaxImageDimension.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.edMaxImageDimension.ButtonsOnly = false;
			this.edMaxImageDimension.ButtonsUseParentFont = false;
			this.edMaxImageDimension.ButtonWidth = 18;
			this.edMaxImageDimension.CtrlIncrement = 500F;
			this.edMaxImageDimension.Enabled = false;
			this.edMaxImageDimension.Increment = 100F;
			this.edMaxImageDimension.IntegerOnly = true;
			this.edMaxImageDimension.Location = new System.Drawing.Point(140, 72);
			this.edMaxImageDimension.MaximumValue = 0F;
			this.edMaxImageDimension.MinimumValue = 0F;
			this.edMaxImageDimension.Name = "edMaxImageDimension";
			this.edMaxImageDimension.ReadOnly = false;
			this.edMaxImageDimension.SelectionLength = 0;
			this.edMaxImageDimension.Size = new System.Drawing.Size(84, 23);
			this.edMaxImageDimension.Style = WizUpDown2.WizUpDown2Style.Inch;
			this.edMaxImageDimension.TabIndex = 280;
			this.edMaxImageDimension.Value = 0F;
			this.edMaxImageDimension.ValueString = "0";
			this.edMaxImageDimension.ValueChanged += new System.EventHandler(this.ValueChanged);
			// 
			// lblMaxImageDimension
			// 
			this.lblMaxImageDimension.AutoSize = true;
			this.lblMaxImageDimension.Enabled = false;
			this.lblMaxImageDimension.Location = new System.Drawing.Point(23, 74);
			this.lblMaxImageDimension.Name = "lblMaxImageDimension";
			this.lblMaxImageDimension.Size = new System.Drawing.Size(98, 16);
			this.lblMaxImageDimension.TabIndex = 279;
			this.lblMaxImageDimension.Text = "Max Dimension:";
			// 
			// cbGetScaleOnFileLoad
			// 
			this.cbGetScaleOnFileLoad.AutoSize = true;
			this.cbGetScaleOnFileLoad.Location = new System.Drawing.Point(6, 22);
			this.cbGetScaleOnFileLoad.Name = "cbGetScaleOnFileLoad";
			this.cbGetScaleOnFileLoad.Size = new System.Drawing.Size(155, 20);
			this.cbGetScaleOnFileLoad.TabIndex = 198;
			this.cbGetScaleOnFileLoad.Text = "Get Scale On File Load";
			this.cbGetScaleOnFileLoad.UseVisualStyleBackColor = true;
			this.cbGetScaleOnFileLoad.CheckedChanged += new System.EventHandler(this.ValueChanged);
			// 
			// gbCreatorMode
			// 
			this.gbCreatorMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
			this.gbCreatorMode.Controls.Add(this.cbHideCreatorMode);
			this.gbCreatorMode.ForeColor = System.Drawing.Color.Black;
			this.gbCreatorMode.Location = new System.Drawing.Point(606, 303);
			this.gbCreatorMode.Name = "gbCreatorMode";
			this.gbCreatorMode.Size = new System.Drawing.Size(295, 74);
			this.gbCreatorMode.Style = WizGroupBox.WizGroupBoxStyle.RoyalSapphire;
			this.gbCreatorMode.TabIndex = 226;
			this.gbCreatorMode.TabStop = false;
			this.gbCreatorMode.Text = "Creator Mode:";
            this.gbCreatorMode.Visible = false;
			// 
			// cbHideCreatorMode
			// 
			this.cbHideCreatorMode.AutoSize = true;
			this.cbHideCreatorMode.Location = new System.Drawing.Point(7, 22);
			this.cbHideCreatorMode.Name = "cbHideCreatorMode";
			this.cbHideCreatorMode.Size = new System.Drawing.Size(180, 20);
			this.cbHideCreatorMode.TabIndex = 199;
			this.cbHideCreatorMode.Text = "Hide Creator Mode Options";
			this.cbHideCreatorMode.UseVisualStyleBackColor = true;
			this.cbHideCreatorMode.CheckedChanged += new System.EventHandler(this.ValueChanged);
			// 
			// gbLaunch
			// 
			this.gbLaunch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
			this.gbLaunch.Controls.Add(this.lblActionTaken);
			this.gbLaunch.Controls.Add(this.rbLaunchEdit);
			this.gbLaunch.Controls.Add(this.rbLaunchCut);
			this.gbLaunch.ForeColor = System.Drawing.Color.Black;
			this.gbLaunch.Location = new System.Drawing.Point(607, 152);
			this.gbLaunch.Name = "gbLaunch";
			this.gbLaunch.Size = new System.Drawing.Size(295, 116);
			this.gbLaunch.Style = WizGroupBox.WizGroupBoxStyle.RoyalSapphire;
			this.gbLaunch.TabIndex = 227;
			this.gbLaunch.TabStop = false;
			this.gbLaunch.Text = "Explorer Action";
			// 
			// lblActionTaken
			// 
			this.lblActionTaken.Location = new System.Drawing.Point(3, 26);
			this.lblActionTaken.Name = "lblActionTaken";
			this.lblActionTaken.Size = new System.Drawing.Size(286, 39);
			this.lblActionTaken.TabIndex = 230;
			this.lblActionTaken.Text = "Action taken when launching FrameShop from Explorer:";
			// 
			// rbLaunchEdit
			// 
			this.rbLaunchEdit.AutoSize = true;
			this.rbLaunchEdit.Location = new System.Drawing.Point(6, 68);
			this.rbLaunchEdit.Name = "rbLaunchEdit";
			this.rbLaunchEdit.Size = new System.Drawing.Size(46, 20);
			this.rbLaunchEdit.TabIndex = 229;
			this.rbLaunchEdit.TabStop = true;
			this.rbLaunchEdit.Text = "Edit";
			this.rbLaunchEdit.UseVisualStyleBackColor = true;
			this.rbLaunchEdit.CheckedChanged += new System.EventHandler(this.ValueChanged);
			// 
			// rbLaunchCut
			// 
			this.rbLaunchCut.AutoSize = true;
			this.rbLaunchCut.Location = new System.Drawing.Point(6, 92);
			this.rbLaunchCut.Name = "rbLaunchCut";
			this.rbLaunchCut.Size = new System.Drawing.Size(44, 20);
			this.rbLaunchCut.TabIndex = 228;
			this.rbLaunchCut.TabStop = true;
			this.rbLaunchCut.Text = "Cut";
			this.rbLaunchCut.UseVisualStyleBackColor = true;
			this.rbLaunchCut.CheckedChanged += new System.EventHandler(this.ValueChanged);
			// 
			// SettingsDefaults
			// 
			this.Controls.Add(this.gbLaunch);
			this.Controls.Add(this.gbCreatorMode);
			this.Controls.Add(this.gbImages);
			this.Controls.Add(this.gbScreens);
			this.Controls.Add(this.gbReveals);
			this.Controls.Add(this.gbStandardSizes);
			this.Controls.Add(this.gbMatDefaults);
			this.Controls.Add(this.cbHideDavinci);
			this.Controls.Add(this.cbInstallDesktopIcon);
			this.Controls.Add(this.cbSilentInstall);
			this.Controls.Add(this.cbInstallStartupLink);
			this.Controls.Add(this.btnFlushLogs);
			this.Name = "SettingsDefaults";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.SettingsDefaults_HelpRequested);
			this.Controls.SetChildIndex(this.lblRequiredFieldMsg, 0);
			this.Controls.SetChildIndex(this.btnFlushLogs, 0);
			this.Controls.SetChildIndex(this.cbInstallStartupLink, 0);
			this.Controls.SetChildIndex(this.cbSilentInstall, 0);
			this.Controls.SetChildIndex(this.cbInstallDesktopIcon, 0);
			this.Controls.SetChildIndex(this.cbHideDavinci, 0);
			this.Controls.SetChildIndex(this.gbMatDefaults, 0);
			this.Controls.SetChildIndex(this.gbStandardSizes, 0);
			this.Controls.SetChildIndex(this.gbReveals, 0);
			this.Controls.SetChildIndex(this.gbScreens, 0);
			this.Controls.SetChildIndex(this.gbImages, 0);
			this.Controls.SetChildIndex(this.gbCreatorMode, 0);
			this.Controls.SetChildIndex(this.gbLaunch, 0);
			this.gbMatDefaults.ResumeLayout(false);
			this.gbMatDefaults.PerformLayout();
			this.gbStandardSizes.ResumeLayout(false);
			this.gbStandardSizes.PerformLayout();
			this.gbReveals.ResumeLayout(false);
			this.gbReveals.PerformLayout();
			this.gbScreens.ResumeLayout(false);
			this.gbScreens.PerformLayout();
			this.gbImages.ResumeLayout(false);
			this.gbImages.PerformLayout();
			this.gbCreatorMode.ResumeLayout(false);
			this.gbCreatorMode.PerformLayout();
			this.gbLaunch.ResumeLayout(false);
			this.gbLaunch.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
