/*
 * Shows a modal prompt that asks for one value, either as free text or from an editable drop-down
 * list. The constructor chosen decides which of the two inputs is visible. Each constructor loads
 * the localized button captions, applies the title, caption and message, then wraps a long message
 * onto extra labels and moves the input down to fit. OK, or Enter in either input, accepts only
 * when the visible input is non-empty or blanks are allowed. After the dialog closes, callers read
 * Input, Selection or InputType, which query the controls directly.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Torriro.Common.Core;
using Torriro.Common.UI;

namespace Torriro.Common.UI
{
	/// <summary>
	/// Summary description for frmInputBox.
	/// </summary>
	public class frmInputBox : frmWizBaseForm
	{
		/// <summary>
		/// Set last in each constructor and read only by the OK handler, where it overrides the
		/// non-empty check.
		/// </summary>
		private bool allowBlank;

		private System.ComponentModel.IContainer components;
		private Torriro.Common.Controls.WizPanel pnlMain;
		private Torriro.Common.Controls.WizButton btnCancel;
		private Torriro.Common.Controls.WizButton btnOk;
		private Torriro.Common.Controls.WizTextBox txtInput;
		private System.Windows.Forms.Label lblMessage;
		private Torriro.Common.Controls.WizComboBox cbInput;

		/// <summary>
		/// Text form. The combo box stays empty, so Input returns the typed text.
		/// </summary>
		public frmInputBox(string title, string caption, string message, string defaultValue, bool allowBlank)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Must run before the message is assigned, because it resets the label text.
			LoadCaptions();

			Text				= title;
			pnlMain.Caption		= caption;
			lblMessage.Text		= message;
			txtInput.Visible	= true;
			cbInput.Visible		= false;
			txtInput.Text		= defaultValue;

			// Must run after the message is set, because wrapping measures the label's current
			// text.
			AdjustFormForMessage();

			this.allowBlank = allowBlank;
		}

		/// <summary>
		/// List form. The user may also type instead of picking an item, and Selection then returns
		/// that text.
		/// </summary>
		public frmInputBox(string title, string caption, string message, object[] items, bool allowBlank)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			LoadCaptions();

			Text				= title;
			pnlMain.Caption		= caption;
			lblMessage.Text		= message;
			txtInput.Visible	= false;
			cbInput.Visible		= true;
			cbInput.Items.AddRange(items);

			AdjustFormForMessage();

			this.allowBlank = allowBlank;
		}

		/// <summary>
		/// The OK and Cancel buttons get localized text, while the message label gets a fixed
		/// placeholder.
		/// </summary>
		private void LoadCaptions()
		{
			btnCancel.Text = Localization.GetLocaleString(Localization.iCancel);
			btnOk.Text = Localization.GetLocaleString(Localization.iOK);
			lblMessage.Text = "label1"; // don't want to localize string used for measurements
		}

		/// <summary>
		/// Wraps a message at least as wide as the input box onto extra labels. Each line takes the
		/// box's share of the characters, then backs up to a space. Example: 120 characters
		/// measuring 900 px against a 451 px box give a scale of about 0.5, so about 60 characters
		/// per line.
		/// </summary>
		private void AdjustFormForMessage()
		{
			Size textSize = TextRenderer.MeasureText(lblMessage.Text, lblMessage.Font);
			float scale = (float)txtInput.Width/(float)textSize.Width;
			// A scale above 1 means the message fits on one line, so the layout is left unchanged.
			if( scale <= 1.0 )
			{
				List<string> lines = new List<string>();

				int lineStart = 0;
				int lineEnd = 0;
				while(lineEnd < lblMessage.Text.Length-1)
				{
					// Each line takes the same number of characters, a fraction of the whole
					// message. With scale 0.5 and a 120-character message, the first guess ends at
					// index 60. If a space sits at index 57, the first line becomes characters 0
					// to 56.
					lineEnd = lineStart + (int)Math.Floor(scale*lblMessage.Text.Length);
					if( lineEnd < lblMessage.Text.Length-1 )
					{
						int breakAt = lineEnd;
						while( lineEnd > lineStart && lblMessage.Text[lineEnd] != ' ')
							--lineEnd;
						// If there is no space in the span, the line is broken hard at the
						// computed position.
						if( lineEnd == lineStart )
							lineEnd = breakAt;
						lines.Add( lblMessage.Text.Substring(lineStart, lineEnd-lineStart) );
						// The break space is skipped so the next line starts at index 58 in the
						// example. After a hard break, nothing is skipped.
						lineStart = lineEnd + (lblMessage.Text[lineEnd] == ' ' ? 1 : 0);
					}
					else
						lines.Add( lblMessage.Text.Substring(lineStart) );
				}

				// The first line stays in the original label, and later lines go into new
				// auto-sized labels.
				lblMessage.Text = lines[0];
				// Each extra line adds one label height to the form and moves the inputs down by
				// the same amount.
				Height += lblMessage.Height * (lines.Count-1);
				for( int i = 1; i<lines.Count; ++i )
				{
					Label newLabel = new Label();
					newLabel.AutoSize = true;
					newLabel.Text = lines[i];
					// Line i sits i label heights below the first label.
					newLabel.Location = new Point(lblMessage.Location.X, lblMessage.Location.Y + (i*lblMessage.Height)+1);
					this.pnlMain.Controls.Add(newLabel);
				}

				txtInput.Location = new Point(txtInput.Location.X, txtInput.Location.Y + (lines.Count-1)*lblMessage.Height);
				// The combo box follows the text box because only one of them is visible.
				cbInput.Location = txtInput.Location;
			}
		}

		/// <summary>
		/// The text form with an empty default value.
		/// </summary>
		public frmInputBox(string title, string caption, string message, bool allowBlank) : this(title, caption, message, string.Empty, allowBlank)
		{
		}

		/// <summary>
		/// Which form is in use is judged by the combo's item count, not by which control is
		/// visible.
		/// </summary>
		public string Input
		{
			// Always empty when the list form was used.
			get { if (cbInput.Items.Count > 0) return string.Empty; else return txtInput.Text; }
		}

		/// <summary>
		/// A picked item comes first, then typed combo text. A blank combo gives null, not an empty
		/// string.
		/// </summary>
		public object Selection
		{
			get
			{
				if (cbInput.SelectedItem != null)
					return cbInput.SelectedItem;
				else if (cbInput.Text != string.Empty)
					return cbInput.Text;
				else return null;
			}
		}

		public ValueType InputType
		{
			get
			{
				// Object only when a list item is picked. Typed text counts as String.
				if (cbInput.SelectedItem == null) return ValueType.String;
				else return ValueType.Object;
			}
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Only an empty string counts as blank, and only the visible input is checked.
			if( (txtInput.Visible && (txtInput.Text != string.Empty)) 
				|| (cbInput.Visible && ((cbInput.SelectedItem != null) || (cbInput.Text != string.Empty)))
				|| allowBlank )
			{
				// DialogResult is set before Close, so the caller that showed the dialog sees OK.
				DialogResult = DialogResult.OK;
				Close();
			}
			else
			{
				// The localized warning depends on which input is shown, and the dialog stays open
				// for correction.
				MessageBox.Show(Localization.GetLocaleString(txtInput.Visible ? 2262 : 2263), Text );
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// The result is Cancel whatever was entered.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void txtInput_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Goes through the OK handler so Enter gets the same blank check.
			if (e.KeyCode == Keys.Return)
				btnOk_Click(sender, new EventArgs());
		}

		private void cbInput_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Same as the text box handler, so Enter in the list form is validated in the same
			// way.
			if (e.KeyCode == Keys.Return)
				btnOk_Click(sender, new EventArgs());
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInputBox));
            this.pnlMain = new Torriro.Common.Controls.WizPanel();
            this.cbInput = new Torriro.Common.Controls.WizComboBox(this.components);
            this.btnCancel = new Torriro.Common.Controls.WizButton();
            this.btnOk = new Torriro.Common.Controls.WizButton();
            this.txtInput = new Torriro.Common.Controls.WizTextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSysClose
            // 
            this.btnSysClose.Location = new System.Drawing.Point(417, 6);
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(210)), ((System.Byte)(206)));
            this.pnlMain.Caption = "";
            this.pnlMain.Controls.Add(this.cbInput);
            this.pnlMain.Controls.Add(this.btnCancel);
            this.pnlMain.Controls.Add(this.btnOk);
            this.pnlMain.Controls.Add(this.txtInput);
            this.pnlMain.Controls.Add(this.lblMessage);
            this.pnlMain.Location = new System.Drawing.Point(4, 35);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(2);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.pnlMain.PanelType = Torriro.Common.Controls.WizPanelType.WithCaption;
            this.pnlMain.Radius = 10;
            this.pnlMain.Size = new System.Drawing.Size(473, 144);
            this.pnlMain.TabIndex = 9;
            // 
            // cbInput
            // 
            this.cbInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbInput.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbInput.FormattingEnabled = true;
            this.cbInput.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbInput.Location = new System.Drawing.Point(11, 51);
            this.cbInput.Name = "cbInput";
            this.cbInput.Size = new System.Drawing.Size(451, 24);
            this.cbInput.TabIndex = 4;
            this.cbInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbInput_KeyDown);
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
            this.btnCancel.Location = new System.Drawing.Point(239, 107);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NumGlyphs = 1;
            this.btnCancel.PopupControl = null;
            this.btnCancel.PopupMenu = null;
            this.btnCancel.ShowCornerHighlight = false;
            this.btnCancel.SideTabCaption = "";
            this.btnCancel.Size = new System.Drawing.Size(113, 27);
            this.btnCancel.SplitPopupButton = false;
            this.btnCancel.SuppressPopupGlyph = false;
            this.btnCancel.TabDown = false;
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ToggleOffText = "Off";
            this.btnCancel.ToggleOnText = "On";
            this.btnCancel.Type = Torriro.Common.Controls.WizButtonType.UI;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BtnGlyph = null;
            this.btnOk.BtnImage = null;
            this.btnOk.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOk.Checked = false;
            this.btnOk.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOk.FillColor = System.Drawing.Color.FromArgb(((System.Byte)(75)), ((System.Byte)(185)), ((System.Byte)(88)));
            this.btnOk.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnOk.GlyphOffsetX = 0;
            this.btnOk.GlyphOffsetY = 0;
            this.btnOk.HoverColor = System.Drawing.Color.Blue;
            this.btnOk.LabelOffsetX = 0;
            this.btnOk.LabelOffsetY = 0;
            this.btnOk.Location = new System.Drawing.Point(120, 107);
            this.btnOk.Name = "btnOk";
            this.btnOk.NumGlyphs = 1;
            this.btnOk.PopupControl = null;
            this.btnOk.PopupMenu = null;
            this.btnOk.ShowCornerHighlight = false;
            this.btnOk.SideTabCaption = "";
            this.btnOk.Size = new System.Drawing.Size(113, 27);
            this.btnOk.SplitPopupButton = false;
            this.btnOk.SuppressPopupGlyph = false;
            this.btnOk.TabDown = false;
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.ToggleOffText = "Off";
            this.btnOk.ToggleOnText = "On";
            this.btnOk.Type = Torriro.Common.Controls.WizButtonType.UI;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtInput
            // 
            this.txtInput.AllowNonIndexedText = false;
            this.txtInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInput.CueText = null;
            this.txtInput.DataStorage = null;
            this.txtInput.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.txtInput.Location = new System.Drawing.Point(11, 51);
            this.txtInput.Name = "txtInput";
            this.txtInput.SelectedIndex = -1;
            this.txtInput.Size = new System.Drawing.Size(451, 23);
            this.txtInput.TabIndex = 1;
            this.txtInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInput_KeyDown);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(8, 32);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(42, 16);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "label1";
            // 
            // frmInputBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(481, 183);
            this.Controls.Add(this.pnlMain);
            this.IsShort = true;
            this.Name = "frmInputBox";
            this.Padding = new System.Windows.Forms.Padding(9, 37, 9, 9);
            this.Text = "frmInputBox";
            this.UseStatus = false;
            this.Controls.SetChildIndex(this.btnSysHelp, 0);
            this.Controls.SetChildIndex(this.btnSysClose, 0);
            this.Controls.SetChildIndex(this.btnSysMin, 0);
            this.Controls.SetChildIndex(this.btnSysMax, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
