using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common.Controls;

namespace Torriro.Common.Controls
{
    /// <summary>
    /// A simple WizTextBox is essentially a colorized TextBox except for the following:
    /// <list type="bullet">
    /// <item>
    /// <description>
    /// Highlight and select text on focus unless the user had set focus without realizing it.
    /// </description>
    /// </item>
    /// <item>
    /// <description>
    /// Additional data storage for keeping tag data separate from control Tag property consumption.
    /// </description>
    /// </item>
    /// </list>
    /// </summary>
    public class WizTextBox : TextBox
    {
        /// <summary>
        /// Set on each enter and cleared on the first mouse-up, so a click selects the whole text
        /// only once per focus visit.
        /// </summary>
        private bool doFocusSelect = true;
        private bool firstTimeEnter = true;
        private Color highlightColor = Color.LemonChiffon;
        private int selectedIndex = -1;
        private bool internalTextChange;
        private bool allowNonIndexedText;
        private object dataStorage;
        private string cueText;

        /// <exclude/>
        public bool FirstTimeEnter
        {
            set
            {
                this.firstTimeEnter = value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public WizTextBox()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Background color used while the control has focus.
        /// </summary>
        public Color HighlightColor
        {
            get
            {
                return this.highlightColor;
            }
            set
            {
                this.highlightColor = value;
            }
        }

        /// <exclude/>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                // Re-applies the hint whenever the text is cleared, so the banner can show again
                // on an empty box.
                if (string.IsNullOrEmpty(value))
                {
                    UpdateCueText();
                }
            }
        }

        /// <exclude/>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            if (!this.ReadOnly && this.Enabled)
            {
                // The first enter never selects all text; from the second enter on, the next
                // mouse-up selects it.
                doFocusSelect = !this.firstTimeEnter;
                BackColor = this.highlightColor;
            }

            // Cleared even when read-only or disabled, so a later enter is never treated as the
            // first one.
            this.firstTimeEnter = false;
        }

        /// <exclude/>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);

            if (!this.ReadOnly && this.Enabled)
            {
                // Inside a touch-style WizUpDown2 the box blends into its parent rather than
                // showing the window color.
                if (this.Parent != null && this.Parent is WizUpDown2 && ((WizUpDown2)(this.Parent)).Style == WizUpDown2.WizUpDown2Style.Touch)
                {
                    this.BackColor = this.Parent.BackColor;
                }
                else
                {
                    BackColor = SystemColors.Window;
                }
            }
            else
            {
                BackColor = SystemColors.Control;
            }
        }

        /// <exclude/>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            if (!this.ReadOnly)
            {
                if (doFocusSelect) this.Select(0, this.Text.Length);
            }
            // Cleared whether or not the box is read-only, so later clicks place the caret
            // normally.
            this.doFocusSelect = false;
        }

        /// <exclude/>
        protected override void OnReadOnlyChanged(EventArgs e)
        {
            base.OnReadOnlyChanged(e);

            BackColor = this.ReadOnly ? SystemColors.Control : SystemColors.Window;
        }

        /// <exclude/>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            BackColor = this.Enabled ? SystemColors.Window : SystemColors.Control;
        }

        /// <summary>
        /// Allows developers to set text programmatically by specifying an index into the <see cref="AutoCompleteCustomSource"/> collection.
        /// If an invalid value or no value is specified, and <see cref="AllowNonIndexedText"/> is false,
        /// the text box is cleared.  If <see cref="AllowNonIndexedText"/> is true, then the TextBox value
        /// is left as-is.
        /// </summary>
        /// <value>The index of the string within the <see cref="AutoCompleteCustomSource"/> collection.</value>
        public int SelectedIndex
        {
            get
            {
                return this.selectedIndex;
            }
            set
            {
                this.selectedIndex = value;
                // Set before Text changes so that OnTextChanged hides the TextChanged events this
                // setter causes.
                this.internalTextChange = true;
                // Out-of-range values fold to -1: with three entries, an index of 3 or -5 both
                // become -1.
                if (this.selectedIndex <= -1 || this.AutoCompleteCustomSource.Count == 0 ||
                    value >= this.AutoCompleteCustomSource.Count)
                {
                    this.selectedIndex = -1;
                    if (!this.allowNonIndexedText)
                    {
                        this.Text = string.Empty;
                    }
                }
                else
                {
                    this.Text = this.AutoCompleteCustomSource[this.selectedIndex];
                }
                this.internalTextChange = false;
                // Raised on every assignment, even when the value is unchanged or was folded to
                // -1.
                this.OnSelectedIndexChanged();
            }
        }


        /// <summary>
        /// Reports when <see cref="SelectedIndex"/> changes for this object.
        /// </summary>
        public event EventHandler SelectedIndexChanged;


        private void OnSelectedIndexChanged()
        {
            if (this.SelectedIndexChanged != null)
            {
                this.SelectedIndexChanged(this, new EventArgs());
            }
        }

        /// <exclude/>
        protected override void OnTextChanged(EventArgs e)
        {
            //if an internal change is made to the text, hide the event
            if (!this.internalTextChange)
            {
                // TextChanged is passed on only for changes not made through SelectedIndex;
                // SelectedIndexChanged reports those.
                base.OnTextChanged(e);
            }
        }

        /// <summary>
        /// Controls if this object can support non index based text.  If set to true and <see cref="SelectedIndex"/> is used to set text,
        /// it will fall back to raw text which is NOT in the <see cref="AutoCompleteCustomSource"/> collection.  If false,
        /// this object will ignore any setting via `SelectedIndex` and fallback to blank text.
        /// </summary>
        public bool AllowNonIndexedText
        {
            get
            {
                return this.allowNonIndexedText;
            }
            set
            {
                this.allowNonIndexedText = value;
            }
        }


        /// <summary>
        /// Allows developers to set storage on this object without using the ToolTip property or relying on form level Tags.
        /// </summary>

        [EditorBrowsable(EditorBrowsableState.Never)]
        public object DataStorage
        {
            get { return this.dataStorage; }
            set { this.dataStorage = value; }
        }

        /// <summary>
        /// Sets CueText display and cache for this object
        /// </summary>
        public string CueText
        {
            get
            {
                return this.cueText;
            }
            set
            {
                this.cueText = value;
                UpdateCueText();
            }
        }

        private void UpdateCueText()
        {
            // A null or empty hint clears any banner set before rather than leaving it in place.
            if (string.IsNullOrEmpty(cueText))
            {
                CueProvider.ClearCue(this);
                return;
            }
            CueProvider.SetCue(this, cueText);
        }

        #region Common Code
        /// <exclude/>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

    }
}
