/*
 * Shows the left and bottom position of the nest viewer's selection bounds and moves the selected
 * layers when either value is edited. InitPanel calls the base setup, sets the captions, then
 * loads the values. UpdatePanel reloads the values. Values are loaded under the inherited
 * isLoading flag so the editors' change handler ignores them. After each load, both editors' step
 * is set to the viewer's move increment, outside the flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Controls;
using Torriro.CutEngine.UI;

namespace Torriro.Designer.CutPreview
{
    public partial class ucNestPropertiesLayers : ucNestPropertiesBase
    {
        public ucNestPropertiesLayers()
        {
            InitializeComponent();
        }



        internal override void InitPanel(NestViewer nestViewer)
        {
            base.InitPanel(nestViewer);

            LoadCaptions();
            LoadLayerProperties();

            // Runs after LoadLayerProperties has reset isLoading, so the editors step by the
            // viewer's current move increment.
            edLeft.Increment = nestViewer.MoveIncrement;
            edBottom.Increment = nestViewer.MoveIncrement;
        }


        internal override void UpdatePanel()
        {
            LoadLayerProperties();
            edLeft.Increment = nestViewer.MoveIncrement;
            edBottom.Increment = nestViewer.MoveIncrement;
        }


        private void LoadCaptions()
        {
            pnlLayersProperties.Caption = Localization.GetLocaleString(18154);
            lblLeft.Text = Localization.GetLocaleString(16746) + ":";                   //"Left"
            lblBottom.Text = Localization.GetLocaleString(1809) + ":";                // "Bottom"
        }


        private void LoadLayerProperties()
        {
            RectangleF selectionBounds = nestViewer.SelectionBounds;

            isLoading = true;
            // Rounded to four places before converting to float; for example, 3.14159 becomes
            // 3.1416.
            edLeft.Value = Framework.ToFloat(Math.Round(selectionBounds.X, 4));
            edBottom.Value = Framework.ToFloat(Math.Round(selectionBounds.Y, 4));
            isLoading = false;
        }


        private void Position_ValueChanged(object sender, EventArgs e)
        {
            // Ignores the writes made by LoadLayerProperties, so loading never calls
            // PositionSelectedLayers.
            if (isLoading)
                return;

            // Sends both editor values together, so editing either one passes the complete point.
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
