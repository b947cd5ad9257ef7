/*
 * Builds a trace-viewer side panel in which each row pairs an options drop-down with a Set button.
 * It turns the clicked row and its chosen option into a BevelType and a pen number, and passes
 * them to traceViewer.SetSelectedBevelType. InitPanel fills the drop-downs with localized captions
 * and tints each button with the viewer's color for that row's first bevel type. On NetXplore
 * 8000/3000 hardware it hides and re-stacks rows, then swaps each visible one-item drop-down for a
 * look-alike label. UpdatePanel and changes to the VGroove or Ninety option recompute which
 * buttons are enabled from the viewer's circuit and fragment selection counts. A click finds its
 * drop-down or label only by control name, so each row needs the names btnSetX, cbXOptions and
 * lblXOptions to match.
 */
#region Usings

using System;
using System.Drawing;
using System.Windows.Forms;
using Torriro.CutEngine.Business;
using Torriro.Common;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.UI;
using Label = System.Windows.Forms.Label;

#endregion

namespace Torriro.Designer.Trace
{
    /// <summary>
    /// Panel placed in the trace properties area; the inherited traceViewer field is the only
    /// outside object it reads from or writes to.
    /// </summary>
    public class ucSetBevels : ucTracePropertiesBase 
    {
        #region Privates
        // Not supported on CMC8000 or we need to replace with CMC2 versions
        private bool isCMC8000;
        /// <summary>
        /// Container passed to every WizComboBox constructor in InitializeComponent, so disposing
        /// it in Dispose also releases those combo boxes.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each Set button's Name after the six-character "btnSet" prefix must match the middle of
        /// its combo's name (for example btnSetVGroove and cbVGrooveOptions), because
        /// BevelButton_Click builds the combo and label names from it.
        /// </summary>
        private WizButton btnSetBevel;
        private WizButton btnSetReverse;
        private WizButton btnSetDrop;
        private WizButton btnSetReverseDrop;
        private WizButton btnSetOutside;
        private WizButton btnSetNinety;
        private WizButton btnSetVGroove;
        private WizButton btnSetPen;
        private WizButton btnSetDeboss;
        private WizButton btnSetVinyl;
        private WizButton btnSetCrease;
        /// <summary>
        /// Combos are filled only at run time by LoadCaptions; the designer adds no items, so item
        /// order there fixes what each SelectedIndex means in BevelButton_Click.
        /// </summary>
        private WizComboBox cbBevelOptions;
        private WizComboBox cbReverseOptions;
        private WizComboBox cbDropOptions;
        private WizComboBox cbReverseDropOptions;
        private WizComboBox cbVGrooveOptions;
        private WizComboBox cbOutsideOptions;
        private WizComboBox cbNinetyOptions;
        private WizComboBox cbPenOptions;
        private WizComboBox cbDebossOptions;
        private Label lblBevsAndOuts;
        private Label lblGrooves;
        private Label lblDrops;
        private Label lblSpecialty;
        private WizComboBox cbVinylOptions;
        private WizComboBox cbCreaseOptions;
        #endregion

        #region Class Methods

        public ucSetBevels( TraceViewer traceViewer )
            : base( traceViewer )
        // ---------------------------------------------------------------------
        {
            // Runs before the hardware test, so every control exists by the time isCMC8000 is read
            // in InitPanel and LoadCaptions.
            this.InitializeComponent();

            // Evaluated once per panel instance; NetXplore8000 and NetXplore3000 both count as the
            // reduced hardware set.
            isCMC8000 = ( ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.NetXplore8000 || 
                ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.NetXplore3000 );
        }

        /// <summary>
        /// Order matters: captions must be loaded before ConvertSingleChoices can count items, and
        /// rows must be hidden first so that their combos fail the Visible test and are not turned
        /// into labels.
        /// </summary>
        internal override void InitPanel()
        // ---------------------------------------------------------------------
        {
            this.LoadCaptions();
            this.SetTextColors();

            if ( isCMC8000 ) 
            {
                this.ShowCMC8000Bevels();
            }

            this.ConvertSingleChoices();
        }

        /// <summary>
        /// Called whenever the trace selection may have changed; only button enablement depends on
        /// it, so nothing else is refreshed.
        /// </summary>
        internal override void UpdatePanel()
        // ---------------------------------------------------------------------
        {
            this.EnableBevelTypeButtons();
        }

        /// <summary>
        /// Items shared by all hardware are added first and the extra ones only when not isCMC8000,
        /// so shared options keep indexes 0..n on both. For example, VGroove ends with 3 items on
        /// NetXplore 8000/3000 and 6 otherwise.
        /// </summary>
        private void LoadCaptions()
        // ---------------------------------------------------------------------
        {
            this.cbBevelOptions.Items.Add( Localization.GetLocaleString( 291 ) );
            this.cbReverseOptions.Items.Add( Localization.GetLocaleString( 22105 ) );
            this.cbDropOptions.Items.Add( Localization.GetLocaleString( 22107 ) );
            this.cbReverseDropOptions.Items.Add( Localization.GetLocaleString( 22109 ) );
            this.cbVGrooveOptions.Items.Add( Localization.GetLocaleString( 22111 ) );
            this.cbVGrooveOptions.Items.Add( Localization.GetLocaleString( 22113 ) );
            this.cbVGrooveOptions.Items.Add( Localization.GetLocaleString( 22115 ) );
            this.cbOutsideOptions.Items.Add( Localization.GetLocaleString( 22117 ) );
            
            this.lblBevsAndOuts.Text = Localization.GetLocaleString( 22123 );
            this.lblDrops.Text = Localization.GetLocaleString( 22162 );
            this.lblGrooves.Text = Localization.GetLocaleString( 22124 );
            this.lblSpecialty.Text = Localization.GetLocaleString( 22126 );

            this.cbDebossOptions.Items.Add( Localization.GetLocaleString( 22054 ) );
            this.cbDebossOptions.Items.Add( Localization.GetLocaleString( 22055 ) );
            this.cbDebossOptions.Items.Add( Localization.GetLocaleString( 22056 ) );

            if (!this.isCMC8000)
            {
                this.cbBevelOptions.Items.Add( Localization.GetLocaleString( 292 ) );
                this.cbReverseOptions.Items.Add( Localization.GetLocaleString( 22106 ) );
                this.cbReverseOptions.Items.Add( Localization.GetLocaleString( 22171 ) );
                this.cbDropOptions.Items.Add( Localization.GetLocaleString( 22108 ) );
                this.cbReverseDropOptions.Items.Add( Localization.GetLocaleString( 22110 ) );
                this.cbVGrooveOptions.Items.Add( Localization.GetLocaleString( 22112 ) );
                this.cbVGrooveOptions.Items.Add( Localization.GetLocaleString( 22114 ) );
                this.cbVGrooveOptions.Items.Add( Localization.GetLocaleString( 22116 ) );
                this.cbOutsideOptions.Items.Add( Localization.GetLocaleString( 22118 ) );
                this.cbOutsideOptions.Items.Add( Localization.GetLocaleString( 22119 ) );

                this.cbNinetyOptions.Items.Add( Localization.GetLocaleString( 22120 ) );
                this.cbNinetyOptions.Items.Add( Localization.GetLocaleString( 22121 ) );

                // Adds nine entries, the localized caption followed by 1 through 9;
                // BevelButton_Click turns index 0..8 back into pen 1..9.
                for ( int i = 1; i <= 9; i++ )
                {
                    this.cbPenOptions.Items.Add( Localization.GetLocaleString( 260 ) + " " + i.ToString() );
                }

                this.cbVinylOptions.Items.Add(Localization.GetLocaleString(18704));
                this.cbCreaseOptions.Items.Add(Localization.GetLocaleString(22057));
            }

            // Selects the first entry of every combo that has items. Combos left empty on
            // NetXplore 8000/3000 (Ninety, Pen, Vinyl, Crease) keep SelectedIndex -1. For VGroove
            // and Ninety this assignment also raises Options_SelectedIndexChanged, which already
            // consults traceViewer.
            foreach ( Control ctrl in Controls )
            {
                WizComboBox cb = ctrl as WizComboBox;
                if ( cb != null && cb.Items.Count > 0 )
                {
                    cb.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// On NetXplore 8000/3000 this turns the Bevel, Reverse, Drop, ReverseDrop and Outside
        /// combos into labels. Otherwise only Vinyl and Crease, the combos that receive one item,
        /// become labels.
        /// </summary>
        private void ConvertSingleChoices()
        // ---------------------------------------------------------------------
        {
            // Walks backwards because the loop adds and removes controls; removing index i only
            // shifts controls already visited, and appended labels are never combos.
            for ( int i = this.Controls.Count - 1; i >= 0; i-- )
            {
                WizComboBox cb = this.Controls[ i ] as WizComboBox;
                if ( cb != null && cb.Items.Count == 1 && cb.Visible )
                {
                    Label lbl = new Label();
                    // The label name strips "cb", so cbVinylOptions becomes lblVinylOptions, which
                    // is exactly the name BevelButton_Click looks up once the combo is gone.
                    lbl.Name = "lbl" + cb.Name.Substring( 2 );
                    lbl.Text = cb.Items[ 0 ] as string;
                    // Copies position (nudged down 1 pixel), size and back color so the fixed
                    // label sits where the combo was.
                    lbl.Location = new Point( cb.Location.X, cb.Location.Y + 1 );
                    lbl.AutoSize = false;
                    lbl.Size = cb.Size;
                    lbl.BorderStyle = BorderStyle.Fixed3D;
                    lbl.BackColor = cb.BackColor;

                    this.Controls.Add( lbl );
                    // After removal, Controls[cbname] no longer finds the combo, which sends
                    // BevelButton_Click into its label branch.
                    this.Controls.Remove( cb );
                }
            }
        }

        /// <summary>
        /// Hides the Ninety, Pen, Vinyl and Crease rows. It then moves the Specialty heading to 27
        /// pixels below the ReverseDrop combo (202 + 27 = 229) and the Deboss row 19 below that
        /// (248), closing the gap left by the hidden Ninety row.
        /// </summary>
        private void ShowCMC8000Bevels()
        // ---------------------------------------------------------------------
        {
            this.cbNinetyOptions.Visible = false;
            this.btnSetNinety.Visible = false;

            this.cbPenOptions.Visible = false;
            this.btnSetPen.Visible = false;

            this.cbVinylOptions.Visible = false;
            this.btnSetVinyl.Visible = false;
            
            this.cbCreaseOptions.Visible = false;
            this.btnSetCrease.Visible = false;

            this.lblSpecialty.Top = this.cbReverseDropOptions.Top + 27;
            this.cbDebossOptions.Top = this.lblSpecialty.Top + 19;
            this.btnSetDeboss.Top = this.lblSpecialty.Top + 19;
        }

        /// <summary>
        /// Each button takes the viewer color of the bevel type that option index 0 of its row
        /// selects, not the type currently chosen in the combo.
        /// </summary>
        private void SetTextColors()
        // ---------------------------------------------------------------------
        {
            this.btnSetBevel.FillColor = traceViewer.GetBevelColor( BevelType.FlatTopUp );
            this.btnSetReverse.FillColor = traceViewer.GetBevelColor( BevelType.FlatBottomUp );
            this.btnSetDrop.FillColor = traceViewer.GetBevelColor( BevelType.DropFlatTop );
            this.btnSetReverseDrop.FillColor = traceViewer.GetBevelColor( BevelType.DropFlatBottom );
            this.btnSetOutside.FillColor = traceViewer.GetBevelColor( BevelType.OutsideBevel1 );
            this.btnSetNinety.FillColor = traceViewer.GetBevelColor( BevelType.NinetyDegree );
            this.btnSetVGroove.FillColor = traceViewer.GetBevelColor( BevelType.VGroove );
            this.btnSetPen.FillColor = traceViewer.GetBevelColor( BevelType.PenHalfTone );
            this.btnSetDeboss.FillColor = traceViewer.GetBevelColor( BevelType.DebossUpWards );
            this.btnSetVinyl.FillColor = traceViewer.GetBevelColor( BevelType.VinylHole );
            this.btnSetCrease.FillColor = traceViewer.GetBevelColor( BevelType.CreaseStrafe );
        }

        /// <summary>
        /// circuitsSelected needs at least one circuit and no fragments; anythingSelected needs
        /// either. With 2 circuits and 1 fragment, Bevel, Reverse, Drop, Outside and Vinyl are
        /// disabled while Pen and Deboss stay enabled.
        /// </summary>
        private void EnableBevelTypeButtons()
        // ---------------------------------------------------------------------
        {
            bool circuitsSelected = ( this.traceViewer.CircuitsSelected > 0 && 
                this.traceViewer.FragmentsSelected == 0 );
            bool anythingSelected = ( this.traceViewer.CircuitsSelected > 0 || 
                this.traceViewer.FragmentsSelected > 0);

            this.btnSetBevel.Enabled = circuitsSelected;
            this.btnSetReverse.Enabled = circuitsSelected;
            this.btnSetOutside.Enabled = circuitsSelected;
            // VGroove options 0 and 3 (VGroove, PastMaterial4Steps in BevelButton_Click) accept
            // fragments; other options need circuits only. This is why the VGroove combo's
            // SelectedIndexChanged re-runs this method.
            this.btnSetVGroove.Enabled =  (cbVGrooveOptions.SelectedIndex == 0 || cbVGrooveOptions.SelectedIndex == 3) ? anythingSelected : circuitsSelected;
            this.btnSetDrop.Enabled = circuitsSelected;
            this.btnSetReverseDrop.Enabled = circuitsSelected;
            // Only option 0 (NinetyDegree) accepts fragments. An empty combo with index -1 falls
            // to circuitsSelected, but on that hardware the button is hidden anyway.
            this.btnSetNinety.Enabled = cbNinetyOptions.SelectedIndex == 0 ? anythingSelected : circuitsSelected;
            this.btnSetPen.Enabled = anythingSelected;
            this.btnSetDeboss.Enabled = anythingSelected;
            this.btnSetVinyl.Enabled = circuitsSelected;
            // Crease additionally requires the viewer to report LinesOnlySelected.
            this.btnSetCrease.Enabled = anythingSelected && this.traceViewer.LinesOnlySelected;
        }

        /// <summary>
        /// Shared Click handler for all eleven Set buttons. Tag "1".."11" picks the row, and the
        /// combo index or fixed label picks the exact type. bevelType stays NotSet when no case
        /// matches, for example a combo index of -1, and NotSet is still passed on.
        /// </summary>
        private void BevelButton_Click( object sender, EventArgs e )
        // ---------------------------------------------------------------------
        {
            WizButton button = sender as WizButton;
            if ( button == null )
            {
                return;
            }

            // Substring(6) removes "btnSet"; btnSetReverseDrop gives cbReverseDropOptions and
            // lblReverseDropOptions.
            string cbname = "cb" + button.Name.Substring( 6 ) + "Options";
            string lblname = "lbl" + button.Name.Substring( 6 ) + "Options";

            BevelType bevelType = BevelType.NotSet;
            // Only the pen row changes this; every other type is sent with pen number 1.
            int penNumber = 1;
            WizComboBox cb = this.Controls[ cbname ] as WizComboBox;
            Label lbl = this.Controls[ lblname ] as Label;

            if ( cb != null ) // Is a drop down with choices
            {
                // Tag values follow the designer: Bevel 1, Reverse 2, Drop 3, ReverseDrop 4,
                // VGroove 5, Outside 6, Ninety 7, Pen 8, Deboss 9, Vinyl 10, Crease 11.
                switch ( button.Tag.ToInt() )
                {
                    case 1: // Flat Top
                        switch ( cb.SelectedIndex )
                        {
                            case 0: // single step up
                                bevelType = BevelType.FlatTopUp;
                                break;
                            case 1: // 2 steps from material
                                bevelType = BevelType.FromMaterial2Steps;
                                break;
                        }
                        break;
                    case 2: // Flat Bottom
                        switch ( cb.SelectedIndex )
                        {
                            case 0: // single step
                                bevelType = BevelType.FlatBottomUp;
                                break;
                            case 1: // 2 steps from material
                                bevelType = BevelType.FlatBottomFromMaterial2Steps;
                                break;
                            case 2:
                                bevelType = BevelType.ToMaterial;
                                break;
                        }
                        break;
                    case 3: // Drop Flat Top
                        switch ( cb.SelectedIndex )
                        {
                            case 0: // single step
                                bevelType = BevelType.DropFlatTop;
                                break;
                            case 1: // 2 steps from material
                                bevelType = BevelType.DropFlatTopFromMaterial2Steps;
                                break;
                        }
                        break;
                    case 4: // Drop Flat Bottom
                        switch ( cb.SelectedIndex )
                        {
                            case 0: // single step
                                bevelType = BevelType.DropFlatBottom;
                                break;
                            case 1: // 2 steps from material
                                bevelType = BevelType.DropFlatBottomFromMaterial2Steps;
                                break;
                        }
                        break;
                    case 5: // Vgroove
                        switch ( cb.SelectedIndex )
                        {
                            case 0: // single step
                                bevelType = BevelType.VGroove;
                                break;
                            case 1: // 3 steps
                                bevelType = BevelType.PastMaterial3Step;
                                break;
                            case 2: // 2 steps
                                bevelType = BevelType.PastMaterial2Steps;
                                break;
                            case 3: // Continues up to 4 steps to a cut, (and then moves on)
                                bevelType = BevelType.PastMaterial4Steps;
                                break;
                            case 4: // Repeats VGroove bevel until something cuts through
                                bevelType = BevelType.PastMaterial1StepExtended;
                                break;
                            case 5: // Smooth movement of the Knife through the mountboard
                                bevelType = BevelType.ToMaterial1StepExtended;
                                break;
                        }
                        break;
                    case 6: // Outside
                        // Index 1 maps to OutsideBevel3 and index 2 to OutsideBevel2, so the enum
                        // suffix does not follow the list position.
                        switch ( cb.SelectedIndex )
                        {
                            case 0: // single step
                                bevelType = BevelType.OutsideBevel1;
                                break;
                            case 1: // 4 steps past angle
                                bevelType = BevelType.OutsideBevel3;
                                break;
                            case 2: // 2 steps past angle
                                bevelType = BevelType.OutsideBevel2;
                                break;
                        }
                        break;
                    case 7: // 90 Degree
                        switch ( cb.SelectedIndex )
                        {
                            case 0: // normal
                                bevelType = BevelType.NinetyDegree;
                                break;
                            case 1: // extended
                                bevelType = BevelType.NinetyDegreeExtended;
                                break;
                        }
                        break;
                    case 8: // Pen
                        bevelType = BevelType.PenHalfTone;
                        // Pen caption index 0 is pen 1, so selecting "… 9" at index 8 gives
                        // penNumber 9.
                        penNumber = cb.SelectedIndex + 1;
                        break;
                    case 9: // Deboss
                        switch ( cb.SelectedIndex )
                        {
                            case 0: // Flat Tp
                                bevelType = BevelType.DebossUpWards;
                                break;
                            case 1: // half step upwards
                                bevelType = BevelType.DebossHalfStepUpWards;
                                break;
                            case 2: // half step downwards
                                bevelType = BevelType.DebossHalfStepDownWards;
                                break;
                        }
                        break;
                    case 10: // Vinyl
                        if(cb.SelectedIndex == 0) { bevelType = BevelType.VinylHole; }
                        break;
                    case 11: // Crease
                        if(cb.SelectedIndex == 0) { bevelType = BevelType.CreaseStrafe; }
                        break;
                }
            }
            else if ( lbl != null ) // Is a label for something with only one choice
            {
                // Covers the tags whose combos ConvertSingleChoices can replace (1–4 and 6 on
                // NetXplore 8000/3000, 10 and 11 otherwise). Each gets the type of its lone
                // option, the same as index 0 in the combo branch.
                switch ( button.Tag.ToInt() )
                {
                    case 1: // Flat Top
                        bevelType = BevelType.FlatTopUp;
                        break;
                    case 2: // Flat Bottom
                        bevelType = BevelType.FlatBottomUp;
                        break;
                    case 3: // Drop Flat Top
                        bevelType = BevelType.DropFlatTop;
                        break;
                    case 4: // Drop Flat Bottom
                        bevelType = BevelType.DropFlatBottom;
                        break;
                    case 6: // Outside
                        bevelType = BevelType.OutsideBevel1;
                        break;
                    case 10: // Vinyl
                        bevelType = BevelType.VinylHole;
                        break;
                    case 11: // Crease
                        bevelType = BevelType.CreaseStrafe;
                        break;
                }
            }

            // Called even when neither a combo nor a label was found, in which case NotSet and pen
            // 1 are passed.
            this.traceViewer.SetSelectedBevelType( bevelType, penNumber );
        }

        /// <summary>
        /// Wired only to the VGroove and Ninety combos, the two rows whose button enablement
        /// depends on the chosen option.
        /// </summary>
        private void Options_SelectedIndexChanged( object sender, EventArgs e )
        // ---------------------------------------------------------------------
        {
            this.EnableBevelTypeButtons();
        }

        private void ucSetBevels_HelpRequested(object sender, HelpEventArgs hlpevent)
        // ---------------------------------------------------------------------
        {
            // Opens the help console with the localized topic string 55003 regardless of which
            // control raised the request.
            HelpSystem.LaunchHelpConsole( Localization.GetLocaleString( 55003 ) );
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        // ---------------------------------------------------------------------
        {
            // Managed resources are released only on an explicit dispose; the finalizer path goes
            // straight to the base class.
            if ( disposing )
            {
                if ( this.components != null )
                {
                    this.components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        /// <summary>
        /// Fixes each control's Name, Tag and position, which the run-time code relies on.
        /// BevelButton_Click and ConvertSingleChoices rebuild names from the btnSet/cb/lbl pattern,
        /// Tag selects the switch case, and ShowCMC8000Bevels moves rows relative to these designer
        /// coordinates.
        /// </summary>
        private void InitializeComponent()
        // ---------------------------------------------------------------------
        {
            this.components = new System.ComponentModel.Container();
            this.btnSetBevel = new Torriro.Common.Controls.WizButton();
            this.btnSetReverse = new Torriro.Common.Controls.WizButton();
            this.btnSetDrop = new Torriro.Common.Controls.WizButton();
            this.btnSetReverseDrop = new Torriro.Common.Controls.WizButton();
            this.btnSetOutside = new Torriro.Common.Controls.WizButton();
            this.btnSetNinety = new Torriro.Common.Controls.WizButton();
            this.btnSetVGroove = new Torriro.Common.Controls.WizButton();
            this.btnSetPen = new Torriro.Common.Controls.WizButton();
            this.btnSetDeboss = new Torriro.Common.Controls.WizButton();
            this.btnSetVinyl = new Torriro.Common.Controls.WizButton();
            this.btnSetCrease = new Torriro.Common.Controls.WizButton();
            this.cbBevelOptions = new Torriro.Common.Controls.WizComboBox(this.components);
            this.cbReverseOptions = new Torriro.Common.Controls.WizComboBox(this.components);
            this.cbDropOptions = new Torriro.Common.Controls.WizComboBox(this.components);
            this.cbReverseDropOptions = new Torriro.Common.Controls.WizComboBox(this.components);
            this.cbVGrooveOptions = new Torriro.Common.Controls.WizComboBox(this.components);
            this.cbOutsideOptions = new Torriro.Common.Controls.WizComboBox(this.components);
            this.cbNinetyOptions = new Torriro.Common.Controls.WizComboBox(this.components);
            this.cbPenOptions = new Torriro.Common.Controls.WizComboBox(this.components);
            this.cbDebossOptions = new Torriro.Common.Controls.WizComboBox(this.components);
            this.lblBevsAndOuts = new System.Windows.Forms.Label();
            this.lblGrooves = new System.Windows.Forms.Label();
            this.lblDrops = new System.Windows.Forms.Label();
            this.lblSpecialty = new System.Windows.Forms.Label();
            this.cbVinylOptions = new Torriro.Common.Controls.WizComboBox(this.components);
            this.cbCreaseOptions = new Torriro.Common.Controls.WizComboBox(this.components);
            this.SuspendLayout();
            // 
            // btnSetBevel
            // 
            this.btnSetBevel.BackColor = System.Drawing.Color.Transparent;
            this.btnSetBevel.BtnGlyph = null;
            this.btnSetBevel.BtnImage = null;
            this.btnSetBevel.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSetBevel.Checked = false;
            this.btnSetBevel.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnSetBevel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetBevel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSetBevel.FillColor = System.Drawing.Color.White;
            this.btnSetBevel.ForeColor = System.Drawing.Color.White;
            this.btnSetBevel.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnSetBevel.GlyphOffsetX = 0;
            this.btnSetBevel.GlyphOffsetY = 0;
            this.btnSetBevel.HoverColor = System.Drawing.Color.White;
            this.btnSetBevel.LabelOffsetX = 0;
            this.btnSetBevel.LabelOffsetY = 0;
            this.btnSetBevel.Location = new System.Drawing.Point(143, 20);
            this.btnSetBevel.Name = "btnSetBevel";
            this.btnSetBevel.NumGlyphs = 1;
            this.btnSetBevel.PopupControl = null;
            this.btnSetBevel.PopupMenu = null;
            this.btnSetBevel.ShowCornerHighlight = false;
            this.btnSetBevel.SideTabCaption = "";
            this.btnSetBevel.Size = new System.Drawing.Size(44, 24);
            this.btnSetBevel.SplitPopupButton = false;
            this.btnSetBevel.SuppressPopupGlyph = false;
            this.btnSetBevel.TabDown = false;
            this.btnSetBevel.TabIndex = 22;
            this.btnSetBevel.Tag = "1";
            this.btnSetBevel.Text = "Set";
            this.btnSetBevel.ToggleOffText = "Off";
            this.btnSetBevel.ToggleOnText = "On";
            this.btnSetBevel.Type = Torriro.Common.Controls.WizButtonType.Custom;
            this.btnSetBevel.Click += new System.EventHandler( this.BevelButton_Click );
            // 
            // btnSetReverse
            // 
            this.btnSetReverse.BackColor = System.Drawing.Color.Transparent;
            this.btnSetReverse.BtnGlyph = null;
            this.btnSetReverse.BtnImage = null;
            this.btnSetReverse.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSetReverse.Checked = false;
            this.btnSetReverse.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnSetReverse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetReverse.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSetReverse.FillColor = System.Drawing.Color.White;
            this.btnSetReverse.ForeColor = System.Drawing.Color.White;
            this.btnSetReverse.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnSetReverse.GlyphOffsetX = 0;
            this.btnSetReverse.GlyphOffsetY = 0;
            this.btnSetReverse.HoverColor = System.Drawing.Color.White;
            this.btnSetReverse.LabelOffsetX = 0;
            this.btnSetReverse.LabelOffsetY = 0;
            this.btnSetReverse.Location = new System.Drawing.Point(143, 50);
            this.btnSetReverse.Name = "btnSetReverse";
            this.btnSetReverse.NumGlyphs = 1;
            this.btnSetReverse.PopupControl = null;
            this.btnSetReverse.PopupMenu = null;
            this.btnSetReverse.ShowCornerHighlight = false;
            this.btnSetReverse.SideTabCaption = "";
            this.btnSetReverse.Size = new System.Drawing.Size(44, 24);
            this.btnSetReverse.SplitPopupButton = false;
            this.btnSetReverse.SuppressPopupGlyph = false;
            this.btnSetReverse.TabDown = false;
            this.btnSetReverse.TabIndex = 23;
            this.btnSetReverse.Tag = "2";
            this.btnSetReverse.Text = "Set";
            this.btnSetReverse.ToggleOffText = "Off";
            this.btnSetReverse.ToggleOnText = "On";
            this.btnSetReverse.Type = Torriro.Common.Controls.WizButtonType.Custom;
            this.btnSetReverse.Click += new System.EventHandler( this.BevelButton_Click );
            // 
            // btnSetDrop
            // 
            this.btnSetDrop.BackColor = System.Drawing.Color.Transparent;
            this.btnSetDrop.BtnGlyph = null;
            this.btnSetDrop.BtnImage = null;
            this.btnSetDrop.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSetDrop.Checked = false;
            this.btnSetDrop.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnSetDrop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetDrop.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSetDrop.FillColor = System.Drawing.Color.White;
            this.btnSetDrop.ForeColor = System.Drawing.Color.White;
            this.btnSetDrop.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnSetDrop.GlyphOffsetX = 0;
            this.btnSetDrop.GlyphOffsetY = 0;
            this.btnSetDrop.HoverColor = System.Drawing.Color.White;
            this.btnSetDrop.LabelOffsetX = 0;
            this.btnSetDrop.LabelOffsetY = 0;
            this.btnSetDrop.Location = new System.Drawing.Point(143, 172);
            this.btnSetDrop.Name = "btnSetDrop";
            this.btnSetDrop.NumGlyphs = 1;
            this.btnSetDrop.PopupControl = null;
            this.btnSetDrop.PopupMenu = null;
            this.btnSetDrop.ShowCornerHighlight = false;
            this.btnSetDrop.SideTabCaption = "";
            this.btnSetDrop.Size = new System.Drawing.Size(44, 24);
            this.btnSetDrop.SplitPopupButton = false;
            this.btnSetDrop.SuppressPopupGlyph = false;
            this.btnSetDrop.TabDown = false;
            this.btnSetDrop.TabIndex = 24;
            this.btnSetDrop.Tag = "3";
            this.btnSetDrop.Text = "Set";
            this.btnSetDrop.ToggleOffText = "Off";
            this.btnSetDrop.ToggleOnText = "On";
            this.btnSetDrop.Type = Torriro.Common.Controls.WizButtonType.Custom;
            this.btnSetDrop.Click += new System.EventHandler( this.BevelButton_Click );
            // 
            // btnSetReverseDrop
            // 
            this.btnSetReverseDrop.BackColor = System.Drawing.Color.Transparent;
            this.btnSetReverseDrop.BtnGlyph = null;
            this.btnSetReverseDrop.BtnImage = null;
            this.btnSetReverseDrop.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSetReverseDrop.Checked = false;
            this.btnSetReverseDrop.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnSetReverseDrop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetReverseDrop.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSetReverseDrop.FillColor = System.Drawing.Color.White;
            this.btnSetReverseDrop.ForeColor = System.Drawing.Color.White;
            this.btnSetReverseDrop.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnSetReverseDrop.GlyphOffsetX = 0;
            this.btnSetReverseDrop.GlyphOffsetY = 0;
            this.btnSetReverseDrop.HoverColor = System.Drawing.Color.White;
            this.btnSetReverseDrop.LabelOffsetX = 0;
            this.btnSetReverseDrop.LabelOffsetY = 0;
            this.btnSetReverseDrop.Location = new System.Drawing.Point(143, 202);
            this.btnSetReverseDrop.Name = "btnSetReverseDrop";
            this.btnSetReverseDrop.NumGlyphs = 1;
            this.btnSetReverseDrop.PopupControl = null;
            this.btnSetReverseDrop.PopupMenu = null;
            this.btnSetReverseDrop.ShowCornerHighlight = false;
            this.btnSetReverseDrop.SideTabCaption = "";
            this.btnSetReverseDrop.Size = new System.Drawing.Size(44, 24);
            this.btnSetReverseDrop.SplitPopupButton = false;
            this.btnSetReverseDrop.SuppressPopupGlyph = false;
            this.btnSetReverseDrop.TabDown = false;
            this.btnSetReverseDrop.TabIndex = 25;
            this.btnSetReverseDrop.Tag = "4";
            this.btnSetReverseDrop.Text = "Set";
            this.btnSetReverseDrop.ToggleOffText = "Off";
            this.btnSetReverseDrop.ToggleOnText = "On";
            this.btnSetReverseDrop.Type = Torriro.Common.Controls.WizButtonType.Custom;
            this.btnSetReverseDrop.Click += new System.EventHandler( this.BevelButton_Click );
            // 
            // btnSetOutside
            // 
            this.btnSetOutside.BackColor = System.Drawing.Color.Transparent;
            this.btnSetOutside.BtnGlyph = null;
            this.btnSetOutside.BtnImage = null;
            this.btnSetOutside.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSetOutside.Checked = false;
            this.btnSetOutside.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnSetOutside.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetOutside.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSetOutside.FillColor = System.Drawing.Color.White;
            this.btnSetOutside.ForeColor = System.Drawing.Color.White;
            this.btnSetOutside.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnSetOutside.GlyphOffsetX = 0;
            this.btnSetOutside.GlyphOffsetY = 0;
            this.btnSetOutside.HoverColor = System.Drawing.Color.White;
            this.btnSetOutside.LabelOffsetX = 0;
            this.btnSetOutside.LabelOffsetY = 0;
            this.btnSetOutside.Location = new System.Drawing.Point(143, 80);
            this.btnSetOutside.Name = "btnSetOutside";
            this.btnSetOutside.NumGlyphs = 1;
            this.btnSetOutside.PopupControl = null;
            this.btnSetOutside.PopupMenu = null;
            this.btnSetOutside.ShowCornerHighlight = false;
            this.btnSetOutside.SideTabCaption = "";
            this.btnSetOutside.Size = new System.Drawing.Size(44, 24);
            this.btnSetOutside.SplitPopupButton = false;
            this.btnSetOutside.SuppressPopupGlyph = false;
            this.btnSetOutside.TabDown = false;
            this.btnSetOutside.TabIndex = 26;
            this.btnSetOutside.Tag = "6";
            this.btnSetOutside.Text = "Set";
            this.btnSetOutside.ToggleOffText = "Off";
            this.btnSetOutside.ToggleOnText = "On";
            this.btnSetOutside.Type = Torriro.Common.Controls.WizButtonType.Custom;
            this.btnSetOutside.Click += new System.EventHandler( this.BevelButton_Click );
            // 
            // btnSetNinety
            // 
            this.btnSetNinety.BackColor = System.Drawing.Color.Transparent;
            this.btnSetNinety.BtnGlyph = null;
            this.btnSetNinety.BtnImage = null;
            this.btnSetNinety.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSetNinety.Checked = false;
            this.btnSetNinety.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnSetNinety.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetNinety.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSetNinety.FillColor = System.Drawing.Color.White;
            this.btnSetNinety.ForeColor = System.Drawing.Color.White;
            this.btnSetNinety.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnSetNinety.GlyphOffsetX = 0;
            this.btnSetNinety.GlyphOffsetY = 0;
            this.btnSetNinety.HoverColor = System.Drawing.Color.White;
            this.btnSetNinety.LabelOffsetX = 0;
            this.btnSetNinety.LabelOffsetY = 0;
            this.btnSetNinety.Location = new System.Drawing.Point(143, 232);
            this.btnSetNinety.Name = "btnSetNinety";
            this.btnSetNinety.NumGlyphs = 1;
            this.btnSetNinety.PopupControl = null;
            this.btnSetNinety.PopupMenu = null;
            this.btnSetNinety.ShowCornerHighlight = false;
            this.btnSetNinety.SideTabCaption = "";
            this.btnSetNinety.Size = new System.Drawing.Size(44, 24);
            this.btnSetNinety.SplitPopupButton = false;
            this.btnSetNinety.SuppressPopupGlyph = false;
            this.btnSetNinety.TabDown = false;
            this.btnSetNinety.TabIndex = 27;
            this.btnSetNinety.Tag = "7";
            this.btnSetNinety.Text = "Set";
            this.btnSetNinety.ToggleOffText = "Off";
            this.btnSetNinety.ToggleOnText = "On";
            this.btnSetNinety.Type = Torriro.Common.Controls.WizButtonType.Custom;
            this.btnSetNinety.Click += new System.EventHandler( this.BevelButton_Click );
            // 
            // btnSetVGroove
            // 
            this.btnSetVGroove.BackColor = System.Drawing.Color.Transparent;
            this.btnSetVGroove.BtnGlyph = null;
            this.btnSetVGroove.BtnImage = null;
            this.btnSetVGroove.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSetVGroove.Checked = false;
            this.btnSetVGroove.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnSetVGroove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetVGroove.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSetVGroove.FillColor = System.Drawing.Color.White;
            this.btnSetVGroove.ForeColor = System.Drawing.Color.White;
            this.btnSetVGroove.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnSetVGroove.GlyphOffsetX = 0;
            this.btnSetVGroove.GlyphOffsetY = 0;
            this.btnSetVGroove.HoverColor = System.Drawing.Color.White;
            this.btnSetVGroove.LabelOffsetX = 0;
            this.btnSetVGroove.LabelOffsetY = 0;
            this.btnSetVGroove.Location = new System.Drawing.Point(143, 126);
            this.btnSetVGroove.Name = "btnSetVGroove";
            this.btnSetVGroove.NumGlyphs = 1;
            this.btnSetVGroove.PopupControl = null;
            this.btnSetVGroove.PopupMenu = null;
            this.btnSetVGroove.ShowCornerHighlight = false;
            this.btnSetVGroove.SideTabCaption = "";
            this.btnSetVGroove.Size = new System.Drawing.Size(44, 24);
            this.btnSetVGroove.SplitPopupButton = false;
            this.btnSetVGroove.SuppressPopupGlyph = false;
            this.btnSetVGroove.TabDown = false;
            this.btnSetVGroove.TabIndex = 28;
            this.btnSetVGroove.Tag = "5";
            this.btnSetVGroove.Text = "Set";
            this.btnSetVGroove.ToggleOffText = "Off";
            this.btnSetVGroove.ToggleOnText = "On";
            this.btnSetVGroove.Type = Torriro.Common.Controls.WizButtonType.Custom;
            this.btnSetVGroove.Click += new System.EventHandler( this.BevelButton_Click );
            // 
            // btnSetPen
            // 
            this.btnSetPen.BackColor = System.Drawing.Color.Transparent;
            this.btnSetPen.BtnGlyph = null;
            this.btnSetPen.BtnImage = null;
            this.btnSetPen.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSetPen.Checked = false;
            this.btnSetPen.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnSetPen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetPen.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSetPen.FillColor = System.Drawing.Color.White;
            this.btnSetPen.ForeColor = System.Drawing.Color.White;
            this.btnSetPen.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnSetPen.GlyphOffsetX = 0;
            this.btnSetPen.GlyphOffsetY = 0;
            this.btnSetPen.HoverColor = System.Drawing.Color.White;
            this.btnSetPen.LabelOffsetX = 0;
            this.btnSetPen.LabelOffsetY = 0;
            this.btnSetPen.Location = new System.Drawing.Point(143, 278);
            this.btnSetPen.Name = "btnSetPen";
            this.btnSetPen.NumGlyphs = 1;
            this.btnSetPen.PopupControl = null;
            this.btnSetPen.PopupMenu = null;
            this.btnSetPen.ShowCornerHighlight = false;
            this.btnSetPen.SideTabCaption = "";
            this.btnSetPen.Size = new System.Drawing.Size(44, 24);
            this.btnSetPen.SplitPopupButton = false;
            this.btnSetPen.SuppressPopupGlyph = false;
            this.btnSetPen.TabDown = false;
            this.btnSetPen.TabIndex = 29;
            this.btnSetPen.Tag = "8";
            this.btnSetPen.Text = "Set";
            this.btnSetPen.ToggleOffText = "Off";
            this.btnSetPen.ToggleOnText = "On";
            this.btnSetPen.Type = Torriro.Common.Controls.WizButtonType.Custom;
            this.btnSetPen.Click += new System.EventHandler( this.BevelButton_Click );
            // 
            // btnSetDeboss
            // 
            this.btnSetDeboss.BackColor = System.Drawing.Color.Transparent;
            this.btnSetDeboss.BtnGlyph = null;
            this.btnSetDeboss.BtnImage = null;
            this.btnSetDeboss.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSetDeboss.Checked = false;
            this.btnSetDeboss.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnSetDeboss.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetDeboss.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSetDeboss.FillColor = System.Drawing.Color.White;
            this.btnSetDeboss.ForeColor = System.Drawing.Color.White;
            this.btnSetDeboss.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnSetDeboss.GlyphOffsetX = 0;
            this.btnSetDeboss.GlyphOffsetY = 0;
            this.btnSetDeboss.HoverColor = System.Drawing.Color.White;
            this.btnSetDeboss.LabelOffsetX = 0;
            this.btnSetDeboss.LabelOffsetY = 0;
            this.btnSetDeboss.Location = new System.Drawing.Point(143, 308);
            this.btnSetDeboss.Name = "btnSetDeboss";
            this.btnSetDeboss.NumGlyphs = 1;
            this.btnSetDeboss.PopupControl = null;
            this.btnSetDeboss.PopupMenu = null;
            this.btnSetDeboss.ShowCornerHighlight = false;
            this.btnSetDeboss.SideTabCaption = "";
            this.btnSetDeboss.Size = new System.Drawing.Size(44, 24);
            this.btnSetDeboss.SplitPopupButton = false;
            this.btnSetDeboss.SuppressPopupGlyph = false;
            this.btnSetDeboss.TabDown = false;
            this.btnSetDeboss.TabIndex = 30;
            this.btnSetDeboss.Tag = "9";
            this.btnSetDeboss.Text = "Set";
            this.btnSetDeboss.ToggleOffText = "Off";
            this.btnSetDeboss.ToggleOnText = "On";
            this.btnSetDeboss.Type = Torriro.Common.Controls.WizButtonType.Custom;
            this.btnSetDeboss.Click += new System.EventHandler( this.BevelButton_Click );
            // 
            // btnSetVinyl
            // 
            this.btnSetVinyl.BackColor = System.Drawing.Color.Transparent;
            this.btnSetVinyl.BtnGlyph = null;
            this.btnSetVinyl.BtnImage = null;
            this.btnSetVinyl.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSetVinyl.Checked = false;
            this.btnSetVinyl.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnSetVinyl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetVinyl.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSetVinyl.FillColor = System.Drawing.Color.White;
            this.btnSetVinyl.ForeColor = System.Drawing.Color.White;
            this.btnSetVinyl.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnSetVinyl.GlyphOffsetX = 0;
            this.btnSetVinyl.GlyphOffsetY = 0;
            this.btnSetVinyl.HoverColor = System.Drawing.Color.White;
            this.btnSetVinyl.LabelOffsetX = 0;
            this.btnSetVinyl.LabelOffsetY = 0;
            this.btnSetVinyl.Location = new System.Drawing.Point(143, 338);
            this.btnSetVinyl.Name = "btnSetVinyl";
            this.btnSetVinyl.NumGlyphs = 1;
            this.btnSetVinyl.PopupControl = null;
            this.btnSetVinyl.PopupMenu = null;
            this.btnSetVinyl.ShowCornerHighlight = false;
            this.btnSetVinyl.SideTabCaption = "";
            this.btnSetVinyl.Size = new System.Drawing.Size(44, 24);
            this.btnSetVinyl.SplitPopupButton = false;
            this.btnSetVinyl.SuppressPopupGlyph = false;
            this.btnSetVinyl.TabDown = false;
            this.btnSetVinyl.TabIndex = 31;
            this.btnSetVinyl.Tag = "10";
            this.btnSetVinyl.Text = "Set";
            this.btnSetVinyl.ToggleOffText = "Off";
            this.btnSetVinyl.ToggleOnText = "On";
            this.btnSetVinyl.Type = Torriro.Common.Controls.WizButtonType.Custom;
            this.btnSetVinyl.Click += new System.EventHandler( this.BevelButton_Click );
            // 
            // btnSetCrease
            // 
            this.btnSetCrease.BackColor = System.Drawing.Color.Transparent;
            this.btnSetCrease.BtnGlyph = null;
            this.btnSetCrease.BtnImage = null;
            this.btnSetCrease.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSetCrease.Checked = false;
            this.btnSetCrease.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnSetCrease.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetCrease.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSetCrease.FillColor = System.Drawing.Color.White;
            this.btnSetCrease.ForeColor = System.Drawing.Color.White;
            this.btnSetCrease.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnSetCrease.GlyphOffsetX = 0;
            this.btnSetCrease.GlyphOffsetY = 0;
            this.btnSetCrease.HoverColor = System.Drawing.Color.White;
            this.btnSetCrease.LabelOffsetX = 0;
            this.btnSetCrease.LabelOffsetY = 0;
            this.btnSetCrease.Location = new System.Drawing.Point(143, 368);
            this.btnSetCrease.Name = "btnSetCrease";
            this.btnSetCrease.NumGlyphs = 1;
            this.btnSetCrease.PopupControl = null;
            this.btnSetCrease.PopupMenu = null;
            this.btnSetCrease.ShowCornerHighlight = false;
            this.btnSetCrease.SideTabCaption = "";
            this.btnSetCrease.Size = new System.Drawing.Size(44, 24);
            this.btnSetCrease.SplitPopupButton = false;
            this.btnSetCrease.SuppressPopupGlyph = false;
            this.btnSetCrease.TabDown = false;
            this.btnSetCrease.TabIndex = 32;
            this.btnSetCrease.Tag = "11";
            this.btnSetCrease.Text = "Set";
            this.btnSetCrease.ToggleOffText = "Off";
            this.btnSetCrease.ToggleOnText = "On";
            this.btnSetCrease.Type = Torriro.Common.Controls.WizButtonType.Custom;
            this.btnSetCrease.Click += new System.EventHandler( this.BevelButton_Click );
            // 
            // cbBevelOptions
            // 
            this.cbBevelOptions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbBevelOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBevelOptions.FormattingEnabled = true;
            this.cbBevelOptions.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbBevelOptions.Location = new System.Drawing.Point(3, 20);
            this.cbBevelOptions.Name = "cbBevelOptions";
            this.cbBevelOptions.Size = new System.Drawing.Size(134, 24);
            this.cbBevelOptions.TabIndex = 33;
            // 
            // cbReverseOptions
            // 
            this.cbReverseOptions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbReverseOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReverseOptions.FormattingEnabled = true;
            this.cbReverseOptions.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbReverseOptions.Location = new System.Drawing.Point(3, 50);
            this.cbReverseOptions.Name = "cbReverseOptions";
            this.cbReverseOptions.Size = new System.Drawing.Size(134, 24);
            this.cbReverseOptions.TabIndex = 34;
            // 
            // cbDropOptions
            // 
            this.cbDropOptions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbDropOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDropOptions.FormattingEnabled = true;
            this.cbDropOptions.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbDropOptions.Location = new System.Drawing.Point(3, 172);
            this.cbDropOptions.Name = "cbDropOptions";
            this.cbDropOptions.Size = new System.Drawing.Size(134, 24);
            this.cbDropOptions.TabIndex = 35;
            // 
            // cbReverseDropOptions
            // 
            this.cbReverseDropOptions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbReverseDropOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReverseDropOptions.FormattingEnabled = true;
            this.cbReverseDropOptions.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbReverseDropOptions.Location = new System.Drawing.Point(3, 202);
            this.cbReverseDropOptions.Name = "cbReverseDropOptions";
            this.cbReverseDropOptions.Size = new System.Drawing.Size(134, 24);
            this.cbReverseDropOptions.TabIndex = 36;
            // 
            // cbVGrooveOptions
            // 
            this.cbVGrooveOptions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbVGrooveOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVGrooveOptions.FormattingEnabled = true;
            this.cbVGrooveOptions.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbVGrooveOptions.Location = new System.Drawing.Point(3, 126);
            this.cbVGrooveOptions.Name = "cbVGrooveOptions";
            this.cbVGrooveOptions.Size = new System.Drawing.Size(134, 24);
            this.cbVGrooveOptions.TabIndex = 37;
            this.cbVGrooveOptions.SelectedIndexChanged += new System.EventHandler( this.Options_SelectedIndexChanged );
            // 
            // cbOutsideOptions
            // 
            this.cbOutsideOptions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbOutsideOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOutsideOptions.FormattingEnabled = true;
            this.cbOutsideOptions.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbOutsideOptions.Location = new System.Drawing.Point(3, 80);
            this.cbOutsideOptions.Name = "cbOutsideOptions";
            this.cbOutsideOptions.Size = new System.Drawing.Size(134, 24);
            this.cbOutsideOptions.TabIndex = 38;
            // 
            // cbNinetyOptions
            // 
            this.cbNinetyOptions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbNinetyOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNinetyOptions.FormattingEnabled = true;
            this.cbNinetyOptions.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbNinetyOptions.Location = new System.Drawing.Point(3, 232);
            this.cbNinetyOptions.Name = "cbNinetyOptions";
            this.cbNinetyOptions.Size = new System.Drawing.Size(134, 24);
            this.cbNinetyOptions.TabIndex = 39;
            this.cbNinetyOptions.SelectedIndexChanged += new System.EventHandler( this.Options_SelectedIndexChanged );
            // 
            // cbPenOptions
            // 
            this.cbPenOptions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbPenOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPenOptions.FormattingEnabled = true;
            this.cbPenOptions.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbPenOptions.Location = new System.Drawing.Point(3, 278);
            this.cbPenOptions.Name = "cbPenOptions";
            this.cbPenOptions.Size = new System.Drawing.Size(134, 24);
            this.cbPenOptions.TabIndex = 40;
            // 
            // cbDebossOptions
            // 
            this.cbDebossOptions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbDebossOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDebossOptions.FormattingEnabled = true;
            this.cbDebossOptions.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbDebossOptions.Location = new System.Drawing.Point(3, 308);
            this.cbDebossOptions.Name = "cbDebossOptions";
            this.cbDebossOptions.Size = new System.Drawing.Size(134, 24);
            this.cbDebossOptions.TabIndex = 41;
            // 
            // lblBevsAndOuts
            // 
            this.lblBevsAndOuts.AutoSize = true;
            this.lblBevsAndOuts.Font = new System.Drawing.Font( "Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.lblBevsAndOuts.Location = new System.Drawing.Point( 3, 1 );
            this.lblBevsAndOuts.Name = "lblBevsAndOuts";
            this.lblBevsAndOuts.Size = new System.Drawing.Size( 143, 16 );
            this.lblBevsAndOuts.TabIndex = 47;
            this.lblBevsAndOuts.Text = "Bevels and Outsides:";
            // 
            // lblGrooves
            // 
            this.lblGrooves.AutoSize = true;
            this.lblGrooves.Font = new System.Drawing.Font( "Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.lblGrooves.Location = new System.Drawing.Point( 3, 107 );
            this.lblGrooves.Name = "lblGrooves";
            this.lblGrooves.Size = new System.Drawing.Size( 66, 16 );
            this.lblGrooves.TabIndex = 48;
            this.lblGrooves.Text = "Grooves:";
            // 
            // lblDrops
            // 
            this.lblDrops.AutoSize = true;
            this.lblDrops.Font = new System.Drawing.Font( "Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.lblDrops.Location = new System.Drawing.Point( 3, 153 );
            this.lblDrops.Name = "lblDrops";
            this.lblDrops.Size = new System.Drawing.Size( 51, 16 );
            this.lblDrops.TabIndex = 49;
            this.lblDrops.Text = "Drops:";
            // 
            // lblSpecialty
            // 
            this.lblSpecialty.AutoSize = true;
            this.lblSpecialty.Font = new System.Drawing.Font( "Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.lblSpecialty.Location = new System.Drawing.Point( 3, 259 );
            this.lblSpecialty.Name = "lblSpecialty";
            this.lblSpecialty.Size = new System.Drawing.Size( 72, 16 );
            this.lblSpecialty.TabIndex = 50;
            this.lblSpecialty.Text = "Specialty:";
            // 
            // cbVinylOptions
            // 
            this.cbVinylOptions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbVinylOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVinylOptions.FormattingEnabled = true;
            this.cbVinylOptions.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbVinylOptions.Location = new System.Drawing.Point(3, 338);
            this.cbVinylOptions.Name = "cbVinylOptions";
            this.cbVinylOptions.Size = new System.Drawing.Size(134, 24);
            this.cbVinylOptions.TabIndex = 52;
            // 
            // cbCreaseOptions
            // 
            this.cbCreaseOptions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCreaseOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCreaseOptions.FormattingEnabled = true;
            this.cbCreaseOptions.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbCreaseOptions.Location = new System.Drawing.Point(3, 368);
            this.cbCreaseOptions.Name = "cbCreaseOptions";
            this.cbCreaseOptions.Size = new System.Drawing.Size(134, 24);
            this.cbCreaseOptions.TabIndex = 53;
            // 
            // ucSetBevels
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 16F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.cbCreaseOptions );
            this.Controls.Add( this.cbVinylOptions );
            this.Controls.Add( this.lblSpecialty );
            this.Controls.Add( this.lblDrops );
            this.Controls.Add( this.lblGrooves );
            this.Controls.Add( this.lblBevsAndOuts );
            this.Controls.Add( this.cbDebossOptions );
            this.Controls.Add( this.cbPenOptions );
            this.Controls.Add( this.cbNinetyOptions );
            this.Controls.Add( this.cbOutsideOptions );
            this.Controls.Add( this.cbVGrooveOptions );
            this.Controls.Add( this.cbReverseDropOptions );
            this.Controls.Add( this.cbDropOptions );
            this.Controls.Add( this.cbReverseOptions );
            this.Controls.Add( this.cbBevelOptions );
            this.Controls.Add( this.btnSetCrease );
            this.Controls.Add( this.btnSetVinyl );
            this.Controls.Add( this.btnSetDeboss );
            this.Controls.Add( this.btnSetPen );
            this.Controls.Add( this.btnSetVGroove );
            this.Controls.Add( this.btnSetNinety );
            this.Controls.Add( this.btnSetOutside );
            this.Controls.Add( this.btnSetReverseDrop );
            this.Controls.Add( this.btnSetDrop );
            this.Controls.Add( this.btnSetReverse );
            this.Controls.Add( this.btnSetBevel );
            this.Name = "ucSetBevels";
            this.ShowLayers = true;
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler( this.ucSetBevels_HelpRequested );
            this.ResumeLayout( false );
            this.PerformLayout();

        }
        #endregion
    }
}
