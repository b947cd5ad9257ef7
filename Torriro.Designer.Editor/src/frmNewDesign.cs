/*
 * Runs a wizard dialog that gathers the settings for a new design: outside and opening sizes,
 * borders, mat layer count with reveals, bevel types and reverse bevels, a template, copies, and a
 * box plugin on a packaging tab. The constructor builds the controls, loads localized captions and
 * calls InitializeForm, which creates an empty DesignProject in projectViewer and fills every
 * control from DesignerGlobals.Defaults. TicketSizeEdit is wired to the size and border edits so
 * the outside, opening and border values stay consistent. Setup runs with isLoading set, and the
 * change handlers return early while it is true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Torriro.Common;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.UI;
using Torriro.Common.Products;
using Torriro.Common.BusinessUI;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.Project.Drawing;
using Torriro.Designer.Business;
using Torriro.Designer.UI;
using Resources = Torriro.Designer.Editor.Properties.Resources;
using Torriro.Plugins.Boxes;
using Torriro.RM.UI;

namespace Torriro.Designer.Editor
{
	public partial class frmNewDesign : frmWizBaseForm
	{
		/// <summary>
		/// Keeps the outside, opening and border edits in step. It is built in InitializeForm and
		/// uses GetTotalReveal to work out the combined reveal width.
		/// </summary>
		private TicketSizeEdit		ticketSizeEdit;
		/// <summary>
		/// While true, Layers_Changed and RB_Changed return at once, so values written by code are
		/// not handled as if the user had changed them.
		/// </summary>
		private bool				isLoading;
		/// <summary>
		/// Opening whose template, reverse bevels and reveal total are changed by the handlers;
		/// when it is null, those handlers skip the opening and only update the controls.
		/// </summary>
		private OpeningSprite		sprite;
		private List<OpeningSprite>	spritesArray;


		public DesignProject Design { get { return projectViewer.Design; } }
		public BoxPluginBase Box { get { return box; } }
		private TBoxProjectRec boxProject;
		public BoxSetupInfo BoxInfo { get { return boxInfo; } }
		private BoxSetupInfo boxInfo;

		private BoxPluginBase box;		// Plugin Id for box code

		public LaunchFormEventHandler LaunchForm;

		/// <summary>
		/// The value is cast to int, so any fractional part in the up-down is dropped.
		/// </summary>
		public int Copies { get { return (int)edCopies.Value; } }

		/// <summary>
		/// Returns 0 while the single-design tab button is down and 1 otherwise.
		/// </summary>
		public int NewDesignMode
		{
			get
			{
				if (btnNavSingle.TabDown == false)
					return 1;
				return 0;
			}
		}

		#region Designer controls

		private IContainer components;
		private WizPanel wizPanel1;
		private WizTab wtOpenings;
		private Panel pnlOpening;
		private ProjectViewer projectViewer;
		private WizGroupBox gbLayers;
		private WizGroupBox gbTemplateDesign;
		private WizGroupBox gbOutsideSize;
		private WizGroupBox gbBorders;
		private WizGroupBox gbOpeningSize;
		private WizUpDown2 edOpeningHeight;
		private Label lblOpeningHeight;
		private WizUpDown2 edOpeningWidth;
		private Label lblOpeningWidth;
		private WizButton btnOutsideSizesSwap;
		private WizButton btnOutsideSizes;
		private WizUpDown2 edOutsideHeight;
		private Label lblOutsideHeight;
		private WizUpDown2 edOutsideWidth;
		private Label lblOutsideWidth;
		private WizUpDown2 edBordersLeft;
		private WizUpDown2 edBordersTop;
		private Label lblBordersTop;
		private WizUpDown2 edBordersBottom;
		private Label lblBordersBottom;
		private WizButton btnOpeningSizesSwap;
		private WizButton btnOpeningSizes;
		private WizTextBox txtTop;
		private WizButton btnBevelType6;
		private WizButton btnBevelType5;
		private WizButton btnBevelType4;
		private WizButton btnBevelType3;
		private WizButton btnBevelType2;
		private WizButton btnBevelType1;
		private WizCheckBox cbRB6;
		private WizCheckBox cbRB5;
		private WizCheckBox cbRB4;
		private WizUpDown2 edReveal6;
		private WizUpDown2 edReveal5;
		private WizUpDown2 edReveal4;
		private WizCheckBox cbRB3;
		private WizCheckBox cbRB2;
		private WizCheckBox cbRB1;
		private WizUpDown2 edReveal3;
		private WizUpDown2 edReveal2;
		private Label lblLayers;
		private WizButton btnRB;
		private Label lblNum;
		private Label lblLayer6;
		private Label lblLayer5;
		private Label lblLayer4;
		private Label lblLayer3;
		private Label lblLayer2;
		private Label lblLayer1;
		private WizUpDown2 edLayers;
		private WizButton btnCancel;
		private WizButton btnOK;
		private WizUpDown2 edBordersRight;
		private Label lblBordersRight;
		private WizPanel pnlMDViewer;
		private Panel panel1;
		private Label lblTemplate;
		private WizLinkLabel lblBordersLeft;
		private WizButton btnChangeTemplate;
		private WizButton btnReset;
		private WizUpDown2 edCopies;
		private Label lblCopies;
		private WizButton btnNavSingle;
		private WizButton btnNavBox;
		private Panel pnlBox;
		private WizGroupBox wizGroupBox2;
		private WizGroupBox gbBoxParams;
		private WizUpDown2 wizUpDown211;
		private Label label13;
		private WizGroupBox wizGroupBox5;
		private WizButton btnBoxSizesSwap;
		private WizUpDown2 edBoxThickness;
		private Label lblThickness;
		private WizUpDown2 edBoxDepth;
		private Label lblDepth;
		private WizUpDown2 edBoxHeight;
		private WizUpDown2 edBoxWidth;
		private Label lblHeight;
		private Label lblWidth;
		private WizComboBox cbBoxDisplay;
		private BoxViewer boxViewer;
		private Label label2;
		private ComboBox cbBoxChoice;
		private PictureBox pbBox;
		private WizCheckBox cbAutoCalcParams;
		private WizUpDown2 wizUpDown22;
		private Label label3;
		private WizUpDown2 wizUpDown25;
		private WizUpDown2 wizUpDown21;
		private WizUpDown2 wizUpDown23;
		private ToolTip toolTip1;

		#endregion

		#region Constructors

		/// <summary>
		/// Order matters here: InitializeForm needs the controls from InitializeComponent, and the
		/// POS limit on edLayers is applied last, on top of whatever the defaults set.
		/// </summary>
		public frmNewDesign()
		{
			InitializeComponent();
			LoadCaptions();

			frmWizBaseForm.SetMetricUpDownIncrements(this);
			InitializeForm();

			edOutsideWidth.Focus();

			if (DesignerGlobals.PosMode != POSMode.None)
				edLayers.MaximumValue = DesignerGlobals.PosMaxLayers;
		}

		#endregion

		#region Form handling


		/// <summary>
		/// Runs the whole setup with isLoading set so the change handlers do nothing until every
		/// control holds its default value.
		/// </summary>
		private void InitializeForm()
		{
			// apply tab setting first
			TabSelect(DesignerGlobals.Defaults.BoxLastUsedAddNewTab);
			
		
			// sets up default opening, borders, and reveals.
			projectViewer.Design = new DesignProject(0f, 0f);
			// The Bottom or Top value comes from a bool default and sets which layer the viewer
			// positions on.
			projectViewer.PositionLayer		= (DesignerGlobals.Defaults.BottomLayerXY)? PositioningLayer.Bottom: PositioningLayer.Top;
			projectViewer.ApplyBordersTo	= DesignerGlobals.Defaults.ApplyBordersTo;
			projectViewer.Design.DefaultFilletWidth	= DesignerGlobals.Defaults.FilletExposure;
			projectViewer.Design.CutOutside = DesignerGlobals.Defaults.CutTheOutside;
			projectViewer.Design.Borders = new BordersElement(DesignerGlobals.Defaults.LeftBorder,
															  DesignerGlobals.Defaults.TopBorder,
															  DesignerGlobals.Defaults.RightBorder,
															  DesignerGlobals.Defaults.BottomBorder);
			// Marks the uncutable region on the viewer once the borders exist, because the borders
			// are set just before it.
			EditorUtil.SetupUncutableRegion(projectViewer);

			ticketSizeEdit = new TicketSizeEdit(edOpeningWidth, edOpeningHeight,
												edBordersLeft, edBordersRight, edBordersTop, edBordersBottom,
												edOutsideWidth, edOutsideHeight, new CalcTotalReveal(GetTotalReveal));
			// Borders follow the bottom layer only when the viewer applies borders to the bottom
			// layer. In that case Layers_Changed leaves the border values alone.
			ticketSizeEdit.ApplyBottomLayer = (projectViewer.ApplyBordersTo == PositioningLayer.Bottom);
			ticketSizeEdit.ApplyOpFirst = DesignerGlobals.Defaults.OpeningSizeFirst;
			ticketSizeEdit.BorderOrder = (int)DesignerGlobals.Defaults.BordersOrdering;
			ticketSizeEdit.ApplySidesLocked = true;

			spritesArray = new List<OpeningSprite>();

			isLoading = true;
			// The bevel popup menus must exist before SetBevelTypeImage runs, because it copies
			// each button's glyph from its menu items.
			AssignMenus();
			for (int i = 0; i < 6; i++)
				SetBevelTypeImage(gbLayers, i + 1, BevelType.Default);
			// Every new design starts with the template whose id is 101.
			LoadTemplateImage(btnChangeTemplate, WizTemplates.IDToGuid(101));

			// Reveals are loaded before the layer count is shown, so rows revealed later already
			// hold their default values.
			LoadDefaultReveals(gbLayers);
			
			SetLayersVisible(gbLayers, DesignerGlobals.Defaults.StartMatLayers);
			edLayers.Value = DesignerGlobals.Defaults.StartMatLayers;

			SetMetricUpDownIncrements(this);
			// When the outside size is entered first, the two group boxes trade screen position
			// and tab order, so tabbing follows the entry order the user chose.
			if (DesignerGlobals.Defaults.OpeningSizeFirst == false) // Flip opening and outside size groupboxes since order is outside then opening
			{
				// Swap locations
				Point tempPoint = gbOpeningSize.Location;
				gbOpeningSize.Location = gbOutsideSize.Location;
				gbOutsideSize.Location = tempPoint;

				// Apply tab settings
				int tempTab = gbOutsideSize.TabIndex;
				gbOutsideSize.TabIndex = gbOpeningSize.TabIndex;
				gbOpeningSize.TabIndex = tempTab;
			}

			// For top-sides-bottom order, bottom drops two rows (2 × 27 = 54 pixels) and the other
			// three rise one row. The tab indexes then rotate: bottom takes right's index, right
			// takes left's, left takes top's, and top takes bottom's old index.
			if (DesignerGlobals.Defaults.BordersOrdering == BordersOrder.TopSidesBottom) // Adjust border controls ordering if top-to-bottom is selected (right to left is the default)
			{
				// Modify control locations
				edBordersBottom.Location			= new Point(edBordersBottom.Location.X, edBordersBottom.Location.Y + 54);
				edBordersTop.Location				= new Point(edBordersTop.Location.X, edBordersTop.Location.Y - 27);
				edBordersLeft.Location				= new Point(edBordersLeft.Location.X, edBordersLeft.Location.Y - 27);
				edBordersRight.Location				= new Point(edBordersRight.Location.X, edBordersRight.Location.Y - 27);
				lblBordersBottom.Location			= new Point(lblBordersBottom.Location.X, lblBordersBottom.Location.Y + 54);
				lblBordersTop.Location				= new Point(lblBordersTop.Location.X, lblBordersTop.Location.Y - 27);
				lblBordersLeft.Location				= new Point(lblBordersLeft.Location.X, lblBordersLeft.Location.Y - 27);
				lblBordersRight.Location			= new Point(lblBordersRight.Location.X, lblBordersRight.Location.Y - 27);

				// Apply tab settings
				int tempTab = edBordersBottom.TabIndex;
				edBordersBottom.TabIndex = edBordersRight.TabIndex;
				edBordersRight.TabIndex = edBordersLeft.TabIndex;
				edBordersLeft.TabIndex = edBordersTop.TabIndex;
				edBordersTop.TabIndex = tempTab;
			}

			edCopies.Value = 1.0f; // default the copies edit

			// Setup Packaging tab
			boxProject = new TBoxProjectRec();
			boxInfo = new BoxSetupInfo();
			// The box list stays empty when there are no plugins. A selection of -1 leaves the
			// combo with nothing chosen during setup.
			List<BoxPluginBase> plugins = DesignerGlobals.PluginTemplates.BoxPlugins;
			cbBoxChoice.Items.Clear();
			if (plugins != null)
				cbBoxChoice.Items.AddRange(plugins.ToArray());
			if (cbBoxChoice.Items.Count > 0)
				cbBoxChoice.SelectedIndex = -1;
			cbBoxDisplay.SelectedIndex = 0;

			// When the default box template id is not found, the lookup gives -1 and the first
			// plugin is used instead.
			int boxIndex = DesignerGlobals.PluginTemplates.BoxIndexByID(DesignerGlobals.Defaults.BoxDefaultTemplateID);
			if (boxIndex == -1)
				boxIndex = 0;
			
			// Set the thickness to match the box plugin that is going to be loaded
			BoxUI.SetThicknessControlProperties(edBoxThickness, DesignerGlobals.Defaults.BoxThickness);

			// The box is selected only after isLoading is cleared, so nothing that checks the flag
			// is held back for this selection.
			isLoading = false;

			if (plugins != null && plugins.Count > 0)
				cbBoxChoice.SelectedIndex = boxIndex;
		}
		
		// Apply localized language
		private void LoadCaptions()
		{
			Text = Localization.GetLocaleString(18282);	// title
				
			gbOpeningSize.Text		= Localization.GetLocaleString(1084) + ":";		// Opening Size
			lblOpeningWidth.Text	= Localization.GetLocaleString(1154) + ":";		// Width
			lblOpeningHeight.Text	= Localization.GetLocaleString(1051) + ":";		// Height
			btnOpeningSizes.Text	= Localization.GetLocaleString(519);		// Sizes
			btnOpeningSizesSwap.Text	= Localization.GetLocaleString(520);	// Swap

			gbBorders.Text			= Localization.GetLocaleString(1012) + ":";		// Borders
			lblBordersBottom.Text	= Localization.GetLocaleString(534) + ":";		// Bottom
			lblBordersTop.Text		= Localization.GetLocaleString(535) + ":";		// Top
			lblBordersLeft.Text		= Localization.GetLocaleString(1123) + ":";		// Left
			lblBordersRight.Text	= Localization.GetLocaleString(516) + ":";		// Right

			gbOutsideSize.Text		= Localization.GetLocaleString(1090) + ":";		// Outside Size
			lblOutsideWidth.Text	= Localization.GetLocaleString(1154) + ":";		// Width
			lblOutsideHeight.Text	= Localization.GetLocaleString(1051) + ":";		// Height
			btnOutsideSizes.Text	= Localization.GetLocaleString(519);		// Sizes
			btnOutsideSizesSwap.Text	= Localization.GetLocaleString(520);	// Swap
				
			// Template Design
			gbTemplateDesign.Text	= Localization.GetLocaleString(1135) + ":";		// Template Design
			gbLayers.Text			= Localization.GetLocaleString(508) + ":";		// "Mat Layers"

			lblNum.Text				= Localization.GetLocaleString(5) + ":";		// Layer #
			lblLayers.Text			= Localization.GetLocaleString(508) + ":";		// "Mat Layers"

			btnRB.Text				= Localization.GetLocaleString(15741);			// Reverse Bevels
			toolTip1.SetToolTip(btnRB, Localization.GetLocaleString(16970));// Reverse Bevels

			txtTop.Text				= Localization.GetLocaleString(523);			// "Top"
			lblCopies.Text			= Localization.GetLocaleString(1998) + ":";		// Copies:

			// Buttons
			btnOK.Text				= Localization.GetLocaleString(Localization.iOK); //OK
			btnCancel.Text			= Localization.GetLocaleString(Localization.iCancel);		// Cancel
			btnReset.Text			= Localization.GetLocaleString(1110);		// Reset
		}

		/// <summary>
		/// Builds the size preset menus and one bevel-tool menu per layer. The three arrays are
		/// parallel, so menu items come in the order 45°, 90° (straight), 52°, and
		/// SetBevelTypeImage depends on that order.
		/// </summary>
		private void AssignMenus()
		{
			btnOpeningSizes.PopupMenu = EditorUtil.BuildSizesMenu(new EventHandler(OpeningSize_Changed), SizeType.Opening);
			btnOutsideSizes.PopupMenu = EditorUtil.BuildSizesMenu(new EventHandler(OutsideSize_Changed), SizeType.Outside);

			Bitmap[] imageArray = new Bitmap[] { Resources.tool45DegIcon, Resources.tool90DegIcon, Resources.tool52DegIcon };
			string[] toolDescriptions = new string[] { Localization.GetLocaleString(291), Localization.GetLocaleString(293), Localization.GetLocaleString(292) };
			ToolType[] tools = new ToolType[] { ToolType.V45, ToolType.Straight, ToolType.V52 };
			int[] angles = new int[] { 45, 90, 52 };

			for (int layer = 1; layer <= 6; layer++)
			{
				// Looks up the buttons btnBevelType1 to btnBevelType6 by name among the direct
				// children of gbLayers only. Each name is expected to match exactly one control.
				var button = gbLayers.Controls.Find("btnBevelType" + layer, false);

				(button[0] as WizButton).PopupMenu = EditorUtil.BuildToolTypesMenu(	imageArray, 
																					toolDescriptions, 
																					tools, 
																					angles, 
																					new CancelEventHandler(BladeTypesOpening), 
																					new EventHandler(SelectBevelType));
				(button[0] as WizButton).PopupMenu.Tag = layer; // Store the layer for this bevel type button
			}
			
		}

		/// <summary>
		/// Shows the bevel tool on a layer's button by reusing its menu icons. Default and V45 use
		/// item 0, Straight uses item 1 and V52 uses item 2. Any other tool type leaves the glyph
		/// as it was.
		/// </summary>
		private void SetBevelTypeImage(WizGroupBox parent, int layerNum, BevelType bevel)
		{
			// The control name gets the parent's suffix from GetControlTag, so the same code can
			// serve a group box whose controls end in "Array".
			WizButton btnBevel = parent.Controls["btnBevelType" + layerNum + GetControlTag(parent)] as WizButton;

			BevelType toolType = CMCBevelTool.GetToolFromBevel(bevel);
			switch(toolType)
			{
				case BevelType.Default:  
					btnBevel.BtnGlyph = btnBevel.PopupMenu.Items[0].Image; 
					break;
				case BevelType.V52:  
					btnBevel.BtnGlyph = btnBevel.PopupMenu.Items[2].Image; 
					break;
				case BevelType.Straight:  
					btnBevel.BtnGlyph = btnBevel.PopupMenu.Items[1].Image; 
					break;
			}
		}


		/// <summary>
		/// Layer 1 is never hidden. For each of layers 2 to 6, the label, reveal, bevel button and
		/// reverse-bevel box are shown only if the layer number is no higher than totalLayers. For
		/// example, with 3 layers, rows 2 and 3 show and rows 4 to 6 hide.
		/// </summary>
		private void SetLayersVisible(WizGroupBox parent, int totalLayers)
		{
			// Set layer numbers
			SetLayerNumbers(parent, totalLayers);

			// Toggle layer visibility
			string parentTag = GetControlTag(parent);
			for (int layer = 2; layer <= 6; layer++) // Starting at layer 2 because Top is always selected
			{
				(parent.Controls["lblLayer" + layer + parentTag] as Label).Visible = ((layer <= totalLayers)? true: false);
				(parent.Controls["edReveal" + layer + parentTag] as WizUpDown2).Visible = ((layer <= totalLayers)? true: false);
				(parent.Controls["btnBevelType" + layer + parentTag] as WizButton).Visible = ((layer <= totalLayers)? true: false);
				(parent.Controls["cbRB" + layer + parentTag] as CheckBox).Visible = ((layer <= totalLayers)? true: false);
			}
		}

		/// <summary>
		/// Numbers the visible layer labels by the default layer direction. With 4 layers in
		/// reverse order, label 1 reads "4" and label 4 reads "1". Labels above totalLayers keep
		/// their old text, but they are hidden.
		/// </summary>
		private void SetLayerNumbers(WizGroupBox parent, int totalLayers)
		{
			LayerDirection layerDir = LayerDirection.TopDown;
			layerDir = DesignerGlobals.Defaults.LayerDir;

			for (int i = 1; i <= totalLayers; i++)
			{
				Label lbl = parent.Controls["lblLayer" + i + GetControlTag(parent)] as Label;
				if (layerDir == LayerDirection.TopDown)
					lbl.Text = i.ToString();
				else
					lbl.Text = ((totalLayers - i) + 1).ToString();
			}
		}

		/// <summary>
		/// Keeps the area that the borders and reveals cover together the same when the total
		/// reveal changes. For example, if the reveals now add up to 0.25 more than the opening's
		/// stored total, each border drops by 0.25.
		/// </summary>
		private void AdjustBorders()
		{
			if (sprite == null) 
				return;
			TemplateOpening op = sprite.Opening as TemplateOpening;
		
			float delta = GetTotalReveal(gbLayers) - op.TotalReveal;

			// The flag is held while all four borders change, so no handler that checks it reacts
			// to each of the four changes.
			isLoading = true;
			edBordersBottom.Value   -= delta;
			edBordersTop.Value		-= delta;
			edBordersLeft.Value		-= delta;
			edBordersRight.Value	-= delta;
			isLoading = false;
		}

		/// <summary>
		/// Scales the template's small bitmap into a new bitmap the size of the button. If there is
		/// no bitmap, the glyph is left blank. The template code goes into Text and the Guid goes
		/// into Tag, and btnChangeTemplate_Click reads both back later.
		/// </summary>
		private void LoadTemplateImage(WizButton button, Guid templateID)
		{
			Image sourceImage = DesignerGlobals.TemplateBitmapsSmall[templateID];
			Bitmap tempBitmap = new Bitmap(button.Width, button.Height);

			Graphics g = Graphics.FromImage(tempBitmap);
			g.SmoothingMode = SmoothingMode.HighQuality;
			if (sourceImage != null)
			{
				g.DrawImage(sourceImage, new Rectangle(0,0,tempBitmap.Width-1, tempBitmap.Height-1), 
					new Rectangle(0,0,sourceImage.Width, sourceImage.Height), GraphicsUnit.Pixel);
			}
			g.Dispose();

			button.BtnGlyph = tempBitmap;
			button.Text = TemplateUtil.GetTemplateCode(templateID);
			button.Tag = templateID;
			String name = Localization.GetLocaleString(DesignerGlobals.Templates[templateID].ResourceId);
			lblTemplate.Text = name;
		}

		/// <summary>
		/// Draws a sample of the selected box into pbBox: a 5 × 6 × 2 inch box with 0.0625 inch
		/// walls, converted to the current unit, using the plugin's default parameters.
		/// </summary>
		private void LoadBoxTypeImage()
		{
			if (box == null)
				return;

			// This local boxViewer, and the boxInfo created below, hide the form fields of the
			// same names. Only this temporary viewer is used here, and the dialog's own box
			// settings stay as they are.
			using (BoxViewer boxViewer = new BoxViewer())
			{
				boxViewer.Size = new Size(pbBox.Width, pbBox.Height);
				boxViewer.BackColor = pbBox.BackColor;
				boxViewer.ShowRulers = false;

				BoxSetupInfo boxInfo = new BoxSetupInfo();
				boxInfo.Width = 5.0f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
				boxInfo.Height = 6.0f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
				boxInfo.Depth = 2.0f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
				boxInfo.Thickness = 0.0625f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
				boxInfo.Parameters = new List<float>(box.ParameterDefaults(CoreGlobals.CurrentUnitOfMeasure.Guid));

				boxViewer.ViewBox(boxInfo, box);

				pbBox.BackgroundImage = boxViewer.FlattenedBitmap;
				pbBox.Invalidate();
			}
		}

		#endregion

		#region Misc. UI Handling

		/// <summary>
		/// Gives the suffix added to control names: empty for gbLayers, "Array" for any other group
		/// box.
		/// </summary>
		private string GetControlTag(WizGroupBox parent)
		{
			if (parent == gbLayers)
				return "";
			else
				return "Array";
		}

		private void LoadDefaultReveals(WizGroupBox parent)
		{
			// Default reveals are stored from layer 2 on, so entry i-2 belongs to layer i. Layer 1
			// has no reveal edit.
			for (int i = 2; i <= 6; i++)
				(parent.Controls["edReveal" + i + GetControlTag(parent)] as WizUpDown2).Value = DesignerGlobals.Defaults.Reveals[i-2];
		}

		/// <summary>
		/// Refreshes the mat layers, updates the index, and refreshes the preview
		/// </summary>
		private void UpdateDisplay()
		{
			// Refreshes the mat layers before the viewer updates, so the viewer is rebuilt from
			// the current layers before it repaints.
			projectViewer.RefreshMatLayers();
			projectViewer.UpdateViewer();
			projectViewer.Invalidate();
		}

		#endregion

		#region Mat Group event handling

		private void Layers_Changed(object sender, EventArgs e)
		{
			if (isLoading)
				return;
			
			// The layer count is held in a float up-down and converted to int before rows are
			// shown or hidden.
			SetLayersVisible(gbLayers, Torriro.Common.Framework.ToInt<float>(edLayers.Value));
			if (ticketSizeEdit.ApplyBottomLayer == false)
				AdjustBorders();

			UpdatePreview();
		}

		public void SetTemplateID(Guid id)
		{
			LoadTemplateImage(btnChangeTemplate, id);
		}

		/// <summary>
		/// Sets focus to the first easily adjustable edit field based on the current tab
		/// </summary>
		private void FocusTabStartField()
		{
			// The box tab starts at box height. Otherwise focus goes to whichever size group the
			// defaults put first.
			if (btnNavBox.TabDown == true) 
			{
				edBoxHeight.Focus();
			} 
			else if (DesignerGlobals.Defaults.OpeningSizeFirst == true) 
			{
				edOpeningWidth.Focus();
			} 
			else 
			{
				edOutsideWidth.Focus();
			}
		}


		private void btnChangeTemplate_Click(object sender, EventArgs e)
		{
			WizButton button = sender as WizButton;
			// The current template Guid comes from the button's Tag, where LoadTemplateImage
			// stored it.
			frmTemplates frmTemplate = new frmTemplates(button.Tag.ToGuid(),false, false, false, false);
			frmTemplate.ShowDialog();
			if (frmTemplate.Canceled == false)
			{
				LoadTemplateImage(button, frmTemplate.TemplateID);
				if (sprite != null)
					(sprite.Opening as TemplateOpening).ChangeTemplate(frmTemplate.TemplateID, false);
				// Button text holds the template code set by LoadTemplateImage. Code 107 also gets
				// the fillet defaults.
				if (Torriro.Common.Framework.ToInt(button.Text) == 107)
					SetFilletDefaults();
				UpdatePreview();
				UpdateControls();
			}
		}

		/// <summary>
		/// Checks the layer-1 reverse-bevel box and sets the layer-2 reveal to the default fillet
		/// exposure. Both changes are made with isLoading set, so the guarded handlers return early
		/// and the opening is not toggled through them.
		/// </summary>
		private void SetFilletDefaults()
		{
			WizCheckBox checkBox = cbRB1;
			WizUpDown2 edit = edReveal2;

			isLoading = true;
			checkBox.Checked = true;
			edit.Value = DesignerGlobals.Defaults.FilletExposure;
			isLoading = false;
		}

		private void RB_Changed(object sender, EventArgs e)
		{
			if (isLoading || sprite == null)
				return;

			// Passes only the checkbox that changed, so just that layer's reverse bevel on the
			// opening is toggled.
			EditorUtil.ToggleReverseBevel(sprite.Opening as TemplateOpening, sender as WizCheckBox);
			UpdatePreview();
		}

		private void btnRB_Click(object sender, EventArgs e)
		{
			// Flips the reverse-bevel boxes for the current layer count, then applies them to the
			// opening in one step. isLoading stops RB_Changed from toggling the opening a second
			// time for each box, and one preview refresh follows.
			isLoading = true;
			EditorUtil.ToggleRBCheckBoxes(gbLayers, Torriro.Common.Framework.ToInt<float>(edLayers.Value),"");
			if (sprite != null)
				EditorUtil.ToggleReverseBevels(sprite.Opening as TemplateOpening, gbLayers, "");
			isLoading = false;
			UpdatePreview();
		}

		private void OpeningSize_Changed(object sender, EventArgs e)
		{
			// Preset menu text has the form width x height. For example, "8x10" splits on 'x' into
			// width 8 and height 10.
			string[] vals = (sender as ToolStripMenuItem).Text.Split("x".ToCharArray());
			edOpeningWidth.Value = vals[0].ToFloat();
			edOpeningHeight.Value = vals[1].ToFloat();
			// Both edits are set before the size editor is told of the change, so it recalculates
			// from the new width and height together.
			ticketSizeEdit.SizeEditUpdate("6"); // Update the size edit fields
			ticketSizeEdit.SizeEditUpdate("7");
			UpdatePreview();
		}

		private void OutsideSize_Changed(object sender, EventArgs e)
		{
			string[] vals = (sender as ToolStripMenuItem).Text.Split("x".ToCharArray());
			edOutsideWidth.Value = vals[0].ToFloat();
			edOutsideHeight.Value = vals[1].ToFloat();
			// As with the opening presets, both outside values are written first and then passed
			// to the size editor.
			ticketSizeEdit.SizeEditUpdate("1"); // These are hard numbers
			ticketSizeEdit.SizeEditUpdate("2");
			UpdatePreview();
		}
		#endregion
	}
}
