/*
 * Turns a WizTextBox and two WizButtons into a spinner for a float value that can be typed as a
 * whole number, a decimal or a mixed fraction such as "1 3/4". Each keystroke is filtered by
 * IsAcceptable and marks the text as edited, and TextChanged then runs ParseEditText, which reads
 * the number, clamps it to the range and raises ValueChanged. A button press records its sign and
 * start tick and starts a 75 ms timer: a short press steps once on release, and a held press
 * repeats on each tick. The step size depends on whether Ctrl or Alt is held. Shown text is
 * fraction-formatted unless the text box has focus, and the control's height always follows the
 * text box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

namespace Torriro.Common.Controls
{
	/// <summary>
	/// WizUpDown2 emulates a standard NumericUpDown, supporting three predefined increments and fractional values.
	/// </summary>
	[Designer(typeof(WizTextButtonBoxDesigner))]
	public class WizUpDown2 : UserControl
	{

		/// <summary>
		/// The current number; the Value getter first parses any pending typed text so callers
		/// never read a stale value.
		/// </summary>
		private float value;
		private WizUpDown2Style style;
		private float increment = 0.0625f;
		/// <summary>
		/// Public fields, also exposed through CtrlIncrement and AltIncrement; assigning them
		/// directly skips those properties' negative-value checks.
		/// </summary>
		public float ctrlIncrement = 0.25f;
		public float altIncrement = 0.01f;
		/// <summary>
		/// When both limits are zero, EnforceMinMax applies no clamping at all.
		/// </summary>
		private float minimumValue;
		private float maximumValue;
		private int buttonWidth = 18;
		private bool buttonsUseParentFont = false;
		private bool buttonsOnly = false;
		/// <summary>
		/// Rounds values assigned through Value and narrows the keystroke filter to digits,
		/// backspace and the negative sign.
		/// </summary>
		private bool integerOnly = false;
		private bool valueChgOnBtnRelease = false;

		private bool allowFractions = true;
		/// <summary>
		/// Set when a keystroke is accepted or ValueString is assigned, and cleared at the start of
		/// ParseEditText; readers of the value check it so typed text is committed first.
		/// </summary>
		private bool userEdited = false;

		private Timer timer;
		/// <summary>
		/// +1 or -1, chosen by whichever button went down, and used by every timer-driven step.
		/// </summary>
		private int timerTickIncrementSign;
		private int timerStartTickCount;
		/// <summary>
		/// Presses shorter than this many Framework.TickCount units step once on release; longer
		/// presses are stepped by the timer instead.
		/// </summary>
		private const int timerActivationTicks = 250;

		private System.ComponentModel.IContainer components = null;
		private WizButton buttonMinus;
		private WizButton buttonPlus;
		protected internal WizTextBox textBox;

        #region Constructor/Resize
        public WizUpDown2()
		{
			InitializeComponent();
			textBox.FirstTimeEnter = false;
			// Lets the control follow the text box whenever its height changes, for example after
			// a font change.
			textBox.Resize += new EventHandler(textBox_Resize);

			timer = new Timer();
			timer.Tick += new EventHandler(buttonTimer_Tick);
			timer.Interval = 75;
		}
        
        private void textBox_Resize(object sender, EventArgs e)
        {
            Height = textBox.Height;
            UpdateControlLayout();
            Invalidate();
        }

        private void WizUpDown2_Resize(object sender, EventArgs e)
        {
            UpdateControlLayout();
        }

        /// <summary>
        /// Discards the requested height and always uses the text box height, so the control cannot
        /// be stretched vertically.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, textBox.Height, specified);
            UpdateControlLayout();
        }
        #endregion

        #region Properties
        public int ButtonWidth
        {
            get
            {
                return buttonWidth;
            }
            set
            {
                buttonWidth = value;
                UpdateControlLayout();
                Invalidate();
            }
        }

		/// <summary>
		/// Worked example: Width 173 and buttonWidth 18 give a 139-pixel text box, the minus button
		/// at x 138 and the plus button at x 155; each button overlaps its left neighbour by one
		/// pixel.
		/// </summary>
		private void UpdateControlLayout()
		{
			SuspendLayout();
			textBox.Width = this.Width - buttonWidth*2 + 2;
			buttonMinus.SetBounds(textBox.Right - 1, 0, buttonWidth, this.Height);
			buttonPlus.SetBounds(buttonMinus.Right - 1, 0, buttonWidth, this.Height);
            ResumeLayout();
		}

		public float Value
		{
			get
			{
				if(userEdited)
					ParseEditText();
				return this.value;
			}
			set
			{
				// While the user is typing, assigning a value equal to the current one to 4 places
				// (per Util.IsEqual) leaves the text and caret alone and raises no event.
				if (textBox.Focused == true && Util.IsEqual(value, this.value, 4))
					return; //Do not reset text-box unnecessarily

                // Rounding happens before clamping, so the stored value is clamped after it is
                // made whole.
                if (integerOnly)
                    value = Framework.ToInt(value);
                this.value = EnforceMinMax(value);
				UpdateTextDisplay();
				// Raised on every accepted assignment, even one that does not change the number.
				OnValueChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Set or retrieve text as string and indicate as user edited
		/// </summary>
		public string ValueString
		{
			get
			{
				return textBox.Text;
			}
			set
			{
				// Parsed at once so Value reflects the string; text that fails to parse is handled
				// as in ParseEditText.
				textBox.Text = value;
				userEdited = true;
				ParseEditText();
			}
		}

		public WizUpDown2Style Style
		{
			get
			{
				return style;
			}
			set
			{
				style = value;
				UpdateStyle();
                Invalidate();
			}
		}

		/// <summary>
		/// Only Normal and Touch are handled; any other style leaves the button type and colours as
		/// they were.
		/// </summary>
		private void UpdateStyle()
		{
			switch(style)
			{
				case WizUpDown2Style.Normal:
					buttonMinus.Type = WizButtonType.Square;
					buttonPlus.Type = WizButtonType.Square;

                    // Colours are chosen from ThemeSupport.IsDarkMode only at the moment the style
                    // is set.
                    textBox.BackColor = ThemeSupport.IsDarkMode ? System.Drawing.Color.DimGray : System.Drawing.Color.White;
                    textBox.ForeColor = ThemeSupport.IsDarkMode ? System.Drawing.Color.White : System.Drawing.Color.Black;
                    textBox.HighlightColor = ThemeSupport.IsDarkMode ? System.Drawing.Color.Gray : System.Drawing.Color.LemonChiffon;
					break;

				case WizUpDown2Style.Touch:
					buttonMinus.Type = WizButtonType.Touch;
					buttonPlus.Type = WizButtonType.Touch;

					textBox.BackColor = Color.DimGray;
					textBox.ForeColor = Color.White;
					textBox.HighlightColor = Color.Gray;
					break;
			}
		}
		#endregion

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // Passing true forces the fraction form regardless of the text box's focus state.
            UpdateTextDisplay(true);
        }

        #region OnValueChanged
        public event EventHandler ValueChanged;

		protected virtual void OnValueChanged(EventArgs e)
		{
			// ReadOnly reports false for a ButtonsOnly control, so such a control still raises
			// ValueChanged.
			if (this.ReadOnly)
				return;

			if(ValueChanged != null)
				ValueChanged(this, e);
		}
		#endregion

        #region Min/Max Value Support
        public float MinimumValue
		{
			get
			{
				return this.minimumValue;
			}
			set
			{
				// Raises the maximum if needed, then clamps and redraws without raising
				// ValueChanged. Example: min 5 with max 2 makes max 5 and pulls the value up to 5.
				minimumValue = value;
				if(maximumValue < minimumValue)
					maximumValue = minimumValue;
				this.value = EnforceMinMax(this.value);
				UpdateTextDisplay();
			}
		}

		public float MaximumValue
		{
			get
			{
				return this.maximumValue;
			}
			set
			{
				maximumValue = value;
				if(minimumValue > maximumValue)
					minimumValue = maximumValue;
				this.value = EnforceMinMax(this.value);
				UpdateTextDisplay();
			}
		}

		/// <summary>
		/// Example: with limits -1 and 1, an input of 3 returns 1; with both limits at 0, the input
		/// is returned unchanged.
		/// </summary>
		private float EnforceMinMax(float newValue)
		{
			if(!(this.minimumValue == 0 && maximumValue == 0))
				return Math.Min(Math.Max(this.minimumValue, newValue), maximumValue);
			return newValue;
		}
		#endregion

        #region Increment Management
        [DefaultValue(0.0625)]
		public float Increment
		{
			get
			{
				return this.increment;
			}
			set
			{
				// Zero is allowed and makes a plain step a no-op, whereas a zero Ctrl or Alt
				// increment makes IncrementValue fall through to the next branch.
				if (value < 0)
					throw new ArgumentOutOfRangeException("value", value, "increment cannot be negative");

				this.increment = value;
			}
		}

		[DefaultValue(0.25)]
		public float CtrlIncrement
		{
			get
			{
				return ctrlIncrement;
			}
			set
			{
				if (value < 0)
					throw new ArgumentOutOfRangeException("value", value, "ctrl increment cannot be negative");

				ctrlIncrement = value;
			}
		}

		[DefaultValue(0.01)]
		public float AltIncrement
		{
			get
			{
				return this.altIncrement;
			}
			set
			{
				if (value < 0)
					throw new ArgumentOutOfRangeException("value", value, "alt increment cannot be negative");

				this.altIncrement = value;
			}
		}
		#endregion

		[DefaultValue(true)]
		public bool AllowFractions
		{
			get
			{
				return this.allowFractions;
			}
			set
			{
				this.allowFractions=value;
				UpdateTextDisplay();
			}
		}


		[Category("Appearance")]
		public bool ButtonsUseParentFont
		{
			get
			{
				return buttonsUseParentFont;
			}
			set
			{
				if(buttonsUseParentFont == value)
					return;

				buttonsUseParentFont = value;

				// The parent's font is copied once, when the flag is set; with no parent, the
				// control's own Font is used instead.
				if(buttonsUseParentFont && this.Parent != null)
				{
					buttonMinus.Font = this.Parent.Font;
					buttonPlus.Font = this.Parent.Font;
				}
				else
				{
					buttonMinus.Font = this.Font;
					buttonPlus.Font = this.Font;
				}
				Invalidate();
			}
		}



		public bool ReadOnly
		{
			get
			{
				// Reports false whenever ButtonsOnly is set, even though the text box is then
				// read-only.
				return textBox.ReadOnly && !buttonsOnly;
			}
			set
			{
				// This also clears a read-only state that ButtonsOnly had set on the text box.
				textBox.ReadOnly = value;
				switch(style)
				{
					case WizUpDown2Style.Normal:
                        if (ThemeSupport.IsDarkMode)
                            textBox.BackColor = value ? Color.Black : Color.DimGray;
                        else
                            textBox.BackColor = value ? SystemColors.ControlLight : SystemColors.Window;
						break;
					case WizUpDown2Style.Touch:
						textBox.BackColor = Color.DimGray;
						break;
                }

				// Disabling the buttons is what stops spinning; the ButtonsOnly setter leaves the
				// buttons enabled.
				buttonMinus.Enabled = !value;
				buttonPlus.Enabled = !value;
				Invalidate();
			}
		}

		public bool ButtonsOnly
		{
			get
			{
				return buttonsOnly;
			}
			set
			{
				buttonsOnly = value;
				// Only typing is blocked; the mouse handlers still step because ReadOnly then
				// reports false.
				textBox.ReadOnly = value;
				switch(style)
				{
					case WizUpDown2Style.Normal:
                        if (ThemeSupport.IsDarkMode)
                            textBox.BackColor = value ? Color.Black : Color.DimGray;
                        else
                            textBox.BackColor = value ? SystemColors.ControlLight : SystemColors.Window;
						break;
					case WizUpDown2Style.Touch:
						textBox.BackColor = Color.DimGray;
						break;
				}
				Invalidate();
			}
		}

        /// <summary>
        /// Check if the selection exactly matches the text
        /// </summary>
        public bool IsSelectAll
        {
            get
            {
                // Also true for empty text with no selection.
                return (textBox.SelectionLength == textBox.Text.Length);
            }
        }

        public int SelectionLength
        {
            get 
            { 
                return this.textBox.SelectionLength; 
            }
            set 
            { 
                this.textBox.SelectionLength = value; 
            }
        }


        public bool IntegerOnly
        {
            get
            {
                return this.integerOnly;
            }
            set
            {
                // Takes effect only on later Value assignments and in the keystroke filter; the
                // current value is not rounded here.
                this.integerOnly = value;
            }
        }

        [DefaultValue(false)]
        [Description("If True, ValueChanged event fires only when +/- button is released")]
        public bool ValueChgOnBtnRelease
        {
            get 
            { 
                return this.valueChgOnBtnRelease; 
            }
            set
            {
                this.valueChgOnBtnRelease = value;
            }

        }

        #region Timer Support
        private void buttonTimer_Tick(object sender, EventArgs e)
		{
			// Ticks within the activation delay after the press are ignored, so a quick click does
			// not also repeat.
			if ((Framework.TickCount - timerStartTickCount) < timerActivationTicks)
				return;

			IncrementValue();
			UpdateTextDisplay();
		}

		private void IncrementValue()
		{
			IncrementValue(timerTickIncrementSign);
        }
        #endregion

        private void IncrementValue(float sign)
        {
            // Ctrl snaps the value to multiples of ctrlIncrement. Example with ctrlIncrement 0.25
            // and sign +1: from 0.3, the ceiling of 1.2 is 2 and the remainder 3000 mod 2500 is
            // nonzero, giving 0.5. From 0.5, the quotient is exactly 2 with remainder 0, giving
            // 0.75. With sign -1 from 0.3, the floor is 1, giving 0.25.
            if ((ModifierKeys & Keys.Control) != 0 && ctrlIncrement > 0)
            {
                int ceiled = Framework.ToInt(sign < 0 ? Math.Floor((double)(value / ctrlIncrement)) : Math.Ceiling((double)(value / ctrlIncrement)));

                int remainder = 0;
                // Both values are scaled by 10000 so the on-grid test uses whole numbers, which
                // keeps the check to four decimal places.
                Math.DivRem(Framework.ToInt(value * 10000), Framework.ToInt(ctrlIncrement * 10000), out remainder);
                if (remainder / 10000.0f == 0)
                    this.value = (ceiled + sign) * ctrlIncrement;
                else
                    this.value = ceiled * ctrlIncrement;

            }
            else if ((ModifierKeys & Keys.Alt) != 0 && altIncrement > 0)
            {
                this.value += (altIncrement * sign);
            }
            else
            {
                this.value += increment * sign;
            }
            // Every step is clamped, so holding a button stops at the range limit.
            this.value = EnforceMinMax(value);

            // In release mode, the notification is deferred to the button's MouseUp or the arrow
            // key's KeyUp.
            if (!valueChgOnBtnRelease)
                OnValueChanged(EventArgs.Empty);
        }

        private void UpdateTextDisplay()
        {
            UpdateTextDisplay(false);
        }

        /// <summary>
        /// Update the spin box with either fractional (if allowFractions is True) or native format.
        /// Don't update fractions if the control has focus.
        /// </summary>
        private void UpdateTextDisplay(bool updateFractions)
        {
            // While the text box is focused and updateFractions is false, plain decimals are shown
            // so typing is not disrupted.
            if (this.allowFractions && (updateFractions || !textBox.Focused))
            {
                textBox.Text = Util.FractionToString(value);
            }
            else
            {
                // Shows up to four decimals, for example 0.0625 as "0.0625" and 1.5 as "1.5".
                textBox.Text = value.ToString("0.####");
            }

            if (textBox.Focused)
            {
                //set cursor to last character typed
                textBox.SelectionStart = textBox.Text.Length;
            }
        }

        #region Buttons Event Handling
        private void buttonMinus_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.ReadOnly && !buttonsOnly)
				return;

			// Commits typed text first so the step starts from what the user sees.
			if(userEdited)
				ParseEditText();

			this.timerTickIncrementSign = -1;
			this.timerStartTickCount = Framework.TickCount;
			timer.Start();
		}

		private void buttonMinus_MouseUp(object sender, MouseEventArgs e)
		{
			if(timer.Enabled)
				timer.Stop();
			// A long press has already been stepped by the timer, so only a short press steps
			// here.
			if ((Framework.TickCount - timerStartTickCount) < timerActivationTicks)
				IncrementValue();

            if (valueChgOnBtnRelease)
                OnValueChanged(EventArgs.Empty);

			// Runs after the step so SpinButtonClick handlers see the updated text.
			UpdateTextDisplay(true);
			OnSpinButtonClick();
		}

		private void buttonPlus_MouseDown(object sender, MouseEventArgs e)
		{
			// Same sequence as the minus button, with a positive sign.
			if (this.ReadOnly && !buttonsOnly)
				return;

			if(userEdited)
				ParseEditText();

			this.timerTickIncrementSign = 1;
			this.timerStartTickCount = Framework.TickCount;
			timer.Start();
		}

		private void buttonPlus_MouseUp(object sender, MouseEventArgs e)
		{
			if(timer.Enabled)
				timer.Stop();
			if ((Framework.TickCount - timerStartTickCount) < timerActivationTicks)
				IncrementValue();

            if (valueChgOnBtnRelease)
                OnValueChanged(EventArgs.Empty);

			UpdateTextDisplay(true);
			OnSpinButtonClick();
		}
		#endregion

        #region TextBox Event Handling
        /// <summary>
        /// ParseEditText converts the edited text to floating point
        /// </summary>
        protected void ParseEditText()
		{
			// The flag is cleared first so the Value getter, called from a ValueChanged handler,
			// does not parse again.
			userEdited = false;

			//save value to detect
			double old_value = value;

			try
			{
				// Group separators are removed, so with a comma separator "1,234" reads as 1234;
				// empty text counts as 0.
				string sText = textBox.Text.Replace(NumberFormatInfo.CurrentInfo.NumberGroupSeparator,string.Empty).Trim();
				if (sText.Length < 1)
					sText = "0";

				int iDiv = sText.IndexOf('/');
				// The slash must come after the first character, so text starting with "/" takes
				// the decimal branch.
				if (iDiv > 0)
				{
					string sWhole = "0";
					string sNum = string.Empty;

					int spc = sText.IndexOf(' ');
					if (spc >= 0)
					{
						sWhole = sText.Substring(0, spc);
						sText = sText.Substring(spc + 1);
					}

					iDiv = sText.IndexOf('/');

					string sDenom = sText.Substring(iDiv + 1);
					sNum = sText.Substring(0, iDiv);
					float fDenom = Framework.ToFloat(sDenom);
					if (fDenom == 0)
						throw new System.FormatException(textBox.Text);

					// A negative whole part makes the fraction negative too. Example: "-1 1/2"
					// gives -1 + (-1 × 1/2) = -1.5; "3/4" with no space gives 0 + 0.75.
					this.value = Framework.ToFloat(sWhole) + (sWhole.StartsWith(NumberFormatInfo.CurrentInfo.NegativeSign) ? -1 : 1) * Framework.ToFloat(sNum) / fDenom;
				}
				else
				{
					// When the text is rejected, it is reset to "0" but the stored value is left
					// as it was.
					if (ValidValue(sText))
						this.value = Framework.ToFloat(sText);
					else
						textBox.Text = "0";
				}

				//Enforce the minimum and maximum values
				float fEnforced_Value = EnforceMinMax(value);
				// The text is rewritten only when clamping changed the value.
				if(fEnforced_Value != value)
				{
					value = fEnforced_Value;
					UpdateTextDisplay();
				}

				//Only notify client if the value changed
				if (this.value != old_value)
					OnValueChanged(EventArgs.Empty);
			}
			catch(Exception)
			{
				if (!IsAcceptable(textBox.Text))
					textBox.Text = Util.FractionToString(value);
			}
		}

        /// <summary>
        /// Besides anything float.TryParse accepts, this lets through partial input: a lone or
        /// leading minus with a numeric rest, a decimal point with nothing or numeric text after
        /// it, and text that is numeric once at most one space is removed.
        /// </summary>
        private bool ValidValue(string value)
        {
            float fValue;
            if (float.TryParse(value, out fValue))
                return true;

            if (value.StartsWith("-"))
            {
                if (value.Length == 1 || Util.IsNumeric(value.Substring(1)))
                    return true;
            }

            int i = value.IndexOf('.');
            if (i != -1)
            {
                if (i == value.Length - 1 || Util.IsNumeric(value.Substring(i + 1)))
                    return true;
            }

			value = value.Trim();
			string sOut="";
			for (int i2 = 0; i2 < value.Length; i2++)
			{
				if (value[i2] != ' ') 
				sOut += value[i2];
			}
			if (value.Length - sOut.Length <= 1 && Util.IsNumeric(sOut)) return true;

			return false;

        }

		private void textBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// With Shift, Alt or other non-Ctrl modifiers held, the character goes through
			// unfiltered and the edited flag is not set.
			if ((Control.ModifierKeys & ~Keys.Control) != 0)
				return;

            if (!IsAcceptable(e.KeyChar, textBox.SelectionStart, textBox.Text, textBox.SelectedText))
				e.Handled = true;

			if (!e.Handled)
				userEdited = true;
		}

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Up || e.KeyCode == System.Windows.Forms.Keys.Down)
            {
                // Marked handled so the arrows step the value instead of moving the caret.
                e.Handled = true;
                if (!this.ReadOnly)
                {
                    IncrementValue(e.KeyCode == System.Windows.Forms.Keys.Up? 1 : -1);
                    UpdateTextDisplay();
                }
            }
            // Forwards the key to the control's own KeyDown subscribers.
            base.OnKeyDown(e);
        }
        private void textBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Up || e.KeyCode == System.Windows.Forms.Keys.Down)
            {
                if (valueChgOnBtnRelease)
                    OnValueChanged(EventArgs.Empty);
            }
            base.OnKeyUp(e);
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            //ParseEditText is needed since KeyPress will be triggered in some circumstances
            if (userEdited || Util.FractionToString(value) != textBox.Text)
                ParseEditText();
        }

        private void textBox_DoubleClick(object sender, EventArgs e)
        {
            textBox.SelectAll();
        }

        private void textBox_Enter(object sender, EventArgs e)
        {
            // Selecting everything on entry lets the first keystroke replace the whole value.
            textBox.SelectAll();
        }

        /// <summary>
		/// isAcceptable checks to see if a character typed by the user is acceptable
		/// </summary>
		private bool IsAcceptable(char c, int pos, string text, string selText)
		{
			string sDecimalSep = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
			string sNegSign = NumberFormatInfo.CurrentInfo.NegativeSign;

			string sAccept = "\b0123456789" + sNegSign;
			if (!this.integerOnly)
				sAccept += "/ " + sDecimalSep;
			
			int iIndex = text.IndexOf('/');
			// Marks where the fraction starts, so a space is refused anywhere to the right of a
			// slash.
			int iFrac = iIndex != -1 ? iIndex : text.Length;

			if (!(sAccept.IndexOf(c) >= 0)) 
				return false;

			// When the whole text is selected it is about to be replaced, so the structure checks
			// are skipped.
			if(text != selText)	// Full text selected and being replaced ?
			{
				sAccept = sDecimalSep + NumberFormatInfo.CurrentInfo.NegativeSign + "/ ";
				// Example: typing a second "-" or "/" into "3/4" is refused.
				if(sAccept.IndexOf(c) >= 0 && text.Contains(c.ToString()))
					return false; //decimal point or '-' or space or '/' already exist, don't duplicate it	

				//If the typed letter is a "." but there is also a / or a space in the text, 
				// then the typed value is not valid
				if(c.ToString() == sDecimalSep)
				{
					if(text.Contains(" ") || text.Contains("/"))
						return false;
				}

				//A '/' should only be typed when it is to the right of the '.'
				if(c=='/' && text.Contains(sDecimalSep))
					return false;

                if (c == ' ')
                {
                    // Example: in "1/2" a space at position 3 is refused because it lies after the
                    // slash at index 1, and a space at position 0 is always refused.
                    if (text.Contains(sDecimalSep) || text.Contains(" ") || pos == 0 || pos > iFrac)
                        return false;
				}
			}
			return true;
		}

		/// <summary>
		/// If the string is an acceptable floating point number
		/// </summary>
		private bool IsAcceptable(string s)
		{
			string sText = string.Empty;
			for (int i = 0; i < s.Length; i++)
			{
				if (!IsAcceptable(s[i], i, sText, string.Empty))
					return false;
				sText += s[i];
			}
			return true;
		}
        #endregion

        public void SelectAll()
        {
            if (textBox != null)
                textBox.SelectAll();
        }

        #region SpinButtonClick Event
        public event EventHandler SpinButtonClick;

        /// <summary>
        /// Raised after every button release, after the text has been refreshed.
        /// </summary>
        private void OnSpinButtonClick()
        {
            if (SpinButtonClick != null)
                SpinButtonClick(this, EventArgs.Empty);
        }
        #endregion

        private void textBox_Leave(object sender, EventArgs e)
        {
            // This respects focus; the control's OnLeave then forces the fraction form.
            UpdateTextDisplay();
        }

        #region VS Generated Code
        protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; the sizes and positions match UpdateControlLayout's arithmetic for a
		/// 173-pixel width and 18-pixel buttons. All event wiring for the buttons and text box is
		/// done here.
		/// </summary>
		private void InitializeComponent()
        {
            this.buttonPlus = new Torriro.Common.Controls.WizButton();
            this.buttonMinus = new Torriro.Common.Controls.WizButton();
            this.textBox = new Torriro.Common.Controls.WizTextBox();
            this.SuspendLayout();
            // 
            // buttonPlus
            // 
            this.buttonPlus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonPlus.BackColor = System.Drawing.Color.Silver;
            this.buttonPlus.BtnGlyph = null;
            this.buttonPlus.BtnImage = null;
            this.buttonPlus.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonPlus.Checked = false;
            this.buttonPlus.CornerHighlightColor = System.Drawing.Color.Empty;
            this.buttonPlus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonPlus.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonPlus.FillColor = System.Drawing.Color.White;
            this.buttonPlus.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.buttonPlus.GlyphOffsetX = 0;
            this.buttonPlus.GlyphOffsetY = 0;
            this.buttonPlus.HoverColor = System.Drawing.Color.Blue;
            this.buttonPlus.LabelOffsetX = 0;
            this.buttonPlus.LabelOffsetY = 0;
            this.buttonPlus.Location = new System.Drawing.Point(155, 0);
            this.buttonPlus.Margin = new System.Windows.Forms.Padding(4);
            this.buttonPlus.Name = "buttonPlus";
            this.buttonPlus.NumGlyphs = 1;
            this.buttonPlus.PopupControl = null;
            this.buttonPlus.PopupMenu = null;
            this.buttonPlus.ShowCornerHighlight = false;
            this.buttonPlus.SideTabCaption = "";
            this.buttonPlus.Size = new System.Drawing.Size(18, 20);
            this.buttonPlus.SplitPopupButton = false;
            this.buttonPlus.SuppressPopupGlyph = false;
            this.buttonPlus.TabDown = false;
            this.buttonPlus.TabIndex = 3;
            this.buttonPlus.Text = "+";
            this.buttonPlus.ToggleOffText = "Off";
            this.buttonPlus.ToggleOnText = "On";
            this.buttonPlus.Type = Torriro.Common.Controls.WizButtonType.Square;
            this.buttonPlus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonPlus_MouseDown);
            this.buttonPlus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonPlus_MouseUp);
            // 
            // buttonMinus
            // 
            this.buttonMinus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonMinus.BackColor = System.Drawing.Color.Silver;
            this.buttonMinus.BtnGlyph = null;
            this.buttonMinus.BtnImage = null;
            this.buttonMinus.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonMinus.Checked = false;
            this.buttonMinus.CornerHighlightColor = System.Drawing.Color.Empty;
            this.buttonMinus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonMinus.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonMinus.FillColor = System.Drawing.Color.White;
            this.buttonMinus.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.buttonMinus.GlyphOffsetX = 0;
            this.buttonMinus.GlyphOffsetY = 0;
            this.buttonMinus.HoverColor = System.Drawing.Color.Blue;
            this.buttonMinus.LabelOffsetX = 0;
            this.buttonMinus.LabelOffsetY = 0;
            this.buttonMinus.Location = new System.Drawing.Point(138, 0);
            this.buttonMinus.Margin = new System.Windows.Forms.Padding(4);
            this.buttonMinus.Name = "buttonMinus";
            this.buttonMinus.NumGlyphs = 1;
            this.buttonMinus.PopupControl = null;
            this.buttonMinus.PopupMenu = null;
            this.buttonMinus.ShowCornerHighlight = false;
            this.buttonMinus.SideTabCaption = "";
            this.buttonMinus.Size = new System.Drawing.Size(18, 20);
            this.buttonMinus.SplitPopupButton = false;
            this.buttonMinus.SuppressPopupGlyph = false;
            this.buttonMinus.TabDown = false;
            this.buttonMinus.TabIndex = 2;
            this.buttonMinus.Text = "-";
            this.buttonMinus.ToggleOffText = "Off";
            this.buttonMinus.ToggleOnText = "On";
            this.buttonMinus.Type = Torriro.Common.Controls.WizButtonType.Square;
            this.buttonMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMinus_MouseDown);
            this.buttonMinus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMinus_MouseUp);
            // 
            // textBox
            // 
            this.textBox.AllowNonIndexedText = false;
            this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox.CueText = null;
            this.textBox.DataStorage = null;
            this.textBox.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.textBox.Location = new System.Drawing.Point(0, 0);
            this.textBox.Margin = new System.Windows.Forms.Padding(4);
            this.textBox.Name = "textBox";
            this.textBox.SelectedIndex = -1;
            this.textBox.Size = new System.Drawing.Size(139, 20);
            this.textBox.TabIndex = 1;
            this.textBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox.DoubleClick += new System.EventHandler(this.textBox_DoubleClick);
            this.textBox.Enter += new System.EventHandler(this.textBox_Enter);
            this.textBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.textBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            this.textBox.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // WizUpDown2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.Controls.Add(this.buttonPlus);
            this.Controls.Add(this.buttonMinus);
            this.Controls.Add(this.textBox);
            this.DoubleBuffered = true;
            this.Name = "WizUpDown2";
            this.Size = new System.Drawing.Size(173, 20);
            this.Resize += new System.EventHandler(this.WizUpDown2_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region WizUpDownStyle Enum
        /// <summary>
        /// Only Normal and Touch are handled by UpdateStyle, ReadOnly and ButtonsOnly; the other
        /// members change no colours or button types.
        /// </summary>
        public enum WizUpDown2Style
		{
			Normal,
			Touch,
			Basic, Default, Flat, Fraction, Horizontal, Inch, Input, Metric, OutlineWithCaption,
			Standard, Tile, TORRIRO, UpDown, X06, _4Buttons
		}
        #endregion
    }
}
