/*
 * Edits the outside-cut settings of a shared ZoneState through two toggles and three combo boxes.
 * The constructor copies state into the controls, and Success copies them back. The change
 * handlers keep the controls consistent with each other: picking a pattern, a trim mode or a
 * toggle can switch the cut mode, and picking a mode can switch the toggles. A single isLoading
 * flag makes handlers skip the changes they cause themselves, so the order in which they set
 * values decides which side effects happen.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Torriro.CutEngine.Business;
using Torriro.Designer.UI;
using Torriro.Common.Controls;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.UI;

namespace Torriro.Designer.CutPreview
{
    public partial class frmAdvancedOutside : PushToCutForm
    {
        /// <summary>
        /// Read by the constructor and written only by Success, so Cancel leaves the caller's
        /// object unchanged.
        /// </summary>
        ZoneState state;
        /// <summary>
        /// Guard flag: while it is true, the SelectedIndexChanged and toggle-click handlers return
        /// at once.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// The last mode other than Off, used when something turns the cut back on from Off; it
        /// stays SharedEdge unless the state or the user picks another mode.
        /// </summary>
        private OutsideCutMode lastOutsideMode = OutsideCutMode.SharedEdge;

        public frmAdvancedOutside(ZoneState state)
        {
            this.state = state;

            InitializeComponent();
            // Must run after InitializeComponent and before any SelectedIndex is set, because it
            // clears and refills the item lists, which would drop a selection made earlier.
            LoadCaptions();

            // Keeps the programmatic selections below from running the handlers' side effects,
            // such as forcing toggles on.
            isLoading = true;

            this.toggleCutOutside.TabDown = state.CutOutside;
            this.toggleOutside90.TabDown = state.NinetyOutside;

            // Only this hardware flavor lets the user choose a pattern. Elsewhere Stairstep is
            // shown and the combo is locked, matching what Success stores.
            if (ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.DCL300Laser)
            {
                // Enum values are used directly as item indices, so each enum's order must match
                // its combo's item order.
                this.cbPattern.SelectedIndex = (int)state.OutsidePattern;
            }
            else
            {
                this.cbPattern.SelectedIndex = (int)OutsideCutPattern.Stairstep;
                this.cbPattern.Enabled = false;
            }

            this.cbTrim.SelectedIndex = (int)state.OutsideTrim;

            this.cbMode.SelectedIndex = (int)state.OutsideMode;
            if (state.OutsideMode != OutsideCutMode.Off)
            {
                this.lastOutsideMode = state.OutsideMode;
            }

            isLoading = false;
        }

        private void LoadCaptions()
        {
            this.Text = Localization.GetLocaleString(17828);
            this.pnlMain.Caption = Localization.GetLocaleString(17829) + ":";

            this.lblCutMode.Text = Localization.GetLocaleString(17822) + ":";
            this.lblCutPattern.Text = Localization.GetLocaleString(17823) + ":";
            this.lblTrimMode.Text = Localization.GetLocaleString(17824) + ":";

            this.btnCancel.Text = Localization.GetLocaleString(Localization.iCancel);
            this.btnOK.Text = Localization.GetLocaleString(Localization.iOK);

            // Each list must keep the order of its enum: mode is Off, SharedEdge, Full,
            // AsDesigned; trim is four entries starting with Off.
            this.cbMode.Items.Clear();
            this.cbMode.Items.Add(Localization.GetLocaleString(5054));
            this.cbMode.Items.Add(Localization.GetLocaleString(18470));
            this.cbMode.Items.Add(Localization.GetLocaleString(18471));
            this.cbMode.Items.Add(Localization.GetLocaleString(18472));

            this.cbPattern.Items.Clear();
            this.cbPattern.Items.Add(Localization.GetLocaleString(18473));
            this.cbPattern.Items.Add(Localization.GetLocaleString(18474));
            this.cbPattern.Items.Add(Localization.GetLocaleString(18475));

            this.cbTrim.Items.Clear();
            this.cbTrim.Items.Add(Localization.GetLocaleString(5054));
            this.cbTrim.Items.Add(Localization.GetLocaleString(12004));
            this.cbTrim.Items.Add(Localization.GetLocaleString(1644));
            this.cbTrim.Items.Add(Localization.GetLocaleString(1645));

            lblToggleOutside.Text = Localization.GetLocaleString(18728);
            toggleOutside90.ToggleOffText = Localization.GetLocaleString(5054);
            toggleOutside90.ToggleOnText = Localization.GetLocaleString(5053);
        }

        /// <summary>
        /// Always returns true. The casts assume each combo has a selection, which the constructor
        /// sets.
        /// </summary>
        public override bool Success()
        {
            state.OutsideMode = (OutsideCutMode)this.cbMode.SelectedIndex;

            if (ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.DCL300Laser)
            {
                state.OutsidePattern = (OutsideCutPattern)this.cbPattern.SelectedIndex;
            }
            else
            {
                state.OutsidePattern = OutsideCutPattern.Stairstep;
            }

            state.OutsideTrim = (OutsideRemanentTrim)this.cbTrim.SelectedIndex;
            state.CutOutside = this.toggleCutOutside.TabDown;
            state.NinetyOutside = this.toggleOutside90.TabDown;

            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close, so the caller sees OK once Success has written the
            // state.
            this.DialogResult = DialogResult.OK;
            Success();
            Close();
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void cbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoading)
            {
                return;
            }

            // Stops the toggle changes below from re-entering other handlers.
            isLoading = true;

            switch (cbMode.SelectedIndex)
            {
                // The Full and AsDesigned cases leave both toggles as they are.
                case (int)OutsideCutMode.Off:
                    this.toggleCutOutside.TabDown = false;
                    break;

                case (int)OutsideCutMode.SharedEdge:
                    this.toggleCutOutside.TabDown = true;
                    this.toggleOutside90.TabDown = true;
                    break;

                case (int)OutsideCutMode.Full:
                case (int)OutsideCutMode.AsDesigned:
                    break;
            }

            if (cbMode.SelectedIndex != (int)OutsideCutMode.Off)
            {
                lastOutsideMode = (OutsideCutMode)cbMode.SelectedIndex;
            }

            isLoading = false;
        }

        private void cbPattern_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoading)
            {
                return;
            }

            isLoading = true;

            this.toggleOutside90.TabDown = true;
            this.toggleCutOutside.TabDown = true;

            if (cbPattern.SelectedIndex != (int)OutsideCutPattern.Optimized)
            {
                // Because isLoading is already true, cbMode's own handler returns early here. For
                // example, choosing Unidirectional sets the mode to SharedEdge without updating
                // lastOutsideMode.
                cbMode.SelectedIndex = (int)OutsideCutMode.SharedEdge;
            }
            else if (cbMode.SelectedIndex == (int)OutsideCutMode.Off)
            {
                cbMode.SelectedIndex = (int)lastOutsideMode;
            }

            isLoading = false;
        }

        private void cbTrim_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoading)
            {
                return;
            }

            isLoading = true;

            // Any trim choice, including Off, turns both toggles on and brings the mode back from
            // Off.
            this.toggleOutside90.TabDown = true;
            this.toggleCutOutside.TabDown = true;

            if (cbMode.SelectedIndex == (int)OutsideCutMode.Off)
            {
                cbMode.SelectedIndex = (int)lastOutsideMode;
            }

            isLoading = false;
        }

        private void toggleOutside90_Click(object sender, EventArgs e)
        {
            if (isLoading)
            {
                return;
            }

            // If the mode is SharedEdge or AsDesigned, it becomes Full. That change runs cbMode's
            // handler, which leaves the toggles alone and records Full as lastOutsideMode.
            if (toggleOutside90.TabDown == false)
            {
                if (cbMode.SelectedIndex == (int)OutsideCutMode.SharedEdge || cbMode.SelectedIndex == (int)OutsideCutMode.AsDesigned)
                {
                    cbMode.SelectedIndex = (int)OutsideCutMode.Full;
                }
            }
        }

        /// <summary>
        /// Has no isLoading guard. Each mode change made here runs cbMode's handler. Choosing Off
        /// sets this toggle's TabDown to false. Restoring SharedEdge sets both toggles to true.
        /// </summary>
        private void toggleCutOutside_MouseDown(object sender, MouseEventArgs e)
        {
            if (toggleCutOutside.TabDown && cbMode.SelectedIndex == (int)OutsideCutMode.Off)
            {
                cbMode.SelectedIndex = (int)lastOutsideMode;
            }
            else if (!toggleCutOutside.TabDown && cbMode.SelectedIndex != (int)OutsideCutMode.Off)
            {
                cbMode.SelectedIndex = (int)OutsideCutMode.Off;
            }
        }
    }
}
