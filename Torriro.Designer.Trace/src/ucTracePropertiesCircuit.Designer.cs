using System;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.UI;
using Torriro.Designer.Business;

namespace Torriro.Designer.Trace
{
	public class ucTracePropertiesCircuit : ucTracePropertiesBase
	{
		#region Properties

		Circuit circuit;

		#endregion

		#region Constructor

		public ucTracePropertiesCircuit(TraceViewer traceViewer) : base(traceViewer)
		{
			InitializeComponent();
		}

		internal override void InitPanel()
		{
			// Check for selected circuit
			UpdatePanel();

			// Load captions
			LoadCaptions();

			isLoading = true;

			// Set Metric Adjustments
			frmWizBaseForm.SetMetricUpDownIncrements(this);

			// Done Loading
			isLoading = false;
		}

		internal override void UpdatePanel()
		{
			// Check for selected circuit
			circuit = traceViewer.SelectedCircuits.Count > 0 ? (traceViewer.SelectedCircuits[0] as TraceCircuit).Circuit : null;
			if (traceViewer.SelectedCircuits.Count == 0 || !circuit.Closed) return;

			// Show circuit settings
			LoadCircuit();
		}

		#endregion

		#region Setup

		private void LoadCaptions()
		{
			gbCircuit.Text = Localization.GetLocaleString(2023) + ':';
			lblXPos.Text = Localization.GetLocaleString(1155) + ':';
			lblYPos.Text = Localization.GetLocaleString(1156) + ':';
			lblWidth.Text = Localization.GetLocaleString(1154) + ':';
			lblHeight.Text = Localization.GetLocaleString(1051) + ':';
			lblStart.Text = Localization.GetLocaleString(17841) + ':';
			lblBevelType.Text = Localization.GetLocaleString(22041) + ':';
			lblSegments.Text = Localization.GetLocaleString(22040) + ':';
			lblLayer.Text = Localization.GetLocaleString(1234) + ':';
			btnViewList.Text = Localization.GetLocaleString(22137);
		}

		#endregion

		#region Write

		private void LoadCircuit()
		{
			isLoading = true;

			// Get circuit info
			BevelType bevel = CMCTool.BevelTypeFromTool(circuit.Tool);
			int pen = ToolUtil.PenIndex(circuit.Tool) + 1;
			var bounds = circuit.GetBoundsRec(true);

			// Write circuit info
			edXPos.Value = bounds.X;
			edYPos.Value = bounds.Y;
			edWidth.Value = bounds.Width;
			edHeight.Value = bounds.Height;
			cbStartPosition.Items.Clear();
			foreach (CircuitEntity item in circuit.Entities)
				cbStartPosition.Items.Add("X: " + item.Start.X.ToString("0.0###") + "  Y: " + item.Start.Y.ToString("0.0###"));
			cbStartPosition.SelectedIndex = 0;
			cbStartPosition.Enabled = bevel != BevelType.VCarve;
			txtSegmentsCount.Text = circuit.Entities.Count.ToString();
			txtBevelType.Text = traceViewer.GetBevelName(bevel, pen);
			txtLayer.Text = DesignerGlobals.Defaults.LayerDir == LayerDirection.TopDown ? (circuit.Layer + 1).ToString() : (traceViewer.VisibleLayers - circuit.Layer).ToString();

			// Done Loading
			isLoading = false;
		}

		private void SaveCircuit()
		{
			// Create Undo States
			traceViewer.AddElementUndo(traceViewer.SelectedCircuits[0]);

			// Move Circuit
			var initial = circuit.GetBoundsRec(true);
			if (edXPos.Value != initial.X || edYPos.Value != initial.Y)
				traceViewer.MoveSelectedCircuits(edXPos.Value - initial.X, edYPos.Value - initial.Y);

			// Resize Circuit
			if (edWidth.Value != initial.Width || edHeight.Value != initial.Height)
				traceViewer.ResizeSelectedCircuits(edWidth.Value, edHeight.Value);

			// Set start position
			if (cbStartPosition.SelectedIndex != 0)
				circuit.SetStart(circuit.Entities[cbStartPosition.SelectedIndex].Start);

			// Refresh viewer
			traceViewer.UpdateViewer(true);
			LoadCircuit();
		}

		#endregion

		#region Command Handlers

		void Properties_Changed(object sender, EventArgs e)
		{

			if (isLoading) return;
			SaveCircuit();
		}

		private void btnViewList_Click(object sender, EventArgs e)
		{
			frmObjectSegments f = new frmObjectSegments(traceViewer);
			f.ShowDialog();
		}

		#endregion

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.gbCircuit = new Torriro.Common.Controls.WizGroupBox();
			this.edHeight = new Torriro.Common.Controls.WizUpDown2();
			this.lblHeight = new System.Windows.Forms.Label();
			this.lblWidth = new System.Windows.Forms.Label();
			this.edWidth = new Torriro.Common.Controls.WizUpDown2();
			this.edYPos = new Torriro.Common.Controls.WizUpDown2();
			this.lblYPos = new System.Windows.Forms.Label();
			this.lblXPos = new System.Windows.Forms.Label();
			this.edXPos = new Torriro.Common.Controls.WizUpDown2();
			this.btnViewList = new Torriro.Common.Controls.WizButton();
			this.txtSegmentsCount = new Torriro.Common.Controls.WizTextBox();
			this.cbStartPosition = new Torriro.Common.Controls.WizComboBox(this.components);
			this.txtLayer = new Torriro.Common.Controls.WizTextBox();
			this.lblLayer = new System.Windows.Forms.Label();
			this.lblSegments = new System.Windows.Forms.Label();
			this.txtBevelType = new Torriro.Common.Controls.WizTextBox();
			this.lblBevelType = new System.Windows.Forms.Label();
			this.lblStart = new System.Windows.Forms.Label();
			this.gbCircuit.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbCircuit
			// 
			this.gbCircuit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.gbCircuit.BackColor = System.Drawing.Color.FromArgb(213, 210, 206);
			this.gbCircuit.Controls.Add(this.edHeight);
			this.gbCircuit.Controls.Add(this.lblHeight);
			this.gbCircuit.Controls.Add(this.lblWidth);
			this.gbCircuit.Controls.Add(this.edWidth);
			this.gbCircuit.Controls.Add(this.edYPos);
			this.gbCircuit.Controls.Add(this.lblYPos);
			this.gbCircuit.Controls.Add(this.lblXPos);
			this.gbCircuit.Controls.Add(this.edXPos);
			this.gbCircuit.Controls.Add(this.btnViewList);
			this.gbCircuit.Controls.Add(this.txtSegmentsCount);
			this.gbCircuit.Controls.Add(this.cbStartPosition);
			this.gbCircuit.Controls.Add(this.txtLayer);
			this.gbCircuit.Controls.Add(this.lblLayer);
			this.gbCircuit.Controls.Add(this.lblSegments);
			this.gbCircuit.Controls.Add(this.txtBevelType);
			this.gbCircuit.Controls.Add(this.lblBevelType);
			this.gbCircuit.Controls.Add(this.lblStart);
			this.gbCircuit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbCircuit.ForeColor = System.Drawing.Color.Black;
			this.gbCircuit.Location = new System.Drawing.Point(5, 2);
			this.gbCircuit.Name = "gbCircuit";
			this.gbCircuit.Size = new System.Drawing.Size(180, 390);
			this.gbCircuit.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.Header;
			this.gbCircuit.TabIndex = 110;
			this.gbCircuit.TabStop = false;
			this.gbCircuit.Text = "Circuit:";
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
			this.edHeight.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
			this.edHeight.TabIndex = 137;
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
			this.lblHeight.TabIndex = 141;
			this.lblHeight.Text = "Height:";
			// 
			// lblWidth
			// 
			this.lblWidth.AutoSize = true;
			this.lblWidth.Location = new System.Drawing.Point(0, 68);
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Size = new System.Drawing.Size(45, 16);
			this.lblWidth.TabIndex = 140;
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
			this.edWidth.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
			this.edWidth.TabIndex = 136;
			this.edWidth.Tag = "1";
			this.edWidth.Value = 0F;
			this.edWidth.ValueString = "0";
			this.edWidth.ValueChanged += new System.EventHandler(this.Properties_Changed);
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
			this.edYPos.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
			this.edYPos.TabIndex = 135;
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
			this.lblYPos.TabIndex = 139;
			this.lblYPos.Text = "Y:";
			// 
			// lblXPos
			// 
			this.lblXPos.AutoSize = true;
			this.lblXPos.Location = new System.Drawing.Point(0, 23);
			this.lblXPos.Name = "lblXPos";
			this.lblXPos.Size = new System.Drawing.Size(20, 16);
			this.lblXPos.TabIndex = 138;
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
			this.edXPos.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
			this.edXPos.TabIndex = 134;
			this.edXPos.Tag = "1";
			this.edXPos.Value = 0F;
			this.edXPos.ValueString = "0";
			this.edXPos.ValueChanged += new System.EventHandler(this.Properties_Changed);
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
			this.btnViewList.Location = new System.Drawing.Point(97, 177);
			this.btnViewList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btnViewList.Name = "btnViewList";
			this.btnViewList.NumGlyphs = 1;
			this.btnViewList.PopupControl = null;
			this.btnViewList.PopupMenu = null;
			this.btnViewList.ShowCornerHighlight = false;
			this.btnViewList.SideTabCaption = "";
			this.btnViewList.Size = new System.Drawing.Size(84, 25);
			this.btnViewList.SplitPopupButton = false;
			this.btnViewList.SuppressPopupGlyph = false;
			this.btnViewList.TabDown = false;
			this.btnViewList.TabIndex = 3;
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
			this.txtSegmentsCount.Location = new System.Drawing.Point(2, 177);
			this.txtSegmentsCount.Name = "txtSegmentsCount";
			this.txtSegmentsCount.ReadOnly = true;
			this.txtSegmentsCount.SelectedIndex = -1;
			this.txtSegmentsCount.Size = new System.Drawing.Size(89, 23);
			this.txtSegmentsCount.TabIndex = 2;
			// 
			// cbStartPosition
			// 
			this.cbStartPosition.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbStartPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStartPosition.FormattingEnabled = true;
			this.cbStartPosition.HighlightColor = System.Drawing.Color.LemonChiffon;
			this.cbStartPosition.Location = new System.Drawing.Point(2, 131);
			this.cbStartPosition.Name = "cbStartPosition";
			this.cbStartPosition.Size = new System.Drawing.Size(178, 24);
			this.cbStartPosition.TabIndex = 1;
			this.cbStartPosition.SelectedIndexChanged += new System.EventHandler(this.Properties_Changed);
			// 
			// txtLayer
			// 
			this.txtLayer.AllowNonIndexedText = false;
			this.txtLayer.BackColor = System.Drawing.SystemColors.Control;
			this.txtLayer.CueText = null;
			this.txtLayer.DataStorage = null;
			this.txtLayer.HighlightColor = System.Drawing.Color.LemonChiffon;
			this.txtLayer.Location = new System.Drawing.Point(137, 223);
			this.txtLayer.Name = "txtLayer";
			this.txtLayer.ReadOnly = true;
			this.txtLayer.SelectedIndex = -1;
			this.txtLayer.Size = new System.Drawing.Size(43, 23);
			this.txtLayer.TabIndex = 5;
			// 
			// lblLayer
			// 
			this.lblLayer.AutoSize = true;
			this.lblLayer.Location = new System.Drawing.Point(134, 205);
			this.lblLayer.Name = "lblLayer";
			this.lblLayer.Size = new System.Drawing.Size(43, 16);
			this.lblLayer.TabIndex = 133;
			this.lblLayer.Text = "Layer:";
			// 
			// lblSegments
			// 
			this.lblSegments.AutoSize = true;
			this.lblSegments.Location = new System.Drawing.Point(0, 159);
			this.lblSegments.Name = "lblSegments";
			this.lblSegments.Size = new System.Drawing.Size(69, 16);
			this.lblSegments.TabIndex = 131;
			this.lblSegments.Text = "Segments:";
			// 
			// txtBevelType
			// 
			this.txtBevelType.AllowNonIndexedText = false;
			this.txtBevelType.BackColor = System.Drawing.SystemColors.Control;
			this.txtBevelType.CueText = null;
			this.txtBevelType.DataStorage = null;
			this.txtBevelType.HighlightColor = System.Drawing.Color.LemonChiffon;
			this.txtBevelType.Location = new System.Drawing.Point(2, 223);
			this.txtBevelType.Name = "txtBevelType";
			this.txtBevelType.ReadOnly = true;
			this.txtBevelType.SelectedIndex = -1;
			this.txtBevelType.Size = new System.Drawing.Size(129, 23);
			this.txtBevelType.TabIndex = 4;
			// 
			// lblBevelType
			// 
			this.lblBevelType.AutoSize = true;
			this.lblBevelType.Location = new System.Drawing.Point(0, 205);
			this.lblBevelType.Name = "lblBevelType";
			this.lblBevelType.Size = new System.Drawing.Size(74, 16);
			this.lblBevelType.TabIndex = 125;
			this.lblBevelType.Text = "Bevel Type:";
			// 
			// lblStart
			// 
			this.lblStart.AutoSize = true;
			this.lblStart.Location = new System.Drawing.Point(0, 113);
			this.lblStart.Name = "lblStart";
			this.lblStart.Size = new System.Drawing.Size(40, 16);
			this.lblStart.TabIndex = 114;
			this.lblStart.Text = "Start:";
			// 
			// ucTracePropertiesCircuit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gbCircuit);
			this.Name = "ucTracePropertiesCircuit";
			this.gbCircuit.ResumeLayout(false);
			this.gbCircuit.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private Torriro.Common.Controls.WizGroupBox gbCircuit;
		private Torriro.Common.Controls.WizTextBox txtBevelType;
		private System.Windows.Forms.Label lblBevelType;
		private System.Windows.Forms.Label lblStart;
		private Torriro.Common.Controls.WizTextBox txtLayer;
		private System.Windows.Forms.Label lblLayer;
		private System.Windows.Forms.Label lblSegments;
		private Torriro.Common.Controls.WizComboBox cbStartPosition;
		private Torriro.Common.Controls.WizTextBox txtSegmentsCount;
		private Torriro.Common.Controls.WizButton btnViewList;
		private Torriro.Common.Controls.WizUpDown2 edHeight;
		private System.Windows.Forms.Label lblHeight;
		private System.Windows.Forms.Label lblWidth;
		private Torriro.Common.Controls.WizUpDown2 edWidth;
		private Torriro.Common.Controls.WizUpDown2 edYPos;
		private System.Windows.Forms.Label lblYPos;
		private System.Windows.Forms.Label lblXPos;
		private Torriro.Common.Controls.WizUpDown2 edXPos;
	}
}
