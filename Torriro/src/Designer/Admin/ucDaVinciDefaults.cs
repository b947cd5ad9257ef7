/*
 * Edits the shared designer defaults for DaVinci panels, captions, colour palette and printing on
 * an admin page. The constructor fills the labels from the locale table, fills the font, palette
 * and alignment lists, copies the current settings into the controls, and then applies
 * unit-of-measure step sizes. Every control reports changes through one handler that sets
 * IsEditing, and the isLoading flag mutes that handler while values are being written in.
 * SaveChanges copies the controls back into DesignerGlobals.Defaults and persists them.
 * CancelChanges, after a Yes answer, reloads the controls from that same object. The caption
 * colour is held in a field between the colour dialog and the settings, because a panel holds no
 * value of its own.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Admin;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.UI;
using Torriro.Designer.Business;
using System.Drawing.Text;
using System.IO;

namespace Torriro.Designer.Admin
{
	/// <summary>
	/// Each editable control maps to one field of the settings object. A control added here needs a
	/// line in LoadValues, a line in SaveChanges and a ValueChanged hookup in InitializeComponent,
	/// or its edits are not loaded, not saved or not flagged.
	/// </summary>
	public class ucDaVinciDefaults : BaseAdmin
	{
		private DesignerSettings settings;
		private bool isLoading;
		/// <summary>
		/// Caption colour as a packed ARGB int. The colour dialog updates it, and only SaveChanges
		/// copies it into the settings, so Cancel restores it through LoadValues.
		/// </summary>
		private int captionColor;
		private IContainer components;
		private WizGroupBox gbDavinciPrinting;
		private WizCheckBox cbPrintingCutFromFront;
		private WizUpDown2 edPrintingMarginBottom;
		private Label lblBottomMargin;
		private WizUpDown2 edPrintingMarginLeft;
		private Label lblLeftMargin;
		private WizCheckBox cbPrintMargins;
		private WizCheckBox cbPrintCropMarks;
		private WizUpDown2 edPrintingOverlapIn;
		private Label lblOverlapIn;
		private WizUpDown2 edPrintingOverlapOut;
		private Label lblOverlapOut;
		private Label lblMaxDPI;
		private Label lblMinDPI;
		private HScrollBar sbDPI;
		private Label lblDPI;
		private WizGroupBox gbDavinciCaptions;
		private Label lblCaptionHeight;
		private WizComboBox cbDavinciCaptionAlignment;
		private Label lblCaptionAlignment;
		private Panel pnlDavinciCaptionColor;
		private Label lblCaptionColor;
		private WizComboBox cbDavinciCaptionFont;
		private Label lblCaptionFontName;
		private WizUpDown2 edDavinciCaptionHeight;
		private WizGroupBox gbDavinciPanels;
		private Label lblPanelWidth;
		private WizUpDown2 edDaVinciPanelDistance;
		private Label lblPanelDistance;
		private WizUpDown2 edDaVinciPanelWidth;
		private WizGroupBox gbDavinciColorPalette;
		private WizComboBox cbDaVinciColorPalette;
		private WizUpDown2 edDaVinciPanelAttachDistance;
		private Label lblPanelAttachDistance;
		private ColorDialog colorDialog;

		public ucDaVinciDefaults()
		{
			InitializeComponent();
			// This keeps a reference to the shared defaults object, not a copy, so Save changes
			// the global defaults in place.
			this.settings = DesignerGlobals.Defaults;
			// LoadOptions must run before LoadValues, because the selections made there can only
			// match items that are already in the lists.
			LoadCaptions();
			LoadOptions();
			LoadValues();
			// This runs last so the unit-of-measure steps replace the fixed steps set in
			// InitializeComponent.
			SetValueIncrements();
		}

		private void LoadValues()
		{
			// Setting the controls below raises their change events. While this flag is set,
			// ValueChanged ignores them, so loading does not mark the page as edited.
			this.isLoading = true;
			UIUtil.SelectValue(cbDaVinciColorPalette, this.settings.DaVinciColorPalette);
			edDaVinciPanelWidth.Value = this.settings.DaVinciPanelWidth;
			edDaVinciPanelDistance.Value = this.settings.DaVinciPanelDistance;
			edDaVinciPanelAttachDistance.Value = this.settings.DaVinciPanelAttachDist;
			UIUtil.SelectValue(cbDavinciCaptionFont, this.settings.DaVinciCaptionFont);
			this.captionColor = this.settings.DaVinciCaptionColor;
			this.pnlDavinciCaptionColor.BackColor = ColorUtil.FromInt(this.captionColor, false);
			// This relies on the alignment items added in LoadOptions being in CaptionAlignment
			// order. A value past the third item throws.
			this.cbDavinciCaptionAlignment.SelectedIndex = (int)this.settings.DaVinciCaptionAlignment;
			this.edDavinciCaptionHeight.Value = this.settings.DaVinciCaptionHeight;
			// The scroll bar stores tens of DPI and only spans 10 to 60, so the stored value is
			// divided by 10 and clamped: 720 gives 72, which is cut to 60, and 50 gives 5, which
			// is raised to 10. Integer division drops the last digit, so 305 shows as 30 and is
			// saved back as 300.
			this.sbDPI.Value = Math.Max(this.sbDPI.Minimum, Math.Min(this.sbDPI.Maximum, this.settings.PrintingDPI / 10));
			this.edPrintingOverlapOut.Value = this.settings.PrintingOverlapOut;
			this.edPrintingOverlapIn.Value = this.settings.PrintingOverlapIn;
			this.cbPrintCropMarks.Checked = this.settings.PrintCropMarks;
			this.cbPrintMargins.Checked = this.settings.PrintMargins;
			this.edPrintingMarginLeft.Value = this.settings.PrintingMarginLeft;
			this.edPrintingMarginBottom.Value = this.settings.PrintingMarginBottom;
			this.cbPrintingCutFromFront.Checked = this.settings.PrintingCutFromFront;
			// This is only cleared on the normal path. If any assignment above throws, the flag
			// stays set and later edits are not flagged.
			this.isLoading = false;
		}

		private void LoadCaptions()
		{
			// Replaces the designer's placeholder texts with strings looked up in the locale table
			// by numeric id. Field labels get their colon appended here rather than from the
			// table.
			this.gbDavinciColorPalette.Text = Localization.GetLocaleString(0x722);
			this.gbDavinciPanels.Text = Localization.GetLocaleString(0x7c2);
			this.gbDavinciPrinting.Text = Localization.GetLocaleString(0x59c);
			this.lblDPI.Text = Localization.GetLocaleString(0x70b);
			this.lblMinDPI.Text = Localization.GetLocaleString(0x70c);
			this.lblMaxDPI.Text = Localization.GetLocaleString(0x70d);
			this.lblOverlapOut.Text = Localization.GetLocaleString(0x70e);
			this.lblOverlapIn.Text = Localization.GetLocaleString(0x70f);
			this.cbPrintCropMarks.Text = Localization.GetLocaleString(0x709);
			this.cbPrintMargins.Text = Localization.GetLocaleString(0x70a);
			this.lblLeftMargin.Text = Localization.GetLocaleString(0x67c);
			this.lblBottomMargin.Text = Localization.GetLocaleString(0x67b);
			this.gbDavinciPrinting.Text = Localization.GetLocaleString(0x59c);
			this.cbPrintingCutFromFront.Text = Localization.GetLocaleString(0x712);
			// From here on, several controls that were set above are assigned again; for each
			// control, only its last assignment decides the text shown.
			this.lblBottomMargin.Text = Localization.GetLocaleString(0x1f6) + ":";
			this.lblLeftMargin.Text = Localization.GetLocaleString(0x67c) + ":";
			this.cbPrintMargins.Text = Localization.GetLocaleString(0x437e);
			this.cbPrintCropMarks.Text = Localization.GetLocaleString(0x709);
			this.lblOverlapIn.Text = Localization.GetLocaleString(0x70f) + ":";
			this.lblOverlapOut.Text = Localization.GetLocaleString(0x70e) + ":";
			this.lblMaxDPI.Text = Localization.GetLocaleString(0x70d);
			this.lblMinDPI.Text = Localization.GetLocaleString(0x70c);
			this.lblDPI.Text = Localization.GetLocaleString(0x70b);
			this.gbDavinciCaptions.Text = Localization.GetLocaleString(0x7b5);
			this.lblCaptionHeight.Text = Localization.GetLocaleString(0x41b) + ":";
			this.lblCaptionAlignment.Text = Localization.GetLocaleString(0x3ee) + ":";
			this.lblCaptionColor.Text = Localization.GetLocaleString(0x623) + ":";
			this.lblCaptionFontName.Text = Localization.GetLocaleString(0x416) + ":";
			this.lblPanelAttachDistance.Text = Localization.GetLocaleString(0x7c3) + ":";
			this.lblPanelWidth.Text = Localization.GetLocaleString(0x482) + ":";
			this.lblPanelDistance.Text = Localization.GetLocaleString(0x687) + ":";
		}

		private void LoadOptions()
		{
			// Load fonts
			this.cbDavinciCaptionFont.Items.Clear();
			// Every installed family name is offered, so the saved font can only be selected if it
			// is installed on this machine.
			System.Drawing.Text.InstalledFontCollection installedFonts = new System.Drawing.Text.InstalledFontCollection();
			foreach (FontFamily fontFamily in installedFonts.Families)
			{
				this.cbDavinciCaptionFont.Items.Add(fontFamily.Name);
			}

			// Load color palettes
			this.cbDaVinciColorPalette.Items.Clear();
			// Only *.PAL files in the Palettes folder are listed, by file name with extension;
			// that name is what Save stores. If the folder is missing, the list stays empty.
			String palPath = Localization.GetWizPath() + @"\Palettes";
			if (Directory.Exists(palPath))
			{
				// Each matching file adds one item. Matching ignores case on Windows, and the item
				// order is whatever GetFiles returns, which is not guaranteed to be sorted.
				foreach (String file in Directory.GetFiles(palPath, "*.PAL"))
				{
					this.cbDaVinciColorPalette.Items.Add(Path.GetFileName(file));
				}
			}

			// Load caption alignment options
			this.cbDavinciCaptionAlignment.Items.Clear();
			// Reordering these three lines changes which stored alignment each entry stands for,
			// and no error is raised.
			this.cbDavinciCaptionAlignment.Items.Add(Localization.GetLocaleString(0x1fd));
			this.cbDavinciCaptionAlignment.Items.Add(Localization.GetLocaleString(0x204));
			this.cbDavinciCaptionAlignment.Items.Add(Localization.GetLocaleString(0x493));
		}

		private void SetValueIncrements()
		{
			// Applies the current unit of measure's plain, Ctrl and Alt steps to all eight numeric
			// editors alike. The values are read once, from the constructor, so a unit change made
			// while this page exists does not reach its steps. A new numeric editor needs the same
			// three lines here.
			this.edDaVinciPanelWidth.Increment = CoreGlobals.CurrentUnitOfMeasureIncrement;
			this.edDaVinciPanelWidth.CtrlIncrement = CoreGlobals.CurrentUnitOfMeasureCtrlIncrement;
			this.edDaVinciPanelWidth.AltIncrement = CoreGlobals.CurrentUnitOfMeasureAltIncrement;

			this.edDaVinciPanelDistance.Increment = CoreGlobals.CurrentUnitOfMeasureIncrement;
			this.edDaVinciPanelDistance.CtrlIncrement = CoreGlobals.CurrentUnitOfMeasureCtrlIncrement;
			this.edDaVinciPanelDistance.AltIncrement = CoreGlobals.CurrentUnitOfMeasureAltIncrement;

			this.edDaVinciPanelAttachDistance.Increment = CoreGlobals.CurrentUnitOfMeasureIncrement;
			this.edDaVinciPanelAttachDistance.CtrlIncrement = CoreGlobals.CurrentUnitOfMeasureCtrlIncrement;
			this.edDaVinciPanelAttachDistance.AltIncrement = CoreGlobals.CurrentUnitOfMeasureAltIncrement;

			this.edDavinciCaptionHeight.Increment = CoreGlobals.CurrentUnitOfMeasureIncrement;
			this.edDavinciCaptionHeight.CtrlIncrement = CoreGlobals.CurrentUnitOfMeasureCtrlIncrement;
			this.edDavinciCaptionHeight.AltIncrement = CoreGlobals.CurrentUnitOfMeasureAltIncrement;

			this.edPrintingOverlapOut.Increment = CoreGlobals.CurrentUnitOfMeasureIncrement;
			this.edPrintingOverlapOut.CtrlIncrement = CoreGlobals.CurrentUnitOfMeasureCtrlIncrement;
			this.edPrintingOverlapOut.AltIncrement = CoreGlobals.CurrentUnitOfMeasureAltIncrement;

			this.edPrintingOverlapIn.Increment = CoreGlobals.CurrentUnitOfMeasureIncrement;
			this.edPrintingOverlapIn.CtrlIncrement = CoreGlobals.CurrentUnitOfMeasureCtrlIncrement;
			this.edPrintingOverlapIn.AltIncrement = CoreGlobals.CurrentUnitOfMeasureAltIncrement;

			this.edPrintingMarginLeft.Increment = CoreGlobals.CurrentUnitOfMeasureIncrement;
			this.edPrintingMarginLeft.CtrlIncrement = CoreGlobals.CurrentUnitOfMeasureCtrlIncrement;
			this.edPrintingMarginLeft.AltIncrement = CoreGlobals.CurrentUnitOfMeasureAltIncrement;

			this.edPrintingMarginBottom.Increment = CoreGlobals.CurrentUnitOfMeasureIncrement;
			this.edPrintingMarginBottom.CtrlIncrement = CoreGlobals.CurrentUnitOfMeasureCtrlIncrement;
			this.edPrintingMarginBottom.AltIncrement = CoreGlobals.CurrentUnitOfMeasureAltIncrement;
		}

		/// <summary>
		/// Copies every control into the shared settings, persists them, then clears the editing
		/// state.
		/// </summary>
		public override void SaveChanges()
		{
			// A DropDownList combo's Text is the selected item's text, so the palette file name
			// and the font family name are stored exactly as listed. When nothing is selected,
			// Text holds no item and is stored as it stands.
			this.settings.DaVinciColorPalette = this.cbDaVinciColorPalette.Text;
			this.settings.DaVinciPanelWidth = this.edDaVinciPanelWidth.Value;
			this.settings.DaVinciPanelDistance = this.edDaVinciPanelDistance.Value;
			this.settings.DaVinciPanelAttachDist = this.edDaVinciPanelAttachDistance.Value;
			this.settings.DaVinciCaptionFont = this.cbDavinciCaptionFont.Text;
			// The alignment is stored as the list position, so the item order in LoadOptions must
			// match the CaptionAlignment order. With nothing selected, SelectedIndex is -1 and is
			// cast as it stands.
			this.settings.DaVinciCaptionAlignment = (CaptionAlignment)this.cbDavinciCaptionAlignment.SelectedIndex;
			this.settings.DaVinciCaptionHeight = this.edDavinciCaptionHeight.Value;
			// This is the last colour accepted in the dialog, or the loaded colour if the dialog
			// was never confirmed.
			this.settings.DaVinciCaptionColor = this.captionColor;
			// The scroll bar holds the resolution in tens: 30 saves as 300.
			this.settings.PrintingDPI = this.sbDPI.Value * 10;
			this.settings.PrintingOverlapOut = this.edPrintingOverlapOut.Value;
			this.settings.PrintingOverlapIn = this.edPrintingOverlapIn.Value;
			this.settings.PrintCropMarks = this.cbPrintCropMarks.Checked;
			this.settings.PrintMargins = this.cbPrintMargins.Checked;
			this.settings.PrintingMarginLeft = this.edPrintingMarginLeft.Value;
			this.settings.PrintingMarginBottom = this.edPrintingMarginBottom.Value;
			this.settings.PrintingCutFromFront = this.cbPrintingCutFromFront.Checked;
			// This is written only after all fields are copied, so a save never holds a
			// half-updated set.
			this.settings.SaveDesignerSettings();
			// This is cleared after the write, so if SaveDesignerSettings throws, the page stays
			// marked as edited.
			this.IsEditing = false;
		}

		public override void CancelChanges()
		{
			// Asks for confirmation first. Answering No keeps the unsaved edits on screen.
			if (MessageBox.Show(Localization.GetLocaleString(0x7b9).Replace("%1", Localization.GetLocaleString(0x5b1)), Localization.GetLocaleString(0x7b8), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
			// Passes this control as the sender; DoCancel ignores both arguments.
			DoCancel(this, EventArgs.Empty);
		}

		/// <summary>
		/// Reverts by reloading the controls from the settings object, which Save alone updates
		/// from the controls.
		/// </summary>
		private void DoCancel(object sender, EventArgs e)
		{
			LoadValues();
			this.IsEditing = false;
		}

		/// <summary>
		/// One handler is shared by every editable control. It marks the page as edited except
		/// while LoadValues is filling it.
		/// </summary>
		private void ValueChanged(object sender, EventArgs e)
		{
			if (this.isLoading)
			{
				return;
			}
			this.IsEditing = true;
		}

		private void pnlDavinciCaptionColor_Click(object sender, EventArgs e)
		{
			// The dialog opens on the colour picked so far, and it shares the
			// custom colour slots with the other pen colour pickers.
			this.colorDialog.Color = ColorUtil.FromInt(this.captionColor, false);
			// CustomColors is read from the shared settings and written straight back to them on
			// OK, not in SaveChanges, so Cancel does not revert those slots.
			this.colorDialog.CustomColors = this.settings.CustomPenColors;
			if (this.colorDialog.ShowDialog() == DialogResult.OK)
			{
				// The colour is kept as a packed ARGB int, and the swatch is refreshed from that
				// stored value.
				this.captionColor = this.colorDialog.Color.ToArgb();
				this.pnlDavinciCaptionColor.BackColor = ColorUtil.FromInt(this.captionColor, false);
				this.settings.CustomPenColors = this.colorDialog.CustomColors;
				// A panel raises no value event of its own, so the edit flag is set here by hand.
				ValueChanged(sender, e);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The container owns the check boxes and combo boxes that were created with it in
			// InitializeComponent. The other child controls are disposed by the base class through
			// its Controls collection.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the fixed layout. The texts and step sizes set here are only starting values,
		/// which LoadCaptions and SetValueIncrements replace from the constructor. Each editor's
		/// value, checked or selected-index event goes to ValueChanged, and the colour panel's
		/// Click goes to its own handler. The DPI range of 10 to 60 means 100 to 600 once
		/// SaveChanges scales it. SetChildIndex with 0 moves a control to the front, so the last
		/// such call puts the inherited required-field label above the four group boxes.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.gbDavinciPrinting = new WizGroupBox();
			this.cbPrintingCutFromFront = new WizCheckBox(this.components);
			this.edPrintingMarginBottom = new WizUpDown2();
			this.lblBottomMargin = new Label();
			this.edPrintingMarginLeft = new WizUpDown2();
			this.lblLeftMargin = new Label();
			this.cbPrintMargins = new WizCheckBox(this.components);
			this.cbPrintCropMarks = new WizCheckBox(this.components);
			this.edPrintingOverlapIn = new WizUpDown2();
			this.lblOverlapIn = new Label();
			this.edPrintingOverlapOut = new WizUpDown2();
			this.lblOverlapOut = new Label();
			this.lblMaxDPI = new Label();
			this.lblMinDPI = new Label();
			this.sbDPI = new HScrollBar();
			this.lblDPI = new Label();
			this.gbDavinciCaptions = new WizGroupBox();
			this.lblCaptionHeight = new Label();
			this.cbDavinciCaptionAlignment = new WizComboBox(this.components);
			this.lblCaptionAlignment = new Label();
			this.pnlDavinciCaptionColor = new Panel();
			this.lblCaptionColor = new Label();
			this.cbDavinciCaptionFont = new WizComboBox(this.components);
			this.lblCaptionFontName = new Label();
			this.edDavinciCaptionHeight = new WizUpDown2();
			this.gbDavinciPanels = new WizGroupBox();
			this.edDaVinciPanelAttachDistance = new WizUpDown2();
			this.lblPanelAttachDistance = new Label();
			this.lblPanelWidth = new Label();
			this.edDaVinciPanelDistance = new WizUpDown2();
			this.lblPanelDistance = new Label();
			this.edDaVinciPanelWidth = new WizUpDown2();
			this.gbDavinciColorPalette = new WizGroupBox();
			this.cbDaVinciColorPalette = new WizComboBox(this.components);
			this.colorDialog = new ColorDialog();
			this.gbDavinciPrinting.SuspendLayout();
			this.gbDavinciCaptions.SuspendLayout();
			this.gbDavinciPanels.SuspendLayout();
			this.gbDavinciColorPalette.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbDavinciPrinting
			// 
			this.gbDavinciPrinting.BackColor = Color.FromArgb(213, 210, 206);
			this.gbDavinciPrinting.Controls.Add(this.cbPrintingCutFromFront);
			this.gbDavinciPrinting.Controls.Add(this.edPrintingMarginBottom);
			this.gbDavinciPrinting.Controls.Add(this.lblBottomMargin);
			this.gbDavinciPrinting.Controls.Add(this.edPrintingMarginLeft);
			this.gbDavinciPrinting.Controls.Add(this.lblLeftMargin);
			this.gbDavinciPrinting.Controls.Add(this.cbPrintMargins);
			this.gbDavinciPrinting.Controls.Add(this.cbPrintCropMarks);
			this.gbDavinciPrinting.Controls.Add(this.edPrintingOverlapIn);
			this.gbDavinciPrinting.Controls.Add(this.lblOverlapIn);
			this.gbDavinciPrinting.Controls.Add(this.edPrintingOverlapOut);
			this.gbDavinciPrinting.Controls.Add(this.lblOverlapOut);
			this.gbDavinciPrinting.Controls.Add(this.lblMaxDPI);
			this.gbDavinciPrinting.Controls.Add(this.lblMinDPI);
			this.gbDavinciPrinting.Controls.Add(this.sbDPI);
			this.gbDavinciPrinting.Controls.Add(this.lblDPI);
			this.gbDavinciPrinting.Location = new Point(274, 41);
			this.gbDavinciPrinting.Name = "gbDavinciPrinting";
			this.gbDavinciPrinting.Size = new Size(222, 289);
			this.gbDavinciPrinting.TabIndex = 23;
			this.gbDavinciPrinting.TabStop = false;
			this.gbDavinciPrinting.Text = "Printing";
			// 
			// cbPrintingCutFromFront
			// 
			this.cbPrintingCutFromFront.AutoSize = true;
			this.cbPrintingCutFromFront.Location = new Point(20, 218);
			this.cbPrintingCutFromFront.Name = "cbPrintingCutFromFront";
			this.cbPrintingCutFromFront.Size = new Size(141, 20);
			this.cbPrintingCutFromFront.TabIndex = 32;
			this.cbPrintingCutFromFront.Tag = "79";
			this.cbPrintingCutFromFront.Text = "Cutting From Front?";
			this.cbPrintingCutFromFront.UseVisualStyleBackColor = true;
			this.cbPrintingCutFromFront.CheckedChanged += new EventHandler(this.ValueChanged);
			// 
			// edPrintingMarginBottom
			// 
			this.edPrintingMarginBottom.BackColor = SystemColors.ActiveCaption;
			this.edPrintingMarginBottom.ButtonWidth = 18;
			this.edPrintingMarginBottom.CtrlIncrement = 0.25f;
			this.edPrintingMarginBottom.Increment = 0.0625f;
			this.edPrintingMarginBottom.IntegerOnly = false;
			this.edPrintingMarginBottom.Location = new Point(90, 192);
			this.edPrintingMarginBottom.Margin = new Padding(4);
			this.edPrintingMarginBottom.MaximumValue = 1000000f;
			this.edPrintingMarginBottom.MinimumValue = 0f;
			this.edPrintingMarginBottom.Name = "edPrintingMarginBottom";
			this.edPrintingMarginBottom.ReadOnly = false;
			this.edPrintingMarginBottom.Size = new Size(85, 23);
			this.edPrintingMarginBottom.TabIndex = 31;
			this.edPrintingMarginBottom.Tag = "78";
			this.edPrintingMarginBottom.Value = 0f;
			this.edPrintingMarginBottom.ValueChanged += new EventHandler(this.ValueChanged);
			// 
			// lblBottomMargin
			// 
			this.lblBottomMargin.AutoSize = true;
			this.lblBottomMargin.Location = new Point(17, 194);
			this.lblBottomMargin.Name = "lblBottomMargin";
			this.lblBottomMargin.Size = new Size(53, 16);
			this.lblBottomMargin.TabIndex = 30;
			this.lblBottomMargin.Text = "Bottom:";
			// 
			// edPrintingMarginLeft
			// 
			this.edPrintingMarginLeft.BackColor = SystemColors.ActiveCaption;
			this.edPrintingMarginLeft.ButtonWidth = 18;
			this.edPrintingMarginLeft.CtrlIncrement = 0.25f;
			this.edPrintingMarginLeft.Increment = 0.0625f;
			this.edPrintingMarginLeft.IntegerOnly = false;
			this.edPrintingMarginLeft.Location = new Point(90, 165);
			this.edPrintingMarginLeft.Margin = new Padding(4);
			this.edPrintingMarginLeft.MaximumValue = 1000000f;
			this.edPrintingMarginLeft.MinimumValue = 0f;
			this.edPrintingMarginLeft.Name = "edPrintingMarginLeft";
			this.edPrintingMarginLeft.ReadOnly = false;
			this.edPrintingMarginLeft.Size = new Size(85, 23);
			this.edPrintingMarginLeft.TabIndex = 29;
			this.edPrintingMarginLeft.Tag = "77";
			this.edPrintingMarginLeft.Value = 0f;
			this.edPrintingMarginLeft.ValueChanged += new EventHandler(this.ValueChanged);
			// 
			// lblLeftMargin
			// 
			this.lblLeftMargin.AutoSize = true;
			this.lblLeftMargin.Location = new Point(17, 167);
			this.lblLeftMargin.Name = "lblLeftMargin";
			this.lblLeftMargin.Size = new Size(34, 16);
			this.lblLeftMargin.TabIndex = 28;
			this.lblLeftMargin.Text = "Left:";
			// 
			// cbPrintMargins
			// 
			this.cbPrintMargins.AutoSize = true;
			this.cbPrintMargins.Location = new Point(8, 143);
			this.cbPrintMargins.Name = "cbPrintMargins";
			this.cbPrintMargins.Size = new Size(108, 20);
			this.cbPrintMargins.TabIndex = 27;
			this.cbPrintMargins.Tag = "76";
			this.cbPrintMargins.Text = "Print Margins?";
			this.cbPrintMargins.UseVisualStyleBackColor = true;
			this.cbPrintMargins.CheckedChanged += new EventHandler(this.ValueChanged);
			// 
			// cbPrintCropMarks
			// 
			this.cbPrintCropMarks.AutoSize = true;
			this.cbPrintCropMarks.Location = new Point(8, 120);
			this.cbPrintCropMarks.Name = "cbPrintCropMarks";
			this.cbPrintCropMarks.Size = new Size(128, 20);
			this.cbPrintCropMarks.TabIndex = 26;
			this.cbPrintCropMarks.Tag = "75";
			this.cbPrintCropMarks.Text = "Print Crop Marks?";
			this.cbPrintCropMarks.UseVisualStyleBackColor = true;
			this.cbPrintCropMarks.CheckedChanged += new EventHandler(this.ValueChanged);
			// 
			// edPrintingOverlapIn
			// 
			this.edPrintingOverlapIn.BackColor = SystemColors.ActiveCaption;
			this.edPrintingOverlapIn.ButtonWidth = 18;
			this.edPrintingOverlapIn.CtrlIncrement = 0.25f;
			this.edPrintingOverlapIn.Increment = 0.0625f;
			this.edPrintingOverlapIn.IntegerOnly = false;
			this.edPrintingOverlapIn.Location = new Point(86, 93);
			this.edPrintingOverlapIn.Margin = new Padding(4);
			this.edPrintingOverlapIn.MaximumValue = 1000000f;
			this.edPrintingOverlapIn.MinimumValue = 0f;
			this.edPrintingOverlapIn.Name = "edPrintingOverlapIn";
			this.edPrintingOverlapIn.ReadOnly = false;
			this.edPrintingOverlapIn.Size = new Size(85, 23);
			this.edPrintingOverlapIn.TabIndex = 25;
			this.edPrintingOverlapIn.Tag = "74";
			this.edPrintingOverlapIn.Value = 0f;
			this.edPrintingOverlapIn.ValueChanged += new EventHandler(this.ValueChanged);
			// 
			// lblOverlapIn
			// 
			this.lblOverlapIn.AutoSize = true;
			this.lblOverlapIn.Location = new Point(5, 95);
			this.lblOverlapIn.Name = "lblOverlapIn";
			this.lblOverlapIn.Size = new Size(72, 16);
			this.lblOverlapIn.TabIndex = 24;
			this.lblOverlapIn.Text = "Overlap In:";
			// 
			// edPrintingOverlapOut
			// 
			this.edPrintingOverlapOut.BackColor = Color.LemonChiffon;
			this.edPrintingOverlapOut.ButtonWidth = 18;
			this.edPrintingOverlapOut.CtrlIncrement = 0.25f;
			this.edPrintingOverlapOut.Increment = 0.0625f;
			this.edPrintingOverlapOut.IntegerOnly = false;
			this.edPrintingOverlapOut.Location = new Point(86, 66);
			this.edPrintingOverlapOut.Margin = new Padding(4);
			this.edPrintingOverlapOut.MaximumValue = 1000000f;
			this.edPrintingOverlapOut.MinimumValue = 0f;
			this.edPrintingOverlapOut.Name = "edPrintingOverlapOut";
			this.edPrintingOverlapOut.ReadOnly = false;
			this.edPrintingOverlapOut.Size = new Size(85, 23);
			this.edPrintingOverlapOut.TabIndex = 23;
			this.edPrintingOverlapOut.Tag = "73";
			this.edPrintingOverlapOut.Value = 0f;
			this.edPrintingOverlapOut.ValueChanged += new EventHandler(this.ValueChanged);
			// 
			// lblOverlapOut
			// 
			this.lblOverlapOut.AutoSize = true;
			this.lblOverlapOut.Location = new Point(5, 68);
			this.lblOverlapOut.Name = "lblOverlapOut";
			this.lblOverlapOut.Size = new Size(81, 16);
			this.lblOverlapOut.TabIndex = 22;
			this.lblOverlapOut.Text = "Overlap Out:";
			// 
			// lblMaxDPI
			// 
			this.lblMaxDPI.AutoSize = true;
			this.lblMaxDPI.Location = new Point(178, 22);
			this.lblMaxDPI.Name = "lblMaxDPI";
			this.lblMaxDPI.Size = new Size(31, 16);
			this.lblMaxDPI.TabIndex = 21;
			this.lblMaxDPI.Text = "Max";
			// 
			// lblMinDPI
			// 
			this.lblMinDPI.AutoSize = true;
			this.lblMinDPI.Location = new Point(28, 22);
			this.lblMinDPI.Name = "lblMinDPI";
			this.lblMinDPI.Size = new Size(28, 16);
			this.lblMinDPI.TabIndex = 20;
			this.lblMinDPI.Text = "Min";
			// 
			// sbDPI
			// 
			this.sbDPI.Location = new Point(32, 38);
			this.sbDPI.Maximum = 60;
			this.sbDPI.Minimum = 10;
			this.sbDPI.Name = "sbDPI";
			this.sbDPI.Size = new Size(174, 17);
			this.sbDPI.SmallChange = 10;
			this.sbDPI.TabIndex = 19;
			this.sbDPI.Tag = "72";
			this.sbDPI.Value = 10;
			this.sbDPI.ValueChanged += new EventHandler(this.ValueChanged);
			// 
			// lblDPI
			// 
			this.lblDPI.AutoSize = true;
			this.lblDPI.Location = new Point(5, 38);
			this.lblDPI.Name = "lblDPI";
			this.lblDPI.Size = new Size(27, 16);
			this.lblDPI.TabIndex = 18;
			this.lblDPI.Text = "DPI";
			// 
			// gbDavinciCaptions
			// 
			this.gbDavinciCaptions.BackColor = Color.FromArgb(213, 210, 206);
			this.gbDavinciCaptions.Controls.Add(this.lblCaptionHeight);
			this.gbDavinciCaptions.Controls.Add(this.cbDavinciCaptionAlignment);
			this.gbDavinciCaptions.Controls.Add(this.lblCaptionAlignment);
			this.gbDavinciCaptions.Controls.Add(this.pnlDavinciCaptionColor);
			this.gbDavinciCaptions.Controls.Add(this.lblCaptionColor);
			this.gbDavinciCaptions.Controls.Add(this.cbDavinciCaptionFont);
			this.gbDavinciCaptions.Controls.Add(this.lblCaptionFontName);
			this.gbDavinciCaptions.Controls.Add(this.edDavinciCaptionHeight);
			this.gbDavinciCaptions.Location = new Point(29, 244);
			this.gbDavinciCaptions.Name = "gbDavinciCaptions";
			this.gbDavinciCaptions.Size = new Size(222, 173);
			this.gbDavinciCaptions.TabIndex = 22;
			this.gbDavinciCaptions.TabStop = false;
			this.gbDavinciCaptions.Text = "Captions";
			// 
			// lblCaptionHeight
			// 
			this.lblCaptionHeight.AutoSize = true;
			this.lblCaptionHeight.Location = new Point(4, 112);
			this.lblCaptionHeight.Name = "lblCaptionHeight";
			this.lblCaptionHeight.Size = new Size(49, 16);
			this.lblCaptionHeight.TabIndex = 22;
			this.lblCaptionHeight.Text = "Height:";
			// 
			// cbDavinciCaptionAlignment
			// 
			this.cbDavinciCaptionAlignment.DrawMode = DrawMode.OwnerDrawFixed;
			this.cbDavinciCaptionAlignment.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbDavinciCaptionAlignment.FormattingEnabled = true;
			this.cbDavinciCaptionAlignment.HighlightColor = Color.LemonChiffon;
			this.cbDavinciCaptionAlignment.Location = new Point(77, 78);
			this.cbDavinciCaptionAlignment.Name = "cbDavinciCaptionAlignment";
			this.cbDavinciCaptionAlignment.Size = new Size(85, 24);
			this.cbDavinciCaptionAlignment.TabIndex = 21;
			this.cbDavinciCaptionAlignment.Tag = "70";
			this.cbDavinciCaptionAlignment.SelectedIndexChanged += new EventHandler(this.ValueChanged);
			// 
			// lblCaptionAlignment
			// 
			this.lblCaptionAlignment.AutoSize = true;
			this.lblCaptionAlignment.Location = new Point(3, 81);
			this.lblCaptionAlignment.Name = "lblCaptionAlignment";
			this.lblCaptionAlignment.Size = new Size(70, 16);
			this.lblCaptionAlignment.TabIndex = 20;
			this.lblCaptionAlignment.Text = "Alignment:";
			// 
			// pnlDavinciCaptionColor
			// 
			this.pnlDavinciCaptionColor.BorderStyle = BorderStyle.FixedSingle;
			this.pnlDavinciCaptionColor.Location = new Point(77, 53);
			this.pnlDavinciCaptionColor.Name = "pnlDavinciCaptionColor";
			this.pnlDavinciCaptionColor.Size = new Size(85, 20);
			this.pnlDavinciCaptionColor.TabIndex = 19;
			this.pnlDavinciCaptionColor.Tag = "69";
			this.pnlDavinciCaptionColor.Click += new EventHandler(this.pnlDavinciCaptionColor_Click);
			// 
			// lblCaptionColor
			// 
			this.lblCaptionColor.AutoSize = true;
			this.lblCaptionColor.Location = new Point(4, 52);
			this.lblCaptionColor.Name = "lblCaptionColor";
			this.lblCaptionColor.Size = new Size(43, 16);
			this.lblCaptionColor.TabIndex = 18;
			this.lblCaptionColor.Text = "Color:";
			// 
			// cbDavinciCaptionFont
			// 
			this.cbDavinciCaptionFont.BackColor = Color.LemonChiffon;
			this.cbDavinciCaptionFont.DrawMode = DrawMode.OwnerDrawFixed;
			this.cbDavinciCaptionFont.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbDavinciCaptionFont.FormattingEnabled = true;
			this.cbDavinciCaptionFont.HighlightColor = Color.LemonChiffon;
			this.cbDavinciCaptionFont.Location = new Point(77, 24);
			this.cbDavinciCaptionFont.Name = "cbDavinciCaptionFont";
			this.cbDavinciCaptionFont.Size = new Size(139, 24);
			this.cbDavinciCaptionFont.TabIndex = 17;
			this.cbDavinciCaptionFont.Tag = "68";
			this.cbDavinciCaptionFont.SelectedIndexChanged += new EventHandler(this.ValueChanged);
			// 
			// lblCaptionFontName
			// 
			this.lblCaptionFontName.AutoSize = true;
			this.lblCaptionFontName.Location = new Point(4, 25);
			this.lblCaptionFontName.Name = "lblCaptionFontName";
			this.lblCaptionFontName.Size = new Size(75, 16);
			this.lblCaptionFontName.TabIndex = 16;
			this.lblCaptionFontName.Text = "Font Name:";
			// 
			// edDavinciCaptionHeight
			// 
			this.edDavinciCaptionHeight.BackColor = SystemColors.ActiveCaption;
			this.edDavinciCaptionHeight.ButtonWidth = 18;
			this.edDavinciCaptionHeight.CtrlIncrement = 0.25f;
			this.edDavinciCaptionHeight.Increment = 0.0625f;
			this.edDavinciCaptionHeight.IntegerOnly = false;
			this.edDavinciCaptionHeight.Location = new Point(77, 108);
			this.edDavinciCaptionHeight.Margin = new Padding(4);
			this.edDavinciCaptionHeight.MaximumValue = 1000000f;
			this.edDavinciCaptionHeight.MinimumValue = 0f;
			this.edDavinciCaptionHeight.Name = "edDavinciCaptionHeight";
			this.edDavinciCaptionHeight.ReadOnly = false;
			this.edDavinciCaptionHeight.Size = new Size(85, 23);
			this.edDavinciCaptionHeight.TabIndex = 23;
			this.edDavinciCaptionHeight.Tag = "71";
			this.edDavinciCaptionHeight.Value = 0f;
			this.edDavinciCaptionHeight.ValueChanged += new EventHandler(this.ValueChanged);
			// 
			// gbDavinciPanels
			// 
			this.gbDavinciPanels.BackColor = Color.FromArgb(213, 210, 206);
			this.gbDavinciPanels.Controls.Add(this.edDaVinciPanelAttachDistance);
			this.gbDavinciPanels.Controls.Add(this.lblPanelAttachDistance);
			this.gbDavinciPanels.Controls.Add(this.lblPanelWidth);
			this.gbDavinciPanels.Controls.Add(this.edDaVinciPanelDistance);
			this.gbDavinciPanels.Controls.Add(this.lblPanelDistance);
			this.gbDavinciPanels.Controls.Add(this.edDaVinciPanelWidth);
			this.gbDavinciPanels.Location = new Point(29, 117);
			this.gbDavinciPanels.Name = "gbDavinciPanels";
			this.gbDavinciPanels.Size = new Size(222, 112);
			this.gbDavinciPanels.TabIndex = 21;
			this.gbDavinciPanels.TabStop = false;
			this.gbDavinciPanels.Text = "Panels";
			// 
			// edDaVinciPanelAttachDistance
			// 
			this.edDaVinciPanelAttachDistance.BackColor = SystemColors.ActiveCaption;
			this.edDaVinciPanelAttachDistance.ButtonWidth = 18;
			this.edDaVinciPanelAttachDistance.CtrlIncrement = 0.25f;
			this.edDaVinciPanelAttachDistance.Increment = 0.0625f;
			this.edDaVinciPanelAttachDistance.IntegerOnly = false;
			this.edDaVinciPanelAttachDistance.Location = new Point(105, 78);
			this.edDaVinciPanelAttachDistance.Margin = new Padding(4);
			this.edDaVinciPanelAttachDistance.MaximumValue = 1000000f;
			this.edDaVinciPanelAttachDistance.MinimumValue = 0f;
			this.edDaVinciPanelAttachDistance.Name = "edDaVinciPanelAttachDistance";
			this.edDaVinciPanelAttachDistance.ReadOnly = false;
			this.edDaVinciPanelAttachDistance.Size = new Size(85, 23);
			this.edDaVinciPanelAttachDistance.TabIndex = 12;
			this.edDaVinciPanelAttachDistance.Tag = "67";
			this.edDaVinciPanelAttachDistance.Value = 0f;
			this.edDaVinciPanelAttachDistance.ValueChanged += new EventHandler(this.ValueChanged);
			// 
			// lblPanelAttachDistance
			// 
			this.lblPanelAttachDistance.AutoSize = true;
			this.lblPanelAttachDistance.Location = new Point(4, 80);
			this.lblPanelAttachDistance.Name = "lblPanelAttachDistance";
			this.lblPanelAttachDistance.Size = new Size(101, 16);
			this.lblPanelAttachDistance.TabIndex = 11;
			this.lblPanelAttachDistance.Text = "Attach Distance:";
			// 
			// lblPanelWidth
			// 
			this.lblPanelWidth.AutoSize = true;
			this.lblPanelWidth.Location = new Point(3, 26);
			this.lblPanelWidth.Name = "lblPanelWidth";
			this.lblPanelWidth.Size = new Size(46, 16);
			this.lblPanelWidth.TabIndex = 7;
			this.lblPanelWidth.Text = "Width:";
			// 
			// edDaVinciPanelDistance
			// 
			this.edDaVinciPanelDistance.BackColor = SystemColors.ActiveCaption;
			this.edDaVinciPanelDistance.ButtonWidth = 18;
			this.edDaVinciPanelDistance.CtrlIncrement = 0.25f;
			this.edDaVinciPanelDistance.Increment = 0.0625f;
			this.edDaVinciPanelDistance.IntegerOnly = false;
			this.edDaVinciPanelDistance.Location = new Point(105, 51);
			this.edDaVinciPanelDistance.Margin = new Padding(4);
			this.edDaVinciPanelDistance.MaximumValue = 1000000f;
			this.edDaVinciPanelDistance.MinimumValue = 0f;
			this.edDaVinciPanelDistance.Name = "edDaVinciPanelDistance";
			this.edDaVinciPanelDistance.ReadOnly = false;
			this.edDaVinciPanelDistance.Size = new Size(85, 23);
			this.edDaVinciPanelDistance.TabIndex = 10;
			this.edDaVinciPanelDistance.Tag = "67";
			this.edDaVinciPanelDistance.Value = 0f;
			this.edDaVinciPanelDistance.ValueChanged += new EventHandler(this.ValueChanged);
			// 
			// lblPanelDistance
			// 
			this.lblPanelDistance.AutoSize = true;
			this.lblPanelDistance.Location = new Point(3, 53);
			this.lblPanelDistance.Name = "lblPanelDistance";
			this.lblPanelDistance.Size = new Size(61, 16);
			this.lblPanelDistance.TabIndex = 9;
			this.lblPanelDistance.Text = "Distance:";
			// 
			// edDaVinciPanelWidth
			// 
			this.edDaVinciPanelWidth.BackColor = SystemColors.ActiveCaption;
			this.edDaVinciPanelWidth.ButtonWidth = 18;
			this.edDaVinciPanelWidth.CtrlIncrement = 0.25f;
			this.edDaVinciPanelWidth.Increment = 0.0625f;
			this.edDaVinciPanelWidth.IntegerOnly = false;
			this.edDaVinciPanelWidth.Location = new Point(105, 24);
			this.edDaVinciPanelWidth.Margin = new Padding(4);
			this.edDaVinciPanelWidth.MaximumValue = 1000000f;
			this.edDaVinciPanelWidth.MinimumValue = 0f;
			this.edDaVinciPanelWidth.Name = "edDaVinciPanelWidth";
			this.edDaVinciPanelWidth.ReadOnly = false;
			this.edDaVinciPanelWidth.Size = new Size(85, 23);
			this.edDaVinciPanelWidth.TabIndex = 8;
			this.edDaVinciPanelWidth.Tag = "66";
			this.edDaVinciPanelWidth.Value = 0f;
			this.edDaVinciPanelWidth.ValueChanged += new EventHandler(this.ValueChanged);
			// 
			// gbDavinciColorPalette
			// 
			this.gbDavinciColorPalette.BackColor = Color.FromArgb(213, 210, 206);
			this.gbDavinciColorPalette.Controls.Add(this.cbDaVinciColorPalette);
			this.gbDavinciColorPalette.Location = new Point(29, 41);
			this.gbDavinciColorPalette.Name = "gbDavinciColorPalette";
			this.gbDavinciColorPalette.Size = new Size(222, 61);
			this.gbDavinciColorPalette.TabIndex = 20;
			this.gbDavinciColorPalette.TabStop = false;
			this.gbDavinciColorPalette.Text = "Color Palette";
			// 
			// cbDaVinciColorPalette
			// 
			this.cbDaVinciColorPalette.BackColor = Color.LemonChiffon;
			this.cbDaVinciColorPalette.DrawMode = DrawMode.OwnerDrawFixed;
			this.cbDaVinciColorPalette.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbDaVinciColorPalette.FormattingEnabled = true;
			this.cbDaVinciColorPalette.HighlightColor = Color.LemonChiffon;
			this.cbDaVinciColorPalette.Location = new Point(6, 23);
			this.cbDaVinciColorPalette.Name = "cbDaVinciColorPalette";
			this.cbDaVinciColorPalette.Size = new Size(210, 24);
			this.cbDaVinciColorPalette.TabIndex = 2;
			this.cbDaVinciColorPalette.Tag = "65";
			this.cbDaVinciColorPalette.SelectedIndexChanged += new EventHandler(this.ValueChanged);
			// 
			// ucDaVinciDefaults
			// 
			this.AutoScaleDimensions = new SizeF(7f, 16f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.gbDavinciPrinting);
			this.Controls.Add(this.gbDavinciCaptions);
			this.Controls.Add(this.gbDavinciColorPalette);
			this.Controls.Add(this.gbDavinciPanels);
			this.Name = "ucDaVinciDefaults";
			this.Controls.SetChildIndex(this.gbDavinciPanels, 0);
			this.Controls.SetChildIndex(this.gbDavinciColorPalette, 0);
			this.Controls.SetChildIndex(this.gbDavinciCaptions, 0);
			this.Controls.SetChildIndex(this.gbDavinciPrinting, 0);
			this.Controls.SetChildIndex(this.lblRequiredFieldMsg, 0);
			this.gbDavinciPrinting.ResumeLayout(false);
			this.gbDavinciPrinting.PerformLayout();
			this.gbDavinciCaptions.ResumeLayout(false);
			this.gbDavinciCaptions.PerformLayout();
			this.gbDavinciPanels.ResumeLayout(false);
			this.gbDavinciPanels.PerformLayout();
			this.gbDavinciColorPalette.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
