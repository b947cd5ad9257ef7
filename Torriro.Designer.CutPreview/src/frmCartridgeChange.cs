/*
 * Asks the user to insert a tool cartridge and set the blade depth. The constructor stores the
 * tool, tool number and starting depth, and puts the localized captions on the controls. On
 * Flexcut and Slice hardware it also replaces the instruction text and shows the +/- depth
 * buttons. The Load handler then picks the cartridge caption and picture for the tool. OK, Cancel,
 * Enter and Escape close the form with a DialogResult, and the caller can read the depth, which
 * may have been adjusted, from Depth.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Torriro.Common;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.UI;
using Torriro.Common.Project.DesignEngine;
using Torriro.CutEngine.Business;
using Torriro.Designer.UI;
using Torriro.Designer.Business;

namespace Torriro.Designer.CutPreview
{
   public partial class frmCartridgeChange : PushToCutForm
   {
    #region Private Members

      private ToolType tool;
      /// <summary>
      /// Counts from 1: Router uses it to offset the caption id and choose among three images, and
      /// Pen uses it to index the default pen list at toolNum-1.
      /// </summary>
      private int toolNum;
      private int depth;

    #endregion

    #region Public Properties

      /// <summary>
      /// The +/- buttons change this by one per press, and nothing in this class limits its range.
      /// </summary>
      public int Depth
      {
         get { return depth; }
         set { depth = value; }
      }

    #endregion

    #region Constructors

      public frmCartridgeChange(ToolType tool, int toolNum, int depth)
      {
         InitializeComponent();
         // Runs before the hardware check, so on Flexcut or Slice the text set below replaces the
         // localized caption 17391 on lblSetDepth.
         LoadCaptions();

         this.tool = tool;
         this.toolNum = toolNum;
         this.depth = depth;

         UIUtil.MakeLabelTransparent(lblDepthNumber, pbDepthDial);

         // Shows the starting depth in place of the designer's placeholder text.
         lblDepthNumber.Text = depth.ToString();

         if (ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.Flexcut || ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.Slice)
         {
            lblSetDepth.Text = "The number on the right is the current depth setting, you need to change it if you plan on cutting something a different thickness.";
            // Both buttons start hidden in the designer, so only these hardware flavors let the
            // user change the depth here.
            btnDepthAdd.Visible = true;
            btnDepthSub.Visible = true;
         }
      }
      private void LoadCaptions()
      {
         this.Text = Localization.GetLocaleString(3017);
         lblSetDepth.Text = Localization.GetLocaleString(17391);
         btnOK.Text = Localization.GetLocaleString(Localization.iOK);
         btnCancel.Text = Localization.GetLocaleString(Localization.iCancel);
      }
    #endregion

      private void frmCartridgeChange_Load(object sender, EventArgs e)
      {
         // Any tool type not listed keeps the designer's default image and caption.
         switch (tool)
         {
            case ToolType.Blade:
               lblInsertCartridge1.Text = Localization.GetLocaleString(3057);
               pbTool.Image = Torriro.Designer.CutPreview.Properties.Resources.Configs45;
               break;
            case ToolType.BladeTangential:
               lblInsertCartridge1.Text = Localization.GetLocaleString(3072);
               pbTool.Image = Torriro.Designer.CutPreview.Properties.Resources.Configs45Plus;
               break;
            case ToolType.BladeDrag:
               lblInsertCartridge1.Text = Localization.GetLocaleString(3071);
               pbTool.Image = Torriro.Designer.CutPreview.Properties.Resources.Configs52;
               break;
            case ToolType.BladeOffset:
               lblInsertCartridge1.Text = Localization.GetLocaleString(3056);
               pbTool.Image = Torriro.Designer.CutPreview.Properties.Resources.Configs90;
               break;
            case ToolType.Router:
               // The caption id is 3053 + toolNum - 1, so toolNum 2 gives 3054 with the
               // ConfigsDebossMed image. A number outside 1–3 keeps the designer's default image.
               lblInsertCartridge1.Text = Localization.GetLocaleString(3053 + toolNum - 1);
               switch (toolNum)
               {
                  case 1: pbTool.Image = Torriro.Designer.CutPreview.Properties.Resources.ConfigsDeboss; break;
                  case 2: pbTool.Image = Torriro.Designer.CutPreview.Properties.Resources.ConfigsDebossMed; break;
                  case 3: pbTool.Image = Torriro.Designer.CutPreview.Properties.Resources.ConfigsDebossThin; break;
               }
               break;
            case ToolType.Pen:               
               lblInsertCartridge1.Text = Localization.GetLocaleString(3073);
               // For example, toolNum 3 shows "3 - " followed by the label of Pens[2].
               lblInsertCartridge2.Text = toolNum.ToString() + " - " + DesignerGlobals.Defaults.Pens[toolNum-1].Label;
               pbTool.Image = Torriro.Designer.CutPreview.Properties.Resources.ConfigsPen;
               break;
            case ToolType.Vinyl:
               lblInsertCartridge1.Text = Localization.GetLocaleString(17389);
               pbTool.Image = Torriro.Designer.CutPreview.Properties.Resources.ConfigsVinyl;
               break;
            case ToolType.MultiPenDeboss:
               lblInsertCartridge1.Text = Localization.GetLocaleString(3080);
               pbTool.Image = Torriro.Designer.CutPreview.Properties.Resources.ConfigsSpur;
               break;
         }
         // The second label is only filled in for pens, so it is hidden for every other tool.
         if (tool != ToolType.Pen)
         {
            lblInsertCartridge2.Visible = false;
         }
      }

      private void btnOK_Click(object sender, EventArgs e)
      {
         DialogResult = DialogResult.OK;
         Close();
      }

      private void btnCancel_Click(object sender, EventArgs e)
      {
         DialogResult = DialogResult.Cancel;
         Close();
      }

      private void frmCartridgeChange_KeyDown(object sender, KeyEventArgs e)
      {
         // Enter and Escape go through the button handlers, so the keyboard and the buttons set
         // the same DialogResult.
         if (e.KeyCode == Keys.Enter)
         {
            btnOK_Click(sender, new EventArgs());
         }
         else if (e.KeyCode == Keys.Escape)
         {
            btnCancel_Click(sender, new EventArgs());
         }
      }

      /// <summary>
      /// Handled on MouseDown, so each press changes Depth at once, and the label is refreshed from
      /// the new value.
      /// </summary>
      private void btnDepthSub_MouseDown(object sender, MouseEventArgs e)
      {
         Depth--;
         lblDepthNumber.Text = Depth.ToString();
      }

      private void btnDepthAdd_MouseDown(object sender, MouseEventArgs e)
      {
         Depth++;
         lblDepthNumber.Text = Depth.ToString();
      }

   }
}
