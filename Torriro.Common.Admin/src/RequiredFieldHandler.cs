/*
 * Checks that WinForms input controls registered as control/label pairs have been filled in, flags
 * the labels of empty ones, and later restores those labels. A caller adds RequiredFieldPair
 * entries to requiredFields and may call MarkRequiredFields to append asterisks to label text.
 * CheckRequiredFields then applies a per-type emptiness rule to each control, and for empty ones
 * bolds, widens and recolors the label and shows requiredFieldMsg. ClearRequiredFields undoes that
 * styling from values saved in each pair. Both methods raise an event so subscribers can add their
 * own steps.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torriro.Common.Controls;
using System.Drawing;

namespace Torriro.Common.Admin {
    public class RequiredFieldHandler {
        public event EventHandler OnClearRequiredFields;
        public event BoolEventHandler OnCheckRequiredFields;
    
        public Label requiredFieldMsg;
        public List<RequiredFieldPair> requiredFields = new List<RequiredFieldPair>();
        public RequiredFieldHandler() {
            requiredFields = new List<RequiredFieldPair>();
        }
        public void ClearRequiredFields() {
            if (requiredFields == null)
                return;
            foreach (RequiredFieldPair pair in requiredFields) {
                if (pair.RequiredLabel == null)
                    continue;
                // origFont is set by CheckRequiredFields to the label's font from before bolding;
                // if that font was itself bold, it is replaced with a regular copy here.
                if (pair.origFont != null && pair.origFont.Style == FontStyle.Bold)
                    pair.origFont = new Font(pair.origFont, FontStyle.Regular);
                pair.RequiredLabel.Font = pair.origFont;
                pair.RequiredLabel.ForeColor = pair.normalColor;
                pair.RequiredLabel.Width = pair.originalLabelWidth;
                pair.RequiredLabel.Left = pair.originalLabelLeft;
            }
            if (requiredFieldMsg != null)
                requiredFieldMsg.Visible = false;
            if (OnClearRequiredFields != null)
                OnClearRequiredFields(this, EventArgs.Empty);
        }
        public void MarkRequiredFields() {
            foreach (RequiredFieldPair requiredField in requiredFields) {
                Label lbl = requiredField.RequiredLabel;
                if (lbl == null)
                    continue;
                // For "Name:" this gives "Name*:" and for "Name" it gives "Name*"; IndexOf finds
                // the first colon, so "a:b:" becomes "a*:b:". Each call adds another asterisk.
                if (lbl.Text.EndsWith(":"))
                    lbl.Text = lbl.Text.Insert(lbl.Text.IndexOf(":"), "*");
                else
                    lbl.Text = lbl.Text + "*";
            }
        }
    
        /// <summary>
        /// Returns true when any field is empty; otherwise returns the Value left on the args by
        /// OnCheckRequiredFields handlers, which is false when there are none.
        /// </summary>
        public bool CheckRequiredFields() {
            if (requiredFields == null)
                return false;

            bool anyErrors = false;
            Control firstControl = null;
            foreach (RequiredFieldPair fld in requiredFields) {
                //If control is empty
                bool emptyField = false;
                // Branches are tried in order and only the first matching type is tested; a
                // control of none of these types never counts as empty.
                if (fld.RequiredControl is ComboBox) {
                    // With the default minComboSelInx of 0, only no selection (-1) counts as
                    // empty; with 1, picking the first item also counts as empty.
                    if (((ComboBox) fld.RequiredControl).SelectedIndex < fld.minComboSelInx)
                        emptyField = true;
                }
                else if (fld.RequiredControl is WizPriceEdit) {
                    // Only an empty string or exactly "0" counts as empty, so "0.00" passes.
                    if (fld.RequiredControl.Text.Length < 1 || fld.RequiredControl.Text == "0")
                        emptyField = true;
                }
                else if (fld.RequiredControl is WizPriceEdit2) {
                    if (((WizPriceEdit2) fld.RequiredControl).Value == 0)
                        emptyField = true;
                }
                else if (fld.RequiredControl is WizTextBox) {
                    var wc = fld.RequiredControl as WizTextBox;
                    // When the box has autocomplete entries, a value must be picked from them
                    // (SelectedIndex not -1) whatever the typed text; otherwise its text length is
                    // compared with minTextLen.
                    if (wc != null && wc.AutoCompleteCustomSource.Count > 0) {
                        if (wc.SelectedIndex == -1) 
                            emptyField = true;
                    }
                    else if (wc.Text.Length < fld.minTextLen)
                        emptyField = true;
                }
                else if (fld.RequiredControl is TextBox) {
                    if (fld.RequiredControl.Text.Length < fld.minTextLen)
                        emptyField = true;
                }
                else if (fld.RequiredControl is WizUpDown2) {
                    if (((WizUpDown2) fld.RequiredControl).Value == 0)
                        emptyField = true;
                }
                else if (fld.RequiredControl is WizUpDown) {
                    if (((WizUpDown) fld.RequiredControl).Value == 0)
                        emptyField = true;
                }

                if (emptyField) {
                    anyErrors = true;
                    if (fld.RequiredLabel != null) {
                        // Saved so ClearRequiredFields can put the pre-bold font back.
                        fld.origFont = fld.RequiredLabel.Font;

                        fld.RequiredLabel.Font = new Font(fld.RequiredLabel.Font, fld.RequiredLabel.Font.Style | FontStyle.Bold);

                        if (!fld.RequiredLabel.AutoSize) {
                            // Grows the label by 10.5% to make room for bold text, for example 100
                            // pixels becomes 110.5 before Framework.ToInt converts it.
                            float w = 1.105f;

                            int iOrgWidth = fld.RequiredLabel.Width;
                            fld.RequiredLabel.Width = Framework.ToInt(fld.RequiredLabel.Width * w);

                            // Right-aligned labels move left by the full growth so their right
                            // edge stays put, centered ones by half, and left-aligned ones not at
                            // all.
                            switch (fld.RequiredLabel.TextAlign) {
                                case ContentAlignment.TopRight:
                                case ContentAlignment.MiddleRight:
                                case ContentAlignment.BottomRight:
                                    fld.RequiredLabel.Left -= fld.RequiredLabel.Width - iOrgWidth;
                                    break;
                                case ContentAlignment.TopCenter:
                                case ContentAlignment.MiddleCenter:
                                case ContentAlignment.BottomCenter:
                                    fld.RequiredLabel.Left -= (fld.RequiredLabel.Width - iOrgWidth) / 2;
                                    break;
                            }
                        }
                        fld.RequiredLabel.ForeColor = fld.highlightColor;
                    }
                }
            }
            // On errors the method returns true without raising OnCheckRequiredFields.
            if (anyErrors) {
                if (requiredFieldMsg != null)
                    requiredFieldMsg.Visible = true;

                if (firstControl != null)
                    firstControl.Focus();

                return true;
            }
            var args = new BoolEventArgs(false);
            if (OnCheckRequiredFields != null)
                OnCheckRequiredFields(this, args);
            return args.Value;
        }
    }

    /// <summary>
    /// Holds one required control, its optional label, the emptiness thresholds, the colors, and
    /// the label geometry that ClearRequiredFields restores.
    /// </summary>
    public class RequiredFieldPair {
        public int minComboSelInx;
        public Font origFont;
        public int minTextLen = 1;
        private Control requiredControl;
        private Label requiredLabel;
        /// <summary>
        /// Stays -1 when the pair is built without a label.
        /// </summary>
        public int originalLabelWidth = -1;
        public int originalLabelLeft = -1;

        public Color highlightColor = Color.Red;
        public Color normalColor = Color.Black;

        public Control RequiredControl {
            get { return requiredControl; }
            set { requiredControl = value; }
        }
        public Label RequiredLabel {
            get { return requiredLabel; }
            set { requiredLabel = value; }
        }
        public RequiredFieldPair(Control control, Label label) {
            requiredControl = control;
            requiredLabel = label;
            if (label != null) {
                // Captured once here, before any highlighting changes the label's size or
                // position.
                originalLabelWidth = label.Width;
                originalLabelLeft = label.Left;
            }
        }
        /// <summary>
        /// Sets the lowest selected index that counts as filled for this combo box.
        /// </summary>
        public RequiredFieldPair(ComboBox comboBox, Label label, int minimumSelectedIndex) 
            : this(comboBox, label) {
            minComboSelInx = minimumSelectedIndex;
        }
    }
}
