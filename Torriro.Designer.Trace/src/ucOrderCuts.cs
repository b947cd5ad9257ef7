/*
 * Drives a panel for ordering the cuts of a trace viewer. It can move the one selected circuit
 * earlier or later, switch the viewer into start-point editing, run the optimized ordering, and
 * choose which cut type is being ordered. Each cut type has a WizButton and a RadioButton, and
 * both feed SetCutOrderTool. That method builds a tool from the control's name and, for Pen and
 * Deboss, from the menu index kept in the button's Tag, then stores it in
 * traceViewer.CutOrderTool. InitPanel must run after construction, because it loads captions,
 * builds the popup menus, sets those Tags and picks Opening as the starting tool. UpdatePanel then
 * enables the ordering buttons from the current selection.
 */
using Torriro.CutEngine.Business;
using Torriro.Common.Core;
using Torriro.Common.Project.RenderEngine;
using System;
using System.Windows.Forms;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.UI;
using Torriro.Common;

namespace Torriro.Designer.Trace
{
    /// <summary>
    /// Provides a panel to control the Order Cuts toolbar. Since it is a
    /// user control the entire UI, including the events, is initialized
    /// in this one class.
    /// </summary>
    public class ucOrderCuts : ucTracePropertiesBase
    {
        #region Class Data Members

        /// <summary>
        /// True for both the CMC8000 and the CMC6000 flavors; it is set in the constructor and read
        /// only by InitPanel.
        /// </summary>
        private bool isCMC8000 = false;

        System.ComponentModel.IContainer components;
        private Common.Controls.WizButton btnChangeStart;
        private Common.Controls.WizButton btnCutLater;
        private Common.Controls.WizButton btnCutEarlier;
        private Common.Controls.WizButton btnCrease;
        private Common.Controls.WizButton btnVinyl;
        private Common.Controls.WizButton btnDeboss;
        private Common.Controls.WizButton btnPen;
        private Common.Controls.WizButton btnVGroove;
        private Common.Controls.WizButton btnOpening;
        private RadioButton rbCrease;
        private RadioButton rbVinyl;
        private RadioButton rbDeboss;
        private RadioButton rbPen;
        private RadioButton rbVGroove;
        private RadioButton rbOpening;
        private Common.Controls.WizButton btnSetOptimizedCutOrder;

        #endregion

        #region Class Creation and Destruction

        /// <summary>
        /// Instantiates an instance of the ucOrderCuts user control. Creates
        /// the UI defined in the visual studio designer.
        /// </summary>
        /// <param name="traceViewer"></param>
        public ucOrderCuts(TraceViewer traceViewer)
            : base(traceViewer)
        {
            // this is required so that the UI is created
            InitializeComponent();
            // test to see if we are CMC8000 so the appropriate controls show
            isCMC8000 = ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.CMC8000 ||
                ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.CMC6000;
        }
        /// <summary>
        /// Used to localize the UI on the control panel.
        /// </summary>
        internal override void InitPanel()
        {
            LoadCaptions();

            if (isCMC8000)
            {
                // since the controls are visible in designer
                // just hide the ones you dont want here.
                ShowCMC8000Controls();
            }
        }
        /// <summary>
        /// Used to activate and deactivate controls based on the
        /// currently selected objects. This should be called if the
        /// panel is changed to be consistent with the current state of
        /// the design
        /// </summary>
        internal override void UpdatePanel()
        {
            // The && short-circuit means SelectedCircuits[0] is read only when exactly one circuit
            // is selected, and Change Start is then enabled only if that circuit's tool has a
            // bevel type other than Flush.
            btnChangeStart.Enabled =
                    traceViewer.SelectedCircuits.Count == 1 &&
                    CMCTool.BevelTypeFromTool((traceViewer.SelectedCircuits[0] as TraceCircuit).Circuit.Tool) !=
                    BevelType.Flush;
            // Earlier and Later also need more than one bevelled object: with a single valid
            // selection and ObjectsWithBevel equal to 1, both stay disabled.
            btnCutEarlier.Enabled = btnChangeStart.Enabled && traceViewer.ObjectsWithBevel > 1;
            btnCutLater.Enabled = btnChangeStart.Enabled && traceViewer.ObjectsWithBevel > 1;
        }

        #endregion
        /// <summary>
        /// Load the localized captions for the controls on the panel
        /// </summary>
        private void LoadCaptions()
        {
            btnChangeStart.Text = Localization.GetLocaleString(22060);
            btnCutEarlier.Text = Localization.GetLocaleString(22058);
            btnCutLater.Text = Localization.GetLocaleString(22059);
            btnVGroove.Text = Localization.GetLocaleString(1985);
            btnOpening.Text = Localization.GetLocaleString(1173);
            btnVinyl.Text = Localization.GetLocaleString(17334);

            btnVGroove.Tag = 0;

            // Builds nine labels from one caption plus a number from 1 to 9, stored at index i-1,
            // so menu item 0 is pen 1 and item 8 is pen 9.
            string[] penType = new string[9];
            for (int i = 1; i <= 9; i++)
            {
                penType[i - 1] = Localization.GetLocaleString(260) + " " + i.ToString();
            }

            // The menu's Tag points back to its button so SelectButtonItem can find the owner of a
            // clicked item; the caption and Tag start at item 0 so they agree before any choice is
            // made.
            btnPen.PopupMenu = BuildButtonMenu(penType, new EventHandler(SelectButtonItem));
            btnPen.PopupMenu.Tag = btnPen;
            btnPen.Text = btnPen.PopupMenu.Items[0].Text;
            btnPen.Tag = 0;

            // The order of these three strings fixes the Tag indexes 0, 1 and 2 that
            // SetCutOrderTool maps to DebossOut, DebossCut and DebossIn; reordering one side
            // requires reordering the other.
            btnDeboss.PopupMenu = BuildButtonMenu(new String[]
            {Localization.GetLocaleString(22054),Localization.GetLocaleString(22055),Localization.GetLocaleString(22056)},
                new EventHandler(SelectButtonItem));

            btnDeboss.PopupMenu.Tag = btnDeboss;
            btnDeboss.Text = btnDeboss.PopupMenu.Items[0].Text;
            btnDeboss.Tag = 0;

            btnVinyl.Text = Localization.GetLocaleString(18704);
            btnCrease.Text = Localization.GetLocaleString(22057);
            // Checking the radio raises CheckedChanged, which runs SetCutOrderTool and makes
            // Opening the first cut order tool; the pen and deboss Tags are already set by this
            // point.
            rbOpening.Checked = true;
            btnSetOptimizedCutOrder.Text = Localization.GetLocaleString(22146);
        }

        /// <summary>
        /// Adds one item per string in array order, all sharing one handler, so an item's index in
        /// the menu equals its index in the array, which SelectButtonItem relies on.
        /// </summary>
        private ContextMenuStrip BuildButtonMenu(string[] items, EventHandler onClick)
        {
            ContextMenuStrip newItem = new ContextMenuStrip();
            foreach (string item in items)
            {
                newItem.Items.Add(item, null, onClick);
            }
            return newItem;
        }

        /// <summary>
        /// Change the bevel type based on the selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectButtonItem(object sender, EventArgs e)
        {
            // Walks from the clicked item to its ContextMenuStrip and then to the button stored in
            // that menu's Tag, returning quietly if any link is missing. It then copies the item
            // text to the button and stores the item's index in the Tag; for example, the third
            // deboss item gives Tag 2, which becomes DebossIn.
            ToolStripItem newItem = sender as ToolStripItem;
            if (newItem == null) return;
            ContextMenuStrip owner = newItem.Owner as ContextMenuStrip;
            if (owner == null) return;
            Common.Controls.WizButton menuHolder = owner.Tag as Common.Controls.WizButton;
            if (menuHolder == null) return;

            menuHolder.Text = newItem.Text;
            menuHolder.Tag = owner.Items.IndexOf(newItem);
            SetCutOrderTool(menuHolder);
        }

        /// <summary>
        /// Hides controls that CMC8000 can not use
        /// </summary>
        private void ShowCMC8000Controls()
        {
            // hide penType, VinylType, and Crease
            rbPen.Visible = false;
            btnPen.Visible = false;
            rbVinyl.Visible = false;
            btnVinyl.Visible = false;
            rbCrease.Visible = false;
            btnCrease.Visible = false;

            // move deboss up to where penType was
            rbDeboss.Top = rbPen.Top;
            // The hidden pen controls keep their positions, so their Top values can still be read:
            // Deboss takes the pen row (180 in the designer), and the optimize button then goes 53
            // pixels below it, at 233.
            btnDeboss.Top = btnPen.Top;

            // move setOptimizedCutOrder up under the deboss
            btnSetOptimizedCutOrder.Top = btnDeboss.Top + 53;
        }

        /// <summary>
        /// Render selection as early as possible
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCutEarlier_Click(object sender, EventArgs e)
        {
            // Puts the viewer back into OrderCuts mode, leaving ChangeStart mode if it was active,
            // before the selection is moved.
            traceViewer.TraceMode = TraceMode.OrderCuts;
            traceViewer.CutSelectedEarlier();
        }
        /// <summary>
        /// Render selection as late as possible
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCutLater_Click(object sender, EventArgs e)
        {
            traceViewer.TraceMode = TraceMode.OrderCuts;
            traceViewer.CutSelectedLater();
        }
        /// <summary>
        /// Enter mode to set cut start points.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChangeStart_Click(object sender, EventArgs e)
        {
            // Only changes the viewer's mode; the start points themselves are chosen through the
            // viewer.
            traceViewer.TraceMode = TraceMode.ChangeStart;
        }

        private void CutTypeSelection_Click(object sender, EventArgs e)
        {
            // Shared by the Click event of all six cut-type WizButtons and the CheckedChanged
            // event of all six radios. CheckedChanged fires when a radio loses its check as well
            // as when it gains one.
            SetCutOrderTool(sender as Control);
        }


        private void SetCutOrderTool(Control control)
        {
            // Captured before the switch so the new tool's PathStartToken can be compared with the
            // old one afterwards.
            Tool oldTool = traceViewer.CutOrderTool;
            Common.Controls.WizButton button = control as Common.Controls.WizButton;
            RadioButton rButton = control as RadioButton;

            // Strips the "btn" or "rb" prefix so a button and its radio reach the same case; for
            // example, btnVGroove and rbVGroove both give "VGroove". A renamed control matches no
            // case and leaves the tool unchanged.
            switch (button != null ? button.Name.Substring(3) : rButton.Name.Substring(2))
            {
                case "Opening":
                    traceViewer.CutOrderTool = new CMCBevelTool(BevelToolType.Opening);
                    // Checking the matching radio from a button raises CheckedChanged, which
                    // re-enters this method with the radio and builds the same kind of tool. If
                    // the radio was already checked, no event is raised.
                    if (button != null) rbOpening.Checked = true;
                    break;
                case "VGroove":
                    traceViewer.CutOrderTool = new CMCBevelTool(BevelToolType.VGroove);
                    if (button != null) rbVGroove.Checked = true;
                    break;

                case "Pen":
                    // The pen number is the menu index plus one, so Tag 0 gives pen 1 and Tag 8
                    // gives pen 9, matching the captions.
                    traceViewer.CutOrderTool = new CMCPenTool(PenToolType.PenCut, ((btnPen.Tag).ToInt()) + 1);
                    if (button != null) rbPen.Checked = true;
                    break;
                case "Deboss":
                    // Tag values outside 0 to 2 match no case here, and the previous tool is kept.
                    switch ((btnDeboss.Tag).ToInt())
                    {
                        case 0:
                            traceViewer.CutOrderTool = new CMCPenTool(PenToolType.DebossOut);
                            break;
                        case 1:
                            traceViewer.CutOrderTool = new CMCPenTool(PenToolType.DebossCut);
                            break;
                        case 2:
                            traceViewer.CutOrderTool = new CMCPenTool(PenToolType.DebossIn);
                            break;
                    }
                    if (button != null) rbDeboss.Checked = true;
                    break;
                case "Vinyl":
                    traceViewer.CutOrderTool = new CMCPenTool(PenToolType.VinylCut);
                    if (button != null) rbVinyl.Checked = true;
                    break;
                case "Crease":
                    traceViewer.CutOrderTool = new CMCPenTool(PenToolType.CreaseCut);
                    if (button != null) rbCrease.Checked = true;
                    break;
            }
            // since the tools color is based off the pentype here we need to test for changes in the penType or bevelType
            if (oldTool.PathStartToken != traceViewer.CutOrderTool.PathStartToken)
            {
                // unselect current circuits so that start locators are updated.
                traceViewer.ClearSelections();
                // Selections are cleared and the viewer redrawn only when the path start token
                // differs from the old tool's, so rebuilding a tool with the same token causes no
                // redraw.
                traceViewer.UpdateViewer(true);
            }
        }
        /// <summary>
        /// Use an algorithm to optimize the cut order
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetOptimizedCutOrder_Click(object sender, EventArgs e)
        {
            // Reorders through the viewer and then forces a redraw so the new order is shown.
            traceViewer.SetOptimizedCutOrder();
            traceViewer.UpdateViewer(true);
        }
        /// <summary>
        /// show the help file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void ucOrderCuts_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Opens the help console with the topic text that the locale string table gives for
            // this id.
            HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(55004));
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on an explicit dispose, then lets the base
            // class release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnChangeStart = new Torriro.Common.Controls.WizButton();
            this.btnCutLater = new Torriro.Common.Controls.WizButton();
            this.btnCutEarlier = new Torriro.Common.Controls.WizButton();
            this.btnCrease = new Torriro.Common.Controls.WizButton();
            this.btnVinyl = new Torriro.Common.Controls.WizButton();
            this.btnDeboss = new Torriro.Common.Controls.WizButton();
            this.btnPen = new Torriro.Common.Controls.WizButton();
            this.btnVGroove = new Torriro.Common.Controls.WizButton();
            this.btnOpening = new Torriro.Common.Controls.WizButton();
            this.rbCrease = new System.Windows.Forms.RadioButton();
            this.rbVinyl = new System.Windows.Forms.RadioButton();
            this.rbDeboss = new System.Windows.Forms.RadioButton();
            this.rbPen = new System.Windows.Forms.RadioButton();
            this.rbVGroove = new System.Windows.Forms.RadioButton();
            this.rbOpening = new System.Windows.Forms.RadioButton();
            this.btnSetOptimizedCutOrder = new Torriro.Common.Controls.WizButton();
            this.SuspendLayout();
            // 
            // btnChangeStart
            // 
            this.btnChangeStart.BackColor = System.Drawing.Color.Transparent;
            this.btnChangeStart.BtnGlyph = null;
            this.btnChangeStart.BtnImage = null;
            this.btnChangeStart.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnChangeStart.Checked = false;
            this.btnChangeStart.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnChangeStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChangeStart.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnChangeStart.Enabled = false;
            this.btnChangeStart.FillColor = System.Drawing.Color.White;
            this.btnChangeStart.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnChangeStart.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnChangeStart.GlyphOffsetX = 0;
            this.btnChangeStart.GlyphOffsetY = 0;
            this.btnChangeStart.HoverColor = System.Drawing.Color.Blue;
            this.btnChangeStart.LabelOffsetX = 0;
            this.btnChangeStart.LabelOffsetY = 0;
            this.btnChangeStart.Location = new System.Drawing.Point(3, 67);
            this.btnChangeStart.Name = "btnChangeStart";
            this.btnChangeStart.NumGlyphs = 1;
            this.btnChangeStart.PopupControl = null;
            this.btnChangeStart.PopupMenu = null;
            this.btnChangeStart.ShowCornerHighlight = false;
            this.btnChangeStart.SideTabCaption = "";
            this.btnChangeStart.Size = new System.Drawing.Size(184, 24);
            this.btnChangeStart.SplitPopupButton = false;
            this.btnChangeStart.SuppressPopupGlyph = false;
            this.btnChangeStart.TabDown = false;
            this.btnChangeStart.TabIndex = 27;
            this.btnChangeStart.Text = "Change Start";
            this.btnChangeStart.ToggleOffText = "Off";
            this.btnChangeStart.ToggleOnText = "On";
            this.btnChangeStart.Type = Torriro.Common.Controls.WizButtonType.Push;
            this.btnChangeStart.Click += new System.EventHandler(this.btnChangeStart_Click);
            // 
            // btnCutLater
            // 
            this.btnCutLater.BackColor = System.Drawing.Color.Transparent;
            this.btnCutLater.BtnGlyph = null;
            this.btnCutLater.BtnImage = null;
            this.btnCutLater.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCutLater.Checked = false;
            this.btnCutLater.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnCutLater.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCutLater.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCutLater.Enabled = false;
            this.btnCutLater.FillColor = System.Drawing.Color.White;
            this.btnCutLater.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCutLater.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnCutLater.GlyphOffsetX = 0;
            this.btnCutLater.GlyphOffsetY = 0;
            this.btnCutLater.HoverColor = System.Drawing.Color.Blue;
            this.btnCutLater.LabelOffsetX = 0;
            this.btnCutLater.LabelOffsetY = 0;
            this.btnCutLater.Location = new System.Drawing.Point(3, 37);
            this.btnCutLater.Name = "btnCutLater";
            this.btnCutLater.NumGlyphs = 1;
            this.btnCutLater.PopupControl = null;
            this.btnCutLater.PopupMenu = null;
            this.btnCutLater.ShowCornerHighlight = false;
            this.btnCutLater.SideTabCaption = "";
            this.btnCutLater.Size = new System.Drawing.Size(184, 24);
            this.btnCutLater.SplitPopupButton = false;
            this.btnCutLater.SuppressPopupGlyph = false;
            this.btnCutLater.TabDown = false;
            this.btnCutLater.TabIndex = 26;
            this.btnCutLater.Text = "Cut Later";
            this.btnCutLater.ToggleOffText = "Off";
            this.btnCutLater.ToggleOnText = "On";
            this.btnCutLater.Type = Torriro.Common.Controls.WizButtonType.Push;
            this.btnCutLater.Click += new System.EventHandler(this.btnCutLater_Click);
            // 
            // btnCutEarlier
            // 
            this.btnCutEarlier.BackColor = System.Drawing.Color.Transparent;
            this.btnCutEarlier.BtnGlyph = null;
            this.btnCutEarlier.BtnImage = null;
            this.btnCutEarlier.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCutEarlier.Checked = false;
            this.btnCutEarlier.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnCutEarlier.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCutEarlier.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCutEarlier.Enabled = false;
            this.btnCutEarlier.FillColor = System.Drawing.Color.White;
            this.btnCutEarlier.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCutEarlier.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnCutEarlier.GlyphOffsetX = 0;
            this.btnCutEarlier.GlyphOffsetY = 0;
            this.btnCutEarlier.HoverColor = System.Drawing.Color.Blue;
            this.btnCutEarlier.LabelOffsetX = 0;
            this.btnCutEarlier.LabelOffsetY = 0;
            this.btnCutEarlier.Location = new System.Drawing.Point(3, 7);
            this.btnCutEarlier.Name = "btnCutEarlier";
            this.btnCutEarlier.NumGlyphs = 1;
            this.btnCutEarlier.PopupControl = null;
            this.btnCutEarlier.PopupMenu = null;
            this.btnCutEarlier.ShowCornerHighlight = false;
            this.btnCutEarlier.SideTabCaption = "";
            this.btnCutEarlier.Size = new System.Drawing.Size(184, 24);
            this.btnCutEarlier.SplitPopupButton = false;
            this.btnCutEarlier.SuppressPopupGlyph = false;
            this.btnCutEarlier.TabDown = false;
            this.btnCutEarlier.TabIndex = 25;
            this.btnCutEarlier.Text = "Cut Earlier";
            this.btnCutEarlier.ToggleOffText = "Off";
            this.btnCutEarlier.ToggleOnText = "On";
            this.btnCutEarlier.Type = Torriro.Common.Controls.WizButtonType.Push;
            this.btnCutEarlier.Click += new System.EventHandler(this.btnCutEarlier_Click);
            // 
            // btnCrease
            // 
            this.btnCrease.BackColor = System.Drawing.Color.Transparent;
            this.btnCrease.BtnGlyph = null;
            this.btnCrease.BtnImage = null;
            this.btnCrease.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCrease.Checked = false;
            this.btnCrease.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnCrease.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCrease.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCrease.FillColor = System.Drawing.Color.White;
            this.btnCrease.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCrease.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnCrease.GlyphOffsetX = 0;
            this.btnCrease.GlyphOffsetY = 0;
            this.btnCrease.HoverColor = System.Drawing.Color.Blue;
            this.btnCrease.LabelOffsetX = 0;
            this.btnCrease.LabelOffsetY = 0;
            this.btnCrease.Location = new System.Drawing.Point(23, 270);
            this.btnCrease.Name = "btnCrease";
            this.btnCrease.NumGlyphs = 1;
            this.btnCrease.PopupControl = null;
            this.btnCrease.PopupMenu = null;
            this.btnCrease.ShowCornerHighlight = false;
            this.btnCrease.SideTabCaption = "";
            this.btnCrease.Size = new System.Drawing.Size(164, 24);
            this.btnCrease.SplitPopupButton = false;
            this.btnCrease.SuppressPopupGlyph = false;
            this.btnCrease.TabDown = false;
            this.btnCrease.TabIndex = 44;
            this.btnCrease.Text = "Crease";
            this.btnCrease.ToggleOffText = "Off";
            this.btnCrease.ToggleOnText = "On";
            this.btnCrease.Type = Torriro.Common.Controls.WizButtonType.Push;
            this.btnCrease.Click += new System.EventHandler(this.CutTypeSelection_Click);
            // 
            // btnVinyl
            // 
            this.btnVinyl.BackColor = System.Drawing.Color.Transparent;
            this.btnVinyl.BtnGlyph = null;
            this.btnVinyl.BtnImage = null;
            this.btnVinyl.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnVinyl.Checked = false;
            this.btnVinyl.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnVinyl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVinyl.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnVinyl.FillColor = System.Drawing.Color.White;
            this.btnVinyl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnVinyl.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnVinyl.GlyphOffsetX = 0;
            this.btnVinyl.GlyphOffsetY = 0;
            this.btnVinyl.HoverColor = System.Drawing.Color.Blue;
            this.btnVinyl.LabelOffsetX = 0;
            this.btnVinyl.LabelOffsetY = 0;
            this.btnVinyl.Location = new System.Drawing.Point(23, 240);
            this.btnVinyl.Name = "btnVinyl";
            this.btnVinyl.NumGlyphs = 1;
            this.btnVinyl.PopupControl = null;
            this.btnVinyl.PopupMenu = null;
            this.btnVinyl.ShowCornerHighlight = false;
            this.btnVinyl.SideTabCaption = "";
            this.btnVinyl.Size = new System.Drawing.Size(164, 24);
            this.btnVinyl.SplitPopupButton = false;
            this.btnVinyl.SuppressPopupGlyph = false;
            this.btnVinyl.TabDown = false;
            this.btnVinyl.TabIndex = 43;
            this.btnVinyl.Text = "Vinyl";
            this.btnVinyl.ToggleOffText = "Off";
            this.btnVinyl.ToggleOnText = "On";
            this.btnVinyl.Type = Torriro.Common.Controls.WizButtonType.Push;
            this.btnVinyl.Click += new System.EventHandler(this.CutTypeSelection_Click);
            // 
            // btnDeboss
            // 
            this.btnDeboss.BackColor = System.Drawing.Color.Transparent;
            this.btnDeboss.BtnGlyph = null;
            this.btnDeboss.BtnImage = null;
            this.btnDeboss.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDeboss.Checked = false;
            this.btnDeboss.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnDeboss.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeboss.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDeboss.FillColor = System.Drawing.Color.White;
            this.btnDeboss.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDeboss.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnDeboss.GlyphOffsetX = 0;
            this.btnDeboss.GlyphOffsetY = 0;
            this.btnDeboss.HoverColor = System.Drawing.Color.Blue;
            this.btnDeboss.LabelOffsetX = 0;
            this.btnDeboss.LabelOffsetY = 0;
            this.btnDeboss.Location = new System.Drawing.Point(23, 210);
            this.btnDeboss.Name = "btnDeboss";
            this.btnDeboss.NumGlyphs = 1;
            this.btnDeboss.PopupControl = null;
            this.btnDeboss.PopupMenu = null;
            this.btnDeboss.ShowCornerHighlight = false;
            this.btnDeboss.SideTabCaption = "";
            this.btnDeboss.Size = new System.Drawing.Size(164, 24);
            this.btnDeboss.SplitPopupButton = false;
            this.btnDeboss.SuppressPopupGlyph = false;
            this.btnDeboss.TabDown = false;
            this.btnDeboss.TabIndex = 42;
            this.btnDeboss.Text = "Deboss";
            this.btnDeboss.ToggleOffText = "Off";
            this.btnDeboss.ToggleOnText = "On";
            this.btnDeboss.Type = Torriro.Common.Controls.WizButtonType.Push;
            this.btnDeboss.Click += new System.EventHandler(this.CutTypeSelection_Click);
            // 
            // btnPen
            // 
            this.btnPen.BackColor = System.Drawing.Color.Transparent;
            this.btnPen.BtnGlyph = null;
            this.btnPen.BtnImage = null;
            this.btnPen.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPen.Checked = false;
            this.btnPen.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnPen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPen.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPen.FillColor = System.Drawing.Color.White;
            this.btnPen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPen.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnPen.GlyphOffsetX = 0;
            this.btnPen.GlyphOffsetY = 0;
            this.btnPen.HoverColor = System.Drawing.Color.Blue;
            this.btnPen.LabelOffsetX = 0;
            this.btnPen.LabelOffsetY = 0;
            this.btnPen.Location = new System.Drawing.Point(23, 180);
            this.btnPen.Name = "btnPen";
            this.btnPen.NumGlyphs = 1;
            this.btnPen.PopupControl = null;
            this.btnPen.PopupMenu = null;
            this.btnPen.ShowCornerHighlight = false;
            this.btnPen.SideTabCaption = "";
            this.btnPen.Size = new System.Drawing.Size(164, 24);
            this.btnPen.SplitPopupButton = false;
            this.btnPen.SuppressPopupGlyph = false;
            this.btnPen.TabDown = false;
            this.btnPen.TabIndex = 41;
            this.btnPen.Text = "Pen";
            this.btnPen.ToggleOffText = "Off";
            this.btnPen.ToggleOnText = "On";
            this.btnPen.Type = Torriro.Common.Controls.WizButtonType.Push;
            this.btnPen.Click += new System.EventHandler(this.CutTypeSelection_Click);
            // 
            // btnVGroove
            // 
            this.btnVGroove.BackColor = System.Drawing.Color.Transparent;
            this.btnVGroove.BtnGlyph = null;
            this.btnVGroove.BtnImage = null;
            this.btnVGroove.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnVGroove.Checked = false;
            this.btnVGroove.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnVGroove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVGroove.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnVGroove.FillColor = System.Drawing.Color.White;
            this.btnVGroove.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnVGroove.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnVGroove.GlyphOffsetX = 0;
            this.btnVGroove.GlyphOffsetY = 0;
            this.btnVGroove.HoverColor = System.Drawing.Color.Blue;
            this.btnVGroove.LabelOffsetX = 0;
            this.btnVGroove.LabelOffsetY = 0;
            this.btnVGroove.Location = new System.Drawing.Point(23, 150);
            this.btnVGroove.Name = "btnVGroove";
            this.btnVGroove.NumGlyphs = 1;
            this.btnVGroove.PopupControl = null;
            this.btnVGroove.PopupMenu = null;
            this.btnVGroove.ShowCornerHighlight = false;
            this.btnVGroove.SideTabCaption = "";
            this.btnVGroove.Size = new System.Drawing.Size(164, 24);
            this.btnVGroove.SplitPopupButton = false;
            this.btnVGroove.SuppressPopupGlyph = false;
            this.btnVGroove.TabDown = false;
            this.btnVGroove.TabIndex = 40;
            this.btnVGroove.Text = "VGroove";
            this.btnVGroove.ToggleOffText = "Off";
            this.btnVGroove.ToggleOnText = "On";
            this.btnVGroove.Type = Torriro.Common.Controls.WizButtonType.Push;
            this.btnVGroove.Click += new System.EventHandler(this.CutTypeSelection_Click);
            // 
            // btnOpening
            // 
            this.btnOpening.BackColor = System.Drawing.Color.Transparent;
            this.btnOpening.BtnGlyph = null;
            this.btnOpening.BtnImage = null;
            this.btnOpening.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOpening.Checked = false;
            this.btnOpening.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnOpening.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpening.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOpening.FillColor = System.Drawing.Color.White;
            this.btnOpening.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOpening.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnOpening.GlyphOffsetX = 0;
            this.btnOpening.GlyphOffsetY = 0;
            this.btnOpening.HoverColor = System.Drawing.Color.Blue;
            this.btnOpening.LabelOffsetX = 0;
            this.btnOpening.LabelOffsetY = 0;
            this.btnOpening.Location = new System.Drawing.Point(23, 120);
            this.btnOpening.Name = "btnOpening";
            this.btnOpening.NumGlyphs = 1;
            this.btnOpening.PopupControl = null;
            this.btnOpening.PopupMenu = null;
            this.btnOpening.ShowCornerHighlight = false;
            this.btnOpening.SideTabCaption = "";
            this.btnOpening.Size = new System.Drawing.Size(164, 24);
            this.btnOpening.SplitPopupButton = false;
            this.btnOpening.SuppressPopupGlyph = false;
            this.btnOpening.TabDown = false;
            this.btnOpening.TabIndex = 39;
            this.btnOpening.Text = "Opening";
            this.btnOpening.ToggleOffText = "Off";
            this.btnOpening.ToggleOnText = "On";
            this.btnOpening.Type = Torriro.Common.Controls.WizButtonType.Push;
            this.btnOpening.Click += new System.EventHandler(this.CutTypeSelection_Click);
            // 
            // rbCrease
            // 
            this.rbCrease.AutoSize = true;
            this.rbCrease.Location = new System.Drawing.Point(3, 275);
            this.rbCrease.Name = "rbCrease";
            this.rbCrease.Size = new System.Drawing.Size(14, 13);
            this.rbCrease.TabIndex = 38;
            this.rbCrease.TabStop = true;
            this.rbCrease.UseVisualStyleBackColor = true;
            this.rbCrease.CheckedChanged += new System.EventHandler(this.CutTypeSelection_Click);
            // 
            // rbVinyl
            // 
            this.rbVinyl.AutoSize = true;
            this.rbVinyl.Location = new System.Drawing.Point(3, 245);
            this.rbVinyl.Name = "rbVinyl";
            this.rbVinyl.Size = new System.Drawing.Size(14, 13);
            this.rbVinyl.TabIndex = 37;
            this.rbVinyl.TabStop = true;
            this.rbVinyl.UseVisualStyleBackColor = true;
            this.rbVinyl.CheckedChanged += new System.EventHandler(this.CutTypeSelection_Click);
            // 
            // rbDeboss
            // 
            this.rbDeboss.AutoSize = true;
            this.rbDeboss.Location = new System.Drawing.Point(3, 215);
            this.rbDeboss.Name = "rbDeboss";
            this.rbDeboss.Size = new System.Drawing.Size(14, 13);
            this.rbDeboss.TabIndex = 36;
            this.rbDeboss.TabStop = true;
            this.rbDeboss.UseVisualStyleBackColor = true;
            this.rbDeboss.CheckedChanged += new System.EventHandler(this.CutTypeSelection_Click);
            // 
            // rbPen
            // 
            this.rbPen.AutoSize = true;
            this.rbPen.Location = new System.Drawing.Point(3, 185);
            this.rbPen.Name = "rbPen";
            this.rbPen.Size = new System.Drawing.Size(14, 13);
            this.rbPen.TabIndex = 35;
            this.rbPen.TabStop = true;
            this.rbPen.UseVisualStyleBackColor = true;
            this.rbPen.CheckedChanged += new System.EventHandler(this.CutTypeSelection_Click);
            // 
            // rbVGroove
            // 
            this.rbVGroove.AutoSize = true;
            this.rbVGroove.Location = new System.Drawing.Point(3, 155);
            this.rbVGroove.Name = "rbVGroove";
            this.rbVGroove.Size = new System.Drawing.Size(14, 13);
            this.rbVGroove.TabIndex = 34;
            this.rbVGroove.TabStop = true;
            this.rbVGroove.UseVisualStyleBackColor = true;
            this.rbVGroove.CheckedChanged += new System.EventHandler(this.CutTypeSelection_Click);
            // 
            // rbOpening
            // 
            this.rbOpening.AutoSize = true;
            this.rbOpening.Location = new System.Drawing.Point(3, 125);
            this.rbOpening.Name = "rbOpening";
            this.rbOpening.Size = new System.Drawing.Size(14, 13);
            this.rbOpening.TabIndex = 33;
            this.rbOpening.TabStop = true;
            this.rbOpening.UseVisualStyleBackColor = true;
            this.rbOpening.CheckedChanged += new System.EventHandler(this.CutTypeSelection_Click);
            // 
            // btnSetOptimizedCutOrder
            // 
            this.btnSetOptimizedCutOrder.BackColor = System.Drawing.Color.Transparent;
            this.btnSetOptimizedCutOrder.BtnGlyph = null;
            this.btnSetOptimizedCutOrder.BtnImage = null;
            this.btnSetOptimizedCutOrder.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSetOptimizedCutOrder.Checked = false;
            this.btnSetOptimizedCutOrder.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnSetOptimizedCutOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetOptimizedCutOrder.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSetOptimizedCutOrder.FillColor = System.Drawing.Color.White;
            this.btnSetOptimizedCutOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSetOptimizedCutOrder.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnSetOptimizedCutOrder.GlyphOffsetX = 0;
            this.btnSetOptimizedCutOrder.GlyphOffsetY = 0;
            this.btnSetOptimizedCutOrder.HoverColor = System.Drawing.Color.Blue;
            this.btnSetOptimizedCutOrder.LabelOffsetX = 0;
            this.btnSetOptimizedCutOrder.LabelOffsetY = 0;
            this.btnSetOptimizedCutOrder.Location = new System.Drawing.Point(3, 323);
            this.btnSetOptimizedCutOrder.Name = "btnSetOptimizedCutOrder";
            this.btnSetOptimizedCutOrder.NumGlyphs = 1;
            this.btnSetOptimizedCutOrder.PopupControl = null;
            this.btnSetOptimizedCutOrder.PopupMenu = null;
            this.btnSetOptimizedCutOrder.ShowCornerHighlight = false;
            this.btnSetOptimizedCutOrder.SideTabCaption = "";
            this.btnSetOptimizedCutOrder.Size = new System.Drawing.Size(184, 24);
            this.btnSetOptimizedCutOrder.SplitPopupButton = false;
            this.btnSetOptimizedCutOrder.SuppressPopupGlyph = false;
            this.btnSetOptimizedCutOrder.TabDown = false;
            this.btnSetOptimizedCutOrder.TabIndex = 45;
            this.btnSetOptimizedCutOrder.Text = "Set Optimized Cut Order";
            this.btnSetOptimizedCutOrder.ToggleOffText = "Off";
            this.btnSetOptimizedCutOrder.ToggleOnText = "On";
            this.btnSetOptimizedCutOrder.Type = Torriro.Common.Controls.WizButtonType.Push;
            this.btnSetOptimizedCutOrder.Click += new System.EventHandler(this.btnSetOptimizedCutOrder_Click);
            // 
            // ucOrderCuts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSetOptimizedCutOrder);
            this.Controls.Add(this.btnCrease);
            this.Controls.Add(this.btnVinyl);
            this.Controls.Add(this.btnDeboss);
            this.Controls.Add(this.btnPen);
            this.Controls.Add(this.btnVGroove);
            this.Controls.Add(this.btnOpening);
            this.Controls.Add(this.rbCrease);
            this.Controls.Add(this.rbVinyl);
            this.Controls.Add(this.rbDeboss);
            this.Controls.Add(this.rbPen);
            this.Controls.Add(this.rbVGroove);
            this.Controls.Add(this.rbOpening);
            this.Controls.Add(this.btnChangeStart);
            this.Controls.Add(this.btnCutLater);
            this.Controls.Add(this.btnCutEarlier);
            this.Name = "ucOrderCuts";
            this.ShowLayers = true;
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ucOrderCuts_HelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
