/*
 * Numeric spin box built on UpDownBase that holds a double clamped between a minimum and a
 * maximum, optionally truncated to whole numbers. Typed text is filtered key by key, so it can
 * hold decimals or fractions such as "2 3/4". The text is parsed back into the value only when
 * Value is read, a spin button is used, focus leaves, or UpdateValue is called. Plain spins move
 * by Increment; with Ctrl held they move to the next multiple of CtrlIncrement. BeginInit and
 * EndInit drive a counter that turns off clamping and text refresh while properties are set in
 * bulk, and the back colour follows read-only, enabled and focus state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Torriro.Common.Controls
{
    [DefaultEvent("ValueChanged")]
    [DefaultProperty("Value")]
    public class WizUpDown : UpDownBase, System.ComponentModel.ISupportInitialize
    {
        #region constructors
        public WizUpDown()
        {
            // Start outside any BeginInit/EndInit block, accepting fractions, with range 0 to
            // 1,000,000, plain step 0.0625 and Ctrl step 0.25.
            suppress_validation = 0;
            integerOnly = false;
            ctrlincrement = 0.25;
            increment = 0.0625;
            maximum = 1000000;
            minimum = 0;
        }
        #endregion

        /// <summary>
        /// Set on entering the control so that the first mouse-up afterwards selects the text;
        /// later clicks place the caret normally.
        /// </summary>
        bool bDoFocus = true;

        #region Internal methods
        /// <summary>
        /// Cast truncates toward zero: 2.7 gives 2 and -2.7 gives -2.
        /// </summary>
        private double ConvertToIntValue(double dblValue)
        {
            return (int)dblValue;
        }
        #endregion

        #region Properties
        /// <summary>
        /// If true (default value is false) then the values are converted to
        /// integer while reading and writing
        /// </summary>
        [DefaultValue(false)]
        public bool IntegerOnly
        {
            get { return integerOnly; }

            set
            {
                integerOnly = value;
                // A fractional step is raised to 1 when integer mode is turned on; CtrlIncrement
                // is left as it is.
                if (integerOnly && this.increment < 1)
                    this.increment = 1;
            }
        }
        /// <summary>
        /// Gets or sets the step used while the Ctrl key is held.
        /// The default is 0.25.
        /// </summary>
        [DefaultValue(0.25)]
        public double CtrlIncrement
        {
            get { return ctrlincrement; }

            set
            {
                // Zero is accepted here; only negative steps are rejected.
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("value", value, "NumericUpDown ctrl increment cannot be negative");
                }
                ctrlincrement = value;
            }
        }
        /// <summary>
        /// Gets or sets the step of the increment.
        /// The default is 0.0625.
        /// </summary>
        [DefaultValue(0.0625)]
        public double Increment
        {
            get { return increment; }

            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("value", value, "NumericUpDown increment cannot be negative");
                }
                increment = value;
            }
        }
        /// <summary>Gets or sets the Maxumum value.</summary>
        /// <remarks>Gets or sets the Maxumum value.</remarks>
        [RefreshProperties(RefreshProperties.All)]
        public double Maximum
        {
            get { return maximum; }

            set
            {
                // Writes the fields directly, so a lowered maximum can pull Minimum and the
                // current value down without raising ValueChanged or refreshing the text. Example:
                // range 0 to 100 with value 80, set Maximum to 50, and value becomes 50.
                maximum = value;
                if (minimum > maximum)
                    minimum = maximum;
                if (this.value > maximum)
                    this.value = maximum;
            }
        }
        /// <summary>Gets or sets the Minimum value.</summary>
        /// <remarks>Gets or sets the Minimum value.</remarks>
        [RefreshProperties(RefreshProperties.All)]
        public double Minimum
        {
            get { return minimum; }

            set
            {
                // Mirror of Maximum: raising the minimum drags the maximum and the current value
                // up to it, again without events or a text refresh.
                minimum = value;
                if (maximum < minimum)
                    maximum = minimum;
                if (this.value < minimum)
                    this.value = minimum;
            }
        }
        /// <summary>
        /// Gets the text shown in the edit box.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [Bindable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public string Text
        {
            // Read-only view of the edit box text; it hides the inherited settable Text, and the
            // displayed text is set only through UpdateEditText.
            get { return base.Text; }
        }
        /// <summary>
        /// Gets or sets the controls value.
        /// </summary>
        [Bindable(true)]
        public double Value
        {
            get
            {
                // The user might have typed something in the textbox -- always prefer that.
                if (UserEdit)
                    ParseEditText();
                // Reading may therefore raise ValueChanged, from inside ParseEditText.
                return value;
            }
            set
            {
                // Outside an init block the value is clamped and then truncated in integer mode.
                // Example: range 0 to 10 in integer mode, 12.9 becomes 10 and 3.7 becomes 3.
                // Inside a block it is stored as given and checked later.
                if (suppress_validation <= 0)
                {
                    if (value < minimum)
                        this.value = minimum;
                    else if (value > maximum)
                        this.value = maximum;
                    else
                        this.value = value;

                    if (integerOnly)
                        this.value = ConvertToIntValue(this.value);
                }
                else
                    this.value = value;

                // Raised on every assignment, even if the number is unchanged; the text refresh
                // that follows is skipped inside an init block.
                OnValueChanged(EventArgs.Empty);
                UpdateEditText();
            }
        }
        /// <summary>
        /// Gets or sets whether the control is read-only and colours it accordingly.
        /// </summary>
        public new bool ReadOnly
        {
            get { return base.ReadOnly; }
            set
            {
                // Colours: control grey when read-only, LemonChiffon when editable and focused,
                // window colour otherwise.
                base.ReadOnly = value;
                if (value)
                {
                    BackColor = System.Drawing.SystemColors.Control;
                    return;
                }
                if (Focused)
                {
                    BackColor = System.Drawing.Color.LemonChiffon;
                    return;
                }
                BackColor = System.Drawing.SystemColors.Window;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Counts nesting, so only the matching outermost EndInit re-enables validation and the
        /// text refresh.
        /// </summary>
        public void BeginInit()
        {
            suppress_validation++;
        }
        /// <summary>
        /// Pending typed text is parsed first, so the step starts from what the user sees.
        /// </summary>
        public override void DownButton()
        {
            if (ReadOnly)
                return;
            if (UserEdit)
                // the user might wants to use the up/down-buttons to alter her input
                ParseEditText();
            if ((ModifierKeys & Keys.Control) != 0)
            {
                // With Ctrl held the value snaps down to a multiple of CtrlIncrement.
                // Math.Floor(value / ctrlincrement) counts whole steps at or below the value.
                int i = Framework.ToInt(Math.Floor(value / ctrlincrement));
                // A zero IEEE remainder means the value is already on a multiple, so it moves one
                // full step lower; otherwise it drops to the multiple just below. With step 0.25:
                // 1.0 goes to 0.75, and 1.1 (remainder 0.1) goes to 1.0. Both are kept at or above
                // the minimum.
                if (Math.IEEERemainder(value, ctrlincrement) == 0.0)
                    Value = Math.Max(minimum, (i - 1) * ctrlincrement);
                else
                    Value = Math.Max(minimum, i * ctrlincrement);
            }
            else
                Value = Math.Max(minimum, value - increment);

            // Raised after Value has been assigned, and suppressed when read-only.
            OnSpinButtonClick(EventArgs.Empty);
        }

        public void EndInit()
        {
            // At the outermost EndInit the text is refreshed from the stored value.
            suppress_validation--;
            if (suppress_validation == 0)
                UpdateEditText();
        }

        public override string ToString()
        {
            return string.Format("{0}: value {1} in range [{2}, {3}]", base.ToString(), this.value, minimum, maximum);
        }

        public override void UpButton()
        {
            if (ReadOnly)
                return;
            if (UserEdit)
                // the user might wants to use the up/down-buttons to alter her input
                ParseEditText();
            if ((ModifierKeys & Keys.Control) != 0)
            {
                // Ceiling finds the multiple at or above the value. Exact multiples go one step
                // higher: with step 0.25, 1.0 becomes 1.25, and 1.1 also becomes 1.25. In integer
                // mode the target is rounded up: 1 gives 1.25, which becomes 2. The result is kept
                // at or below the maximum.
                int i = Framework.ToInt(Math.Ceiling(value / ctrlincrement));
                if (Math.IEEERemainder(value, ctrlincrement) == 0.0)
                    Value = Math.Min(maximum, integerOnly ? Math.Ceiling((i + 1) * ctrlincrement) : (i + 1) * ctrlincrement);
                else
                    Value = Math.Min(maximum, integerOnly ? Math.Ceiling(i * ctrlincrement) : i * ctrlincrement);
            }
            else
                Value = Math.Min(maximum, value + increment);

            OnSpinButtonClick(EventArgs.Empty);
        }
        #endregion

        #region Overrides
        protected override void OnEnter(System.EventArgs e)
        {
            base.OnEnter(e);
            // Re-arms the select-on-click behaviour for this focus visit.
            bDoFocus = true;
            if (!ReadOnly && Enabled)
            {
                BackColor = System.Drawing.Color.LemonChiffon;
                // Selecting from 0 with length 100 selects the text when it is entered.
                Select(0, 100);
            }
        }

        protected override void OnLeave(System.EventArgs e)
        {
            base.OnLeave(e);
            if (!ReadOnly && Enabled)
                BackColor = System.Drawing.SystemColors.Window;
            else
                BackColor = System.Drawing.SystemColors.Control;
            // Leaving commits the typed text and rewrites it in canonical form.
            ValidateEditText();
        }



        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Same colour rules as the ReadOnly setter, applied when the enabled state changes.
            if (Enabled && (Focused))
                BackColor = System.Drawing.Color.LemonChiffon;
            else
                if (!ReadOnly && Enabled)
                BackColor = System.Drawing.SystemColors.Window;
            else
                BackColor = System.Drawing.SystemColors.Control;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            // Only the first mouse-up after entering selects the text; bDoFocus is cleared so
            // later clicks do not.
            if (!ReadOnly && (bDoFocus))
            {
                Select(0, 100);
            }
            bDoFocus = false;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Ctrl+Up and Ctrl+Down go to the spin methods, which still see Ctrl held and so take
            // the CtrlIncrement path. Every other Ctrl combination is dropped without reaching the
            // base handler.
            if (e.Control)
            {
                if (e.KeyCode == Keys.Up)
                    UpButton();
                else if (e.KeyCode == Keys.Down)
                    DownButton();
            }
            else
                base.OnKeyDown(e);
        }

        protected override void OnTextBoxKeyPress(object source, KeyPressEventArgs e)
        {
            // if the key event contains a Ctrl, Alt or whatsoever modifier, we're not
            // interested.

            // user want to use the ctrl+UP / CTRL+DOWN shortcut -- don't filter
            // that string!
            if ((ModifierKeys & (Keys)(int)~Keys.Shift) != 0)
                return;
            // Any modifier other than Shift returns before filtering, which also skips the base
            // key-press handler.
            string sDecimal = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            // First filter: backspace, digits and '-' always pass. Outside integer mode a slash, a
            // space and the culture's decimal separator also pass; every other character is
            // swallowed.
            string sAccepted = integerOnly ? "\b0123456789-" : "\b0123456789-/ "  + sDecimal;
            string sText = Text.TrimStart(' ');
            
            if (sAccepted.IndexOf(e.KeyChar) < 0)
                e.Handled = true;
            else
            {
                // Second filter: the decimal separator, negative sign, slash and space may each
                // appear only once in the text. A decimal and a slash exclude each other, and a
                // space is refused once either is present. So "1 3/4" can be typed, but "1.5/2"
                // cannot.
                sAccepted = sDecimal + NumberFormatInfo.CurrentInfo.NegativeSign + "/ ";

                if (sAccepted.IndexOf(e.KeyChar) >= 0
                  && sText.IndexOf(e.KeyChar) >= 0)
                    e.Handled = true;
                else if (e.KeyChar.ToString() == sDecimal && (sText.IndexOf('/') >= 0))
                    e.Handled = true;
                else if (e.KeyChar == '/' && (sText.IndexOf(sDecimal) >= 0))
                    e.Handled = true;
                else if (e.KeyChar == ' ')
                {
                    if (sText.IndexOf(sDecimal) >= 0 
                        || sText.IndexOf('/') >= 0)
                        e.Handled = true;
                }
            }
            // The base handler still runs after the key has been accepted or marked handled.
            base.OnTextBoxKeyPress(source, e);
        }
        
        protected override void OnPaint(PaintEventArgs e)
        {
            // Both paint paths fill with BackColor so the focus and read-only colours cover the
            // whole control.
            e.Graphics.FillRectangle(new SolidBrush(BackColor), ClientRectangle);
            base.OnPaint(e);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            e.Graphics.FillRectangle(new SolidBrush(BackColor), ClientRectangle);
        }

        /// <summary>
        /// ValueChanged is not raised while the control is read-only.
        /// </summary>
        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ReadOnly)
                return;
            if (ValueChanged != null)
                ValueChanged(this, e);
        }
        protected virtual void OnSpinButtonClick(EventArgs e)
        {
            if (ReadOnly)
                return;
            if (SpinButtonClick != null)
                SpinButtonClick(this, e);
        }
        protected void ParseEditText()
        {
            // UserEdit is cleared first, so a ValueChanged handler that reads Value does not start
            // a second parse.
            UserEdit = false;
            double retvalue = value;


            try
            {
                // Group separators are stripped and blank text counts as 0.
                string valueString = Text.Replace(NumberFormatInfo.CurrentInfo.NumberGroupSeparator, "").Trim();
                if (valueString.Length < 1)
                    valueString = "0";
                int i = valueString.IndexOf('/');
                // A slash after the first character means a fraction, optionally with a whole part
                // before the first space. Example: "2 3/4" gives 2 + 0.75 = 2.75, "-2 3/4" gives
                // -2 - 0.75 = -2.75 because the fraction takes the whole part's sign, and "3/4"
                // gives 0.75.
                if (i > 0)
                {
                    string strDenom = "";
                    string strNum = "";
                    string strInt = "0";
                    int j = valueString.IndexOf(' ');
                    if (j >= 0)
                    {
                        strInt = valueString.Substring(0, j);
                        valueString = valueString.Substring(j + 1);
                    }
                    i = valueString.IndexOf('/');
                    strDenom = valueString.Substring(i + 1);
                    strNum = valueString.Substring(0, i);
                    value = Framework.ToDouble(strInt) + (strInt.StartsWith(NumberFormatInfo.CurrentInfo.NegativeSign) ? -1 : 1) * (Framework.ToDouble(strNum) / Framework.ToDouble(strDenom));
                }
                else
                    value = Framework.ToDouble(valueString);
                // Clamped but not truncated here; in integer mode the whole number appears only
                // when UpdateEditText formats the text.
                if (value < minimum)
                    value = minimum;
                if (value > maximum)
                    value = maximum;

                // Compared with the value before parsing, so ValueChanged fires only on a real
                // change. If parsing throws, the catch leaves the previous value.
                if (value != retvalue)
                    OnValueChanged(EventArgs.Empty);
            }
            catch { }

        }
        protected override void UpdateEditText()
        {
            // if someone is inside a Begin- [...] End-Init block, we won't update, since it might be, that she sets Minimum, Maximum and Value properties
            // (and would see some irritating value corrections in the TextBox until all properties are set)
            if (suppress_validation > 0)
                return;

            // If the user has altered the content of the edit box, then the Value might get accessed when updating the buddy text.
            if (UserEdit)
                ParseEditText();

            // ChangingText tells UpDownBase that the coming text change comes from code, so it is
            // not flagged as a user edit.
            ChangingText = true;
            // Integer mode shows the truncated number; otherwise up to four decimals are shown, so
            // 0.0625 stays "0.0625", 1/3 shows "0.3333" and 2 shows "2".
            if (integerOnly)
                base.Text = ConvertToIntValue(value).ToString();
            else
                base.Text = value.ToString("0.####");
        }

        /// <summary>
        /// Parse first so pending typed text is committed before the text is rewritten from the
        /// value.
        /// </summary>
        protected override void ValidateEditText()
        {
            ParseEditText();
            UpdateEditText();
        }
        #endregion

        #region Public Events
        /// <summary>
        /// Subscribe to this event, to recieve notifications whenever the Value changes.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Subscribe to this event, to recieve notifications whenever the spinner buttons were clicked.
        /// </summary>
        public event EventHandler SpinButtonClick;
        #endregion

        #region Public Methods
        /// <summary>
        /// Public way to commit whatever the user has typed, e.g. before reading several
        /// properties.
        /// </summary>
        public void UpdateValue()
        {
            ValidateEditText();
        }
        #endregion

        #region Local declarations
        /// <summary>
        /// Nesting depth of BeginInit/EndInit; above zero, Value stores assignments unclamped and
        /// UpdateEditText does nothing.
        /// </summary>
        private int suppress_validation;

        private bool integerOnly;
        private double increment;
        private double ctrlincrement;
        private double maximum;
        private double minimum;
        

        /// <summary>
        /// Backing value. Range setters and ParseEditText write it directly, without going through
        /// the Value setter.
        /// </summary>
        private double value;
        #endregion
    }
}
