/*
 * Two TextBox-based price inputs. WizPriceEdit keeps a clamped, rounded decimal in internalValue,
 * which is rewritten each time Text is assigned. It checks the typed text again on leave or when
 * Value is read, and refocuses the box if the amount is out of range or has too many decimals.
 * WizPriceEdit2 filters keystrokes in OnKeyDown and parses the text into a clamped value on every
 * text change. It formats Value back through PriceFormat, and a flag set around those writes stops
 * them from being parsed again. Both tint the background while focused and select the text on
 * entry and on the first mouse click.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Torriro.Common.Controls
{
    public class WizPriceEdit : TextBox
    {
		/// <summary>
		/// When true, a failed ValidateText reports internalValue instead of the clamped or
		/// re-rounded typed amount.
		/// </summary>
		public bool		showMessages = false;
		public decimal	minValue = 0;
		public int		maxDisplayDigits = 2;
		public int		maxInternalDigits = 4;
		public decimal	maxValue = 999999.99m;
		public decimal	internalValue = 0;

		private bool	doFocusSelect = true;

		/// <summary>
		/// Hides TextBox.Text for writes only; reads still return the base text. Empty input clears
		/// the value. Otherwise the parsed value is clamped to minValue..maxValue and then rounded
		/// twice from that same clamped number. With the default 2 and 4 digits, "1.23456" displays
		/// "1.23" while internalValue becomes 1.2346.
		/// </summary>
		public new string Text
		{
			set
			{
				if(value.Length < 1)
				{
					this.internalValue = 0.0m;
					base.Text = "";
					return;
				}

				// Read before the text is replaced, so a trailing '.' the user just typed survives
				// the rewrite.
				bool		addDecimal = base.Text.Length > 0 && base.Text.LastIndexOf('.') == base.Text.Length - 1;

				this.internalValue = value.Length > 0 ? Framework.ToDecimal(value) : 0.0m;
				
				if(this.internalValue < this.minValue || this.internalValue > this.maxValue)
					this.internalValue = Math.Min(Math.Max(this.internalValue, this.minValue), this.maxValue);
				
				decimal		displayValue = decimal.Round(this.internalValue, this.maxDisplayDigits, MidpointRounding.AwayFromZero);
				this.internalValue = decimal.Round(this.internalValue, this.maxInternalDigits, MidpointRounding.AwayFromZero);
				base.Text = displayValue.ToString() + (addDecimal ? "." : "");
			}
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);

			if(!this.ReadOnly && this.Enabled)
			{
				// Re-armed on entry so the mouse-up after a click into the box selects the text
				// instead of leaving only a caret.
				this.doFocusSelect = true;
				this.BackColor = System.Drawing.Color.LemonChiffon;
				this.Select(0, 100);
			}
		}

		protected override void OnLeave(EventArgs e)
		{
			// Normalizes the text before the base Leave handlers run. A failed check calls Focus,
			// which can pull focus back into this box.
			this.ValidateText();
			base.OnLeave(e);

			if(!this.ReadOnly && this.Enabled)
				this.BackColor = System.Drawing.SystemColors.Window;
			else
				this.BackColor = System.Drawing.SystemColors.Control;

			this.Invalidate();
		}

		protected override void OnReadOnlyChanged(System.EventArgs e)
		{
			base.OnReadOnlyChanged(e);
			this.BackColor = this.ReadOnly ? System.Drawing.SystemColors.Control : System.Drawing.SystemColors.Window;
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			this.BackColor = this.Enabled ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control;
		}

		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			base.OnMouseUp(mevent);

			if (!this.ReadOnly && this.doFocusSelect)
				this.Select(0, 100);
			
			// Cleared after the first mouse-up, so later clicks place the caret normally.
			this.doFocusSelect = false;
		}

		/// <summary>
		/// Reading rewrites the text through ValidateText and may refocus the box. Writing goes
		/// through the Text setter, so the value is clamped and rounded there.
		/// </summary>
		public decimal Value
		{
			get
			{
				decimal		amount;

				this.ValidateText(out amount);
				return amount;
			}
			set
			{
				this.Text = value.ToString();
			}
		}

		public bool ValidateText()
		{
			decimal		amount;

			return this.ValidateText(out amount);
		}

		/// <summary>
		/// Parses the text returned by Framework.StripNonDigits and writes it back through the Text
		/// setter to refresh internalValue, which is reported unless a check fails. Returns false
		/// when the amount is outside the range or has more than maxDisplayDigits after the last
		/// '.'.
		/// </summary>
		private bool ValidateText(out decimal decValue)
		{
			string		txt = Framework.StripNonDigits(base.Text);
			decimal		amount = txt.Length > 0 ? Framework.ToDecimal(txt) : 0.0m;
			int			decPoint = txt.LastIndexOf('.');

			this.Text = txt;		// Just to strip those pesky double leading zeros
			decValue = this.internalValue;

			// Out of range without showMessages, the output is the clamped amount; for example,
			// 1000000 with the default maximum becomes 999999.99.
			if(amount < this.minValue || amount > this.maxValue)
			{
				amount = Math.Min(Math.Max(amount, this.minValue), this.maxValue);

				if(!this.showMessages)
				{
					decValue = amount;
				}
			
				this.Focus();
				this.SelectAll();
				return false;
			}

			// Counts the digits after the last '.'. For "1.23456" that is 7 - 1 - 1 = 5, which is
			// over the default 2, so the check fails and, without showMessages, the output is
			// 1.2346.
			if(decPoint > -1 && (txt.Length - decPoint - 1) > this.maxDisplayDigits)
			{
				if(!this.showMessages)
				{
					decValue = Math.Round(amount, this.maxInternalDigits, MidpointRounding.AwayFromZero);
				}

				this.Focus();
				this.SelectAll();
				return false;
			}

			return true;
		}
	}


    public class WizPriceEdit2 : TextBox
    {
		private decimal	minValue = 0;
		/// <summary>
		/// Starts at 0, and MinValue is capped at maxValue, so set MaxValue before a positive
		/// MinValue. Setting MinValue = 5 first leaves it at 0.
		/// </summary>
		private decimal	maxValue;

		/// <summary>
		/// True only while SetValue writes the text, so OnTextChanged skips parsing that text
		/// again.
		/// </summary>
		private bool	isValuePropertyChanging = false;
		private decimal	value = 0;
		private string	priceFormat = "#,##0.00";

		private Color	focusColor = System.Drawing.Color.LemonChiffon;

		private bool	doFocusSelect = true;

        public WizPriceEdit2()
        {
			this.TextAlign = HorizontalAlignment.Right;
        }

		public decimal MinValue
		{
			get { return this.minValue; }
			set 
			{ 
				if( value < this.maxValue ) 
					this.minValue = value;
				else
					this.minValue = this.maxValue;
			}
		}

		public decimal MaxValue
		{
			get { return this.maxValue; }
			set 
			{ 
				if( value > this.minValue ) 
					this.maxValue = value;
				else
					this.maxValue = this.minValue;
			}
		}

		public string PriceFormat
		{
			get { return this.priceFormat; }
			set { this.priceFormat = value; }
		}

		public decimal Value
		{
			get { return this.value; }
			set 
			{
				this.SetValue( value );
			}
		}

		/// <summary>
		/// Rounds through the format string first: with "#,##0.00", 12.345 becomes "12.35", and the
		/// stored value is parsed back from that text. ValueChanged is raised, and the value
		/// clamped, before the text is written. The text therefore keeps the unclamped format until
		/// leaving calls CheckValidTextFromValue.
		/// </summary>
		private void SetValue( decimal value )
		{
			string text = value.ToString( this.priceFormat );

			this.value = Framework.ToDecimal( text );
			this.OnValueChanged( EventArgs.Empty );

			this.isValuePropertyChanging = true;
			try
			{
				this.Text = text;
			}
			finally
			{
				this.isValuePropertyChanging = false;
			}
		}

		/// <summary>
		/// Private, so from outside the content is set through Value.
		/// </summary>
		private new string Text
		{
			get { return base.Text; }
			set { base.Text = value; }
		}

		public Color FocusColor
		{
			get { return this.focusColor; }
			set { this.focusColor = value; }
		}


		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);

			if(!this.ReadOnly && this.Enabled)
			{
				this.doFocusSelect = true;
				this.BackColor = this.focusColor;
				this.Select(0, 100);
			}
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);

			if(!this.ReadOnly && this.Enabled)
				this.BackColor = System.Drawing.SystemColors.Window;
			else
				this.BackColor = System.Drawing.SystemColors.ControlLight;

			this.Invalidate();
			// Replaces the text with the formatted value whenever the two differ. This write is
			// not flagged, so OnTextChanged parses it again.
			this.CheckValidTextFromValue();
		}

		private void CheckValidTextFromValue()
		{
			string text = this.value.ToString( this.priceFormat );
			if( text != this.Text )
				this.Text = text;
		}

		protected override void OnReadOnlyChanged(System.EventArgs e)
		{
			base.OnReadOnlyChanged(e);
			this.BackColor = this.ReadOnly ? System.Drawing.SystemColors.Control : System.Drawing.SystemColors.Window;
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			this.BackColor = this.Enabled ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control;
		}

		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			base.OnMouseUp(mevent);

			if (!this.ReadOnly && this.doFocusSelect)
				this.Select(0, 100);
			
			this.doFocusSelect = false;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			int		beforeSelStart	= this.SelectionStart;
			// The text as it would be once the key replaces the current selection.
			string	txt				= this.Text.Remove( this.SelectionStart, this.SelectionLength );

			if ( this.IsDecimal( e.KeyCode ) )
			{
				// A second '.' is blocked, but a '.' typed over a selected '.' is allowed.
				e.SuppressKeyPress = txt.IndexOf( "." ) >= 0;
			}
			else if ( this.IsInvalidNumber( e.KeyCode ) || e.Shift )
			{
				// With Shift held, every non-decimal key is blocked, including shifted digits.
				e.SuppressKeyPress = true;
			}
			else if ( this.IsNumber( e.KeyCode ) )
			{
				int	decimalAt = txt.IndexOf('.');

				// Blocks a third decimal digit. In "1.25" with the caret at 4, decimalAt is 1 and
				// the length 4 is over 3, so the digit is dropped; digits typed before the point
				// are still accepted.
				if( decimalAt > -1 && txt.Length > decimalAt + 2 && beforeSelStart > decimalAt )
				{
					e.SuppressKeyPress = true;
				}
			}

			base.OnKeyDown( e );
		}

		private bool IsNumber( Keys key )
		{
			return ( (key >= Keys.D0 && key <= Keys.D9) || ((key >= Keys.NumPad0) && (key <= Keys.NumPad9)) );
		}

		private bool IsDecimal( Keys key )
		{
			return key == Keys.Decimal || key == Keys.OemPeriod;
		}

		private bool IsInvalidNumber( Keys key )
		{
			// Matches letters and the keys up to Sleep, the OEM punctuation range and the numpad
			// operators. Backspace, Delete and the arrow keys fall outside these ranges and pass
			// through.
			return ( (key >= Keys.A && key < Keys.Sleep) || (key >= Keys.OemSemicolon && key <= Keys.OemBackslash) || (key >= Keys.Add && key <= Keys.Divide) );
		}

		public event EventHandler ValueChanged;

		protected override void OnTextChanged(EventArgs e)
		{
			if ( this.isValuePropertyChanging )
				return;

			// Any text write outside SetValue is parsed here and raises ValueChanged.
			this.value = Framework.ToDecimal( this.Text );

			this.OnValueChanged( e );
		}

		protected virtual void OnValueChanged( EventArgs e )
		{
			// When the limits are equal, as with both at their default 0, no clamping happens.
			if( this.maxValue != this.minValue )
			{
				if ( this.value > this.maxValue )
					this.value = this.maxValue;

				if ( this.value < this.minValue )
					this.value = this.minValue;
			}

			if ( this.ValueChanged != null )
				ValueChanged( this, e );
		}
	}
}
