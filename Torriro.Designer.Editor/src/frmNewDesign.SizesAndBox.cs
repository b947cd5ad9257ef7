/*
 * Handles the sizing and box pages of the new-design wizard form. Edits to the opening, border,
 * outside and reveal fields go through ticketSizeEdit.SizeEditUpdate and then UpdatePreview, which
 * creates, updates or removes the template opening sprite in projectViewer from the current
 * values. On the box page, BoxSize_ValueChanged copies the fields into boxInfo with SaveValues,
 * may let the box plug-in auto-calculate parameters, writes the result back with LoadValues and
 * redraws boxViewer. The shared isLoading flag is raised while fields are filled in code, so
 * value-changed handlers that check it do nothing. The sprite and box fields hold the current
 * opening and plug-in and may be null.
 */
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;

namespace Torriro.Designer.Editor
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using Torriro.Plugins.Boxes;
	using Torriro.Common.Project.DesignEngine.PictureFraming;
	using Torriro.Common;
	using Torriro.Common.Project.Drawing;
	using Torriro.Common.Project.RenderEngine;
	using Torriro.Common.Business;
	using static Torriro.Common.Core.Types;
	using Torriro.Designer.Business;
	using Torriro.Designer.UI;
	using Torriro.Common.UI;

	/// <summary>
	/// Form that creates a new design.
	/// </summary>
	public partial class frmNewDesign : frmWizBaseForm
	{
		#region Event Handling

		private void SelectBevelType(object sender, System.EventArgs e)
		{
			// The menu strip's Tag holds a suffix, so the matching bevel button is found by the
			// name "btnBevelType" plus that Tag. Without a sprite only the button glyph changes;
			// with one, EditorUtil updates both the button and the opening's bevel.
			var button = gbLayers.Controls["btnBevelType" + ((ToolStripMenuItem)sender).Owner.Tag.ToString()] as WizButton;
			
			if (sprite == null)
			{
				button.BtnGlyph = ((ToolStripMenuItem)sender).Image;
			}
			else
			{
				EditorUtil.UpdateTemplateBevelType((ToolStripMenuItem)sender, button, sprite.Opening as TemplateOpening);
			}

			UpdatePreview();
		}

		private void BladeTypesOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Item 1 is enabled only when the CMTEnhanced tool is licensed and the current
			// template is not a V-groove; item 2 needs the Boxer licence. The items are picked by
			// position, so reordering the menu changes which entries these checks control.
			var contextMenu = sender as ContextMenuStrip;
			(sender as ContextMenuStrip).Items[1].Enabled = CMCTool.IsToolLicensed(ToolType.CMTEnhanced) && !WizTemplates.IsVGrooveTemplate(btnChangeTemplate.Text);
			contextMenu.Items[2].Enabled = CMCTool.IsToolLicensed(ToolType.Boxer);
		}

		private void SizeEdit_Change(object sender, System.EventArgs e)
		{
			// The sender's Tag string tells SizeEditUpdate which size field changed; the preview
			// is then rebuilt from the committed values.
			ticketSizeEdit.SizeEditUpdate((String)((Control)sender).Tag);
			UpdatePreview();
		}

        private void SizeEdit_MouseUp(object sender, MouseEventArgs e)
        {
            UpdatePreview();
        }

		private void SizeEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Return or Tab commits the field through SizeEditUpdate; unlike the change handler,
			// no preview rebuild happens here.
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
			{
				ticketSizeEdit.SizeEditUpdate((String)((Control)sender).Tag);

                WizUpDown2 focus = sender as WizUpDown2;
                if (focus != null)
                {
                    bool readOnly = focus.ReadOnly;
                }
                
                return;
			}
		}
		
		/// <summary>
		/// Gets the reveal widths set by the user.
		/// </summary>
		///			<param name="parent">Parent groupbox containing the controls</param>
		///			<param name="onlyVisible">Whether to only read visible reveals or not.</param>
		/// <returns>An array of reveal values.</returns>
		float[] GetReveals(WizGroupBox parent, bool onlyVisible)
		{
		    // Reads the reveal fields for layers 2 to 6, named "edReveal" plus the layer number
		    // plus the parent's control tag, so at most five values come back. With onlyVisible,
		    // hidden layers are skipped and result positions no longer line up with layer numbers;
		    // without it, index 0 is always layer 2.
		    var reveals = new List<float>();
		    
		    for (var i = 2; i <= 6; i++)
		    {
			    var reveal = parent.Controls["edReveal" + i.ToString() + GetControlTag(parent)] as WizUpDown2;
		        if (onlyVisible && !reveal.Visible) continue;
			    reveals.Add(reveal.Value);
		    }

		    return reveals.ToArray();
		}

		/// <summary>
		/// Gets the total amount of reveal.
		/// </summary>
		/// <returns>The total amount of reveal.</returns>
		float GetTotalReveal(WizGroupBox parent)
		{
            // When ApplyBottomLayer is set the total is zero and openings sit at the border offset
            // alone. Otherwise only visible reveals are summed, e.g. visible reveals 0.25 and 0.5
            // give 0.75.
            if (ticketSizeEdit.ApplyBottomLayer)
                return 0f;

			float[] reveals = GetReveals(parent, true);
			float result = 0;
            foreach (var reveal in reveals)
            {
                result += reveal;
            }
			return result;
		}

		float GetTotalReveal()
		{
			return GetTotalReveal(gbLayers);
		}

		void UpdateControls()
		{
			// if VGroove set to 1 layer
			bool vgroove = WizTemplates.IsVGrooveTemplate(btnChangeTemplate.Text);
			// V-groove templates are forced to a single layer and edLayers, btnRB and cbRB1 are
			// disabled; any other template keeps the current layer count.
			edLayers.Value = vgroove ? 1 : edLayers.Value;
			edLayers.Enabled = !vgroove;
			btnRB.Enabled = !vgroove;
			cbRB1.Enabled = !vgroove;
		}

		/// <summary>
		/// Updates the user preview.
		/// </summary>
		void UpdatePreview()
		{
			projectViewer.OutsideWidth = edOutsideWidth.Value;
			projectViewer.OutsideHeight = edOutsideHeight.Value;
			// Outside size and borders are pushed to the viewer on every call, before the opening
			// is handled.
			projectViewer.Design.Borders = new BordersElement(edBordersLeft.Value, edBordersTop.Value, edBordersRight.Value, edBordersBottom.Value);
			
			// An opening needs non-zero opening width and height and non-zero top, bottom and left
			// borders; the right border is not part of this test. If any is zero, an existing
			// sprite is removed, nulled and the design is marked as having a float layer.
			if (edOpeningWidth.Value == 0 || edOpeningHeight.Value == 0 || edBordersTop.Value == 0 || edBordersBottom.Value == 0 || edBordersLeft.Value == 0)
			{
				if (sprite != null) 
				{
					projectViewer.Design.HasFloatLayer = true;
					projectViewer.RemoveOpeningSprite(sprite);
					sprite = null;
				}
			}
			else
			{
				projectViewer.Design.HasFloatLayer = false;		
				float totalReveal = GetTotalReveal(gbLayers);

                // The sprite is created only once, at the left and bottom borders plus the total
                // visible reveal; later calls reuse it and just update its properties. Example:
                // left border 2, bottom border 2 and reveals totalling 0.5 place it at (2.5, 2.5).
                if (sprite == null)
                    sprite = projectViewer.AddTemplateOpening(
                        btnChangeTemplate.Tag.ToGuid(),
                        edBordersLeft.Value + totalReveal,
                        edBordersBottom.Value + totalReveal,
                        edOpeningWidth.Value,
                        edOpeningHeight.Value,
                        0,
                        edLayers.Value.ToInt(),
                        GetReveals(gbLayers, false));

                // Sizes, layer count, reveals and bevels are set before BuildElement so the
                // rebuilt element uses them, and Location is recomputed after the build. The
                // reveals here include hidden layers.
                var window = sprite.Opening as TemplateOpening;
                window.Width = edOpeningWidth.Value;
				window.Height = edOpeningHeight.Value;
                window.TotalLayers = edLayers.Value.ToInt();
				window.Reveals = GetReveals(gbLayers, false);
				window.Bevels = EditorUtil.GetBevelTypesFromButtons(gbLayers, GetControlTag(gbLayers));
                window.BuildElement();
				window.Location = CalculateOpeningLocation();
			}
			
			UpdateDisplay();
		}
		
		/// <summary>
		/// sets the positionof the opening
		/// </summary>
		PointF CalculateOpeningLocation()
		{
			float left = 0f;
			float bottom = 0f;

			// The total reveal is added to the offset only when borders apply to the outside
			// layer; otherwise the opening sits at the raw border values. Example: Outside, left
			// border 3, bottom border 2, total reveal 0.5 gives (3.5, 2.5); any other setting
			// gives (3, 2).
			if (projectViewer.ApplyBordersTo == PositioningLayer.Outside)
			{
				bottom = GetTotalReveal();
				left = GetTotalReveal();
			}

            return new PointF(edBordersLeft.Value + left, edBordersBottom.Value + bottom);
		}

		private void btnOpeningSizesSwap_Click(object sender, System.EventArgs e)
		{
			// After the swap both fields are passed to SizeEditUpdate by their tag strings so
			// ticketSizeEdit holds the new values before the preview is rebuilt.
			SwapValues(edOpeningWidth, edOpeningHeight);
			ticketSizeEdit.SizeEditUpdate("6");
			ticketSizeEdit.SizeEditUpdate("7");
			UpdatePreview();
		}

		private void btnOutsideSizesSwap_Click(object sender, System.EventArgs e)
		{
			SwapValues(edOutsideWidth, edOutsideHeight);
			ticketSizeEdit.SizeEditUpdate("1");
			ticketSizeEdit.SizeEditUpdate("2");
			UpdatePreview();
		}
        private void AddSizesToRecent()
        {
            // Only UnauthorizedAccessException is caught; it is logged so saving recent sizes
            // cannot stop the dialog from closing.
            try
            {
                EditorUtil.AddSizeToRecent(edOpeningWidth.Value, edOpeningHeight.Value, SizeType.Opening);
                EditorUtil.AddSizeToRecent(edOutsideWidth.Value, edOutsideHeight.Value, SizeType.Outside);
            }
            catch (UnauthorizedAccessException ex)
            {
                CoreGlobals.LogException(ex);
            }
        }

        private void SwapValues(WizUpDown2 field1, WizUpDown2 field2)
        {
            float temp = field1.Value;
            field1.Value = field2.Value;
            field2.Value = temp;
        }



		/// <summary>
		/// Checks that all fields are valid before proceeding.
		/// </summary>
		/// <returns>Whether the fields are valid.</returns>
		bool ValidInput()
		{
            // On the single-opening tab, outside width and height must be non-zero and at least as
            // large as the opening in each direction; a zero opening size passes. The box tab is
            // checked instead whenever that navigation button is not down.
            if (btnNavSingle.TabDown)
            {
                if (edOutsideWidth.Value == 0 || edOutsideHeight.Value == 0)
                {
                    MessageBox.Show(Localization.GetLocaleString(26), Localization.GetLocaleString(1079));
                    return false;
                }

                if (edOutsideWidth.Value < edOpeningWidth.Value || edOutsideHeight.Value < edOpeningHeight.Value)
                {
                    MessageBox.Show(Localization.GetLocaleString(64), Localization.GetLocaleString(1079));
                    return false;
                }
            }
            else
            {
                // In box mode, depth and thickness are not checked here; with no box plug-in
                // chosen there is no box to make.
                if (box == null || edBoxHeight.Value == 0 || (box.WidthUsed && edBoxWidth.Value == 0))
                {
                    MessageBox.Show(Localization.GetLocaleString(26), Localization.GetLocaleString(1079));
                    return false;
                }
            }

            return true;
		}

		/// <summary>
		/// Manually updates the fields.
		/// </summary>
		void UpdateFields()
		{
			// Only the focused WizUpDown2 in each of the three group boxes is committed, which
			// picks up a value typed but not yet confirmed with Return or Tab; reveal fields in
			// gbLayers are not included.
			foreach(Control editBox in gbOpeningSize.Controls)
			{
				if(editBox.ContainsFocus && editBox is WizUpDown2)
				{
					ticketSizeEdit.SizeEditUpdate((String)editBox.Tag);
				}
			}

			foreach(Control editBox in gbBorders.Controls)
			{
				if(editBox.ContainsFocus && editBox is WizUpDown2)
				{
					ticketSizeEdit.SizeEditUpdate((String)editBox.Tag);
				}
			}

			foreach(Control editBox in gbOutsideSize.Controls)
			{
				if(editBox.ContainsFocus && editBox is WizUpDown2)
				{
					ticketSizeEdit.SizeEditUpdate((String)editBox.Tag);
				}
			}
			
			UpdatePreview();
		}

		/// <summary>
		/// Resets all the fields back to zero.
		/// </summary>
		private void btnReset_Click(object sender, System.EventArgs e)
		{
            // isLoading is raised while the fields are reset so handlers that check it skip their
            // work; the preview is rebuilt once at the end.
            projectViewer.ClearSprites(false);
			
			isLoading = true;
			
			edOpeningWidth.Value = 0;
			edOpeningHeight.Value = 0;
			edBordersBottom.Value = 0;
			edBordersTop.Value = 0;
			edBordersLeft.Value = 0;
			edBordersRight.Value = 0;
			edOutsideWidth.Value = 0;
			edOutsideHeight.Value = 0;

			edLayers.Value = DesignerGlobals.Defaults.StartMatLayers;
			SetLayersVisible(gbLayers, DesignerGlobals.Defaults.StartMatLayers);
			
			LoadTemplateImage(btnChangeTemplate, WizTemplates.IDToGuid(101));
			
			for (int i = 2; i <= 6; i++)
			{
				(gbLayers.Controls["edReveal" + i.ToString()] as WizUpDown2).Value = DesignerGlobals.Defaults.Reveals[i-2];
			}
			
			for (int i = 1; i <= 6; i++)
			{
				(gbLayers.Controls["cbRB" + i.ToString()] as WizCheckBox).Checked = false;
				// Each bevel button is reset to the image of the first item in its popup menu.
				var button = gbLayers.Controls["btnBevelType" + i.ToString()] as WizButton;
				button.BtnGlyph = button.PopupMenu.Items[0].Image;
            }
			
			if (DesignerGlobals.Defaults.OpeningSizeFirst)
				edOpeningWidth.Focus();
			else
				edOutsideWidth.Focus();

			// The sprite reference is dropped after ClearSprites, so the final UpdatePreview
			// creates a fresh opening instead of updating the cleared one.
			sprite = null;

			isLoading = false;

			UpdatePreview();
		}

		/// <summary>
		/// Validates and sends back all the data.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
            // Pending edits are committed before validation, so the checks see the current sizes.
            UpdateFields();
            if (!ValidInput())
                return;

            // Mat layers are finalised, then DialogResult is set before recent sizes are stored
            // and the active tab is saved as the default project type for next time.
            projectViewer.UpdateMatLayers();
            DialogResult = DialogResult.OK;
            AddSizesToRecent();
            DesignerGlobals.Defaults.BoxLastUsedAddNewTab = btnNavSingle.TabDown ? (int)ProjectType.OpeningMat : (int)ProjectType.Box;
            Close();
		}

		/// <summary>
		/// Cancels the form.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Switches between whether they want to do a top/bottom/left borders only
		/// or a top/bottom/left/right borders.
		/// </summary>
		private void lblBordersLeft_Click(object sender, System.EventArgs e)
		{
			// Toggles the right border field and label, and the left label switches between two
			// locale strings to match. In TopSidesBottom ordering the bottom field and label move
			// down 27 pixels when the right border appears and back up when it hides.
			// ApplySidesLocked is true exactly when the right border is hidden.
			edBordersRight.Visible = !edBordersRight.Visible;
			lblBordersRight.Visible = !lblBordersRight.Visible;
			lblBordersLeft.Text = edBordersRight.Visible ? Localization.GetLocaleString(509) + ":" : Localization.GetLocaleString(1123) + ":";
			
			if (DesignerGlobals.Defaults.BordersOrdering == BordersOrder.TopSidesBottom)
			{
				if (edBordersRight.Visible)
				{
					edBordersBottom.Location = new Point(edBordersBottom.Location.X, edBordersBottom.Location.Y + 27);
					lblBordersBottom.Location = new Point(lblBordersBottom.Location.X, lblBordersBottom.Location.Y + 27);
				}
				else
				{
					edBordersBottom.Location = new Point(edBordersBottom.Location.X, edBordersBottom.Location.Y - 27);
					lblBordersBottom.Location = new Point(lblBordersBottom.Location.X, lblBordersBottom.Location.Y - 27);
				}
			}
			ticketSizeEdit.ApplySidesLocked = !edBordersRight.Visible;
		}

		/// <summary>
		/// Calls the initial event handler for the form.  Focuses the system layer
		/// size control in openings, otherwise panelboard size in the box.
		/// </summary>
		private void frmNewOpenings_Shown(object sender, System.EventArgs e)
		{
			FocusTabStartField();
		}

        private void frmNewOpenings_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(50023));
        }
		#endregion
		
		#region box support
		
		private void TabSelect(int projectType)
		{
			// isLoading is raised during the switch; only OpeningMat and Box are handled, and any
			// other value leaves the panels as they are but still moves focus.
			isLoading = true;
			
			switch (projectType)
			{
				case (int)ProjectType.OpeningMat:
					pnlOpening.BringToFront();
					projectViewer.BringToFront();
					btnNavSingle.TabDown = true;
					break;
					
				case (int)ProjectType.Box:
					pnlBox.BringToFront();
					boxViewer.BringToFront();
					btnNavBox.TabDown = true;
					pnlBox.Focus();
					break;
			}

			isLoading = false;
			
			FocusTabStartField();
		}
        private void LoadBox(BoxPluginBase box)
        {
            // A null selection keeps the previously loaded box and its controls.
            if (box == null)
                return;

            this.box = box;

            // Parameters are reset to the plug-in defaults for the current unit. The display combo
            // is shown and set to its first entry only for boxes with a lid; otherwise index -1 is
            // cast to the display type.
            boxInfo.Parameters = new List<float>(box.ParameterDefaults(CoreGlobals.CurrentUnitOfMeasure.Guid));
            boxInfo.BoxID = box.ID;

            cbBoxDisplay.Visible = box.HasLid;
            cbBoxDisplay.SelectedIndex = box.HasLid ? 0 : -1;
            boxInfo.DisplayType = (BoxDisplayType)(cbBoxDisplay.SelectedIndex);

            LoadBoxTypeImage();
            InitDimensionControls();
            InitBoxParameterControls();
        }

        private void InitDimensionControls()
        {
            if (box == null)
                return;
            
            // Each dimension field and label is shown only when the plug-in uses it; the swap
            // button needs both height and width.
            lblHeight.Visible = edBoxHeight.Visible = box.HeightUsed;
            lblWidth.Visible = edBoxWidth.Visible = box.WidthUsed;
            lblDepth.Visible = edBoxDepth.Visible = box.DepthUsed;
            lblThickness.Visible = edBoxThickness.Visible = box.ThicknessUsed;
            btnBoxSizesSwap.Enabled = box.HeightUsed && box.WidthUsed;
        }
        private void InitBoxParameterControls()
        {
            // Old parameter controls are cleared before the null check, so a null box leaves the
            // group empty.
            gbBoxParams.Controls.Clear();

            if (box == null)
                return;

            var boxParamsFirstY = 50;
            var increment = CoreGlobals.CurrentUnitOfMeasureIncrement;
            var ctrlIncrement = CoreGlobals.CurrentUnitOfMeasureCtrlIncrement;
            var altIncrement = CoreGlobals.CurrentUnitOfMeasureAltIncrement;
            bool allowFractions = CoreGlobals.CurrentUnitOfMeasure.Guid == UnitOfMeasure.Inches.guid;

            var smallFont = new Font(gbBoxParams.Font.FontFamily, 8);

            for (var i = 0; i < box.TotalParameters; i++)
            {
                // create the dimension box
                var paramControl = new WizUpDown2();
                paramControl.Parent = gbBoxParams;
                // The first five parameters stack in one column from y 50 in 27-pixel steps; from
                // the sixth on, a second column starts 206 pixels to the right. Example: i = 6
                // goes to y 77 in the second column.
                if (i < 5)
                {
                    paramControl.Bounds = new Rectangle(edBoxThickness.Left, boxParamsFirstY + i * 27, edBoxThickness.Width, edBoxThickness.Height);
                }
                else
                {
                    paramControl.Bounds = new Rectangle(edBoxThickness.Left + 206, boxParamsFirstY + (i - 5) * 27, edBoxThickness.Width, edBoxThickness.Height);
                }

                paramControl.Value = box.ParameterDefaults(CoreGlobals.CurrentUnitOfMeasure.Guid)[i];
                paramControl.Name = "edBoxParam" + i.ToString();
                // Each generated field is named "edBoxParam" plus its index; SaveValues,
                // LoadValues and DisableParams find the fields by that name.
                paramControl.ValueChanged += new EventHandler(BoxSize_ValueChanged);
                paramControl.Leave += new EventHandler(Parameter_Leave);
                paramControl.BackColor = cbAutoCalcParams.Checked ? Color.Silver : Color.White;
                paramControl.ReadOnly = cbAutoCalcParams.Checked;
                // Integer parameters take whole numbers only; others use the unit's increments and
                // allow fractions only in inches, and, when a store exists, only if its locale
                // setup shows fractions.
                if (box.ParameterTypes[i] == BoxParameterType.Integer)
                {
                    paramControl.IntegerOnly = true;
                }
                else
                {
                    paramControl.Increment = increment;
                    paramControl.CtrlIncrement = ctrlIncrement;
                    paramControl.AltIncrement = altIncrement;
                    paramControl.AllowFractions = (CommonGlobals.Store != null) ? CommonGlobals.Store.Settings.LocaleSetup.ShowFractions && allowFractions : allowFractions;
                }

                //create the label
                var label = new Label();
                label.Parent = gbBoxParams;
                if (i < 5)
                {
                    label.Location = new Point(3, boxParamsFirstY + 4 + i * 27);
                }
                else
                {
                    label.Location = new Point(209, boxParamsFirstY + 4 + (i - 5) * 27);
                }

                label.Font = smallFont;
                label.Text = box.GetParameterName(i, Localization.GetLocaleString);
                label.Name = "lblBoxParam" + i.ToString();
                label.AutoSize = true;
            }
        }

        private bool IsBoxDimensionField(WizUpDown2 field)
        {
            return (field == edBoxHeight || field == edBoxWidth || field == edBoxDepth || field == edBoxThickness);
        }

        private void Parameter_Leave(object sender, System.EventArgs e)
        {
            if (box == null)
                return;

            // On leaving a parameter field, the plug-in constrains boxInfo, the fields are
            // reloaded from it and the box is redrawn.
            box.ConstrainParams(boxInfo);
            LoadValues(false);
            boxViewer.ViewBox(boxInfo, box);

        }
        private void SaveValues(bool convert)
        {
            if (box == null)
                return;

            // With convert, field values are divided by CurrentUnitOfMeasureAdjustmentFromInches,
            // otherwise by 1; LoadValues multiplies by the same factor, so the two are inverses.
            // Example: factor 2 and a field value 20 store 10.
            float convrt = convert ? CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches : 1;

            boxInfo.Height = edBoxHeight.Value / convrt;
            boxInfo.Width = edBoxWidth.Value / convrt;
            boxInfo.Depth = edBoxDepth.Value / convrt;
            boxInfo.Thickness = edBoxThickness.Value / convrt;

            for (var i = 0; i < box.TotalParameters; i++)
            {
                var field = gbBoxParams.Controls["edBoxParam" + i.ToString()] as WizUpDown2;
                boxInfo.Parameters[i] = field.Value / convrt;
            }
        }

        private void LoadValues(bool convert)
        {
            if (box == null)
                return;

            float convrt = convert ? CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches : 1;

            // isLoading is raised so the assignments below do not re-enter BoxSize_ValueChanged
            // through the fields' change events.
            isLoading = true;
            edBoxHeight.Value = boxInfo.Height * convrt;
            edBoxWidth.Value = boxInfo.Width * convrt;
            edBoxDepth.Value = boxInfo.Depth * convrt;
            edBoxThickness.Value = boxInfo.Thickness * convrt;

            for (var i = 0; i < box.TotalParameters; i++)
            {
                var field = gbBoxParams.Controls["edBoxParam" + i.ToString()] as WizUpDown2;
                if (field != null)
                    field.Value = boxInfo.Parameters[i] * convrt;
            }
            isLoading = false;
        }

        private void BoxSize_ValueChanged(object sender, EventArgs e)
        {
            // Nothing happens while loading, without a box, or when the display combo has no
            // items.
            if (!isLoading && box != null)
            {
                if (cbBoxDisplay.Items.Count == 0) 
                    return;

                boxInfo.DisplayType = (BoxDisplayType)cbBoxDisplay.SelectedIndex;
                boxInfo.ShowLabels = true;
                // Thickness at or above BoxCreaseThreshold selects the scoring tool; anything
                // thinner uses the crease brush.
                boxInfo.CreaseTool = (edBoxThickness.Value >= DesignerGlobals.Defaults.BoxCreaseThreshold) ? BoxCreaseToolType.ScoringTool : BoxCreaseToolType.CreaseBrush;

                // Order matters: fields are saved into boxInfo, parameters are auto-calculated
                // only when a main dimension changed and auto-calc is on, then fields are reloaded
                // to show computed values before the redraw.
                SaveValues(false);

                if (IsBoxDimensionField(sender as WizUpDown2) && cbAutoCalcParams.Checked)
                {
                    AutoCalcParams(false);
                }
                LoadValues(false);

                if (box == null)
                    return;

                boxViewer.ViewBox(boxInfo, box);
            }
        }
        private void btnNavSingle_Click(object sender, EventArgs e)
        {
            // The button's Tag holds the project type number as a string.
            int projectType = ((sender as WizButton).Tag as string).ToInt();
            TabSelect(projectType);
        }

        private void cbBoxChoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;

            // BoxSize_ValueChanged runs with the combo as sender, which is not a dimension field,
            // so auto-calculation is triggered explicitly afterwards when enabled.
            LoadBox(cbBoxChoice.SelectedItem as BoxPluginBase);
            BoxSize_ValueChanged(sender, e);

            if (cbAutoCalcParams.Checked)
                AutoCalcParams(true);

            boxViewer.ViewBox(boxInfo, box);
        }

        private void AutoCalcParams(bool refresh)
        {
            // Nothing is calculated until every visible height, width and depth field is non-zero;
            // with refresh false the caller reloads and redraws itself.
            if (!BoxDimensionsDefined())
                return;

            box.SetAutoParamValues(boxInfo);
            if (refresh)
            {
                LoadValues(false);
                boxViewer.ViewBox(boxInfo, box);
            }
        }

        private void cbAutoCalcParams_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;

            // While auto-calc is on, the parameter fields are read-only and greyed.
            if (cbAutoCalcParams.Checked)
                AutoCalcParams(true);

            DisableParams(cbAutoCalcParams.Checked);
        }

        private bool BoxDimensionsDefined()
        {
            // A hidden dimension field never blocks the check, whatever its value.
            if (edBoxHeight.Visible && edBoxHeight.Value == 0.0f)
            {
                return false;
            }

            // Width and depth, like height, are skipped when their fields are not visible.
            if ((edBoxWidth.Visible && edBoxWidth.Value == 0.0f) || (edBoxDepth.Visible && edBoxDepth.Value == 0.0f))
            {
                return false;
            }

            return true;
        }

        private void DisableParams(bool disable)
        {
            // Returns early unless both boxProject and box are set.
            if (boxProject == null || box == null)
                return;

            for (int i = 0; i < box.TotalParameters; i++)
            {
                var field = gbBoxParams.Controls["edBoxParam" + i.ToString()] as WizUpDown2;
                field.ReadOnly = disable;
                field.BackColor = disable ? Color.Silver : Color.White;
            }
        }
        private void btnBoxSizesSwap_Click(object sender, EventArgs e)
        {
            float oldWidth = edBoxWidth.Value;

            isLoading = true; // stop the calc boxviewer from being called - it'll be called when we set Height anyway
            edBoxWidth.Value = edBoxHeight.Value;
            isLoading = false;

            edBoxHeight.Value = oldWidth;
        }
        #endregion

		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit dispose; base cleanup always
			// runs.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
