/*
 * Handles the configuration dialog's tool tabs, bevel and cartridge selection, menus, saving and
 * adjustment buttons. Tool tab buttons are enabled, hidden or packed left to right for the machine
 * model and its tool licences. Selection handlers reload values for the current cfgType, store the
 * chosen index in bevelTypeIndex and copy it into DesignerGlobals. Menu handlers load, save, reset
 * or restore the userConfigs set and record the steps in changeLog. The OK path writes the set to
 * its default location and the Configs folder before compressing the log, while rotation and
 * home-adjust buttons turn clicks into edits of the on-screen fields and set changed.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using Torriro;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Controls;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.Drawing;
using Torriro.CutEngine.Business;
using Torriro.Common.UI;
using Torriro.Designer.Business;
using Torriro.Designer.UI;

using WinUSB;

#endregion

namespace Torriro.Designer.CutPreview
{
    public partial class frmConfigs : frmWizBaseForm
    {
        #region NEW:

        /// <summary>
        /// Re-enables the tool tabs through their Ena_ flags, so disabled tools stay disabled while
        /// Normal is always enabled, then lifts bevel and field restrictions and hides the V-groove
        /// rotation group.
        /// </summary>
        private void UnrestrictConfigs()
        {
            btnNavNormal.Enabled = true;
            btnNavDeep.Enabled = Ena_Deep;
            btnNavIntricate.Enabled = Ena_Intricate;
            btnNavNinety.Enabled = Ena_Ninety;
            btnNavDeboss.Enabled = Ena_Deboss;
            btnNavPen.Enabled = Ena_Pen;
            btnNavVinyl.Enabled = Ena_Vinyl;
            btnNavCrease.Enabled = Ena_Crease;
            btnNav45Front.Enabled = Ena_Front;
            UnrestrictBevelTypes();
            RestrictFields(false);
            gbAdjustVGRotation.Visible = false;
        }
        private void UnrestrictBevelTypes()
        {
            // Engraving-type configs list bevels in cbBevelType, and every other config type uses
            // the cartridge combo, so only one list is re-enabled; the crease combo is left as it
            // is.
            if (cfgType == ConfigType.Engrave || cfgType == ConfigType.PlungeEngrave || cfgType == ConfigType.Intricate || cfgType == ConfigType.GlassEngrave || cfgType == ConfigType.Relief)
                for (int i = 0; i < cbBevelType.Items.Count; i++)
                    cbBevelType.ItemsEnabled[i] = true;
            else
                for (int i = 0; i < cbDebossCartridge.Items.Count; i++)
                    cbDebossCartridge.ItemsEnabled[i] = true;
        }
        /// <summary>
        /// Hides Normal and Vinyl and slides the remaining tabs left, starting where Normal was,
        /// with a 2-pixel gap between buttons; the 45 Front button is neither moved nor hidden.
        /// </summary>
        private void AdjustFlexConfigs()
        {
            btnNavNormal.Visible = false;
            btnNavDeep.Left = btnNavNormal.Left;
            btnNavIntricate.Left = btnNavDeep.Right + 2;
            btnNavNinety.Left = btnNavIntricate.Right + 2;
            btnNavDeboss.Left = btnNavNinety.Right + 2;
            btnNavPen.Left = btnNavDeboss.Right + 2;
            btnNavVinyl.Visible = false;
            btnNavCrease.Left = btnNavPen.Right + 2;
        }
        /// <summary>
        /// Leaves only Normal and Deboss visible, with Deboss placed directly after Normal.
        /// </summary>
        private void AdjustCMC8000Configs()
        {
            btnNavDeep.Visible = false;
            btnNav45Front.Visible = false;
            btnNavIntricate.Visible = false;
            btnNavNinety.Visible = false;
            btnNavPen.Visible = false;
            btnNavVinyl.Visible = false;
            btnNavCrease.Visible = false;

            btnNavDeboss.Left = btnNavNormal.Right + 2;
        }
        private void AdjustCMC8000PlusConfigs()
        {
            // next is a running left edge: each licensed tool's button takes it and pushes it past
            // its own right edge plus 2 pixels, so unlicensed tools leave no gap and the call
            // order sets the tab order.
            int next = btnNavNormal.Right + 2;
            Set8PlusNavButton(ToolType.DeepEngrave, btnNavDeep, ref next);
            Set8PlusNavButton(ToolType.Front45, btnNav45Front, ref next);
            Set8PlusNavButton(ToolType.Intricate, btnNavIntricate, ref next);
            Set8PlusNavButton(ToolType.Ninety, btnNavNinety, ref next);
            Set8PlusNavButton(ToolType.Deboss, btnNavDeboss, ref next);
            Set8PlusNavButton(ToolType.Pen, btnNavPen, ref next);
            Set8PlusNavButton(ToolType.VinylCutting, btnNavVinyl, ref next);
            Set8PlusNavButton(ToolType.Crease, btnNavCrease, ref next);

        }
        /// <summary>
        /// Example: if Normal ends at 100, next starts at 102; an unlicensed DeepEngrave is hidden
        /// and leaves x at 102, so the 45 Front button is placed at 102.
        /// </summary>
        private void Set8PlusNavButton(ToolType tool, WizButton button, ref int x)
        {
            if (CMCTool.IsToolLicensed(tool))
            {
                button.Left = x;
                x = button.Right + 2;
            }
            else button.Visible = false;
        }
        private void btnTroubleshooting_Click(object sender, EventArgs e)
        {
            // The troubleshooting panel is only toggled for a design with exactly one element that
            // is an ungrouped opening whose circuits all use the same tool; any other design gets
            // a Yes/No offer to open the help console instead.
            if (design != null && design.Elements.Count == 1 && !(design.Elements[0] is GroupedOpening) && design.Elements[0] is OpeningElement && (design.Elements[0] as OpeningElement).Circuits.IsAllSameTool())
            {
                Troubleshooting = !Troubleshooting;
                return;
            }
            if (MessageBox.Show(Localization.GetLocaleString(2266), Localization.GetLocaleString(1954), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(52001));
            }
        }
        private void ShowTroubleshooting()
        {
            // The expanded and collapsed layouts differ by 220 pixels in both the form height and
            // the main panel height.
            if (isTroubleshooting)
            {
                Size = new Size(Size.Width, 714);
                pnlMain.Size = new Size(pnlMain.Width, 644);
                int screenHeight = Screen.GetBounds(this).Height;
                // If the taller form would run past the bottom of the screen, it is centred
                // vertically, or pinned to the top when taller than the screen; for example a
                // 768-pixel screen with the form at Y 200 gives 914 > 768, so Y becomes (768 -
                // 714) / 2 = 27.
                if (Location.Y + Size.Height > screenHeight)
                {
                    if (Size.Height < screenHeight)
                        Location = new Point(Location.X, (screenHeight - Size.Height) / 2);
                    else
                        Location = new Point(Location.X, 0);
                }
                gbTroubleshooting.Visible = true;
            }
            else
            {
                Size = new Size(Size.Width, 494);
                pnlMain.Size = new Size(pnlMain.Width, 424);
                gbTroubleshooting.Visible = false;
            }

            // Troubleshooting fields are initialised before their values are loaded, and both
            // steps are skipped when there is no design.
            if (design != null)
            {
                InitializeTroubleshooting();
                LoadTroubleshootingValues();
            }
        }

        private void cbBevelType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The loading flag stops these handlers while the form fills its own controls, so
            // filling them neither saves a selection nor changes the globals.
            if (loading) return;
            // Values are reloaded for the new bevel before its image and field layout change, and
            // only then is the selection stored.
            LoadConfigValues(cfgType);
            LoadBevelTypeImage(cfgType);
            SetBevelTypeFields(cbBevelType.SelectedIndex);
            SaveBevelType();
            DesignerGlobals.CurrentConfigBevel = cbBevelType.SelectedIndex;
            // The remembered field is cleared to -1 whenever the bevel selection changes.
            DesignerGlobals.CurrentConfigField = -1;
        }
        private void cbCartridge_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same sequence as the bevel handler, with the cartridge index stored and the tool
            // image refreshed last.
            if (loading) return;
            LoadConfigValues(cfgType);
            SaveBevelType();
            DesignerGlobals.CurrentConfigBevel = cbDebossCartridge.SelectedIndex;
            DesignerGlobals.CurrentConfigField = -1;
            LoadToolImage(cfgType);
        }
        private void cbCrease_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Crease selection follows the same steps but has no image to refresh.
            if (loading) return;
            LoadConfigValues(cfgType);
            SaveBevelType();
            DesignerGlobals.CurrentConfigBevel = cbCreaseCartridge.SelectedIndex;
            DesignerGlobals.CurrentConfigField = -1;
        }

        private void SetBevelTypeFields(int bevelTypeIndex)
        {
            // Index 10 is treated as the V-groove bevel: it shows the groove width and inside
            // rotation fields and moves the outside rotation rows down to make room.
            bool hasVGroove = bevelTypeIndex == 10;
            edVGrooveWidth.Visible = hasVGroove;
            lblVGrooveWidth.Visible = hasVGroove;

            edInsideRotation.Visible = hasVGroove;
            lblInsideRotation.Visible = hasVGroove;
            edInsideOvalRotation.Visible = hasVGroove;
            lblInsideOvalRotation.Visible = hasVGroove;

            // Without V-groove the outside row sits at 192 and the outside oval row moves up to
            // 219, the slot the outside row takes when V-groove is shown; the labels also switch
            // text.
            edOutsideRotation.Location = new Point(edOutsideRotation.Location.X, hasVGroove ? 219 : 192);
            lblOutsideRotation.Location = new Point(lblOutsideRotation.Location.X, hasVGroove ? 221 : 194);
            lblOutsideRotation.Text = Localization.GetLocaleString(hasVGroove ? 1368 : 1115) + ":";

            edOutsideOvalRotation.Location = new Point(edOutsideOvalRotation.Location.X, hasVGroove ? 273 : 219);
            lblOutsideOvalRotation.Location = new Point(lblOutsideOvalRotation.Location.X, hasVGroove ? 275 : 221);
            lblOutsideOvalRotation.Text = Localization.GetLocaleString(hasVGroove ? 1959 : 1944) + ":";
        }

        private void SaveBevelType()
        {
            // bevelTypeIndex is indexed by the numeric ConfigType; Deboss and Vinyl both read the
            // shared cartridge combo, and config types not listed here store nothing.
            if (cfgType == ConfigType.Engrave || cfgType == ConfigType.PlungeEngrave || cfgType == ConfigType.Intricate || cfgType == ConfigType.GlassEngrave || cfgType == ConfigType.Relief)
                bevelTypeIndex[(int)cfgType] = cbBevelType.SelectedIndex;
            else if (cfgType == ConfigType.Deboss)
                bevelTypeIndex[(int)cfgType] = cbDebossCartridge.SelectedIndex;
            else if (cfgType == ConfigType.Vinyl)
                bevelTypeIndex[(int)cfgType] = cbDebossCartridge.SelectedIndex;
            else if (cfgType == ConfigType.Crease)
                bevelTypeIndex[(int)cfgType] = cbCreaseCartridge.SelectedIndex;
        }

        /// <summary>
        /// Returns TRUE if the rotation direction should change
        /// when adjusting this engraving bevel type
        /// </summary>
        /// <returns></returns>
        private bool IsReverseBevelType()
        {
            // For the engraving types, Out, InOut, InOutReverse and OvercutOutReverse reverse the
            // rotation step; Intricate uses its own enum, where Out and InOutReverse do. Any index
            // not listed falls through to false.
            if (cfgType == ConfigType.Engrave || cfgType == ConfigType.PlungeEngrave || cfgType == ConfigType.GlassEngrave || cfgType == ConfigType.Relief)
                switch (cbBevelType.SelectedIndex)
                {
                    case (int)ConfigBevelTypesEngrave.In: return false;
                    case (int)ConfigBevelTypesEngrave.Out: return true;
                    case (int)ConfigBevelTypesEngrave.InOut: return true;
                    case (int)ConfigBevelTypesEngrave.InReverse: return false;
                    case (int)ConfigBevelTypesEngrave.OutReverse: return false;
                    case (int)ConfigBevelTypesEngrave.InOutReverse: return true;
                    case (int)ConfigBevelTypesEngrave.PlungeInOut: return false;
                    case (int)ConfigBevelTypesEngrave.PlungeInOutReverse: return false;
                    case (int)ConfigBevelTypesEngrave.OvercutOutReverse: return true;
                    case (int)ConfigBevelTypesEngrave.oneLineOutReverse: return false;
                    case (int)ConfigBevelTypesEngrave.VGroove: return false;
                    default: break;
                }
            else if (cfgType == ConfigType.Intricate)
                switch (cbBevelType.SelectedIndex)
                {
                    case (int)ConfigBevelTypesIntricate.In: return false;
                    case (int)ConfigBevelTypesIntricate.Out: return true;
                    case (int)ConfigBevelTypesIntricate.InOut: return false;
                    case (int)ConfigBevelTypesIntricate.InOutReverse: return true;
                    case (int)ConfigBevelTypesIntricate.OutReverse: return false;
                    default: break;
                }
            return false;
        }

        private void saveConfigsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A cancelled save dialog leaves the displayed file name as it was.
            if (!SaveConfigs())
                return;
            lblConfigFileName.Text = userConfigs.name;
        }

        private void saveConfigsToCloud_Click(object sender, EventArgs e)
        {
        }
        private void confirmBtn_Click(object sender, EventArgs e)
        {
            ConfigTracking.GetTrackingInfo();
        }
        private void cancelBtn_Click(object sender, EventArgs e)
        {
        }
        private void loadConfigsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unsaved edits prompt Yes/No/Cancel: Yes saves first and aborts the load if that save
            // dialog is cancelled, No discards the edits, and Cancel stops.
            if (changed)
            {
                var result = MessageBox.Show(Localization.GetLocaleString(68), Localization.GetLocaleString(1920), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    if (!SaveConfigs()) return;
                }
                else if (result == DialogResult.Cancel)
                    return;
            }
            // Clearing FileName keeps an earlier choice from being prefilled in the dialog.
            openFileDialog.FileName = string.Empty;
            if (openFileDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            // The chosen file is loaded, then the set is renamed after that file and saved to its
            // default location, so the loaded set becomes the active one; the change log is saved
            // before and after the load entry is added.
            userConfigs.Load(openFileDialog.FileName, "Default");
            changeLog.Save();

            userConfigs.name = Path.GetFileName(openFileDialog.FileName);
            userConfigs.Save();

            changeLog.Add(string.Format(Localization.GetLocaleString(17371), openFileDialog.FileName));
            changeLog.Save();

            lblConfigFileName.Text = userConfigs.name;
            LoadConfigValues(cfgType);
            // changed is cleared because the form now matches a freshly loaded set.
            changed = false;
        }
        private void resetConfigsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item's Tag picks the baseline to recreate: 1 gives Net410, 2 and 3 give
            // Net532, and any other value recreates nothing but still reloads.
            switch (Torriro.Common.Framework.ToInt((sender as ToolStripItem).Tag))
            {
                case 1: ConvertConfig.RecreateFromBaseline(BimType.Net410); break;
                case 2: ConvertConfig.RecreateFromBaseline(BimType.Net532); break;
                case 3: ConvertConfig.RecreateFromBaseline(BimType.Net532); break;
                default: break;
            }

            // The stock configs.dat in the install path's Configs folder is then reloaded and the
            // current tab redrawn through TabSelect.
            userConfigs.Load(Torriro.Common.Core.Localization.GetWizPath() + "\\Configs\\configs.dat", "Default");
            TabSelect(cfgType);

            lblConfigFileName.Text = Localization.GetLocaleString(1132);
        }
        private void resetFromCloud_Click(object sender, EventArgs e)
        {
            var result = MessageBox.Show(Localization.GetLocaleString(28), Localization.GetLocaleString(18872), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            // Only a Yes answer continues with the factory reset.
            if (result == DialogResult.No || result == DialogResult.Cancel)
                return;

            DirectoryInfo dir = new DirectoryInfo(Torriro.Common.Core.Localization.GetWizPath() + "\\Configs\\CloudBackup\\");
            FileInfo file = new FileInfo(Torriro.Common.Core.Localization.GetWizPath() + "\\Configs\\configs.dat");

            // CloudBackup is created if missing, or else deleted with all its contents and
            // recreated, so it holds only copies from this reset.
            if (!dir.Exists)
                dir.Create();
            else
            {
                dir.Delete(true);
                dir = new DirectoryInfo(Torriro.Common.Core.Localization.GetWizPath() + "\\Configs\\CloudBackup\\");
                dir.Create();
            }

            // configs.dat and the rotation files for ConfigType values 0 to 3 of the current
            // hardware are copied in, each only when it exists.
            if (file.Exists) file.CopyTo(dir.FullName + file.Name);

            for (int i = 0; i < 4; i++)
            {
                file = new FileInfo(RotationToolSet.BuildRotationFilename(ControllerGlobals.Spooler.HardwareFlavor, (ConfigType)i));
                if (file.Exists) file.CopyTo(dir.FullName + file.Name);
            }

            string factoryConfigFile = string.Empty;
            try
            {
                CoreGlobals.LogMessage("User Started Factory Reset");
                // LoadFactoryConfig returns a file path; an empty path means no factory data was
                // found, while an exception counts as a failed fetch.
                factoryConfigFile = ConfigTracking.LoadFactoryConfig(ControllerGlobals.Spooler.HardwareFlavor);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.GetLocaleString(19202) + "\n" + Localization.GetLocaleString(19200),
                    Localization.GetLocaleString(18442), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On failure the backed-up files are moved back into Configs, replacing the
                // current ones, and then the exception is logged.
                FetchCloudBackup(dir);
                CoreGlobals.LogException(ex);
                return;
            }

            if (!string.IsNullOrEmpty(factoryConfigFile))
            {
                // The factory file is loaded as the active set and the current tab redrawn.
                userConfigs.Load(factoryConfigFile, "Default");
                TabSelect(cfgType);
                CoreGlobals.LogMessage("Factory Configs Reset");
            }
            else
            {
                MessageBox.Show(Localization.GetLocaleString(19201) + "\n" + Localization.GetLocaleString(19200));
                CoreGlobals.LogMessage("No System Factory Data Found in the Cloud");
            }

            // Reached on both the loaded and the no-data path, so changed is cleared in both.
            Refresh();
            changed = false;
        }

        /// <summary>
        /// Moves every file in dir into the Configs folder, deleting any file of the same name
        /// first because FileInfo.MoveTo does not overwrite; dir is left empty.
        /// </summary>
        private void FetchCloudBackup(DirectoryInfo dir)
        {
            string Path1 = Torriro.Common.Core.Localization.GetWizPath() + "\\Configs\\";

            FileInfo[] Files = dir.GetFiles();
            foreach (FileInfo file in Files)
            {
                FileInfo current = new FileInfo(Path1 + file.Name);
                if (current.Exists)
                    current.Delete();
                file.MoveTo(Path1 + file.Name);
            }
        }

        /// <summary>
        /// Shows the password dialog modally and returns its Result, which the caller treats as
        /// refused when it is 0.
        /// </summary>
        private int GetPassword()
        {
            frmPassword frm = new frmPassword(new string[] { "SUPPORT_PASSWORD_PLACEHOLDER" });
            frm.ShowDialog();
            return frm.Result;
        }

        private void editFactoryConfigsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GetPassword() == 0) return;

            // The global factory-edit flag is set before the factory panel is shown.
            DesignerGlobals.EditFactoryConfigs = true;
            DisplayFactoryConfigs();
        }

        private void DisplayFactoryConfigs()
        {
            // The factory group box is moved out of the user group onto the form itself, so it can
            // sit at x 750, level with the tool group once the main panel's top offset is added.
            gbUserConfigs.Controls.Remove(gbFactoryConfigs);
            Controls.Add(gbFactoryConfigs);
            gbFactoryConfigs.Location = new Point(750, gbToolConfigs.Top + pnlMain.Top);
            gbFactoryConfigs.Visible = true;
            gbFactoryConfigs.BringToFront();
            pbAdjust.Visible = false;
            lblViewFromFrontSide.Visible = false;

            // The user group is narrowed, the image and its label hidden, the menu item disabled
            // so it can't be opened twice, and the reset menu shown.
            gbUserConfigs.Width = 476;
            editFactoryConfigsToolStripMenuItem.Enabled = false;
            resetConfigsToolStripMenuItem.Visible = true;
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void pbAdjust_MouseMove(object sender, MouseEventArgs e)
        {
            // The cursor becomes a hand over any clickable region of the current bevel image.
            string name = GetBevelTypeImageName();
            if (clickRegions.GetRegionType(name, e.X, e.Y) != ConfigImageRegionType.None)
                pbAdjust.Cursor = Cursors.Hand;
            else
                pbAdjust.Cursor = Cursors.Default;
        }


        private void pbAdjust_MouseDown(object sender, MouseEventArgs e)
        {
            string name = GetBevelTypeImageName();

            // A click on a region focuses the matching edit field; clicks elsewhere do nothing.
            switch (clickRegions.GetRegionType(name, e.X, e.Y))
            {
                case ConfigImageRegionType.ExteriorBackup: edExteriorBackup.Focus(); break;
                case ConfigImageRegionType.ExteriorOvercut: edExteriorOvercut.Focus(); break;
                case ConfigImageRegionType.InteriorBackup: edInteriorBackup.Focus(); break;
                case ConfigImageRegionType.InteriorOvercut: edInteriorOvercut.Focus(); break;
                case ConfigImageRegionType.Overshoot: edOvershoot.Focus(); break;
                default: return;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Configs are saved before DialogResult is set, and a warning about core rotation is
            // shown before the form closes.
            SaveConfigsFinal();

            DialogResult = DialogResult.OK;
            if (CoreRotationChanged)
                MessageBox.Show(Localization.GetLocaleString(24001) + "\n\n" + Localization.GetLocaleString(24002),
                Localization.GetLocaleString(24003), MessageBoxButtons.OK, MessageBoxIcon.Warning);

            Close();
        }

        private bool SaveConfigs()
        {
            // Returns false when the save dialog is cancelled, leaving changed set.
            if (saveFileDialog.ShowDialog() == DialogResult.Cancel)
            {
                return false;
            }
            changed = false;

            // On success the set is written three times: to the chosen path, to its default
            // location, and as a copy named after the file in the Configs folder.
            userConfigs.name = Path.GetFileName(saveFileDialog.FileName);
            userConfigs.Save(saveFileDialog.FileName, "Default");
            userConfigs.Save();
            userConfigs.Save(Torriro.Common.Core.Localization.GetWizPath() + "\\Configs\\" + userConfigs.name, "Default");

            // After the log is saved, a cloud upload is started asynchronously with the hardware
            // flavour, BIM target, firmware revision and steps per inch, and the method returns
            // without waiting for it.
            changeLog.Save();

            //save to cloud
            ConfigTracking.SaveConfigAsync(Torriro.Common.Core.ConfigTrackingService.ConfigTypes.UserConfigsManual,
                ControllerGlobals.Spooler.HardwareFlavor,
                ControllerGlobals.Spooler.BimTarget.ToString(),
                ControllerGlobals.Spooler.FirmwareRev,
                ControllerGlobals.Spooler.BoardIni.StepsPerInch);

            return true;
        }
        private void SaveConfigsFinal()
        {
            Cursor = Cursors.WaitCursor;
            // finally restores the cursor even when a save throws.
            try
            {
                // isDirty is forced only when edits or rotation files changed; otherwise its
                // current value is kept.
                if (changed || RotFileChanged) userConfigs.isDirty = true;

                userConfigs.Save();
                userConfigs.Save(Torriro.Common.Core.Localization.GetWizPath() + "\\Configs\\" + userConfigs.name, "Default");

                SendConfigsToTorriro();

                // The change log is compressed before it is written.
                changeLog.Compress();
                changeLog.Save();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void SendConfigsToTorriro()
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // With unsaved edits, answering No keeps the form open; otherwise it closes with
            // Cancel and nothing is saved here.
            if (changed && MessageBox.Show(Localization.GetLocaleString(69), Localization.GetLocaleString(1018), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnRotation_MouseDown(object sender, MouseEventArgs e)
        {
            // The button's Tag gives direction and size: 1 and 4 are coarse steps down and up, 2
            // and 3 fine steps, and any other tag gives zero. For example, tag 3 with a fine step
            // of 5 gives +5, which becomes -5 for a reversing bevel type.
            string tag = (sender as WizButton).Tag as string;
            int dir = Torriro.Common.Framework.ToInt(tag);

            int amount = 0;
            switch (dir)
            {
                case 1: amount = -DesignerGlobals.Defaults.RotationAdjCourse; break;
                case 2: amount = -DesignerGlobals.Defaults.RotationAdjFine; break;
                case 3: amount = +DesignerGlobals.Defaults.RotationAdjFine; break;
                case 4: amount = +DesignerGlobals.Defaults.RotationAdjCourse; break;
            }
            if (IsReverseBevelType()) 
                amount = -amount;

            // opHasLines decides whether line or oval rotation changes (its negation is passed),
            // and the matching inside or outside field is focused.
            ModifyConfigRotation(!opHasLines, amount);

            if (opHasLines)
            {
                if (rbAdjustRotationOutside.Checked)
                    edOutsideRotation.Focus();
                else if (rbAdjustRotationInside.Checked)
                    edInsideRotation.Focus();
            }
            else
            {
                if (rbAdjustRotationOutside.Checked)
                    edOutsideOvalRotation.Focus();
                else if (rbAdjustRotationInside.Checked)
                    edInsideOvalRotation.Focus();
            }

            // TabSelect redraws the tab with the new rotation before changed is set.
            TabSelect(cfgType);
            changed = true;
        }

        private void btnCalcHomeAdj_MouseDown(object sender, MouseEventArgs e)
        {
            // calculate the differences
            double dX = design.Elements[0].X;
            // Only the first element and the first bevel type of the current layer are used; the
            // designed position minus the measured borders gives the shift in units.
            double dY = design.Elements[0].Y;

            double x = edActualRightBorder.Value;
            double y = edActualBottomBorder.Value;

            double spi = edFactoryStepsPerUnit.Value;
            BevelTypes types = design.GetBevelTypes(currentLayerIdx);

            if (types.List[0] == BevelType.VariableDeboss || types.List[0] == BevelType.Round || types.List[0] == BevelType.Oval)
            {
                PenDebossSet penDebossSet = this.GetDebossSet(types.List[0]);
                SetDebossPenHomeAdjustment(penDebossSet, dX - x, dY - y, spi);
            }
            else if (types.List[0] == BevelType.Pen)
            {
                int id = design.GetElementPenNumber(design.Elements[0]);
                PenDebossSet penDebossSet = this.GetPenSet(id);
                SetDebossPenHomeAdjustment(penDebossSet, dX - x, dY - y, spi);
            }
            else if (types.List[0] == BevelType.Vinyl)
            {
                // Vinyl uses the set picked in the cartridge combo.
                PenDebossSet penDebossSet = userConfigs.vinyl[cbDebossCartridge.SelectedIndex];
                SetDebossPenHomeAdjustment(penDebossSet, dX - x, dY - y, spi);
            }
            else if (types.List[0] == BevelType.Crease)
            {
            }
            else
            {
                // Other bevel types shift the stored home: the unit difference is scaled to steps,
                // added, and shown back in units. Example: xHome 1000, spi 100, designed 2.0 and
                // measured 1.5 give 1000 + 50 = 1050 steps, shown as 10.5.
                double curX = userConfigs.xHome + (dX - x) * spi;
                double curY = userConfigs.yHome + (dY - y) * spi;

                edHorizontalHome.Value = (curX / spi).ToFloat<double>();
                edVerticalHome.Value = (curY / spi).ToFloat<double>();

                edHorizontalHome.Focus();
            }

            // The measured fields are reset to the designed position, so a second click adds no
            // further shift.
            edActualRightBorder.Value = dX.ToFloat();
            edActualBottomBorder.Value = dY.ToFloat();

            changed = true;
        }

        private void SetDebossPenHomeAdjustment(PenDebossSet penDebossSet, double dX, double dY, double spi)
        {
            // Same arithmetic as the home branch, applied to the set's stored x and y adjustments
            // and written to the adjustment fields.
            double curX = penDebossSet.xAdj + dX * spi;
            double curY = penDebossSet.yAdj + dY * spi;

            edHorizontalAdjustment.Value = (curX / spi).ToFloat();
            edVerticalAdjustment.Value = (curY / spi).ToFloat();

            edHorizontalAdjustment.Focus();
        }

        #endregion
    }
}
