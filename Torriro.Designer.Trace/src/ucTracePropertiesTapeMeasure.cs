/*
 * Shows and edits the two endpoints of the tape measure selected in the trace viewer. UpdatePanel
 * takes the first selected item, and LoadTapeMeasure copies its endpoints into four up-down
 * editors and its width and height into text boxes. While loading, isLoading is set so the
 * editors' change events are ignored. A user edit goes through Properties_Changed to
 * SaveTapeMeasure, which records undo, writes back the endpoints that moved and redraws the
 * viewer.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.UI;

namespace Torriro.Designer.Trace
{
    public class ucTracePropertiesTapeMeasure : ucTracePropertiesBase
    {
        /// <summary>
        /// Set by UpdatePanel; keeps the previous measure when the selection is empty.
        /// </summary>
        private TraceTapeMeasure tapeMeasure;
        private IContainer components;
        private WizGroupBox gbTapeMeasure;
        private WizTextBox edHeight;
        private Label lblHeight;
        private WizTextBox edWidth;
        private Label lblWidth;
        private WizUpDown2 edLocation2YPos;
        private Label lblLocation2YPos;
        private Label lblLocation2XPos;
        private WizUpDown2 edLocation2XPos;
        private WizUpDown2 edLocation1YPos;
        private Label lblLocation1YPos;
        private Label lblLocation1XPos;
        private WizUpDown2 edLocation1XPos;

        public ucTracePropertiesTapeMeasure(TraceViewer traceViewer) : base(traceViewer)
        {
            InitializeComponent();
        }

        internal override void InitPanel()
        {
            // Values are loaded first; the increment setup runs under isLoading so any value
            // change it causes is not saved as an edit.
            UpdatePanel();
            LoadCaptions();
            isLoading = true;
            frmWizBaseForm.SetMetricUpDownIncrements(this);
            isLoading = false;
        }

        internal override void UpdatePanel()
        {
            if (traceViewer.SelectedTapeMeasures.Count == 0) return;
            // Only the first selected tape measure is shown; further selections are ignored.
            tapeMeasure = traceViewer.SelectedTapeMeasures[0] as TraceTapeMeasure;
            LoadTapeMeasure();
        }

        private void LoadCaptions()
        {
            gbTapeMeasure.Text = Localization.GetLocaleString(1134) + ":";
            // Each endpoint caption joins two localized strings around the point number and ends
            // with a colon.
            lblLocation1XPos.Text = Localization.GetLocaleString(1546) + " 1 " + Localization.GetLocaleString(1155) + ":";
            lblLocation1YPos.Text = Localization.GetLocaleString(1546) + " 1 " + Localization.GetLocaleString(1156) + ":";
            lblLocation2XPos.Text = Localization.GetLocaleString(1546) + " 2 " + Localization.GetLocaleString(1155) + ":";
            lblLocation2YPos.Text = Localization.GetLocaleString(1546) + " 2 " + Localization.GetLocaleString(1156) + ":";
            lblWidth.Text = Localization.GetLocaleString(1154) + ":";
            lblHeight.Text = Localization.GetLocaleString(1051) + ":";
        }

        private void LoadTapeMeasure()
        {
            isLoading = true;
            edLocation1XPos.Value = Framework.ToFloat(tapeMeasure.Location1.X);
            edLocation1YPos.Value = Framework.ToFloat(tapeMeasure.Location1.Y);
            edLocation2XPos.Value = Framework.ToFloat(tapeMeasure.Location2.X);
            edLocation2YPos.Value = Framework.ToFloat(tapeMeasure.Location2.Y);
            // "0.0###" gives one to four decimals: 12 shows as "12.0", 3.14159 as "3.1416".
            edWidth.Text = tapeMeasure.Width.ToString("0.0###");
            edHeight.Text = tapeMeasure.Height.ToString("0.0###");
            isLoading = false;
        }

        private void SaveTapeMeasure()
        {
            // Undo is recorded before any comparison, so an entry is added even if neither point
            // ends up changing.
            traceViewer.AddElementUndo(tapeMeasure);
            // A point is replaced only when X or Y differs by more than 0.0001; 1.00005 against
            // 1.0 leaves it untouched.
            if (Math.Abs(tapeMeasure.Location1.X - edLocation1XPos.Value) > 0.0001 || Math.Abs(tapeMeasure.Location1.Y - edLocation1YPos.Value) > 0.0001) tapeMeasure.Location1 = new PointD(edLocation1XPos.Value, edLocation1YPos.Value);
            if (Math.Abs(tapeMeasure.Location2.X - edLocation2XPos.Value) > 0.0001 || Math.Abs(tapeMeasure.Location2.Y - edLocation2YPos.Value) > 0.0001) tapeMeasure.Location2 = new PointD(edLocation2XPos.Value, edLocation2YPos.Value);
            traceViewer.UpdateViewer(true);
        }

        private void Properties_Changed(object sender, EventArgs e)
        {
            // Stops LoadTapeMeasure's own assignments from being saved back.
            if (isLoading) return;
            SaveTapeMeasure();
        }

				protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The four endpoint editors share Properties_Changed; width and height are read-only.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbTapeMeasure = new Torriro.Common.Controls.WizGroupBox();
			this.edHeight = new Torriro.Common.Controls.WizTextBox();
			this.lblHeight = new System.Windows.Forms.Label();
			this.edWidth = new Torriro.Common.Controls.WizTextBox();
			this.lblWidth = new System.Windows.Forms.Label();
			this.edLocation2YPos = new Torriro.Common.Controls.WizUpDown2();
			this.lblLocation2YPos = new System.Windows.Forms.Label();
			this.lblLocation2XPos = new System.Windows.Forms.Label();
			this.edLocation2XPos = new Torriro.Common.Controls.WizUpDown2();
			this.edLocation1YPos = new Torriro.Common.Controls.WizUpDown2();
			this.lblLocation1YPos = new System.Windows.Forms.Label();
			this.lblLocation1XPos = new System.Windows.Forms.Label();
			this.edLocation1XPos = new Torriro.Common.Controls.WizUpDown2();
			this.gbTapeMeasure.SuspendLayout();
			this.SuspendLayout();
			//
			//gbTapeMeasure
			//
			this.gbTapeMeasure.Anchor = (System.Windows.Forms.AnchorStyles.Top | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.gbTapeMeasure.BackColor = System.Drawing.Color.FromArgb(213, 210, 206);
			this.gbTapeMeasure.Controls.Add(this.edHeight);
			this.gbTapeMeasure.Controls.Add(this.lblHeight);
			this.gbTapeMeasure.Controls.Add(this.edWidth);
			this.gbTapeMeasure.Controls.Add(this.lblWidth);
			this.gbTapeMeasure.Controls.Add(this.edLocation2YPos);
			this.gbTapeMeasure.Controls.Add(this.lblLocation2YPos);
			this.gbTapeMeasure.Controls.Add(this.lblLocation2XPos);
			this.gbTapeMeasure.Controls.Add(this.edLocation2XPos);
			this.gbTapeMeasure.Controls.Add(this.edLocation1YPos);
			this.gbTapeMeasure.Controls.Add(this.lblLocation1YPos);
			this.gbTapeMeasure.Controls.Add(this.lblLocation1XPos);
			this.gbTapeMeasure.Controls.Add(this.edLocation1XPos);
			this.gbTapeMeasure.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.gbTapeMeasure.ForeColor = System.Drawing.Color.Black;
			this.gbTapeMeasure.Location = new System.Drawing.Point(5, 2);
			this.gbTapeMeasure.Name = "gbTapeMeasure";
			this.gbTapeMeasure.Size = new System.Drawing.Size(180, 281);
			this.gbTapeMeasure.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.Shadow;
			this.gbTapeMeasure.TabIndex = 109;
			this.gbTapeMeasure.TabStop = false;
			this.gbTapeMeasure.Text = "Tape Measure:";
			//
			//edHeight
			//
			this.edHeight.AllowNonIndexedText = false;
			this.edHeight.BackColor = System.Drawing.SystemColors.Control;
			this.edHeight.CueText = null;
			this.edHeight.DataStorage = null;
			this.edHeight.HighlightColor = System.Drawing.Color.LemonChiffon;
			this.edHeight.Location = new System.Drawing.Point(94, 131);
			this.edHeight.Name = "edHeight";
			this.edHeight.ReadOnly = true;
			this.edHeight.SelectedIndex = -1;
			this.edHeight.Size = new System.Drawing.Size(86, 23);
			this.edHeight.TabIndex = 6;
			//
			//lblHeight
			//
			this.lblHeight.AutoSize = true;
			this.lblHeight.Location = new System.Drawing.Point(92, 113);
			this.lblHeight.Name = "lblHeight";
			this.lblHeight.Size = new System.Drawing.Size(48, 16);
			this.lblHeight.TabIndex = 127;
			this.lblHeight.Text = "Height:";
			//
			//edWidth
			//
			this.edWidth.AllowNonIndexedText = false;
			this.edWidth.BackColor = System.Drawing.SystemColors.Control;
			this.edWidth.CueText = null;
			this.edWidth.DataStorage = null;
			this.edWidth.HighlightColor = System.Drawing.Color.LemonChiffon;
			this.edWidth.Location = new System.Drawing.Point(2, 131);
			this.edWidth.Name = "edWidth";
			this.edWidth.ReadOnly = true;
			this.edWidth.SelectedIndex = -1;
			this.edWidth.Size = new System.Drawing.Size(86, 23);
			this.edWidth.TabIndex = 5;
			//
			//lblWidth
			//
			this.lblWidth.AutoSize = true;
			this.lblWidth.Location = new System.Drawing.Point(0, 113);
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Size = new System.Drawing.Size(45, 16);
			this.lblWidth.TabIndex = 125;
			this.lblWidth.Text = "Width:";
			//
			//edLocation2YPos
			//
			this.edLocation2YPos.AltIncrement = 0.01f;
			this.edLocation2YPos.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.edLocation2YPos.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.edLocation2YPos.ButtonsOnly = false;
			this.edLocation2YPos.ButtonsUseParentFont = false;
			this.edLocation2YPos.ButtonWidth = 18;
			this.edLocation2YPos.CtrlIncrement = 0.0625f;
			this.edLocation2YPos.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.edLocation2YPos.Increment = 0.0625f;
			this.edLocation2YPos.IntegerOnly = false;
			this.edLocation2YPos.Location = new System.Drawing.Point(94, 86);
			this.edLocation2YPos.Margin = new System.Windows.Forms.Padding(4);
			this.edLocation2YPos.MaximumValue = 9999f;
			this.edLocation2YPos.MinimumValue = -9999f;
			this.edLocation2YPos.Name = "edLocation2YPos";
			this.edLocation2YPos.ReadOnly = false;
			this.edLocation2YPos.SelectionLength = 0;
			this.edLocation2YPos.Size = new System.Drawing.Size(86, 23);
			this.edLocation2YPos.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Flat;
			this.edLocation2YPos.TabIndex = 4;
			this.edLocation2YPos.Tag = "2";
			this.edLocation2YPos.Value = 0f;
			this.edLocation2YPos.ValueString = "0";
			this.edLocation2YPos.ValueChanged += new System.EventHandler(this.Properties_Changed);
			//
			//lblLocation2YPos
			//
			this.lblLocation2YPos.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lblLocation2YPos.AutoSize = true;
			this.lblLocation2YPos.Location = new System.Drawing.Point(92, 68);
			this.lblLocation2YPos.Name = "lblLocation2YPos";
			this.lblLocation2YPos.Size = new System.Drawing.Size(53, 16);
			this.lblLocation2YPos.TabIndex = 119;
			this.lblLocation2YPos.Text = "Loc 2 Y:";
			//
			//lblLocation2XPos
			//
			this.lblLocation2XPos.AutoSize = true;
			this.lblLocation2XPos.Location = new System.Drawing.Point(0, 68);
			this.lblLocation2XPos.Name = "lblLocation2XPos";
			this.lblLocation2XPos.Size = new System.Drawing.Size(54, 16);
			this.lblLocation2XPos.TabIndex = 118;
			this.lblLocation2XPos.Text = "Loc 2 X:";
			//
			//edLocation2XPos
			//
			this.edLocation2XPos.AltIncrement = 0.01f;
			this.edLocation2XPos.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.edLocation2XPos.ButtonsOnly = false;
			this.edLocation2XPos.ButtonsUseParentFont = false;
			this.edLocation2XPos.ButtonWidth = 18;
			this.edLocation2XPos.CtrlIncrement = 0.0625f;
			this.edLocation2XPos.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.edLocation2XPos.Increment = 0.0625f;
			this.edLocation2XPos.IntegerOnly = false;
			this.edLocation2XPos.Location = new System.Drawing.Point(2, 86);
			this.edLocation2XPos.Margin = new System.Windows.Forms.Padding(4);
			this.edLocation2XPos.MaximumValue = 9999f;
			this.edLocation2XPos.MinimumValue = -9999f;
			this.edLocation2XPos.Name = "edLocation2XPos";
			this.edLocation2XPos.ReadOnly = false;
			this.edLocation2XPos.SelectionLength = 0;
			this.edLocation2XPos.Size = new System.Drawing.Size(86, 23);
			this.edLocation2XPos.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Flat;
			this.edLocation2XPos.TabIndex = 3;
			this.edLocation2XPos.Tag = "1";
			this.edLocation2XPos.Value = 0f;
			this.edLocation2XPos.ValueString = "0";
			this.edLocation2XPos.ValueChanged += new System.EventHandler(this.Properties_Changed);
			//
			//edLocation1YPos
			//
			this.edLocation1YPos.AltIncrement = 0.01f;
			this.edLocation1YPos.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.edLocation1YPos.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.edLocation1YPos.ButtonsOnly = false;
			this.edLocation1YPos.ButtonsUseParentFont = false;
			this.edLocation1YPos.ButtonWidth = 18;
			this.edLocation1YPos.CtrlIncrement = 0.0625f;
			this.edLocation1YPos.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.edLocation1YPos.Increment = 0.0625f;
			this.edLocation1YPos.IntegerOnly = false;
			this.edLocation1YPos.Location = new System.Drawing.Point(94, 41);
			this.edLocation1YPos.Margin = new System.Windows.Forms.Padding(4);
			this.edLocation1YPos.MaximumValue = 9999f;
			this.edLocation1YPos.MinimumValue = -9999f;
			this.edLocation1YPos.Name = "edLocation1YPos";
			this.edLocation1YPos.ReadOnly = false;
			this.edLocation1YPos.SelectionLength = 0;
			this.edLocation1YPos.Size = new System.Drawing.Size(86, 23);
			this.edLocation1YPos.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Flat;
			this.edLocation1YPos.TabIndex = 2;
			this.edLocation1YPos.Tag = "2";
			this.edLocation1YPos.Value = 0f;
			this.edLocation1YPos.ValueString = "0";
			this.edLocation1YPos.ValueChanged += new System.EventHandler(this.Properties_Changed);
			//
			//lblLocation1YPos
			//
			this.lblLocation1YPos.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lblLocation1YPos.AutoSize = true;
			this.lblLocation1YPos.Location = new System.Drawing.Point(92, 23);
			this.lblLocation1YPos.Name = "lblLocation1YPos";
			this.lblLocation1YPos.Size = new System.Drawing.Size(53, 16);
			this.lblLocation1YPos.TabIndex = 115;
			this.lblLocation1YPos.Text = "Loc 1 Y:";
			//
			//lblLocation1XPos
			//
			this.lblLocation1XPos.AutoSize = true;
			this.lblLocation1XPos.Location = new System.Drawing.Point(0, 23);
			this.lblLocation1XPos.Name = "lblLocation1XPos";
			this.lblLocation1XPos.Size = new System.Drawing.Size(54, 16);
			this.lblLocation1XPos.TabIndex = 114;
			this.lblLocation1XPos.Text = "Loc 1 X:";
			//
			//edLocation1XPos
			//
			this.edLocation1XPos.AltIncrement = 0.01f;
			this.edLocation1XPos.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.edLocation1XPos.ButtonsOnly = false;
			this.edLocation1XPos.ButtonsUseParentFont = false;
			this.edLocation1XPos.ButtonWidth = 18;
			this.edLocation1XPos.CtrlIncrement = 0.0625f;
			this.edLocation1XPos.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.edLocation1XPos.Increment = 0.0625f;
			this.edLocation1XPos.IntegerOnly = false;
			this.edLocation1XPos.Location = new System.Drawing.Point(2, 41);
			this.edLocation1XPos.Margin = new System.Windows.Forms.Padding(4);
			this.edLocation1XPos.MaximumValue = 9999f;
			this.edLocation1XPos.MinimumValue = -9999f;
			this.edLocation1XPos.Name = "edLocation1XPos";
			this.edLocation1XPos.ReadOnly = false;
			this.edLocation1XPos.SelectionLength = 0;
			this.edLocation1XPos.Size = new System.Drawing.Size(86, 23);
			this.edLocation1XPos.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Flat;
			this.edLocation1XPos.TabIndex = 1;
			this.edLocation1XPos.Tag = "1";
			this.edLocation1XPos.Value = 0f;
			this.edLocation1XPos.ValueString = "0";
			this.edLocation1XPos.ValueChanged += new System.EventHandler(this.Properties_Changed);
			//
			//ucTracePropertiesTapeMeasure
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 16f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gbTapeMeasure);
			this.Name = "ucTracePropertiesTapeMeasure";
			this.gbTapeMeasure.ResumeLayout(false);
			this.gbTapeMeasure.PerformLayout();
			this.ResumeLayout(false);

		}
    }
}
