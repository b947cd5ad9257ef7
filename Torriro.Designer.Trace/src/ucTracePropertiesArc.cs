/*
 * Shows the first entity of the first selected trace circuit, when that entity is an arc, as
 * editable start, mid and end coordinates and a radius, with read-only length, bevel name and
 * layer. InitPanel fills the panel through UpdatePanel, then sets captions and unit increments.
 * UpdatePanel picks the arc, and LoadArc copies its values into the editors while isLoading is
 * set. An edit in any editor goes through Properties_Changed to SaveArc, which records undo,
 * writes back only the values that moved, calls Finish, redraws the viewer and reloads the panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.UI;
using Torriro.Designer.Business;
using Math = System.Math;

namespace Torriro.Designer.Trace
{
    public class ucTracePropertiesArc : ucTracePropertiesBase
    {
        /// <summary>
        /// Reassigned on every UpdatePanel call, and set to null when nothing is selected.
        /// </summary>
        private Circuit circuit;
        /// <summary>
        /// Set only when UpdatePanel finds an arc, so it keeps the last arc loaded; SaveArc writes
        /// to this object.
        /// </summary>
        private Arc arc;
        private IContainer components;
        private WizGroupBox gbArc;
        private WizTextBox edLength;
        private Label lblLength;
        private Label lblRadius;
        private WizUpDown2 edMidYPos;
        private Label lblMidYPos;
        private Label lblMidXPos;
        private WizUpDown2 edMidXPos;
        private WizUpDown2 edEndYPos;
        private Label lblEndYPos;
        private Label lblEndXPos;
        private WizUpDown2 edEndXPos;
        private WizUpDown2 edStartYPos;
        private Label lblStartYPos;
        private Label lblStartXPos;
        private WizUpDown2 edStartXPos;
        private WizTextBox txtLayer;
        private Label lblLayer;
        private WizTextBox txtBevelType;
        private Label lblBevelType;
        private WizUpDown2 edRadius;

        public ucTracePropertiesArc(TraceViewer traceViewer)
            : base(traceViewer)
        {
            // Creates every editor, so it must run before InitPanel or LoadArc touches them.
            InitializeComponent();
        }

        internal override void InitPanel()
        {
            // LoadArc sets isLoading itself, so filling the editors here does not save the arc.
            UpdatePanel();

            LoadCaptions();
            // Setting increments and the radius minimum can fire ValueChanged; isLoading stops
            // that from saving the arc.
            isLoading = true;
            frmWizBaseForm.SetMetricUpDownIncrements(this);
            // The radius cannot go below one unit increment, so it is never zero.
            edRadius.MinimumValue = CoreGlobals.CurrentUnitOfMeasureIncrement;
            isLoading = false;
        }

        internal override void UpdatePanel()
        {
            // The cast assumes each selected entry is a TraceCircuit. Because the check below
            // tests the count first, a null circuit is never dereferenced.
            circuit = traceViewer.SelectedCircuits.Count > 0 ? (traceViewer.SelectedCircuits[0] as TraceCircuit).Circuit : null;
            // Only the first entity of the first selected circuit is checked; if it is not an arc,
            // the fields keep their earlier values.
            if (traceViewer.SelectedCircuits.Count == 0 || circuit.Entities[0].EntityType != CircuitEntityType.Arc)
            {
                return;
            }

            arc = circuit.Entities[0] as Arc;
            LoadArc();
        }


        private void LoadCaptions()
        {
            gbArc.Text = Localization.GetLocaleString(22012) + ":";
            lblEndXPos.Text = Localization.GetLocaleString(22007) + ":";
            lblStartXPos.Text = Localization.GetLocaleString(22005) + ":";
            lblEndYPos.Text = Localization.GetLocaleString(22008) + ":";
            lblStartYPos.Text = Localization.GetLocaleString(22006) + ":";
            lblMidXPos.Text = Localization.GetLocaleString(22010) + ":";
            lblMidYPos.Text = Localization.GetLocaleString(22011) + ":";
            lblRadius.Text = Localization.GetLocaleString(1377) + ":";
            lblLength.Text = Localization.GetLocaleString(2070) + ":";
            lblBevelType.Text = Localization.GetLocaleString(22041) + ":";
            lblLayer.Text = Localization.GetLocaleString(1234) + ":";
        }


        private void LoadArc()
        {
            isLoading = true;

            // The bevel type and the pen index both come from the circuit's tool and are passed
            // together to GetBevelName.
            var bevelType = CMCTool.BevelTypeFromTool(circuit.Tool);
            // The pen index is shifted by one before it goes to GetBevelName.
            var penIndex = ToolUtil.PenIndex(circuit.Tool) + 1;

            // ToFloat narrows each stored coordinate to the float that the up-down editors hold.
            edStartXPos.Value = arc.Start.X.ToFloat();
            edStartYPos.Value = arc.Start.Y.ToFloat();
            // The arc's first entry in Points is the point shown as the mid point.
            edMidXPos.Value = arc.Points[0].X.ToFloat();
            edMidYPos.Value = arc.Points[0].Y.ToFloat();
            edEndXPos.Value = arc.End.X.ToFloat();
            edEndYPos.Value = arc.End.Y.ToFloat();

            // The radius editor's minimum, set in InitPanel, can clamp a smaller stored radius
            // when it is shown.
            edRadius.Value = arc.Radius.ToFloat();
            // Length is radius times the absolute sweep, for example radius 2 with sweep -1.5
            // gives 3.0; the format keeps one to four decimals.
            edLength.Text = Math.Abs(arc.Sweep * (arc.Radius)).ToString("0.0###");

            txtBevelType.Text = traceViewer.GetBevelName(bevelType, penIndex);
            // With the normal direction layers display one-based (Layer 0 shows 1); otherwise they
            // count down from VisibleLayers (Layer 0 of 5 shows 5).
            txtLayer.Text = DesignerGlobals.Defaults.LayerDir == LayerDirection.TopDown 
                                ? (circuit.Layer + 1).ToString() 
                                : (traceViewer.VisibleLayers - circuit.Layer).ToString();

            isLoading = false;
        }

        private void SaveArc()
        {
            // The undo entry is recorded before any field of the arc changes, so undo restores the
            // shape as it was before this edit.
            traceViewer.AddElementUndo(traceViewer.SelectedCircuits[0]);

            // Tolerance of 0.0001 keeps a value that only drifted through the float round trip in
            // LoadArc from being written back, so untouched points stay exactly as stored.
            if (Math.Abs(arc.Points[0].X - edMidXPos.Value) > 0.0001 ||
                Math.Abs(arc.Points[0].Y - edMidYPos.Value) > 0.0001)
            {
                // Both coordinates are replaced together, even if only one of them moved past the
                // tolerance.
                arc.Points[0] = new PointD(edMidXPos.Value, edMidYPos.Value);
            }
            if (Math.Abs(arc.Start.X - edStartXPos.Value) > 0.0001 ||
                Math.Abs(arc.Start.Y - edStartYPos.Value) > 0.0001)
            {
                arc.Start = new PointD(edStartXPos.Value, edStartYPos.Value);
            }
            if (Math.Abs(arc.End.X - edEndXPos.Value) > 0.0001 ||
                Math.Abs(arc.End.Y - edEndYPos.Value) > 0.0001)
            {
                arc.End = new PointD(edEndXPos.Value, edEndYPos.Value);
            }
            if (Math.Abs(arc.Radius - edRadius.Value) > 0.0001)
            {
                arc.Radius = edRadius.Value;
            }

            // Finish runs once after all four fields are set, so a point and a radius changed in
            // the same save are applied together.
            arc.Finish();
            // Redraws the viewer so that the canvas shows the arc after Finish.
            traceViewer.UpdateViewer(true);

            // Reloading shows the geometry after Finish and the redraw, under isLoading, so the
            // ValueChanged events it raises do not call SaveArc again.
            LoadArc();
        }

        /// <summary>
        /// Handles ValueChanged for all five up-down editors, so an edit to any one field saves
        /// every field.
        /// </summary>
        private void Properties_Changed(object sender, EventArgs e)
        {
            // Ignores ValueChanged raised while the panel is filling its own editors.
            if (isLoading) return;

            SaveArc();
        }

        /// <summary>
        /// Releases the designer component container before the base control disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Coordinate editors accept values from -9999 to 9999. The radius editor starts at 0 to
        /// 9999, and InitPanel later raises its minimum. The captions set here are replaced by
        /// LoadCaptions. The length, bevel and layer boxes are read-only, so they raise no save.
        /// </summary>
        private void InitializeComponent()
        {
            gbArc = new WizGroupBox();
            edRadius = new WizUpDown2();
            txtLayer = new WizTextBox();
            lblLayer = new Label();
            txtBevelType = new WizTextBox();
            lblBevelType = new Label();
            edLength = new WizTextBox();
            lblLength = new Label();
            lblRadius = new Label();
            edMidYPos = new WizUpDown2();
            lblMidYPos = new Label();
            lblMidXPos = new Label();
            edMidXPos = new WizUpDown2();
            edEndYPos = new WizUpDown2();
            lblEndYPos = new Label();
            lblEndXPos = new Label();
            edEndXPos = new WizUpDown2();
            edStartYPos = new WizUpDown2();
            lblStartYPos = new Label();
            lblStartXPos = new Label();
            edStartXPos = new WizUpDown2();
            gbArc.SuspendLayout();
            SuspendLayout();
            // 
            // gbArc
            // 
            gbArc.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            gbArc.BackColor = Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            gbArc.Controls.Add(edRadius);
            gbArc.Controls.Add(txtLayer);
            gbArc.Controls.Add(lblLayer);
            gbArc.Controls.Add(txtBevelType);
            gbArc.Controls.Add(lblBevelType);
            gbArc.Controls.Add(edLength);
            gbArc.Controls.Add(lblLength);
            gbArc.Controls.Add(lblRadius);
            gbArc.Controls.Add(edMidYPos);
            gbArc.Controls.Add(lblMidYPos);
            gbArc.Controls.Add(lblMidXPos);
            gbArc.Controls.Add(edMidXPos);
            gbArc.Controls.Add(edEndYPos);
            gbArc.Controls.Add(lblEndYPos);
            gbArc.Controls.Add(lblEndXPos);
            gbArc.Controls.Add(edEndXPos);
            gbArc.Controls.Add(edStartYPos);
            gbArc.Controls.Add(lblStartYPos);
            gbArc.Controls.Add(lblStartXPos);
            gbArc.Controls.Add(edStartXPos);
            gbArc.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            gbArc.ForeColor = Color.Black;
            gbArc.Location = new Point(5, 2);
            gbArc.Name = "gbArc";
            gbArc.Size = new Size(180, 253);
            gbArc.Style = WizGroupBox.WizGroupBoxStyle.Header;
            gbArc.TabIndex = 109;
            gbArc.TabStop = false;
            gbArc.Text = "Arc:";
            // 
            // edRadius
            // 
            edRadius.AltIncrement = 0.01F;
            edRadius.BackColor = SystemColors.ActiveCaption;
            edRadius.ButtonsOnly = false;
            edRadius.ButtonsUseParentFont = false;
            edRadius.ButtonWidth = 18;
            edRadius.CtrlIncrement = 0.0625F;
            edRadius.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            edRadius.Increment = 0.0625F;
            edRadius.IntegerOnly = false;
            edRadius.Location = new Point(2, 176);
            edRadius.Margin = new Padding(4);
            edRadius.MaximumValue = 9999F;
            edRadius.MinimumValue = 0F;
            edRadius.Name = "edRadius";
            edRadius.ReadOnly = false;
            edRadius.SelectionLength = 0;
            edRadius.Size = new Size(86, 23);
            edRadius.Style = WizUpDown2.WizUpDown2Style.Standard;
            edRadius.TabIndex = 110;
            edRadius.Tag = "1";
            edRadius.Value = 0F;
            edRadius.ValueString = "0";
            edRadius.ValueChanged += Properties_Changed;
            // 
            // txtLayer
            // 
            txtLayer.AllowNonIndexedText = false;
            txtLayer.BackColor = SystemColors.Control;
            txtLayer.CueText = null;
            txtLayer.DataStorage = null;
            txtLayer.HighlightColor = Color.LemonChiffon;
            txtLayer.Location = new Point(137, 221);
            txtLayer.Name = "txtLayer";
            txtLayer.ReadOnly = true;
            txtLayer.SelectedIndex = -1;
            txtLayer.Size = new Size(43, 23);
            txtLayer.TabIndex = 10;
            // 
            // lblLayer
            // 
            lblLayer.AutoSize = true;
            lblLayer.Location = new Point(135, 203);
            lblLayer.Name = "lblLayer";
            lblLayer.Size = new Size(43, 16);
            lblLayer.TabIndex = 137;
            lblLayer.Text = "Layer:";
            // 
            // txtBevelType
            // 
            txtBevelType.AllowNonIndexedText = false;
            txtBevelType.BackColor = SystemColors.Control;
            txtBevelType.CueText = null;
            txtBevelType.DataStorage = null;
            txtBevelType.HighlightColor = Color.LemonChiffon;
            txtBevelType.Location = new Point(2, 221);
            txtBevelType.Name = "txtBevelType";
            txtBevelType.ReadOnly = true;
            txtBevelType.SelectedIndex = -1;
            txtBevelType.Size = new Size(129, 23);
            txtBevelType.TabIndex = 9;
            // 
            // lblBevelType
            // 
            lblBevelType.AutoSize = true;
            lblBevelType.Location = new Point(0, 203);
            lblBevelType.Name = "lblBevelType";
            lblBevelType.Size = new Size(74, 16);
            lblBevelType.TabIndex = 135;
            lblBevelType.Text = "Bevel Type:";
            // 
            // edLength
            // 
            edLength.AllowNonIndexedText = false;
            edLength.BackColor = SystemColors.Control;
            edLength.CueText = null;
            edLength.DataStorage = null;
            edLength.HighlightColor = Color.LemonChiffon;
            edLength.Location = new Point(94, 176);
            edLength.Name = "edLength";
            edLength.ReadOnly = true;
            edLength.SelectedIndex = -1;
            edLength.Size = new Size(86, 23);
            edLength.TabIndex = 8;
            // 
            // lblLength
            // 
            lblLength.AutoSize = true;
            lblLength.Location = new Point(92, 158);
            lblLength.Name = "lblLength";
            lblLength.Size = new Size(50, 16);
            lblLength.TabIndex = 127;
            lblLength.Text = "Length:";
            // 
            // lblRadius
            // 
            lblRadius.AutoSize = true;
            lblRadius.Location = new Point(0, 158);
            lblRadius.Name = "lblRadius";
            lblRadius.Size = new Size(53, 16);
            lblRadius.TabIndex = 125;
            lblRadius.Text = "lRadius:";
            // 
            // edMidYPos
            // 
            edMidYPos.AltIncrement = 0.01F;
            edMidYPos.BackColor = SystemColors.ActiveCaption;
            edMidYPos.ButtonsOnly = false;
            edMidYPos.ButtonsUseParentFont = false;
            edMidYPos.ButtonWidth = 18;
            edMidYPos.CtrlIncrement = 0.0625F;
            edMidYPos.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            edMidYPos.Increment = 0.0625F;
            edMidYPos.IntegerOnly = false;
            edMidYPos.Location = new Point(94, 86);
            edMidYPos.Margin = new Padding(4);
            edMidYPos.MaximumValue = 9999F;
            edMidYPos.MinimumValue = -9999F;
            edMidYPos.Name = "edMidYPos";
            edMidYPos.ReadOnly = false;
            edMidYPos.SelectionLength = 0;
            edMidYPos.Size = new Size(86, 23);
            edMidYPos.Style = WizUpDown2.WizUpDown2Style.Standard;
            edMidYPos.TabIndex = 4;
            edMidYPos.Tag = "2";
            edMidYPos.Value = 0F;
            edMidYPos.ValueString = "0";
            edMidYPos.ValueChanged += Properties_Changed;
            // 
            // lblMidYPos
            // 
            lblMidYPos.AutoSize = true;
            lblMidYPos.Location = new Point(92, 68);
            lblMidYPos.Name = "lblMidYPos";
            lblMidYPos.Size = new Size(43, 16);
            lblMidYPos.TabIndex = 123;
            lblMidYPos.Text = "Mid Y:";
            // 
            // lblMidXPos
            // 
            lblMidXPos.AutoSize = true;
            lblMidXPos.Location = new Point(0, 68);
            lblMidXPos.Name = "lblMidXPos";
            lblMidXPos.Size = new Size(44, 16);
            lblMidXPos.TabIndex = 122;
            lblMidXPos.Text = "Mid X:";
            // 
            // edMidXPos
            // 
            edMidXPos.AltIncrement = 0.01F;
            edMidXPos.BackColor = SystemColors.ActiveCaption;
            edMidXPos.ButtonsOnly = false;
            edMidXPos.ButtonsUseParentFont = false;
            edMidXPos.ButtonWidth = 18;
            edMidXPos.CtrlIncrement = 0.0625F;
            edMidXPos.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            edMidXPos.Increment = 0.0625F;
            edMidXPos.IntegerOnly = false;
            edMidXPos.Location = new Point(2, 86);
            edMidXPos.Margin = new Padding(4);
            edMidXPos.MaximumValue = 9999F;
            edMidXPos.MinimumValue = -9999F;
            edMidXPos.Name = "edMidXPos";
            edMidXPos.ReadOnly = false;
            edMidXPos.SelectionLength = 0;
            edMidXPos.Size = new Size(86, 23);
            edMidXPos.Style = WizUpDown2.WizUpDown2Style.Standard;
            edMidXPos.TabIndex = 3;
            edMidXPos.Tag = "1";
            edMidXPos.Value = 0F;
            edMidXPos.ValueString = "0";
            edMidXPos.ValueChanged += Properties_Changed;
            // 
            // edEndYPos
            // 
            edEndYPos.AltIncrement = 0.01F;
            edEndYPos.BackColor = SystemColors.ActiveCaption;
            edEndYPos.ButtonsOnly = false;
            edEndYPos.ButtonsUseParentFont = false;
            edEndYPos.ButtonWidth = 18;
            edEndYPos.CtrlIncrement = 0.0625F;
            edEndYPos.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            edEndYPos.Increment = 0.0625F;
            edEndYPos.IntegerOnly = false;
            edEndYPos.Location = new Point(94, 131);
            edEndYPos.Margin = new Padding(4);
            edEndYPos.MaximumValue = 9999F;
            edEndYPos.MinimumValue = -9999F;
            edEndYPos.Name = "edEndYPos";
            edEndYPos.ReadOnly = false;
            edEndYPos.SelectionLength = 0;
            edEndYPos.Size = new Size(86, 23);
            edEndYPos.Style = WizUpDown2.WizUpDown2Style.Standard;
            edEndYPos.TabIndex = 6;
            edEndYPos.Tag = "2";
            edEndYPos.Value = 0F;
            edEndYPos.ValueString = "0";
            edEndYPos.ValueChanged += Properties_Changed;
            // 
            // lblEndYPos
            // 
            lblEndYPos.AutoSize = true;
            lblEndYPos.Location = new Point(92, 113);
            lblEndYPos.Name = "lblEndYPos";
            lblEndYPos.Size = new Size(44, 16);
            lblEndYPos.TabIndex = 119;
            lblEndYPos.Text = "End Y:";
            // 
            // lblEndXPos
            // 
            lblEndXPos.AutoSize = true;
            lblEndXPos.Location = new Point(0, 113);
            lblEndXPos.Name = "lblEndXPos";
            lblEndXPos.Size = new Size(45, 16);
            lblEndXPos.TabIndex = 118;
            lblEndXPos.Text = "End X:";
            // 
            // edEndXPos
            // 
            edEndXPos.AltIncrement = 0.01F;
            edEndXPos.BackColor = SystemColors.ActiveCaption;
            edEndXPos.ButtonsOnly = false;
            edEndXPos.ButtonsUseParentFont = false;
            edEndXPos.ButtonWidth = 18;
            edEndXPos.CtrlIncrement = 0.0625F;
            edEndXPos.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            edEndXPos.Increment = 0.0625F;
            edEndXPos.IntegerOnly = false;
            edEndXPos.Location = new Point(2, 131);
            edEndXPos.Margin = new Padding(4);
            edEndXPos.MaximumValue = 9999F;
            edEndXPos.MinimumValue = -9999F;
            edEndXPos.Name = "edEndXPos";
            edEndXPos.ReadOnly = false;
            edEndXPos.SelectionLength = 0;
            edEndXPos.Size = new Size(86, 23);
            edEndXPos.Style = WizUpDown2.WizUpDown2Style.Standard;
            edEndXPos.TabIndex = 5;
            edEndXPos.Tag = "1";
            edEndXPos.Value = 0F;
            edEndXPos.ValueString = "0";
            edEndXPos.ValueChanged += Properties_Changed;
            // 
            // edStartYPos
            // 
            edStartYPos.AltIncrement = 0.01F;
            edStartYPos.BackColor = SystemColors.ActiveCaption;
            edStartYPos.ButtonsOnly = false;
            edStartYPos.ButtonsUseParentFont = false;
            edStartYPos.ButtonWidth = 18;
            edStartYPos.CtrlIncrement = 0.0625F;
            edStartYPos.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            edStartYPos.Increment = 0.0625F;
            edStartYPos.IntegerOnly = false;
            edStartYPos.Location = new Point(94, 41);
            edStartYPos.Margin = new Padding(4);
            edStartYPos.MaximumValue = 9999F;
            edStartYPos.MinimumValue = -9999F;
            edStartYPos.Name = "edStartYPos";
            edStartYPos.ReadOnly = false;
            edStartYPos.SelectionLength = 0;
            edStartYPos.Size = new Size(86, 23);
            edStartYPos.Style = WizUpDown2.WizUpDown2Style.Standard;
            edStartYPos.TabIndex = 2;
            edStartYPos.Tag = "2";
            edStartYPos.Value = 0F;
            edStartYPos.ValueString = "0";
            edStartYPos.ValueChanged += Properties_Changed;
            // 
            // lblStartYPos
            // 
            lblStartYPos.AutoSize = true;
            lblStartYPos.Location = new Point(92, 23);
            lblStartYPos.Name = "lblStartYPos";
            lblStartYPos.Size = new Size(51, 16);
            lblStartYPos.TabIndex = 115;
            lblStartYPos.Text = "Start Y:";
            // 
            // lblStartXPos
            // 
            lblStartXPos.AutoSize = true;
            lblStartXPos.Location = new Point(0, 23);
            lblStartXPos.Name = "lblStartXPos";
            lblStartXPos.Size = new Size(52, 16);
            lblStartXPos.TabIndex = 114;
            lblStartXPos.Text = "Start X:";
            // 
            // edStartXPos
            // 
            edStartXPos.AltIncrement = 0.01F;
            edStartXPos.BackColor = SystemColors.ActiveCaption;
            edStartXPos.ButtonsOnly = false;
            edStartXPos.ButtonsUseParentFont = false;
            edStartXPos.ButtonWidth = 18;
            edStartXPos.CtrlIncrement = 0.0625F;
            edStartXPos.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            edStartXPos.Increment = 0.0625F;
            edStartXPos.IntegerOnly = false;
            edStartXPos.Location = new Point(2, 41);
            edStartXPos.Margin = new Padding(4);
            edStartXPos.MaximumValue = 9999F;
            edStartXPos.MinimumValue = -9999F;
            edStartXPos.Name = "edStartXPos";
            edStartXPos.ReadOnly = false;
            edStartXPos.SelectionLength = 0;
            edStartXPos.Size = new Size(86, 23);
            edStartXPos.Style = WizUpDown2.WizUpDown2Style.Standard;
            edStartXPos.TabIndex = 1;
            edStartXPos.Tag = "1";
            edStartXPos.Value = 0F;
            edStartXPos.ValueString = "0";
            edStartXPos.ValueChanged += Properties_Changed;
            // 
            // ucTracePropertiesArc
            // 
            AutoScaleDimensions = new SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gbArc);
            Name = "ucTracePropertiesArc";
            gbArc.ResumeLayout(false);
            gbArc.PerformLayout();
            ResumeLayout(false);
        }
    }
}
