/*
 * Builds a single-line input from a WizTextBox with a WizButton beside it on the right, and
 * presents both as one control. The text box sets the control's height: its Resize handler and
 * SetBoundsCore copy its height onto the control, and UpdateControlLayout then divides the width
 * between the two children. Mouse, key and drag input on the text box is re-raised as this
 * control's own events. The button's Click and the text box's SelectedIndexChanged and TextChanged
 * are re-raised as ButtonClick, SelectedIndexChanged and TextBoxTextChanged, with this control as
 * the sender. Most other properties pass straight through to the child controls.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Windows.Forms;
using Torriro.Common;
using System.Windows.Forms.Design;

namespace Torriro.Common.Controls
{
	[Designer(typeof(WizTextButtonBoxDesigner))]
	public class WizTextButtonBox : UserControl
	{
		public enum WizTextButtonBoxStyle
		{
			Normal,
			Touch,
			DropDown
		};

		#region Private Member Vars
		
		private WizTextButtonBoxStyle style;
		/// <summary>
		/// The starting width matches the 18-pixel button size set in InitializeComponent.
		/// </summary>
		private int buttonWidth = 18;
		private System.ComponentModel.IContainer components;
		private WizButton button;
		protected internal WizTextBox textBox;
		
		#endregion


		#region Initialization
		
		/// <summary>
		/// Init
		/// </summary>
		public WizTextButtonBox()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			// These handlers are wired after InitializeComponent because the child controls do not
			// exist before it runs.
			textBox.Resize += new EventHandler(textBox_Resize);
			textBox.SelectedIndexChanged += new EventHandler(textBox_SelectedIndexChanged);
			// Suggestions come only from AutoCompleteCustomSource, which callers fill through the
			// property of that name.
			textBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
			textBox.KeyDown += new System.Windows.Forms.KeyEventHandler(textBox_KeyDown);
			textBox.TextChanged += new EventHandler(textBox_TextChanged);
			textBox.MouseDown += new MouseEventHandler(textBox_MouseDown);
			textBox.MouseMove += new MouseEventHandler(textBox_MouseMove);
			textBox.MouseUp += new MouseEventHandler(textBox_MouseUp);
			textBox.DragDrop += new DragEventHandler(textBox_DragDrop);
			textBox.DragOver += new DragEventHandler(textBox_DragOver);
			// This runs after InitializeComponent, so Center replaces the Right alignment set
			// there.
			button.GlyphAlignment = WizGlyphAlignment.Center;
		}

		/// <summary>
		/// The text box covers most of the control, so without these forwarders the control's own
		/// KeyDown, mouse and drag events would rarely fire.
		/// </summary>
		void textBox_KeyDown(object sender, KeyEventArgs e)
		{
			OnKeyDown(e);
		}

		void textBox_MouseDown(object sender, MouseEventArgs e)
		{
			this.OnMouseDown(e);
		}

		void textBox_MouseMove(object sender, MouseEventArgs e)
		{
			this.OnMouseMove(e);
		}

		void textBox_MouseUp(object sender, MouseEventArgs e)
		{
			this.OnMouseUp(e);
		}

		void textBox_DragDrop(object sender, DragEventArgs e)
		{
			this.OnDragDrop(e);
		}

		void textBox_DragOver(object sender, DragEventArgs e)
		{
			this.OnDragOver(e);
		}

		void textBox_Resize(object sender, EventArgs e)
		{
			// The control takes the text box's height, so a change in font or border on the text
			// box resizes the whole control.
			Height = textBox.Height;
			UpdateControlLayout();
			Invalidate();
		}

		/// <summary>
		/// This is wired to the control's own Resize event in InitializeComponent.
		/// </summary>
		private void WizUpDown2_Resize(object sender, EventArgs e)
		{
			UpdateControlLayout();
		}

		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			// The requested height is ignored and replaced by the text box's height, so callers
			// can change only the position and width.
			base.SetBoundsCore(x, y, width, textBox.Height, specified);
			UpdateControlLayout();
		}
		
		#endregion


		#region Public Member Vars

		/// <summary>
		/// Set thge width of the button
		/// 
		/// </summary>
		public int ButtonWidth
		{
			get{return buttonWidth;}
			set 
			{
				// The new width is applied to the layout at once, without waiting for a resize.
				buttonWidth = value;
				UpdateControlLayout();
				Invalidate();
			}
		}
		/// <summary>
		/// Update the control layout
		/// </summary>
		private void UpdateControlLayout()
		{
			this.SuspendLayout();
			textBox.Left = 0;
			// For example, a width of 173 and a buttonWidth of 18 give a text box width of 156,
			// ending at 156. The button then starts at 155 and ends at 173, so the two children
			// overlap by one pixel and share a border.
			textBox.Width = this.Width - buttonWidth +1;
			button.SetBounds(textBox.Right - 1, 0, buttonWidth, Height);
			this.ResumeLayout();
		}

		public bool ReadOnly
		{
			get {return textBox.ReadOnly;}
			set 
			{
				textBox.ReadOnly = value;
				// A read-only box also disables the button, so ButtonClick cannot fire while
				// editing is blocked.
				button.Enabled = !value;
			}
		}
		public string SelectedText
		{
			get {return textBox.SelectedText;}
			set {textBox.SelectedText = value;}
		}
		public int SelectionStart
		{
			get {return textBox.SelectionStart;}
			set {textBox.SelectionStart = value;}
		}
		public int SelectionLength
		{
			get {return textBox.SelectionLength;}
			set {textBox.SelectionLength = value;}
		}
		

		public WizTextButtonBoxStyle Style
		{
			get{return style;}
			set 
			{
				style = value;
				UpdateStyle();
				Invalidate();
			}
		}
		private void UpdateStyle()
		{
			// A style with no case here leaves the button type and the colours as they were.
			switch (style)
			{
				case WizTextButtonBoxStyle.Normal :
					button.Type = WizButtonType.Square;
					textBox.BackColor = Color.White;
					textBox.ForeColor = Color.Black;
					textBox.HighlightColor = Color.LemonChiffon;
					break;
				case WizTextButtonBoxStyle.Touch :
					button.Type = WizButtonType.Touch;
					textBox.BackColor = Color.DimGray;
					textBox.ForeColor = Color.White;
					textBox.HighlightColor = Color.Gray;
					break;				
			}

		}

		public void SetErrorColor()
		{
			// Only BackColor changes; SetNormalColor restores it.
			textBox.BackColor = Color.Red;
		}

		public void SetNormalColor()
		{
			// Every style other than Normal gets DimGray, which is the Touch background.
			textBox.BackColor = (style == WizTextButtonBoxStyle.Normal) ? Color.White : Color.DimGray;
		}

		/// <summary>
		/// The text belonging to this control
		/// </summary>
		[Browsable(true)]
		public override string Text
		{
			get{ return textBox.Text;}
			set 
			{ 
				textBox.Text = value;
			}
		}

		/// <summary>
		/// This property is set by clients of the control
		/// to specify possible entryies for the text box.  As the
		/// user types text in the text box, it will compare teh text
		/// against these strings and suggest a possible "autocompletion"
		/// of the text in the text box
		/// </summary>
		public AutoCompleteStringCollection AutoCompleteCustomSource
		{
			get {return textBox.AutoCompleteCustomSource;}
			set {textBox.AutoCompleteCustomSource = value;}
		}
		public int SelectedIndex
		{
			get{ return textBox.SelectedIndex;}
			set
			{
				textBox.SelectedIndex = value;
			}
		}
		public bool AllowNonIndexedText
		{
			get {return textBox.AllowNonIndexedText;}
			set {textBox.AllowNonIndexedText = value;}
		}
		public object DataStorage
		{
			get {return textBox.DataStorage;}
			set {textBox.DataStorage = value;}
		}
		public void SelectAll()
		{
			textBox.SelectAll();
		}

		public override string ToString()
		{
			// The result is the text box's string form, not this control's type name.
			return textBox.ToString();
		}
		#endregion

		#region button stuff
		public Image ButtonGlyph
		{
			get{return button.BtnGlyph;}
			set{button.BtnGlyph = value;}
		}
		public int ButtonNumGlyphs
		{
			get{return button.NumGlyphs;}
			set{button.NumGlyphs = value;}
		}
		public string ButtonText
		{
			get {return button.Text;}
			set {button.Text = value;}
		}
		#endregion
		
		#region EventHandlers
		/// <summary>
		/// This event is raised from the button's Click, which is wired in InitializeComponent.
		/// </summary>
		public event EventHandler ButtonClick;
		/// <summary>
		/// Call any subscribers 
		/// </summary>
		private void OnButtonClick()
		{
			if (ButtonClick != null)
				ButtonClick(this, EventArgs.Empty);
		}
		private void button_Click(object sender, System.EventArgs e)
		{
			OnButtonClick();
		}
		public event EventHandler SelectedIndexChanged;
		/// <summary>
		/// Call any subscribers 
		/// </summary>
		private void OnSelectedIndexChanged()
		{
			if (SelectedIndexChanged != null)
				SelectedIndexChanged(this, EventArgs.Empty);
		}
		private void textBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			OnSelectedIndexChanged();
		}
		/// <summary>
		/// Changes made in the text box raise this event; the shown code does not forward them to
		/// the inherited TextChanged.
		/// </summary>
		public event EventHandler TextBoxTextChanged;
		/// <summary>
		/// Raise TextBoxTextChanged event
		/// </summary>
		private void OnTextChanged()
		{
			if (TextBoxTextChanged != null)
				TextBoxTextChanged(this, EventArgs.Empty);
		}
		private void textBox_TextChanged(object sender, EventArgs e)
		{
			// Subscribers are notified before the index is cleared for an empty box.
			OnTextChanged();
			//if nothings in the box theres no index
			if (textBox.Text.Length == 0 && SelectedIndex != -1)
				SelectedIndex = -1;
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The child controls are not disposed here; base.Dispose handles the Controls
			// collection.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.button = new WizButton();
			this.textBox = new WizTextBox();
			this.SuspendLayout();
			// 
			// button
			// 
			this.button.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.button.BackColor = System.Drawing.Color.Silver;
			this.button.BtnGlyph = null;
			this.button.BtnImage = null;
			this.button.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.button.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button.DialogResult = System.Windows.Forms.DialogResult.None;
			this.button.GlyphAlignment = WizGlyphAlignment.Right;
			this.button.HoverColor = System.Drawing.Color.Blue;
			this.button.LabelOffsetX = 0;
			this.button.LabelOffsetY = 0;
			this.button.Location = new System.Drawing.Point(155, 0);
			this.button.Margin = new System.Windows.Forms.Padding(4);
			this.button.Name = "button";
			this.button.NumGlyphs = 1;
            this.button.PopupControl = null;
            this.button.PopupMenu = null;
            this.button.SideTabCaption = "";
			this.button.Size = new System.Drawing.Size(18, 20);
			this.button.TabDown = false;
			this.button.TabIndex = 3;
			this.button.ToggleOffText = "Off";
			this.button.ToggleOnText = "On";
			this.button.Type = WizButtonType.Square;
			this.button.Click += new System.EventHandler(this.button_Click);
			// 
			// textBox
			// 
			this.textBox.AllowNonIndexedText = false;
			this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox.DataStorage = null;
			this.textBox.Location = new System.Drawing.Point(0, 0);
			this.textBox.Margin = new System.Windows.Forms.Padding(4);
			this.textBox.Name = "textBox";
			this.textBox.SelectedIndex = -1;
			this.textBox.Size = new System.Drawing.Size(156, 20);
			this.textBox.TabIndex = 1;
			// 
			// WizTextButtonBox
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.Controls.Add(this.button);
			this.Controls.Add(this.textBox);
			this.DoubleBuffered = true;
			this.Name = "WizTextButtonBox";
			this.Size = new System.Drawing.Size(173, 20);
			this.Resize += new System.EventHandler(this.WizUpDown2_Resize);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
