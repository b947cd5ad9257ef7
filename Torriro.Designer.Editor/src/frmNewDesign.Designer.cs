// The designer half of frmNewDesign: the mat tab (opening, borders,
// outside size, template and layers) and the box tab (box plug-in, its size and parameters) on the
// left, the mat or box shown on the right. The size edits carry the Tags TicketSizeEdit reads
// (1, 2 outside width, height; 3, 4, 5, 8 bottom, top, left, right border; 6, 7 opening width,
// height); the layer rows are named by their layer number, as the form finds them.
using System;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common.Controls;
using Torriro.Common.Project.RenderEngine;
using Torriro.Plugins.Boxes;

namespace Torriro.Designer.Editor
{
	public partial class frmNewDesign
	{
		private static Label NewLabel(Control parent, string name, int x, int y)
		{
			Label label = new Label { Name = name, Location = new Point(x, y), AutoSize = true };
			parent.Controls.Add(label);
			return label;
		}

		private static WizUpDown2 NewEdit(Control parent, string name, Rectangle bounds, string tag)
		{
			WizUpDown2 edit = new WizUpDown2 { Name = name, Bounds = bounds, Tag = tag };
			parent.Controls.Add(edit);
			return edit;
		}

		private static WizButton NewButton(Control parent, string name, Rectangle bounds, WizButtonType type)
		{
			WizButton button = new WizButton { Name = name, Type = type, Bounds = bounds };
			parent.Controls.Add(button);
			return button;
		}

		private static WizGroupBox NewGroup(Control parent, string name, Rectangle bounds)
		{
			WizGroupBox group = new WizGroupBox { Name = name, Bounds = bounds };
			parent.Controls.Add(group);
			return group;
		}

		/// <summary>
		/// A size edit whose value is taken into the other sizes when the user leaves it or
		/// presses Enter or Tab in it.
		/// </summary>
		private WizUpDown2 NewSizeEdit(Control parent, string name, Rectangle bounds, string tag)
		{
			WizUpDown2 edit = NewEdit(parent, name, bounds, tag);
			edit.Leave += new EventHandler(this.SizeEdit_Change);
			edit.KeyDown += new KeyEventHandler(this.SizeEdit_KeyDown);
			edit.MouseUp += new MouseEventHandler(this.SizeEdit_MouseUp);
			return edit;
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip1 = new ToolTip(this.components);
			this.SuspendLayout();
			// 
			// wizPanel1: the tab buttons over the mat and box panels
			// 
			this.wizPanel1 = new WizPanel { Name = "wizPanel1", Bounds = new Rectangle(6, 38, 420, 590) };
			this.btnNavSingle = NewButton(this.wizPanel1, "btnNavSingle", new Rectangle(4, 4, 130, 23), WizButtonType.Tab);
			this.btnNavSingle.Tag = ((int)ProjectType.OpeningMat).ToString();
			this.btnNavSingle.Click += new EventHandler(this.btnNavSingle_Click);
			this.btnNavBox = NewButton(this.wizPanel1, "btnNavBox", new Rectangle(136, 4, 130, 23), WizButtonType.Tab);
			this.btnNavBox.Tag = ((int)ProjectType.Box).ToString();
			this.btnNavBox.Click += new EventHandler(this.btnNavSingle_Click);
			this.pnlOpening = new Panel { Name = "pnlOpening", Bounds = new Rectangle(4, 30, 412, 556) };
			this.pnlBox = new Panel { Name = "pnlBox", Bounds = new Rectangle(4, 30, 412, 556) };
			this.wizPanel1.Controls.Add(this.pnlOpening);
			this.wizPanel1.Controls.Add(this.pnlBox);
			// 
			// gbOpeningSize, gbOutsideSize
			// 
			this.gbOpeningSize = NewGroup(this.pnlOpening, "gbOpeningSize", new Rectangle(0, 0, 202, 116));
			this.gbOpeningSize.TabIndex = 0;
			this.lblOpeningWidth = NewLabel(this.gbOpeningSize, "lblOpeningWidth", 8, 24);
			this.edOpeningWidth = NewSizeEdit(this.gbOpeningSize, "edOpeningWidth", new Rectangle(90, 20, 100, 23), "6");
			this.lblOpeningHeight = NewLabel(this.gbOpeningSize, "lblOpeningHeight", 8, 51);
			this.edOpeningHeight = NewSizeEdit(this.gbOpeningSize, "edOpeningHeight", new Rectangle(90, 47, 100, 23), "7");
			this.btnOpeningSizes = NewButton(this.gbOpeningSize, "btnOpeningSizes", new Rectangle(8, 78, 88, 28), WizButtonType.Medium);
			this.btnOpeningSizesSwap = NewButton(this.gbOpeningSize, "btnOpeningSizesSwap", new Rectangle(102, 78, 88, 28), WizButtonType.Medium);
			this.btnOpeningSizesSwap.Click += new EventHandler(this.btnOpeningSizesSwap_Click);
			this.gbOutsideSize = NewGroup(this.pnlOpening, "gbOutsideSize", new Rectangle(208, 0, 202, 116));
			this.gbOutsideSize.TabIndex = 1;
			this.lblOutsideWidth = NewLabel(this.gbOutsideSize, "lblOutsideWidth", 8, 24);
			this.edOutsideWidth = NewSizeEdit(this.gbOutsideSize, "edOutsideWidth", new Rectangle(90, 20, 100, 23), "1");
			this.lblOutsideHeight = NewLabel(this.gbOutsideSize, "lblOutsideHeight", 8, 51);
			this.edOutsideHeight = NewSizeEdit(this.gbOutsideSize, "edOutsideHeight", new Rectangle(90, 47, 100, 23), "2");
			this.btnOutsideSizes = NewButton(this.gbOutsideSize, "btnOutsideSizes", new Rectangle(8, 78, 88, 28), WizButtonType.Medium);
			this.btnOutsideSizesSwap = NewButton(this.gbOutsideSize, "btnOutsideSizesSwap", new Rectangle(102, 78, 88, 28), WizButtonType.Medium);
			this.btnOutsideSizesSwap.Click += new EventHandler(this.btnOutsideSizesSwap_Click);
			// 
			// gbBorders: bottom, top, left and the hidden right row, 27 pixels apart
			// 
			this.gbBorders = NewGroup(this.pnlOpening, "gbBorders", new Rectangle(0, 120, 202, 136));
			this.gbBorders.TabIndex = 2;
			this.lblBordersBottom = NewLabel(this.gbBorders, "lblBordersBottom", 8, 24);
			this.edBordersBottom = NewSizeEdit(this.gbBorders, "edBordersBottom", new Rectangle(90, 20, 100, 23), "3");
			this.lblBordersTop = NewLabel(this.gbBorders, "lblBordersTop", 8, 51);
			this.edBordersTop = NewSizeEdit(this.gbBorders, "edBordersTop", new Rectangle(90, 47, 100, 23), "4");
			this.lblBordersLeft = new WizLinkLabel { Name = "lblBordersLeft", Location = new Point(8, 78), AutoSize = true };
			this.lblBordersLeft.Click += new EventHandler(this.lblBordersLeft_Click);
			this.gbBorders.Controls.Add(this.lblBordersLeft);
			this.edBordersLeft = NewSizeEdit(this.gbBorders, "edBordersLeft", new Rectangle(90, 74, 100, 23), "5");
			this.lblBordersRight = NewLabel(this.gbBorders, "lblBordersRight", 8, 105);
			this.lblBordersRight.Visible = false;
			this.edBordersRight = NewSizeEdit(this.gbBorders, "edBordersRight", new Rectangle(90, 101, 100, 23), "8");
			this.edBordersRight.Visible = false;
			// 
			// gbTemplateDesign
			// 
			this.gbTemplateDesign = NewGroup(this.pnlOpening, "gbTemplateDesign", new Rectangle(208, 120, 202, 136));
			this.btnChangeTemplate = NewButton(this.gbTemplateDesign, "btnChangeTemplate", new Rectangle(8, 20, 100, 100), WizButtonType.Custom);
			this.btnChangeTemplate.Click += new EventHandler(this.btnChangeTemplate_Click);
			this.lblTemplate = NewLabel(this.gbTemplateDesign, "lblTemplate", 114, 24);
			this.lblTemplate.AutoSize = false;
			this.lblTemplate.Size = new Size(84, 96);
			// 
			// gbLayers: the layer count and one row per layer, 26 pixels apart
			// 
			this.gbLayers = NewGroup(this.pnlOpening, "gbLayers", new Rectangle(0, 260, 410, 236));
			this.lblLayers = NewLabel(this.gbLayers, "lblLayers", 8, 24);
			this.edLayers = NewEdit(this.gbLayers, "edLayers", new Rectangle(110, 20, 60, 23), null);
			this.edLayers.IntegerOnly = true;
			this.edLayers.MinimumValue = 1;
			this.edLayers.MaximumValue = 6;
			this.edLayers.ValueChanged += new EventHandler(this.Layers_Changed);
			this.btnRB = NewButton(this.gbLayers, "btnRB", new Rectangle(250, 18, 150, 26), WizButtonType.Medium);
			this.btnRB.Click += new EventHandler(this.btnRB_Click);
			this.lblNum = NewLabel(this.gbLayers, "lblNum", 8, 52);
			Label[] layerLabels = new Label[6];
			WizButton[] bevelButtons = new WizButton[6];
			WizCheckBox[] rbChecks = new WizCheckBox[6];
			WizUpDown2[] reveals = new WizUpDown2[6];
			for (int i = 0; i < 6; i++)
			{
				int y = 74 + i * 26;
				layerLabels[i] = NewLabel(this.gbLayers, "lblLayer" + (i + 1), 12, y + 4);
				if (i > 0)
				{
					reveals[i] = NewEdit(this.gbLayers, "edReveal" + (i + 1), new Rectangle(60, y, 90, 23), null);
					reveals[i].ValueChanged += new EventHandler(this.Layers_Changed);
				}
				bevelButtons[i] = NewButton(this.gbLayers, "btnBevelType" + (i + 1), new Rectangle(160, y - 1, 60, 24), WizButtonType.Medium);
				rbChecks[i] = new WizCheckBox { Name = "cbRB" + (i + 1), Bounds = new Rectangle(232, y, 24, 23) };
				rbChecks[i].CheckedChanged += new EventHandler(this.RB_Changed);
				this.gbLayers.Controls.Add(rbChecks[i]);
			}
			this.txtTop = new WizTextBox { Name = "txtTop", Bounds = new Rectangle(60, 74, 90, 23), ReadOnly = true };
			this.gbLayers.Controls.Add(this.txtTop);
			this.lblLayer1 = layerLabels[0]; this.lblLayer2 = layerLabels[1]; this.lblLayer3 = layerLabels[2];
			this.lblLayer4 = layerLabels[3]; this.lblLayer5 = layerLabels[4]; this.lblLayer6 = layerLabels[5];
			this.edReveal2 = reveals[1]; this.edReveal3 = reveals[2]; this.edReveal4 = reveals[3];
			this.edReveal5 = reveals[4]; this.edReveal6 = reveals[5];
			this.btnBevelType1 = bevelButtons[0]; this.btnBevelType2 = bevelButtons[1]; this.btnBevelType3 = bevelButtons[2];
			this.btnBevelType4 = bevelButtons[3]; this.btnBevelType5 = bevelButtons[4]; this.btnBevelType6 = bevelButtons[5];
			this.cbRB1 = rbChecks[0]; this.cbRB2 = rbChecks[1]; this.cbRB3 = rbChecks[2];
			this.cbRB4 = rbChecks[3]; this.cbRB5 = rbChecks[4]; this.cbRB6 = rbChecks[5];
			// 
			// pnlBox: the box plug-in, its size and its parameters
			// 
			this.wizGroupBox2 = NewGroup(this.pnlBox, "wizGroupBox2", new Rectangle(0, 0, 410, 170));
			this.cbBoxChoice = new ComboBox { Name = "cbBoxChoice", Bounds = new Rectangle(8, 22, 250, 24), DropDownStyle = ComboBoxStyle.DropDownList };
			this.cbBoxChoice.SelectedIndexChanged += new EventHandler(this.cbBoxChoice_SelectedIndexChanged);
			this.cbBoxDisplay = new WizComboBox { Name = "cbBoxDisplay", Bounds = new Rectangle(8, 54, 250, 24), DropDownStyle = ComboBoxStyle.DropDownList };
			this.cbBoxDisplay.Items.AddRange(new object[] { BoxDisplayType.BaseAndLid, BoxDisplayType.BaseOnly, BoxDisplayType.LidOnly });
			this.cbBoxDisplay.SelectedIndexChanged += new EventHandler(this.BoxSize_ValueChanged);
			this.cbAutoCalcParams = new WizCheckBox { Name = "cbAutoCalcParams", Bounds = new Rectangle(8, 86, 250, 24), Checked = true };
			this.cbAutoCalcParams.CheckedChanged += new EventHandler(this.cbAutoCalcParams_CheckedChanged);
			this.pbBox = new PictureBox { Name = "pbBox", Bounds = new Rectangle(270, 16, 130, 130), BackColor = Color.White, BackgroundImageLayout = ImageLayout.Zoom };
			this.wizGroupBox2.Controls.AddRange(new Control[] { this.cbBoxChoice, this.cbBoxDisplay, this.cbAutoCalcParams, this.pbBox });
			this.wizGroupBox5 = NewGroup(this.pnlBox, "wizGroupBox5", new Rectangle(0, 174, 410, 130));
			this.lblHeight = NewLabel(this.wizGroupBox5, "lblHeight", 8, 24);
			this.edBoxHeight = NewEdit(this.wizGroupBox5, "edBoxHeight", new Rectangle(120, 20, 100, 23), null);
			this.lblWidth = NewLabel(this.wizGroupBox5, "lblWidth", 8, 51);
			this.edBoxWidth = NewEdit(this.wizGroupBox5, "edBoxWidth", new Rectangle(120, 47, 100, 23), null);
			this.lblDepth = NewLabel(this.wizGroupBox5, "lblDepth", 8, 78);
			this.edBoxDepth = NewEdit(this.wizGroupBox5, "edBoxDepth", new Rectangle(120, 74, 100, 23), null);
			this.lblThickness = NewLabel(this.wizGroupBox5, "lblThickness", 8, 105);
			this.edBoxThickness = NewEdit(this.wizGroupBox5, "edBoxThickness", new Rectangle(120, 101, 100, 23), null);
			foreach (WizUpDown2 edit in new[] { this.edBoxHeight, this.edBoxWidth, this.edBoxDepth, this.edBoxThickness })
				edit.ValueChanged += new EventHandler(this.BoxSize_ValueChanged);
			this.btnBoxSizesSwap = NewButton(this.wizGroupBox5, "btnBoxSizesSwap", new Rectangle(240, 32, 88, 28), WizButtonType.Medium);
			this.btnBoxSizesSwap.Click += new EventHandler(this.btnBoxSizesSwap_Click);
			this.gbBoxParams = NewGroup(this.pnlBox, "gbBoxParams", new Rectangle(0, 308, 410, 240));
			// 
			// pnlMDViewer: the mat or the box being made
			// 
			this.projectViewer = new ProjectViewer { Name = "projectViewer", Dock = DockStyle.Fill };
			this.boxViewer = new BoxViewer { Name = "boxViewer", Dock = DockStyle.Fill };
			this.pnlMDViewer = new WizPanel { Name = "pnlMDViewer", Bounds = new Rectangle(432, 38, 562, 590) };
			this.pnlMDViewer.Controls.Add(this.boxViewer);
			this.pnlMDViewer.Controls.Add(this.projectViewer);
			// 
			// copies, reset, OK, cancel
			// 
			this.lblCopies = NewLabel(this, "lblCopies", 12, 642);
			this.edCopies = NewEdit(this, "edCopies", new Rectangle(90, 638, 70, 23), null);
			this.edCopies.IntegerOnly = true;
			this.edCopies.MinimumValue = 1;
			this.btnReset = NewButton(this, "btnReset", new Rectangle(600, 634, 120, 31), WizButtonType.Large);
			this.btnReset.Click += new EventHandler(this.btnReset_Click);
			this.btnOK = NewButton(this, "btnOK", new Rectangle(740, 634, 120, 31), WizButtonType.Large);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel = NewButton(this, "btnCancel", new Rectangle(870, 634, 120, 31), WizButtonType.Large);
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			// 
			// frmNewDesign
			// 
			this.ClientSize = new Size(1000, 676);
			this.Controls.Add(this.wizPanel1);
			this.Controls.Add(this.pnlMDViewer);
			this.Name = "frmNewDesign";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Shown += new EventHandler(this.frmNewOpenings_Shown);
			this.HelpRequested += new HelpEventHandler(this.frmNewOpenings_HelpRequested);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
