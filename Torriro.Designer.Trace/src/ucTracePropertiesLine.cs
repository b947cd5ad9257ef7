/*
 * Shows one line entity of the selected trace circuit, with editable start, mid and end
 * coordinates and read-only angle, length, bevel name and layer. UpdatePanel stores the first
 * selected circuit and its first entity when that entity is a line, then LoadLine fills the
 * fields. Each position field's ValueChanged goes to Properties_Changed, which calls SaveLine
 * unless the inherited isLoading flag is set. SaveLine records undo, writes the changed points to
 * the stored line, redraws the viewer and reloads the fields. The circuit and line fields carry
 * the loaded line from UpdatePanel through to SaveLine.
 */
using System;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.UI;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Designer.Business;

namespace Torriro.Designer.Trace
{
	public class ucTracePropertiesLine : ucTracePropertiesBase
	{
		#region Fields (24)


		/// <summary>
		/// When the selection is empty or not a line, UpdatePanel leaves circuit and line as they
		/// were, so they keep the last line that was loaded.
		/// </summary>
		Circuit circuit;
		Line line;
		private System.ComponentModel.IContainer components;
		WizGroupBox gbLine;
		WizUpDown2 edStartYPos;
		Label lblStartYPos;
		Label lblStartXPos;
		WizUpDown2 edStartXPos;
		WizUpDown2 edMidYPos;
		Label lblMidYPos;
		Label lblMidXPos;
		WizUpDown2 edMidXPos;
		WizUpDown2 edEndYPos;
		Label lblEndYPos;
		Label lblEndXPos;
		WizUpDown2 edEndXPos;
		Label lblAngle;
		WizTextBox edLength;
		Label lblLength;
		WizTextBox edAngle;
		WizTextBox txtLayer;
		Label lblLayer;
		WizTextBox txtBevelType;
		Label lblBevelType;
		#endregion Fields


		/// <summary>
		/// Only builds the controls, whose values stay at the designer's zeros until InitPanel
		/// loads a line and sets the captions.
		/// </summary>
		public ucTracePropertiesLine(TraceViewer traceViewer)
			: base(traceViewer)
		{
            InitializeComponent();
        }

		#region Methods (6)

		// Internal Methods (2) 

		internal override void InitPanel()
		{
            UpdatePanel();
            LoadCaptions();
			// This guard stops the increment changes from triggering a save.
			isLoading = true;

            frmWizBaseForm.SetMetricUpDownIncrements(this);

			isLoading = false;
		}

		internal override void UpdatePanel()
		{
			// With several circuits selected, only the first one is shown.
			Circuit selected = traceViewer.SelectedCircuits.Count > 0 ? 
                (traceViewer.SelectedCircuits[0] as TraceCircuit).Circuit : null;

            // The count check comes first and short-circuits, so selected is never dereferenced
            // while it is null.
            if (traceViewer.SelectedCircuits.Count == 0 || selected.Entities[0].EntityType != CircuitEntityType.Line)
                return;

            circuit = selected;
            // Only the circuit's first entity is shown and edited.
            line = circuit.Entities[0] as Line;
            LoadLine();
		}
		// Private Methods (4) 

		private void LoadCaptions()
		{
			// The designer's captions are replaced here by localized strings, each with a colon
			// appended.
			gbLine.Text = Localization.GetLocaleString(1617) + ":";
			lblStartXPos.Text = Localization.GetLocaleString(22005) + ":";
			lblStartYPos.Text = Localization.GetLocaleString(22006) + ":";
			lblMidXPos.Text = Localization.GetLocaleString(22010) + ":";
			lblMidYPos.Text = Localization.GetLocaleString(22011) + ":";
			lblEndXPos.Text = Localization.GetLocaleString(22007) + ":";
			lblEndYPos.Text = Localization.GetLocaleString(22008) + ":";
			lblAngle.Text = Localization.GetLocaleString(22050) + ":";
			lblLength.Text = Localization.GetLocaleString(2070) + ":";
			lblBevelType.Text = Localization.GetLocaleString(22041) + ":";
			lblLayer.Text = Localization.GetLocaleString(1234) + ":";
		}

		// Load
		private void LoadLine()
		{
			// Setting the up-down values below raises ValueChanged, which would call SaveLine
			// again; this flag makes Properties_Changed ignore those writes.
			isLoading = true;

			BevelType bevelType = CMCTool.BevelTypeFromTool(circuit.Tool);
			// The bevel type and the pen index both come from the circuit's tool, and GetBevelName
			// gets the pen index plus one.
			int penIndex = ToolUtil.PenIndex(circuit.Tool);
			
			edStartXPos.Value = Framework.ToFloat(line.Start.X);
			edStartYPos.Value = Framework.ToFloat(line.Start.Y);
            edMidXPos.Value = Framework.ToFloat(line.Mid.X);
            edMidYPos.Value = Framework.ToFloat(line.Mid.Y);
			edEndXPos.Value = Framework.ToFloat(line.End.X);
			edEndYPos.Value = Framework.ToFloat(line.End.Y);
			// StartAngle is in radians and is shown in degrees, so Math.PI / 2 displays as "90.0".
			edAngle.Text = ((line.StartAngle / Math.PI) * 180).ToString("0.0###");
			// The "0.0###" format keeps at least one and at most four decimals, so 12 shows as
			// "12.0" and 3.14159 as "3.1416".
			edLength.Text = line.Length.ToString("0.0###");
            txtBevelType.Text = traceViewer.GetBevelName(bevelType, penIndex + 1);
            // Forward order shows the zero-based layer as 1-based; otherwise it counts down from
            // the top, e.g. with 5 visible layers, layer 0 shows as "5".
            txtLayer.Text = DesignerGlobals.Defaults.LayerDir == LayerDirection.TopDown ?
                (circuit.Layer + 1).ToString() : (traceViewer.VisibleLayers - circuit.Layer).ToString();
            isLoading = false;
		}

		// Save 
		private void SaveLine()
		{
			// The undo step is recorded before any point changes, so undo restores the line as it
			// was before this edit.
			traceViewer.AddElementUndo(traceViewer.SelectedCircuits[0]);

            // The mid point is applied first, and Start and End are then compared against the line
            // as it stands afterwards. The 0.0001 tolerance ignores rounding from the float round
            // trip in LoadLine, so an unchanged field is not written back.
            if (Math.Abs(line.Mid.X - edMidXPos.Value) > 0.0001 || Math.Abs(line.Mid.Y - edMidYPos.Value) > 0.0001)
            {
                // Unlike Start and End, which are assigned directly below, the mid point is moved
                // through the viewer.
                traceViewer.MoveLineMidPoint(line, new PointD(edMidXPos.Value, edMidYPos.Value));
            }

            if (Math.Abs(line.Start.X - edStartXPos.Value) > 0.0001 || Math.Abs(line.Start.Y - edStartYPos.Value) > 0.0001)
            {
                // The point is rebuilt from both fields, so an edit to X alone also writes Y back
                // from its field's float value.
                line.Start = new PointD(edStartXPos.Value, edStartYPos.Value);
            }
            if (Math.Abs(line.End.X - edEndXPos.Value) > 0.0001 || Math.Abs(line.End.Y - edEndYPos.Value) > 0.0001)
            {
                line.End = new PointD(edEndXPos.Value, edEndYPos.Value);
            }
            // Recomputes the angles after Start or End may have changed, so that the reloaded
            // StartAngle is current.
            line.SetAngles();

            // The viewer is redrawn before the reload, so the fields show the line after it has
            // been redrawn.
            traceViewer.UpdateViewer(true);

			// Reloads the panel with the line's actual values once the view has been redrawn.
			// LoadLine sets isLoading, so this does not trigger another save.
			LoadLine();
		}

		// Events
		private void Properties_Changed(object sender, EventArgs e)
		{
            // The flag is set by LoadLine and InitPanel while they set field values in code.
            if (isLoading)
                return;

            // Each ValueChanged from any of the six position fields causes a full save, with its
            // own undo step and redraw.
            SaveLine();
		}
		#endregion Methods

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container is disposed only on an explicit Dispose call, not when disposing is
			// false.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbLine = new Torriro.Common.Controls.WizGroupBox();
			this.txtLayer = new Torriro.Common.Controls.WizTextBox();
			this.lblLayer = new System.Windows.Forms.Label();
			this.txtBevelType = new Torriro.Common.Controls.WizTextBox();
			this.lblBevelType = new System.Windows.Forms.Label();
			this.edLength = new Torriro.Common.Controls.WizTextBox();
			this.lblLength = new System.Windows.Forms.Label();
			this.edAngle = new Torriro.Common.Controls.WizTextBox();
			this.lblAngle = new System.Windows.Forms.Label();
			this.edMidYPos = new Torriro.Common.Controls.WizUpDown2();
			this.lblMidYPos = new System.Windows.Forms.Label();
			this.lblMidXPos = new System.Windows.Forms.Label();
			this.edMidXPos = new Torriro.Common.Controls.WizUpDown2();
			this.edEndYPos = new Torriro.Common.Controls.WizUpDown2();
			this.lblEndYPos = new System.Windows.Forms.Label();
			this.lblEndXPos = new System.Windows.Forms.Label();
			this.edEndXPos = new Torriro.Common.Controls.WizUpDown2();
			this.edStartYPos = new Torriro.Common.Controls.WizUpDown2();
			this.lblStartYPos = new System.Windows.Forms.Label();
			this.lblStartXPos = new System.Windows.Forms.Label();
			this.edStartXPos = new Torriro.Common.Controls.WizUpDown2();
			this.gbLine.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbLine
			// 
			this.gbLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gbLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
			this.gbLine.Controls.Add(this.txtLayer);
			this.gbLine.Controls.Add(this.lblLayer);
			this.gbLine.Controls.Add(this.txtBevelType);
			this.gbLine.Controls.Add(this.lblBevelType);
			this.gbLine.Controls.Add(this.edLength);
			this.gbLine.Controls.Add(this.lblLength);
			this.gbLine.Controls.Add(this.edAngle);
			this.gbLine.Controls.Add(this.lblAngle);
			this.gbLine.Controls.Add(this.edMidYPos);
			this.gbLine.Controls.Add(this.lblMidYPos);
			this.gbLine.Controls.Add(this.lblMidXPos);
			this.gbLine.Controls.Add(this.edMidXPos);
			this.gbLine.Controls.Add(this.edEndYPos);
			this.gbLine.Controls.Add(this.lblEndYPos);
			this.gbLine.Controls.Add(this.lblEndXPos);
			this.gbLine.Controls.Add(this.edEndXPos);
			this.gbLine.Controls.Add(this.edStartYPos);
			this.gbLine.Controls.Add(this.lblStartYPos);
			this.gbLine.Controls.Add(this.lblStartXPos);
			this.gbLine.Controls.Add(this.edStartXPos);
			this.gbLine.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbLine.ForeColor = System.Drawing.Color.Black;
			this.gbLine.Location = new System.Drawing.Point(5, 2);
			this.gbLine.Name = "gbLine";
			this.gbLine.Size = new System.Drawing.Size(180, 281);
			this.gbLine.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.Borland2007;
			this.gbLine.TabIndex = 108;
			this.gbLine.TabStop = false;
			this.gbLine.Text = "Line:";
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
			this.lblLayer.TabIndex = 141;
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
			this.lblBevelType.TabIndex = 139;
			this.lblBevelType.Text = "Bevel Type:";
			// 
			// edLength
			// 
			this.edLength.AllowNonIndexedText = false;
			this.edLength.BackColor = System.Drawing.SystemColors.Control;
			this.edLength.CueText = null;
			this.edLength.DataStorage = null;
			this.edLength.HighlightColor = System.Drawing.Color.LemonChiffon;
			this.edLength.Location = new System.Drawing.Point(94, 176);
			this.edLength.Name = "edLength";
			this.edLength.ReadOnly = true;
			this.edLength.SelectedIndex = -1;
			this.edLength.Size = new System.Drawing.Size(86, 23);
			this.edLength.TabIndex = 8;
			// 
			// lblLength
			// 
			this.lblLength.AutoSize = true;
			this.lblLength.Location = new System.Drawing.Point(92, 158);
			this.lblLength.Name = "lblLength";
			this.lblLength.Size = new System.Drawing.Size(50, 16);
			this.lblLength.TabIndex = 127;
			this.lblLength.Text = "Length:";
			// 
			// edAngle
			// 
			this.edAngle.AllowNonIndexedText = false;
			this.edAngle.BackColor = System.Drawing.SystemColors.Control;
			this.edAngle.CueText = null;
			this.edAngle.DataStorage = null;
			this.edAngle.HighlightColor = System.Drawing.Color.LemonChiffon;
			this.edAngle.Location = new System.Drawing.Point(2, 176);
			this.edAngle.Name = "edAngle";
			this.edAngle.ReadOnly = true;
			this.edAngle.SelectedIndex = -1;
			this.edAngle.Size = new System.Drawing.Size(86, 23);
			this.edAngle.TabIndex = 7;
			// 
			// lblAngle
			// 
			this.lblAngle.AutoSize = true;
			this.lblAngle.Location = new System.Drawing.Point(0, 158);
			this.lblAngle.Name = "lblAngle";
			this.lblAngle.Size = new System.Drawing.Size(44, 16);
			this.lblAngle.TabIndex = 125;
			this.lblAngle.Text = "Angle:";
			// 
			// edMidYPos
			// 
			this.edMidYPos.AltIncrement = 0.01F;
			this.edMidYPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.edMidYPos.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.edMidYPos.ButtonsOnly = false;
			this.edMidYPos.ButtonsUseParentFont = false;
			this.edMidYPos.ButtonWidth = 18;
			this.edMidYPos.CtrlIncrement = 0.0625F;
			this.edMidYPos.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.edMidYPos.Increment = 0.0625F;
			this.edMidYPos.IntegerOnly = false;
			this.edMidYPos.Location = new System.Drawing.Point(94, 86);
			this.edMidYPos.Margin = new System.Windows.Forms.Padding(4);
			this.edMidYPos.MaximumValue = 9999F;
			this.edMidYPos.MinimumValue = -9999F;
			this.edMidYPos.Name = "edMidYPos";
			this.edMidYPos.ReadOnly = false;
			this.edMidYPos.SelectionLength = 0;
			this.edMidYPos.Size = new System.Drawing.Size(86, 23);
			this.edMidYPos.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
			this.edMidYPos.TabIndex = 4;
			this.edMidYPos.Tag = "2";
			this.edMidYPos.Value = 0F;
			this.edMidYPos.ValueString = "0";
			this.edMidYPos.ValueChanged += new System.EventHandler(this.Properties_Changed);
			// 
			// lblMidYPos
			// 
			this.lblMidYPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblMidYPos.AutoSize = true;
			this.lblMidYPos.Location = new System.Drawing.Point(92, 68);
			this.lblMidYPos.Name = "lblMidYPos";
			this.lblMidYPos.Size = new System.Drawing.Size(43, 16);
			this.lblMidYPos.TabIndex = 123;
			this.lblMidYPos.Text = "Mid Y:";
			// 
			// lblMidXPos
			// 
			this.lblMidXPos.AutoSize = true;
			this.lblMidXPos.Location = new System.Drawing.Point(0, 68);
			this.lblMidXPos.Name = "lblMidXPos";
			this.lblMidXPos.Size = new System.Drawing.Size(44, 16);
			this.lblMidXPos.TabIndex = 122;
			this.lblMidXPos.Text = "Mid X:";
			// 
			// edMidXPos
			// 
			this.edMidXPos.AltIncrement = 0.01F;
			this.edMidXPos.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.edMidXPos.ButtonsOnly = false;
			this.edMidXPos.ButtonsUseParentFont = false;
			this.edMidXPos.ButtonWidth = 18;
			this.edMidXPos.CtrlIncrement = 0.0625F;
			this.edMidXPos.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.edMidXPos.Increment = 0.0625F;
			this.edMidXPos.IntegerOnly = false;
			this.edMidXPos.Location = new System.Drawing.Point(2, 86);
			this.edMidXPos.Margin = new System.Windows.Forms.Padding(4);
			this.edMidXPos.MaximumValue = 9999F;
			this.edMidXPos.MinimumValue = -9999F;
			this.edMidXPos.Name = "edMidXPos";
			this.edMidXPos.ReadOnly = false;
			this.edMidXPos.SelectionLength = 0;
			this.edMidXPos.Size = new System.Drawing.Size(86, 23);
			this.edMidXPos.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
			this.edMidXPos.TabIndex = 3;
			this.edMidXPos.Tag = "1";
			this.edMidXPos.Value = 0F;
			this.edMidXPos.ValueString = "0";
			this.edMidXPos.ValueChanged += new System.EventHandler(this.Properties_Changed);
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
			this.edEndYPos.Location = new System.Drawing.Point(94, 131);
			this.edEndYPos.Margin = new System.Windows.Forms.Padding(4);
			this.edEndYPos.MaximumValue = 9999F;
			this.edEndYPos.MinimumValue = -9999F;
			this.edEndYPos.Name = "edEndYPos";
			this.edEndYPos.ReadOnly = false;
			this.edEndYPos.SelectionLength = 0;
			this.edEndYPos.Size = new System.Drawing.Size(86, 23);
			this.edEndYPos.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
			this.edEndYPos.TabIndex = 6;
			this.edEndYPos.Tag = "2";
			this.edEndYPos.Value = 0F;
			this.edEndYPos.ValueString = "0";
			this.edEndYPos.ValueChanged += new System.EventHandler(this.Properties_Changed);
			// 
			// lblEndYPos
			// 
			this.lblEndYPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblEndYPos.AutoSize = true;
			this.lblEndYPos.Location = new System.Drawing.Point(92, 113);
			this.lblEndYPos.Name = "lblEndYPos";
			this.lblEndYPos.Size = new System.Drawing.Size(44, 16);
			this.lblEndYPos.TabIndex = 119;
			this.lblEndYPos.Text = "End Y:";
			// 
			// lblEndXPos
			// 
			this.lblEndXPos.AutoSize = true;
			this.lblEndXPos.Location = new System.Drawing.Point(0, 113);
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
			this.edEndXPos.Location = new System.Drawing.Point(2, 131);
			this.edEndXPos.Margin = new System.Windows.Forms.Padding(4);
			this.edEndXPos.MaximumValue = 9999F;
			this.edEndXPos.MinimumValue = -9999F;
			this.edEndXPos.Name = "edEndXPos";
			this.edEndXPos.ReadOnly = false;
			this.edEndXPos.SelectionLength = 0;
			this.edEndXPos.Size = new System.Drawing.Size(86, 23);
			this.edEndXPos.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
			this.edEndXPos.TabIndex = 5;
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
			this.edStartYPos.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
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
			this.edStartXPos.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
			this.edStartXPos.TabIndex = 1;
			this.edStartXPos.Tag = "1";
			this.edStartXPos.Value = 0F;
			this.edStartXPos.ValueString = "0";
			this.edStartXPos.ValueChanged += new System.EventHandler(this.Properties_Changed);
			// 
			// ucTracePropertiesLine
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gbLine);
			this.Name = "ucTracePropertiesLine";
			this.gbLine.ResumeLayout(false);
			this.gbLine.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
