/*
 * Lets the user edit a number as a string and mirrors each change into a target control. The
 * overload that takes a control reads that control's current value, places the keypad on the
 * control's form, and then calls the float overload, which stores the original value, shows the
 * keypad and raises KeypadShown. Each button handler edits valueString and then calls
 * UpdateValueDisplay. Enter writes the result back to the control, while Esc restores the original
 * value. DoHide starts a timer whose tick hides the keypad and raises KeypadHidden.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Controls;

namespace WizTouchTest
{
    public partial class ucKeypad : UserControl
    {
        /// <summary>
        /// The digits typed so far. The exact text "0" counts as empty, so the next digit replaces
        /// it instead of being appended.
        /// </summary>
        private string valueString = "0";
        private string decimalChar = ".";
        private bool integerOnly;

        #region Public Members
        /// <summary>
        /// Captured by InitializeKeypad so that Esc can put the starting value back.
        /// </summary>
        private float originalValue;
        public float OriginalValue
        {
            get { return originalValue; }
        }

        private float floatIncrement = 0.0625f;
        public float FloatIncrement
        {
            get { return floatIncrement; }
            set { floatIncrement = value; }
        }

        private float integerIncrement = 1.0f;
        public float IntegerIncrement
        {
            get { return integerIncrement; }
            set { integerIncrement = value; }
        }

        /// <summary>
        /// The step used by the ▲ and ▼ buttons, chosen by integerOnly. For example, in float mode
        /// "1" plus 0.0625 becomes "1.0625"; in integer mode "3" minus 1 becomes "2".
        /// </summary>
        public float Increment
        {
            get
            {
                if (!integerOnly)
                    return FloatIncrement;
                else
                    return IntegerIncrement;
            }
        }

        private int upperBounds = 32;
        public int UpperBounds
        {
            get { return this.upperBounds; }
            set { this.upperBounds = value; }
        }
        #endregion

        #region Events

        public event EventHandler KeypadHidden;
        private void OnKeypadHidden()
        {
            if (KeypadHidden != null)
                KeypadHidden(this, EventArgs.Empty);
        }

        public event EventHandler KeypadShown;
        private void OnKeypadShown()
        {
            if (KeypadShown != null)
                KeypadShown(this, EventArgs.Empty);
        }

        #endregion

        #region Property Helpers

        private bool IsZero
        {
            get
            {
                return valueString == "0";
            }
        }

        /// <summary>
        /// True only when the target is a WizPriceEdit2 whose whole text is selected. In that case
        /// the next digit or decimal point replaces the value rather than extending it.
        /// </summary>
        private bool IsControlSelectAll
        {
            get
            {
                if (control == null)
                {
                    return false;
                }

                if (control is WizPriceEdit2)
                {
                    WizPriceEdit2 ctl = control as WizPriceEdit2;
                    return ctl.SelectionLength == ctl.Text.Length;
                }

                return false;
            }
        }

        #endregion

        #region Constructors & Initializations

        public ucKeypad()
        {
            InitializeComponent();
        }

        public ucKeypad(Control control, string title, bool integerOnly)
        {
            InitializeComponent();

            InitializeKeypad(control, title, integerOnly);

            this.DoubleBuffered = true;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// UpdateValueDisplay runs before integerOnly is assigned, but SetupLayoutForInteger must
        /// run after it, because it reads the flag to enable or disable the decimal key.
        /// </summary>
        public void InitializeKeypad(float value, string title, bool integerOnly)
        {
            this.originalValue = value;
            this.valueString = value.ToString();
            UpdateValueDisplay();
            this.integerOnly = integerOnly;
            SetupLayoutForInteger();

            this.Show();
            OnKeypadShown();
        }

        private Control control;
        /// <summary>
        /// Reads the starting value from a WizPriceEdit2 or a TextBox and falls back to 0 for any
        /// other control or for null. A null control skips the placement steps, and later updates
        /// then have no target.
        /// </summary>
        public void InitializeKeypad(Control control, string title, bool integerOnly)
        {
            this.control = control;

            float value = 0.0f;
            if (control != null)
            {
                if (control is WizPriceEdit2)
                {
                    WizPriceEdit2 wpe = control as WizPriceEdit2;
                    if (wpe != null)
                        value = wpe.Value.ToFloat();
                }
                else if (control is TextBox)
                {
                    TextBox wtb = control as TextBox;
                    if (wtb != null)
                        value = wtb.Text.ToFloat();
                }
                // Reparenting to the control's form and moving to (0, 0) makes the keypad overlay
                // the form's top-left corner.
                this.Parent = control.FindForm();
                this.BringToFront();
                this.Location = new Point(0, 0);
            }

            InitializeKeypad(value, title, integerOnly);
        }

        private void SetupLayoutForInteger()
        {
            btnDecimal.Enabled = !integerOnly;
        }

        private void UpdateValueDisplay()
        {
            if (control == null)
                return;

            if (control is WizPriceEdit2)
            {
                ((WizPriceEdit2)(control)).Text = valueString;
            }
            else if (control is WizTextBox)
            {
                ((WizTextBox)(control)).Text = valueString;
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Hides immediately and reverts the control's text to the original value. KeypadHidden is
        /// not raised here; only the timer tick raises it.
        /// </summary>
        private void btnEsc_Click(object sender, EventArgs e)
        {
            this.Hide();

            valueString = originalValue.ToString();
            UpdateValueDisplay();

            if (control != null)
            {
                if (control.Parent.CanFocus)
                    control.Parent.Focus();
            }
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            this.Hide();

            this.UpdateControl();
        }

        /// <summary>
        /// A WizPriceEdit2 receives the parsed decimal, while a TextBox receives the raw string.
        /// Focus then moves to the control's parent.
        /// </summary>
        private void UpdateControl()
        {
            if (control == null)
                return;

            if (control is WizPriceEdit2)
            {
                ((WizPriceEdit2)(control)).Value = valueString.ToDecimal();
            }
            else if (control is TextBox)
            {
                ((TextBox)(control)).Text = valueString;
            }

            if (control.Parent.CanFocus)
            {
                control.Parent.Focus();
            }
        }

        private void btnMinus_Click(object sender, EventArgs e)
        {
            float val = valueString.ToFloat() - Increment;
            valueString = val.ToString();
            UpdateValueDisplay();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            float val = valueString.ToFloat() + Increment;
            valueString = val.ToString();
            UpdateValueDisplay();
        }

        /// <summary>
        /// Each digit button carries its character in Tag. Trace: from "0", pressing 7 gives "7"
        /// and then pressing 5 gives "75".
        /// </summary>
        private void btnNumber_Click(object sender, EventArgs e)
        {
            WizButton button = sender as WizButton;
            if (button == null)
                return;

            string val = (string)button.Tag;
            if (String.IsNullOrEmpty(val))
                return;

            if (IsZero)
                valueString = val;
            else if (IsControlSelectAll)
                valueString = val;
            else
                valueString += val;

            // Reached when "." is pressed on an empty or fully selected entry. It becomes "0." so
            // the string still parses as a number.
            if (valueString == ".")
                valueString = "0.";

            // Clears the selection once the first key replaces the text, so later digits append.
            UnSelectAllControl();
            UpdateValueDisplay();
        }

        private void UnSelectAllControl()
        {
            if (control == null)
                return;

            if (control is WizPriceEdit2)
            {
                WizPriceEdit2 wpe = (control as WizPriceEdit2);
                wpe.SelectionLength = 0;
            }
        }

        /// <summary>
        /// A second decimal point is ignored unless the whole text is selected, in which case it
        /// starts a fresh "0.".
        /// </summary>
        private void btnDecimal_Click(object sender, EventArgs e)
        {
            if (valueString.Contains(decimalChar))
            {
                if (!IsControlSelectAll)
                    return;
            }
            btnNumber_Click(sender, e);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            valueString = "0";
            UpdateValueDisplay();
        }

        /// <summary>
        /// Zero stays unsigned. Otherwise a leading minus is toggled: "12" becomes "-12" and back
        /// again.
        /// </summary>
        private void btnPlusMinus_Click(object sender, EventArgs e)
        {
            if (IsZero || valueString.Length < 1)
                return;

            if (valueString[0] == '-')
                valueString = valueString.TrimStart('-');
            else
                valueString = "-" + valueString;

            UpdateValueDisplay();
        }

        /// <summary>
        /// Removes the last character. A single character falls back to "0", so "7" becomes "0",
        /// while "12" becomes "1".
        /// </summary>
        private void btnBksp_Click(object sender, EventArgs e)
        {
            if (valueString.Length <= 1)
                valueString = "0";
            else
                valueString = valueString.Remove(valueString.Length - 1);

            UpdateValueDisplay();
        }

        /// <summary>
        /// Hides after the timer interval rather than at once. Calling CancelHide before the tick
        /// keeps the keypad visible.
        /// </summary>
        public void DoHide()
        {
            timerHide.Enabled = true;
        }

        public void CancelHide()
        {
            timerHide.Enabled = false;
        }

        private void timerHide_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes it fire only once for each DoHide call.
            timerHide.Enabled = false;
            this.Hide();

            OnKeypadHidden();
        }
        #endregion
    }
}
