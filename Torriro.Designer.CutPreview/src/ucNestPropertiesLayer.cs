/*
 * Shows the current nest viewer selection's position and size, and lets the user move the
 * selection by editing its left and bottom values. InitPanel calls the base setup, then sets the
 * localized captions, then loads the values. UpdatePanel only reloads the values. While values are
 * loaded, the inherited isLoading flag is raised so that writing to the two up-down editors does
 * not feed back into Position_ValueChanged. Width and height go into read-only text boxes, so they
 * are shown but cannot be edited.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Controls;
using Torriro.CutEngine.UI;

namespace Torriro.Designer.CutPreview
{
    public partial class ucNestPropertiesLayer : ucNestPropertiesBase
    {
        public ucNestPropertiesLayer()
        {
            InitializeComponent();
        }



        internal override void InitPanel(NestViewer nestViewer)
        {
            base.InitPanel(nestViewer);

            LoadCaptions();
            LoadLayerProperties();
        }


        internal override void UpdatePanel()
        {
            LoadLayerProperties();
        }


        private void LoadCaptions()
        {
            pnlLayerProperties.Caption = Localization.GetLocaleString(18153);
            lblLeft.Text = Localization.GetLocaleString(16746) + ":";                       //"Left"
            lblBottom.Text = Localization.GetLocaleString(1809) + ":";                      // "Bottom"
            lblWidth.Text = Localization.GetLocaleString(17968) + ":";                    // "Width"
            lblHeight.Text = Localization.GetLocaleString(17956) + ":";                       // "Height"
            lblCutFromFrontRequired.Text = Localization.GetLocaleString(18650);             // "Cut From Front Required"
        }


        private void LoadLayerProperties()
        {
            RectangleF selectionBounds = nestViewer.SelectionBounds;

            // Both editors raise ValueChanged into Position_ValueChanged, so the flag makes these
            // programmatic writes return early instead of repositioning the selected layers.
            isLoading = true;
            // Rounds to four decimal places before converting to float; for example, an X of
            // 12.345678 shows as 12.3457.
            edLeft.Value = Framework.ToFloat(Math.Round(selectionBounds.X, 4));
            edBottom.Value = Framework.ToFloat(Math.Round(selectionBounds.Y, 4));
            edLeft.Increment = nestViewer.MoveIncrement;
            edBottom.Increment = nestViewer.MoveIncrement;
            isLoading = false;

            txtWidth.Text = Math.Round(selectionBounds.Width, 4).ToString();
            txtHeight.Text = Math.Round(selectionBounds.Height, 4).ToString();

            // The label is updated only when something is selected, so an empty selection leaves
            // it as it was. The first selected sprite's layer decides visibility.
            if (nestViewer.SelectionCount > 0)
                lblCutFromFrontRequired.Visible = (nestViewer.Selection.Sprites[0].Layer.Mirrored);
        }


        private void Position_ValueChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;

            // Reads both editors, so a change to either one passes the complete left-bottom point.
            nestViewer.PositionSelectedLayers(new PointF(edLeft.Value, edBottom.Value), nestViewer.MoveIncrement, true);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }


    }
}
