/*
 * Shows a modal prompt for a single float value in an up-down control, with optional positive-only
 * and measurement rules. The parameterless constructor keeps the localized default captions. The
 * full constructor overrides those captions and sets the range, step sizes and fraction entry. OK
 * is enabled only while the value meets the positive rule, which is rechecked on each value
 * change. Subclasses can override LoadCaptions and use the protected controls.
 */
using System;
using System.Windows.Forms;
using Torriro.Common.Core;

namespace Torriro.Common.UI
{
	/// <summary>
	/// Summary description for frmInputNumber.
	/// </summary>
	public class frmInputNumber : frmWizBaseForm
	{
		/// <summary>
		/// Stays false with the parameterless constructor, so OK is then always enabled.
		/// </summary>
		private bool positiveOnly;

		private System.ComponentModel.IContainer components;
		protected Torriro.Common.Controls.WizPanel pnlInput;
		protected Torriro.Common.Controls.WizUpDown2 edValue;
		protected System.Windows.Forms.Label lblValue;
		protected Torriro.Common.Controls.WizButton btnCancel;
		protected Torriro.Common.Controls.WizButton btnOK;

		/// <summary>
		/// Keeps the localized default captions. Callers set Value and ValueLabel afterwards.
		/// </summary>
		public frmInputNumber()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			LoadCaptions();
		}

		public frmInputNumber(string title, string caption, string message, float defaultValue, bool positiveOnly, bool isMeasurement)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs before the arguments are applied, so the given title, caption and message
			// replace the defaults.
			LoadCaptions();

			this.Text			= title;
			pnlInput.Caption	= caption;
			lblValue.Text		= message;
			edValue.Value		= defaultValue;

			this.positiveOnly	= positiveOnly;

			if( positiveOnly )
			{
				edValue.MaximumValue = 999999.0f;
				edValue.MinimumValue = 0.0f;
			}
			// Only measurement values get the metric step sizes. Fractions are allowed only when
			// the current unit is inches.
			if( isMeasurement )
			{
				SetMetricUpDownIncrements(this);
			}
			edValue.AllowFractions = isMeasurement && CoreGlobals.CurrentUnitOfMeasure == Torriro.Common.Core.Types.UnitOfMeasure.Inches.instance;

			// With positiveOnly, OK needs a value strictly above zero, so zero is rejected
			// although it is the minimum. This check is repeated on every value change.
			this.btnOK.Enabled = (!positiveOnly || edValue.Value > 0);
		}

		/// <summary>
		/// Both constructors call this right after InitializeComponent, so an override runs before
		/// the full constructor applies its arguments.
		/// </summary>
		protected virtual void LoadCaptions()
		{
			btnOK.Text				= Localization.GetLocaleString(Localization.iOK);     // OK
			pnlInput.Caption		= Localization.GetLocaleString(18282);    // Input
			btnCancel.Text			= Localization.GetLocaleString(Localization.iCancel);     // Cancel
			lblValue.Text			= Localization.GetLocaleString(18283);	 // Enter Value
			Text					= Localization.GetLocaleString(18284);	 // Input Value
		}

		/// <summary>
		/// Gives access to the message label, for callers that use the parameterless constructor.
		/// </summary>
		public string ValueLabel
		{
			get { return lblValue.Text; }
			set { lblValue.Text = value; }
		}

		public float Value
		{
			get { return edValue.Value; }
			set { edValue.Value = value; }
		}

		/// <summary>
		/// Has no validation of its own and relies on the button being disabled for invalid values.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void edValue_KeyDown(object sender, KeyEventArgs e)
		{
			// Calling the click handler directly would bypass the disabled button, so Enable is
			// checked here. Otherwise Enter could submit zero when positiveOnly is set.
			if( e.KeyCode == Keys.Return && btnOK.Enabled )
				btnOK_Click(sender, new EventArgs());
		}

		private void edValue_ValueChanged(object sender, System.EventArgs e)
		{
			// With positiveOnly set, a value of 0 disables OK and a value of 0.0625 enables it.
			// Without positiveOnly, OK stays enabled.
			this.btnOK.Enabled = (!positiveOnly || edValue.Value > 0);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInputNumber));
            this.pnlInput = new Torriro.Common.Controls.WizPanel();
            this.btnCancel = new Torriro.Common.Controls.WizButton();
            this.btnOK = new Torriro.Common.Controls.WizButton();
            this.edValue = new Torriro.Common.Controls.WizUpDown2();
            this.lblValue = new System.Windows.Forms.Label();
            this.pnlInput.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSysClose
            // 
            this.btnSysClose.Location = new System.Drawing.Point(293, 6);
            // 
            // pnlInput
            // 
            this.pnlInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.pnlInput.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(210)), ((System.Byte)(206)));
            this.pnlInput.Caption = "Input";
            this.pnlInput.Controls.Add(this.btnCancel);
            this.pnlInput.Controls.Add(this.btnOK);
            this.pnlInput.Controls.Add(this.edValue);
            this.pnlInput.Controls.Add(this.lblValue);
            this.pnlInput.Location = new System.Drawing.Point(4, 35);
            this.pnlInput.Margin = new System.Windows.Forms.Padding(2);
            this.pnlInput.Name = "pnlInput";
            this.pnlInput.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.pnlInput.PanelType = Torriro.Common.Controls.WizPanelType.WithCaption;
            this.pnlInput.Radius = 10;
            this.pnlInput.Size = new System.Drawing.Size(346, 117);
            this.pnlInput.TabIndex = 9;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BtnGlyph = null;
            this.btnCancel.BtnImage = null;
            this.btnCancel.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Checked = false;
            this.btnCancel.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.FillColor = System.Drawing.Color.White;
            this.btnCancel.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnCancel.GlyphOffsetX = 0;
            this.btnCancel.GlyphOffsetY = 0;
            this.btnCancel.HoverColor = System.Drawing.Color.Blue;
            this.btnCancel.LabelOffsetX = 0;
            this.btnCancel.LabelOffsetY = 0;
            this.btnCancel.Location = new System.Drawing.Point(176, 77);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NumGlyphs = 1;
            this.btnCancel.PopupControl = null;
            this.btnCancel.PopupMenu = null;
            this.btnCancel.ShowCornerHighlight = false;
            this.btnCancel.SideTabCaption = "";
            this.btnCancel.Size = new System.Drawing.Size(116, 27);
            this.btnCancel.SplitPopupButton = false;
            this.btnCancel.SuppressPopupGlyph = false;
            this.btnCancel.TabDown = false;
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Tag = "2";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ToggleOffText = "Off";
            this.btnCancel.ToggleOnText = "On";
            this.btnCancel.Type = Torriro.Common.Controls.WizButtonType.Terminal;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BtnGlyph = null;
            this.btnOK.BtnImage = null;
            this.btnOK.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK.Checked = false;
            this.btnOK.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.FillColor = System.Drawing.Color.FromArgb(((System.Byte)(75)), ((System.Byte)(185)), ((System.Byte)(88)));
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnOK.GlyphOffsetX = 0;
            this.btnOK.GlyphOffsetY = 0;
            this.btnOK.HoverColor = System.Drawing.Color.Blue;
            this.btnOK.LabelOffsetX = 0;
            this.btnOK.LabelOffsetY = 0;
            this.btnOK.Location = new System.Drawing.Point(54, 77);
            this.btnOK.Name = "btnOK";
            this.btnOK.NumGlyphs = 1;
            this.btnOK.PopupControl = null;
            this.btnOK.PopupMenu = null;
            this.btnOK.ShowCornerHighlight = false;
            this.btnOK.SideTabCaption = "";
            this.btnOK.Size = new System.Drawing.Size(116, 27);
            this.btnOK.SplitPopupButton = false;
            this.btnOK.SuppressPopupGlyph = false;
            this.btnOK.TabDown = false;
            this.btnOK.TabIndex = 20;
            this.btnOK.Tag = "2";
            this.btnOK.Text = "OK";
            this.btnOK.ToggleOffText = "Off";
            this.btnOK.ToggleOnText = "On";
            this.btnOK.Type = Torriro.Common.Controls.WizButtonType.Terminal;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // edValue
            // 
            this.edValue.AltIncrement = 0.01F;
            this.edValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edValue.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edValue.ButtonsUseParentFont = false;
            this.edValue.ButtonWidth = 18;
            this.edValue.CtrlIncrement = 0.25F;
            this.edValue.Increment = 0.0625F;
            this.edValue.IntegerOnly = false;
            this.edValue.Location = new System.Drawing.Point(259, 26);
            this.edValue.Margin = new System.Windows.Forms.Padding(4);
            this.edValue.MaximumValue = 0F;
            this.edValue.MinimumValue = 0F;
            this.edValue.Name = "edValue";
            this.edValue.ReadOnly = false;
            this.edValue.SelectionLength = 0;
            this.edValue.Size = new System.Drawing.Size(78, 23);
            this.edValue.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Standard;
            this.edValue.TabIndex = 1;
            this.edValue.Value = 0F;
            this.edValue.ValueChanged += new System.EventHandler(this.edValue_ValueChanged);
            this.edValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edValue_KeyDown);
            // 
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(8, 28);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(244, 16);
            this.lblValue.TabIndex = 0;
            this.lblValue.Text = "Enter Value";
            // 
            // frmInputNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(354, 156);
            this.Controls.Add(this.pnlInput);
            this.IsResizable = false;
            this.IsShort = true;
            this.Name = "frmInputNumber";
            this.Padding = new System.Windows.Forms.Padding(9, 37, 9, 9);
            this.Text = "Input Value";
            this.UseStatus = false;
            this.Controls.SetChildIndex(this.btnSysHelp, 0);
            this.Controls.SetChildIndex(this.btnSysClose, 0);
            this.Controls.SetChildIndex(this.btnSysMin, 0);
            this.Controls.SetChildIndex(this.btnSysMax, 0);
            this.Controls.SetChildIndex(this.pnlInput, 0);
            this.pnlInput.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
