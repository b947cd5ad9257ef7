/*
 * Shows and edits the centre and the two semi-axes of an ellipse, the first entity of the first
 * selected trace circuit, with the bevel name and layer shown read-only. UpdatePanel picks the
 * circuit and calls LoadEllipse, which fills the editors while the isLoading flag is set. Editing
 * any of the four numeric editors raises Properties_Changed, which calls SaveEllipse. SaveEllipse
 * records undo entries, writes only the changed values, moves attached tape measures, redraws the
 * viewer and reloads the editors. The isLoading flag is what keeps these loads from feeding back
 * into saves.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Torriro.Common;
using Torriro.Common.Controls;
using Torriro.Common.UI;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Designer.Business;

namespace Torriro.Designer.Trace
{
    /// <summary>
    /// Makes the Visual Studio designer open this class as a user control.
    /// </summary>
    [System.ComponentModel.DesignerCategory("UserControl")]
    public class ucTracePropertiesEllipse : ucTracePropertiesBase
    {
        private System.ComponentModel.IContainer components;
        private WizGroupBox gbEllipse;
        private Label lblSemiMinorAxis;
        private Label lblSemiMajorAxis;
        private WizUpDown2 edCenterYPos;
        private Label lblCenterYPos;
        private Label lblCenterXPos;
        private WizUpDown2 edCenterXPos;
        private WizUpDown2 edSemiMinorAxis;
        private WizUpDown2 edSemiMajorAxis;
        private WizTextBox txtLayer;
        private Label lblLayer;
        private WizTextBox txtBevelType;
        private Label lblBevelType;
        /// <summary>
        /// Set by every UpdatePanel call, including to null when nothing is selected.
        /// </summary>
        private Torriro.Common.Project.DesignEngine.Circuit circuit;
        /// <summary>
        /// The ellipse that SaveEllipse writes to; it is replaced only when the first entity of the
        /// selected circuit is an ellipse.
        /// </summary>
        private Ellipse ellipse;

        /// <summary>
        /// The viewer is handed to the base class and used from then on as this.traceViewer for the
        /// selection, undo and redraw calls.
        /// </summary>
        public ucTracePropertiesEllipse(TraceViewer traceViewer) : base(traceViewer)
        {
            InitializeComponent();
        }

        internal override void InitPanel()
        {
            UpdatePanel();
            LoadCaptions();

            // Setting increments may raise ValueChanged, and the flag stops that from saving the
            // ellipse.
            this.isLoading = true;
            frmWizBaseForm.SetMetricUpDownIncrements(this);
            this.isLoading = false;
        }

        internal override void UpdatePanel()
        {
            // Takes the Circuit wrapped by the first selected TraceCircuit, or null when the
            // selection is empty.
            circuit = this.traceViewer.SelectedCircuits.Count > 0 ? (this.traceViewer.SelectedCircuits[0] as TraceCircuit).Circuit : null;
            // Only the first entity of the first selected circuit is checked; if no circuit is
            // selected or it is not an ellipse, the previous ellipse and editor values are left as
            // they were.
            if ((circuit == null) || (circuit.Entities[0].EntityType != CircuitEntityType.Ellipse))
                return;

            this.ellipse = circuit.Entities[0] as Ellipse;
            LoadEllipse();
        }

        private void LoadCaptions()
        {
            // Every caption comes from a localization ID with a colon appended, replacing the
            // designer's default English text.
            this.gbEllipse.Text = Localization.GetLocaleString(2110) + ":";

            this.lblCenterXPos.Text = Localization.GetLocaleString(22043) + ":";
            this.lblCenterYPos.Text = Localization.GetLocaleString(22044) + ":";
            this.lblSemiMajorAxis.Text = Localization.GetLocaleString(22045) + ":";
            this.lblSemiMinorAxis.Text = Localization.GetLocaleString(22046) + ":";
            this.lblBevelType.Text = Localization.GetLocaleString(22041) + ":";
            this.lblLayer.Text = Localization.GetLocaleString(1234) + ":";
        }

        private void LoadEllipse()
        {
            // Set first because each Value assignment below can raise ValueChanged.
            this.isLoading = true;

            BevelType bevel = CMCTool.BevelTypeFromTool(this.circuit.Tool);
            // The pen index is zero-based, so index 2 is passed to GetBevelName as pen 3.
            int penNumber = ToolUtil.PenIndex(this.circuit.Tool) + 1;

            // Stored coordinates are converted to float for the editors, which is why SaveEllipse
            // compares against a tolerance.
            this.edCenterXPos.Value = Framework.ToFloat(this.ellipse.Center.X);
            this.edCenterYPos.Value = Framework.ToFloat(this.ellipse.Center.Y);
            this.edSemiMajorAxis.Value = Framework.ToFloat(this.ellipse.A);
            this.edSemiMinorAxis.Value = Framework.ToFloat(ellipse.B);
            this.txtBevelType.Text = this.traceViewer.GetBevelName(bevel, penNumber);
            // With back-to-front layers the zero-based layer is shown plus one; otherwise it is
            // counted down from VisibleLayers, so layer 0 of 3 visible shows as 3.
            this.txtLayer.Text = (DesignerGlobals.Defaults.LayerDir == LayerDirection.TopDown) ? (this.circuit.Layer + 1).ToString() : (traceViewer.VisibleLayers - this.circuit.Layer).ToString();

            this.isLoading = false;
        }

        private void SaveEllipse()
        {
            // A fresh Guid per save makes each edit its own undo group.
            Guid uniqueID = Guid.NewGuid();

            // Both undo entries share one Guid so the ellipse change and the tape measure changes
            // can be grouped as one step; they are recorded before any field is modified.
            this.traceViewer.AddElementUndo(this.traceViewer.SelectedCircuits[0], TraceUndoType.Modify, uniqueID);
            this.traceViewer.AddUndoForAttachedTapeMeasures(TraceUndoType.Modify, uniqueID);

            // A change is written only when it differs by more than 0.0001, so rounding between
            // the float editor value and the stored value does not rewrite an unchanged centre or
            // axis.
            if ((Math.Abs(this.ellipse.Center.X - this.edCenterXPos.Value) > 0.0001) || (Math.Abs(ellipse.Center.Y - edCenterYPos.Value) > 0.0001))
                this.ellipse.Center = new PointD(edCenterXPos.Value, edCenterYPos.Value);

            // The semi-major and semi-minor axes are checked and written independently, so one
            // changed editor leaves the other axis untouched.
            if (Math.Abs(this.ellipse.A - this.edSemiMajorAxis.Value) > 0.0001)
                this.ellipse.A = this.edSemiMajorAxis.Value;

            if (Math.Abs(this.ellipse.B - this.edSemiMinorAxis.Value) > 0.0001)
                this.ellipse.B = this.edSemiMinorAxis.Value;

            // Tape measures attached to the ellipse are updated after its new geometry is set, so
            // they follow the edited shape.
            foreach (TraceElement tm in this.traceViewer.TapeMeasures)
                (tm as TraceTapeMeasure).UpdateAttached(ellipse, ellipse);

            // Redraws the viewer so the edited ellipse and tape measures appear before the editors
            // are reloaded.
            this.traceViewer.UpdateViewer(true);

            // Reloading refreshes the editors from the ellipse, and isLoading keeps the resulting
            // ValueChanged events from calling SaveEllipse again.
            LoadEllipse();
        }

        /// <summary>
        /// Shared ValueChanged handler for all four editors; each change saves at once.
        /// </summary>
        private void Properties_Changed(object sender, EventArgs e)
        {
            // Skips changes raised while values are being loaded programmatically, so only user
            // edits are saved.
            if (this.isLoading)
                return;

            SaveEllipse();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose, not from a finalizer, before
            // the base class cleans up.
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
            this.gbEllipse = new Torriro.Common.Controls.WizGroupBox();
            this.txtBevelType = new Torriro.Common.Controls.WizTextBox();
            this.lblBevelType = new System.Windows.Forms.Label();
            this.txtLayer = new Torriro.Common.Controls.WizTextBox();
            this.lblLayer = new System.Windows.Forms.Label();
            this.edSemiMinorAxis = new Torriro.Common.Controls.WizUpDown2();
            this.edSemiMajorAxis = new Torriro.Common.Controls.WizUpDown2();
            this.lblSemiMinorAxis = new System.Windows.Forms.Label();
            this.lblSemiMajorAxis = new System.Windows.Forms.Label();
            this.edCenterYPos = new Torriro.Common.Controls.WizUpDown2();
            this.lblCenterYPos = new System.Windows.Forms.Label();
            this.lblCenterXPos = new System.Windows.Forms.Label();
            this.edCenterXPos = new Torriro.Common.Controls.WizUpDown2();
            this.gbEllipse.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbEllipse
            // 
            this.gbEllipse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbEllipse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.gbEllipse.Controls.Add(this.txtBevelType);
            this.gbEllipse.Controls.Add(this.lblBevelType);
            this.gbEllipse.Controls.Add(this.txtLayer);
            this.gbEllipse.Controls.Add(this.lblLayer);
            this.gbEllipse.Controls.Add(this.edSemiMinorAxis);
            this.gbEllipse.Controls.Add(this.edSemiMajorAxis);
            this.gbEllipse.Controls.Add(this.lblSemiMinorAxis);
            this.gbEllipse.Controls.Add(this.lblSemiMajorAxis);
            this.gbEllipse.Controls.Add(this.edCenterYPos);
            this.gbEllipse.Controls.Add(this.lblCenterYPos);
            this.gbEllipse.Controls.Add(this.lblCenterXPos);
            this.gbEllipse.Controls.Add(this.edCenterXPos);
            this.gbEllipse.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbEllipse.ForeColor = System.Drawing.Color.Black;
            this.gbEllipse.Location = new System.Drawing.Point(5, 2);
            this.gbEllipse.Name = "gbEllipse";
            this.gbEllipse.Size = new System.Drawing.Size(180, 281);
            this.gbEllipse.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.Group;
            this.gbEllipse.TabIndex = 109;
            this.gbEllipse.TabStop = false;
            this.gbEllipse.Text = "Ellipse:";
            // 
            // txtBevelType
            // 
            this.txtBevelType.AllowNonIndexedText = false;
            this.txtBevelType.BackColor = System.Drawing.SystemColors.Control;
            this.txtBevelType.CueText = null;
            this.txtBevelType.DataStorage = null;
            this.txtBevelType.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.txtBevelType.Location = new System.Drawing.Point(2, 131);
            this.txtBevelType.Name = "txtBevelType";
            this.txtBevelType.ReadOnly = true;
            this.txtBevelType.SelectedIndex = -1;
            this.txtBevelType.Size = new System.Drawing.Size(129, 23);
            this.txtBevelType.TabIndex = 5;
            // 
            // lblBevelType
            // 
            this.lblBevelType.AutoSize = true;
            this.lblBevelType.Location = new System.Drawing.Point(0, 113);
            this.lblBevelType.Name = "lblBevelType";
            this.lblBevelType.Size = new System.Drawing.Size(74, 16);
            this.lblBevelType.TabIndex = 137;
            this.lblBevelType.Text = "Bevel Type:";
            // 
            // txtLayer
            // 
            this.txtLayer.AllowNonIndexedText = false;
            this.txtLayer.BackColor = System.Drawing.SystemColors.Control;
            this.txtLayer.CueText = null;
            this.txtLayer.DataStorage = null;
            this.txtLayer.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.txtLayer.Location = new System.Drawing.Point(137, 131);
            this.txtLayer.Name = "txtLayer";
            this.txtLayer.ReadOnly = true;
            this.txtLayer.SelectedIndex = -1;
            this.txtLayer.Size = new System.Drawing.Size(43, 23);
            this.txtLayer.TabIndex = 6;
            // 
            // lblLayer
            // 
            this.lblLayer.AutoSize = true;
            this.lblLayer.Location = new System.Drawing.Point(135, 112);
            this.lblLayer.Name = "lblLayer";
            this.lblLayer.Size = new System.Drawing.Size(43, 16);
            this.lblLayer.TabIndex = 135;
            this.lblLayer.Text = "Layer:";
            // 
            // edSemiMinorAxis
            // 
            this.edSemiMinorAxis.AltIncrement = 0.01F;
            this.edSemiMinorAxis.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edSemiMinorAxis.ButtonsOnly = false;
            this.edSemiMinorAxis.ButtonsUseParentFont = false;
            this.edSemiMinorAxis.ButtonWidth = 18;
            this.edSemiMinorAxis.CtrlIncrement = 0.0625F;
            this.edSemiMinorAxis.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edSemiMinorAxis.Increment = 0.0625F;
            this.edSemiMinorAxis.IntegerOnly = false;
            this.edSemiMinorAxis.Location = new System.Drawing.Point(94, 86);
            this.edSemiMinorAxis.Margin = new System.Windows.Forms.Padding(4);
            this.edSemiMinorAxis.MaximumValue = 9999F;
            this.edSemiMinorAxis.MinimumValue = -9999F;
            this.edSemiMinorAxis.Name = "edSemiMinorAxis";
            this.edSemiMinorAxis.ReadOnly = false;
            this.edSemiMinorAxis.SelectionLength = 0;
            this.edSemiMinorAxis.Size = new System.Drawing.Size(86, 23);
            this.edSemiMinorAxis.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Metric;
            this.edSemiMinorAxis.TabIndex = 4;
            this.edSemiMinorAxis.Tag = "2";
            this.edSemiMinorAxis.Value = 0F;
            this.edSemiMinorAxis.ValueString = "0";
            this.edSemiMinorAxis.ValueChanged += new System.EventHandler(this.Properties_Changed);
            // 
            // edSemiMajorAxis
            // 
            this.edSemiMajorAxis.AltIncrement = 0.01F;
            this.edSemiMajorAxis.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edSemiMajorAxis.ButtonsOnly = false;
            this.edSemiMajorAxis.ButtonsUseParentFont = false;
            this.edSemiMajorAxis.ButtonWidth = 18;
            this.edSemiMajorAxis.CtrlIncrement = 0.0625F;
            this.edSemiMajorAxis.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edSemiMajorAxis.Increment = 0.0625F;
            this.edSemiMajorAxis.IntegerOnly = false;
            this.edSemiMajorAxis.Location = new System.Drawing.Point(2, 86);
            this.edSemiMajorAxis.Margin = new System.Windows.Forms.Padding(4);
            this.edSemiMajorAxis.MaximumValue = 9999F;
            this.edSemiMajorAxis.MinimumValue = -9999F;
            this.edSemiMajorAxis.Name = "edSemiMajorAxis";
            this.edSemiMajorAxis.ReadOnly = false;
            this.edSemiMajorAxis.SelectionLength = 0;
            this.edSemiMajorAxis.Size = new System.Drawing.Size(86, 23);
            this.edSemiMajorAxis.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Metric;
            this.edSemiMajorAxis.TabIndex = 3;
            this.edSemiMajorAxis.Tag = "2";
            this.edSemiMajorAxis.Value = 0F;
            this.edSemiMajorAxis.ValueString = "0";
            this.edSemiMajorAxis.ValueChanged += new System.EventHandler(this.Properties_Changed);
            // 
            // lblSemiMinorAxis
            // 
            this.lblSemiMinorAxis.AutoSize = true;
            this.lblSemiMinorAxis.Location = new System.Drawing.Point(92, 68);
            this.lblSemiMinorAxis.Name = "lblSemiMinorAxis";
            this.lblSemiMinorAxis.Size = new System.Drawing.Size(71, 16);
            this.lblSemiMinorAxis.TabIndex = 127;
            this.lblSemiMinorAxis.Text = "Minor Axis:";
            // 
            // lblSemiMajorAxis
            // 
            this.lblSemiMajorAxis.AutoSize = true;
            this.lblSemiMajorAxis.Location = new System.Drawing.Point(0, 68);
            this.lblSemiMajorAxis.Name = "lblSemiMajorAxis";
            this.lblSemiMajorAxis.Size = new System.Drawing.Size(72, 16);
            this.lblSemiMajorAxis.TabIndex = 125;
            this.lblSemiMajorAxis.Text = "Major Axis:";
            // 
            // edCenterYPos
            // 
            this.edCenterYPos.AltIncrement = 0.01F;
            this.edCenterYPos.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edCenterYPos.ButtonsOnly = false;
            this.edCenterYPos.ButtonsUseParentFont = false;
            this.edCenterYPos.ButtonWidth = 18;
            this.edCenterYPos.CtrlIncrement = 0.0625F;
            this.edCenterYPos.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edCenterYPos.Increment = 0.0625F;
            this.edCenterYPos.IntegerOnly = false;
            this.edCenterYPos.Location = new System.Drawing.Point(94, 41);
            this.edCenterYPos.Margin = new System.Windows.Forms.Padding(4);
            this.edCenterYPos.MaximumValue = 9999F;
            this.edCenterYPos.MinimumValue = -9999F;
            this.edCenterYPos.Name = "edCenterYPos";
            this.edCenterYPos.ReadOnly = false;
            this.edCenterYPos.SelectionLength = 0;
            this.edCenterYPos.Size = new System.Drawing.Size(86, 23);
            this.edCenterYPos.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Metric;
            this.edCenterYPos.TabIndex = 2;
            this.edCenterYPos.Tag = "2";
            this.edCenterYPos.Value = 0F;
            this.edCenterYPos.ValueString = "0";
            this.edCenterYPos.ValueChanged += new System.EventHandler(this.Properties_Changed);
            // 
            // lblCenterYPos
            // 
            this.lblCenterYPos.AutoSize = true;
            this.lblCenterYPos.Location = new System.Drawing.Point(92, 23);
            this.lblCenterYPos.Name = "lblCenterYPos";
            this.lblCenterYPos.Size = new System.Drawing.Size(61, 16);
            this.lblCenterYPos.TabIndex = 115;
            this.lblCenterYPos.Text = "Center Y:";
            // 
            // lblCenterXPos
            // 
            this.lblCenterXPos.AutoSize = true;
            this.lblCenterXPos.Location = new System.Drawing.Point(0, 23);
            this.lblCenterXPos.Name = "lblCenterXPos";
            this.lblCenterXPos.Size = new System.Drawing.Size(62, 16);
            this.lblCenterXPos.TabIndex = 114;
            this.lblCenterXPos.Text = "Center X:";
            // 
            // edCenterXPos
            // 
            this.edCenterXPos.AltIncrement = 0.01F;
            this.edCenterXPos.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edCenterXPos.ButtonsOnly = false;
            this.edCenterXPos.ButtonsUseParentFont = false;
            this.edCenterXPos.ButtonWidth = 18;
            this.edCenterXPos.CtrlIncrement = 0.0625F;
            this.edCenterXPos.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edCenterXPos.Increment = 0.0625F;
            this.edCenterXPos.IntegerOnly = false;
            this.edCenterXPos.Location = new System.Drawing.Point(2, 41);
            this.edCenterXPos.Margin = new System.Windows.Forms.Padding(4);
            this.edCenterXPos.MaximumValue = 9999F;
            this.edCenterXPos.MinimumValue = -9999F;
            this.edCenterXPos.Name = "edCenterXPos";
            this.edCenterXPos.ReadOnly = false;
            this.edCenterXPos.SelectionLength = 0;
            this.edCenterXPos.Size = new System.Drawing.Size(86, 23);
            this.edCenterXPos.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Metric;
            this.edCenterXPos.TabIndex = 1;
            this.edCenterXPos.Tag = "1";
            this.edCenterXPos.Value = 0F;
            this.edCenterXPos.ValueString = "0";
            this.edCenterXPos.ValueChanged += new System.EventHandler(this.Properties_Changed);
            // 
            // ucTracePropertiesEllipse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbEllipse);
            this.Name = "ucTracePropertiesEllipse";
            this.gbEllipse.ResumeLayout(false);
            this.gbEllipse.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
