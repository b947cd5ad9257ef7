/*
 * Configures the cutting tool and bevel-type controls on the configuration form for the current
 * design layer, and logs edits to factory values. RestrictConfigs reads the layer's tool and bevel
 * types, enables the tool tab buttons and adjustment controls that apply, then selects the first
 * usable tool through SetToolAndBevel. ActivateToolAndBevelControls selects the tab, shows the
 * field set for that tool and picks a bevel or cartridge entry with SetBevel. SetBevel selects an
 * enabled combo item and SetFieldFocus records which up/down field takes initial focus. The
 * methods share cfgType, the three combo boxes and initFocusField.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Accord.Video.DirectShow;
using Torriro.Common;
using Torriro.Common.UI;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Products;
using Torriro.Common.Controls;
using Torriro.CameraCapture.Business;
using Torriro.CutEngine.UI;
using Torriro.CutEngine.Business;
using Torriro.Designer.UI;
using Torriro.Designer.Business;

namespace Torriro.Designer.CutPreview
{
    public partial class frmConfigs : frmWizBaseForm
    {
        /// <summary>
        /// Builds a change-log label from the active config type and the control's numeric Tag,
        /// then records the old and new values. Example: tag "3" while cfgType is Deep gives "Deep
        /// Factory Overcut"; a tag matching no case leaves only the config-type prefix.
        /// </summary>
        private void LogFactoryValueChange(Control control,
            double oldValue)
        {
            string updateMessage = string.Empty;
            // Tag holds the field number as a string; it is the same number SetFieldFocus matches
            // against.
            int tag = Common.Framework.ToInt(control.Tag as string);
            switch (cfgType)
            {
                case ConfigType.Normal:
                    updateMessage = "Normal ";
                    break;

                case ConfigType.Deep:
                    updateMessage = "Deep ";
                    break;

                case ConfigType.Intricate:
                    updateMessage = "Intricate ";
                    break;

                case ConfigType.Ninety:
                    updateMessage = "Ninety ";
                    break;

                case ConfigType.Deboss:
                    updateMessage = "Deboss ";
                    break;

                case ConfigType.Pen:
                    updateMessage = "Pen ";
                    break;

                case ConfigType.Vinyl:
                    updateMessage = "Vinyl ";
                    break;

                case ConfigType.Crease:
                    updateMessage = "Crease ";
                    break;

                case ConfigType.Front:
                    updateMessage = "Front ";
                    break;

            }

            // Bevel-cutting tools use tags 2–10 for backup, overcut, rotation and related fields;
            // the else branch covers Deboss, Pen and Vinyl, whose tags 2–5 mean X/Y adjustment,
            // opening adjustment and overshoot.
            if (cfgType == ConfigType.Normal ||
                cfgType == ConfigType.Deep ||
                cfgType == ConfigType.Intricate ||
                cfgType == ConfigType.Ninety ||
                cfgType == ConfigType.Crease ||
                cfgType == ConfigType.Front)
            {
                switch (tag)
                {
                    case 2:
                        updateMessage += "Factory Backup";
                        break;
                    case 3:
                        updateMessage += "Factory Overcut";
                        break;
                    case 4:
                        updateMessage += "Factory Head Adj";
                        break;
                    case 5:
                        updateMessage += "Factory Rotation";
                        break;
                    case 6:
                        updateMessage = "Factory X Home";
                        break;
                    case 7:
                        updateMessage = "Factory Y Home";
                        break;
                    case 8:
                        updateMessage += "Factory Depth Bias";
                        break;
                    case 9:
                        updateMessage += "Factory Plunge Count";
                        break;
                    case 10:
                        updateMessage += "Stack Rotation Adjust";
                        break;
                }
            }
            else
            {
                switch (tag)
                {
                    case 2:
                        updateMessage += "Factory X Adjustment";
                        break;
                    case 3:
                        updateMessage += "Factory Y Adjustment";
                        break;
                    case 4:
                        updateMessage += "Factory Opening Adj";
                        break;
                    case 5:
                        updateMessage += "Factory Overshoot";
                        break;                  
                }
            }

            // Non-integer fields are scaled by the factory steps-per-unit value before logging.
            // Example: a value of 0.25 with 400 steps per unit is logged as 100; integer-only
            // fields such as a plunge count are logged as entered.
            double infValue = ((WizUpDown2)control).Value;
            if (!((WizUpDown2)control).IntegerOnly)
                infValue *= edFactoryStepsPerUnit.Value;

            // oldValue is logged exactly as the caller passes it; only the new value is scaled
            // here.
            changeLog.Add(updateMessage,
                oldValue,
                infValue);
        }

        /// <summary>
        /// Rebuilds the entry list of the combo box the given tool uses and selects its first
        /// entry. The loading flag stays set while Items and SelectedIndex change and is cleared at
        /// the end.
        /// </summary>
        private void LoadToolSubItems(ConfigType type)
        {
            loading = true;

            // The eleven-entry bevel list has two parallel groups, indexes 0–4 and 5–9, plus index
            // 10; GetBevelTypeImageName and RestrictBevelTypes depend on this exact order.
            if (type == ConfigType.Normal ||
                type == ConfigType.Deep ||
                type == ConfigType.Intricate ||
                type == ConfigType.Front)
            {
                cbBevelType.Items.Clear();
                cbBevelType.Items.Add(Localization.GetLocaleString(1253));
                cbBevelType.Items.Add(Localization.GetLocaleString(1254));
                cbBevelType.Items.Add(Localization.GetLocaleString(1255));
                cbBevelType.Items.Add(Localization.GetLocaleString(1256));
                cbBevelType.Items.Add(Localization.GetLocaleString(1257));
                cbBevelType.Items.Add(Localization.GetLocaleString(1260));
                cbBevelType.Items.Add(Localization.GetLocaleString(1261));
                cbBevelType.Items.Add(Localization.GetLocaleString(1258));
                cbBevelType.Items.Add(Localization.GetLocaleString(1259));
                cbBevelType.Items.Add(Localization.GetLocaleString(1425));
                cbBevelType.Items.Add(Localization.GetLocaleString(1151));
                cbBevelType.SelectedIndex = 0;
            }
            else if (type == ConfigType.Ninety)
            {
                // Ninety gets a six-entry list made from a subset of the same string ids, so
                // positions 0–2 and 3–5 form its two groups and the indexes differ from the full
                // list.
                cbBevelType.Items.Clear();
                cbBevelType.Items.Add(Localization.GetLocaleString(1253));
                cbBevelType.Items.Add(Localization.GetLocaleString(1255));
                cbBevelType.Items.Add(Localization.GetLocaleString(1257));
                cbBevelType.Items.Add(Localization.GetLocaleString(1260));
                cbBevelType.Items.Add(Localization.GetLocaleString(1258));
                cbBevelType.Items.Add(Localization.GetLocaleString(1425));
                cbBevelType.SelectedIndex = 0;
            }

            else if (type == ConfigType.Crease)
            {
                cbCreaseCartridge.Items.Clear();
                cbCreaseCartridge.Items.Add(Localization.GetLocaleString(1899));
                cbCreaseCartridge.SelectedIndex = 0;
            }
            else if (type == ConfigType.Vinyl)
            {
                // Vinyl, Deboss and Pen all share cbDebossCartridge, so loading one of them
                // replaces the entries of the others.
                cbDebossCartridge.Items.Clear();
                cbDebossCartridge.Items.Add(Localization.GetLocaleString(1484));
                cbDebossCartridge.SelectedIndex = 0;
            }
            else if (type == ConfigType.Deboss)
            {
                cbDebossCartridge.Items.Clear();
                cbDebossCartridge.Items.Add(Localization.GetLocaleString(1758));
                cbDebossCartridge.Items.Add(Localization.GetLocaleString(1759));
                cbDebossCartridge.Items.Add(Localization.GetLocaleString(1760));
                cbDebossCartridge.SelectedIndex = 0;
            }
            else if (type == ConfigType.Pen)
            {
                cbDebossCartridge.Items.Clear();
                // Only pens up to PenVisibleLimit are listed; each entry reads as its one-based
                // number, a dash and the pen label, e.g. "1-" followed by the first pen's label.
                int count = Math.Min(DesignerGlobals.Defaults.Pens.Count, DesignerGlobals.Defaults.PenVisibleLimit);
                for (int i = 0; i < count; i++)
                {
                    cbDebossCartridge.Items.Add((i + 1) + "-" + DesignerGlobals.Defaults.Pens[i].Label);
                }

                // With no pens the list is empty and the selection is cleared to -1 rather than 0,
                // which would be out of range.
                cbDebossCartridge.SelectedIndex = cbDebossCartridge.Items.Count > 0 ? 0 : -1;
            }

            loading = false;
        }

        /// <summary>
        /// Shows the picture of the tool for the given config type; a type with no case leaves the
        /// picture box empty.
        /// </summary>
        private void LoadToolImage(ConfigType type)
        {
            // The previous image is disposed before it is replaced, since each read of a generated
            // Resources property gives a new Bitmap that this box then owns.
            if (pbTool.Image != null)
            {
                pbTool.Image.Dispose();
                pbTool.Image = null;
            }

            switch (type)
            {
                case ConfigType.Normal:
                    pbTool.Image = Designer.CutPreview.Properties.Resources.Configs45;
                    break;
                case ConfigType.Deep:
                    pbTool.Image = Designer.CutPreview.Properties.Resources.Configs45Plus;
                    break;
                case ConfigType.Front:
                    pbTool.Image = Designer.CutPreview.Properties.Resources.Configs45F;
                    break;
                case ConfigType.Intricate:
                    pbTool.Image = Designer.CutPreview.Properties.Resources.Configs52;
                    break;
                case ConfigType.Ninety:
                    pbTool.Image = Designer.CutPreview.Properties.Resources.Configs90;
                    break;
                case ConfigType.Deboss:
                    // Deboss has three images chosen by the stored bevel index for Deboss,
                    // matching the three deboss cartridge entries in list order; any other index
                    // leaves the box empty.
                    switch (bevelTypeIndex[(int)ConfigType.Deboss])
                    {
                        case 0:
                            pbTool.Image = Designer.CutPreview.Properties.Resources.ConfigsDeboss;
                            break;
                        case 1:
                            pbTool.Image = Designer.CutPreview.Properties.Resources.ConfigsDebossMed;
                            break;
                        case 2:
                            pbTool.Image = Designer.CutPreview.Properties.Resources.ConfigsDebossThin;
                            break;
                    }

                    break;
                case ConfigType.Pen:
                    pbTool.Image = Designer.CutPreview.Properties.Resources.ConfigsPen;
                    break;
                case ConfigType.Vinyl:
                    pbTool.Image = Designer.CutPreview.Properties.Resources.ConfigsVinyl;
                    break;
                case ConfigType.Crease:
                    pbTool.Image = Designer.CutPreview.Properties.Resources.ConfigsSpur;
                    break;
            }
        }

        /// <summary>
        /// Maps the active config type and selected bevel entry to a resource image name. Matching
        /// entries of the two parallel groups share one picture, e.g. index 7 in the full list
        /// gives "BeveledDrop", the same as index 2. With no matching index the result is an empty
        /// string.
        /// </summary>
        private string GetBevelTypeImageName()
        {
            string name = string.Empty;

            switch (cfgType)
            {
                case ConfigType.Normal:
                case ConfigType.Deep:
                case ConfigType.Front:
                case ConfigType.Intricate:
                    switch (cbBevelType.SelectedIndex)
                    {
                        case 0:
                        case 5:
                            name = "Beveled";
                            break;
                        case 1:
                        case 6:
                            name = "RB";
                            break;
                        case 2:
                        case 7:
                            name = "BeveledDrop";
                            break;
                        case 3:
                        case 8:
                            name = "RBDrop";
                            break;
                        case 4:
                        case 9:
                            name = "Outside";
                            break;
                        case 10:
                            name = "VGroove";
                            break;
                    }
                    break;
                case ConfigType.Ninety:
                    // For Ninety, index 4 gives "90Drop", the same as index 1.
                    switch (cbBevelType.SelectedIndex)
                    {
                        case 0:
                        case 3:
                            name = "90";
                            break;
                        case 1:
                        case 4:
                            name = "90Drop";
                            break;
                        case 2:
                        case 5:
                            name = "Outside";
                            break;
                    }
                    break;
                case ConfigType.Vinyl:
                    name = "Vinyl";
                    break;
                case ConfigType.Crease:
                    name = "Crease";
                    break;
                // Deboss shares the "Pen" image with Pen.
                case ConfigType.Deboss:
                case ConfigType.Pen:
                    name = "Pen";
                    break;
            }

            return name;
        }

        /// <summary>
        /// Replaces the adjustment picture with the image named for the current bevel selection;
        /// the type argument is not read, the name comes from cfgType and cbBevelType.
        /// </summary>
        private void LoadBevelTypeImage(ConfigType type)
        {
            if (pbAdjust.Image != null)
            {
                pbAdjust.Image.Dispose();
                pbAdjust.Image = null;
            }

            string imageName = GetBevelTypeImageName();

            // Names beginning with "90" are looked up with a leading underscore, so "90Drop"
            // becomes "_90Drop".
            if (imageName.StartsWith("90"))
                imageName = "_" + imageName;

            // ResourceManager.GetObject returns null for a name with no resource, and the as cast
            // gives null for a non-bitmap, so the picture box is left empty in those cases.
            System.Drawing.Bitmap bmp = Designer.CutPreview.Properties.Resources.ResourceManager.GetObject(imageName) as System.Drawing.Bitmap;
            pbAdjust.Image = bmp;
        }

        /// <summary>
        /// Converts a one-based tool number into a config type and activates it. Example: toolNum 5
        /// selects Ninety; any number outside 1–9 falls back to Normal.
        /// </summary>
        private void SetToolAndBevel(int toolNum,
            int bevelNum,
            int fieldNum)
        {
            ConfigType type = ConfigType.Normal;
            switch (toolNum)
            {
                case 1:
                    type = ConfigType.Normal;
                    break;
                case 2:
                    type = ConfigType.Deep;
                    break;
                case 3:
                    type = ConfigType.Front;
                    break;
                case 4:
                    type = ConfigType.Intricate;
                    break;
                case 5:
                    type = ConfigType.Ninety;
                    break;
                case 6:
                    type = ConfigType.Deboss;
                    break;
                case 7:
                    type = ConfigType.Pen;
                    break;
                case 8:
                    type = ConfigType.Vinyl;
                    break;
                case 9:
                    type = ConfigType.Crease;
                    break;
            }

            ActivateToolAndBevelControls(type,
                bevelNum,
                fieldNum);
        }

        /// <summary>
        /// Selects the tab for a config type, shows the matching field set and chooses a bevel or
        /// cartridge entry. If the requested tool's button is disabled, the next tool is tried
        /// instead.
        /// </summary>
        private void ActivateToolAndBevelControls(ConfigType configType,
            int bevelNum,
            int fieldNum)
        {
            WizButton btnNav = btnNavNormal;

            switch (configType)
            {
                case ConfigType.Normal:
                    btnNav = btnNavNormal;
                    break;
                case ConfigType.Deep:
                    btnNav = btnNavDeep;
                    break;
                case ConfigType.Front:
                    btnNav = btnNav45Front;
                    break;
                case ConfigType.Intricate:
                    btnNav = btnNavIntricate;
                    break;
                case ConfigType.Ninety:
                    btnNav = btnNavNinety;
                    break;
                case ConfigType.Deboss:
                    btnNav = btnNavDeboss;
                    break;
                case ConfigType.Pen:
                    btnNav = btnNavPen;
                    break;
                case ConfigType.Vinyl:
                    btnNav = btnNavVinyl;
                    break;
                case ConfigType.Crease:
                    btnNav = btnNavCrease;
                    break;
            }

            // When every one of the nine tool buttons is disabled the method returns without
            // changing anything, which ends the chain of recursive calls.
            if (!btnNav.Enabled)
            {
                if (!btnNavNormal.Enabled && !btnNavDeep.Enabled && !btnNav45Front.Enabled &&
                    !btnNavIntricate.Enabled && !btnNavNinety.Enabled && !btnNavDeboss.Enabled &&
                    !btnNavPen.Enabled && !btnNavVinyl.Enabled && !btnNavCrease.Enabled)
                    return;

                // Moves to the next ConfigType by integer value, wrapping from Crease back to
                // Normal. Example: a disabled Pen button leads to trying the type whose value is
                // one higher than Pen.
                ConfigType nextConfigType = (ConfigType)((((int)configType < ((int)ConfigType.Crease)) ? (int)configType + 1 : (int)ConfigType.Normal));
                ActivateToolAndBevelControls(nextConfigType,
                    bevelNum,
                    fieldNum);
                return;
            }

            // Marks the chosen button pressed before TabSelect switches the visible tab.
            if (!btnNav.TabDown)
                btnNav.TabDown = true;

            TabSelect(configType);

            // Cartridge-style tools hide the bevel configuration fields. SetBevel is called only
            // when the combo has at least one enabled entry, so its search for an enabled item has
            // something to find.
            if (configType == ConfigType.Pen ||
                configType == ConfigType.Deboss ||
                configType == ConfigType.Vinyl)
            {
                ShowToolConfigFields(false);

                if (!cbDebossCartridge.AllItemsDisabled)
                {
                    SetBevel(cbDebossCartridge,
                        bevelNum,
                        fieldNum);
                }
            }
            else if (configType == ConfigType.Crease)
            {
                ShowToolConfigFields(false);

                if (!cbCreaseCartridge.AllItemsDisabled)
                {
                    SetBevel(cbCreaseCartridge,
                        bevelNum,
                        fieldNum);
                }
            }
            else
            {
                ShowToolConfigFields(true);

                if (!cbBevelType.AllItemsDisabled)
                {
                    SetBevel(cbBevelType,
                        bevelNum,
                        fieldNum);
                }
            }
        }

        /// <summary>
        /// Selects the first enabled combo entry at or after bevelNum, then sets the initial focus
        /// field within the combo's parent. fieldNum defaults to -1, which clears any pending focus
        /// field.
        /// </summary>
        private void SetBevel(WizComboBox combo,
            int bevelNum,
            int fieldNum = -1)
        {
            // An out-of-range bevelNum returns at once and leaves both the selection and
            // initFocusField unchanged.
            if (bevelNum < 0 || bevelNum >= combo.Items.Count)
                return;

            int idx = bevelNum;
            // Searches forward from bevelNum over disabled entries. Example: with entries 0 and 1
            // disabled and 2 enabled, bevelNum 0 ends with index 2 selected.
            while (!combo.ItemsEnabled[idx])
            {
                ++idx;

                if (idx == combo.Items.Count)
                    idx = -1;
                else if (idx == bevelNum)
                    break;
            }

            combo.SelectedIndex = idx;
            SetFieldFocus(combo.Parent,
                fieldNum);
        }

        /// <summary>
        /// Records the first WizUpDown2 directly inside parent whose Tag, read as an integer,
        /// equals fieldNum; nested containers are not searched.
        /// </summary>
        private void SetFieldFocus(Control parent,
            int fieldNum)
        {
            // fieldNum -1 or a null parent clears initFocusField, so no field is set to receive
            // focus.
            if (fieldNum == -1 || parent == null)
            {
                initFocusField = null;
                return;
            }

            // If no control matches, initFocusField keeps whatever value it already had.
            foreach (Control control in parent.Controls)
            {
                WizUpDown2 upDown = control as WizUpDown2;

                if (upDown != null &&
                    Common.Framework.ToInt(upDown.Tag) == fieldNum)
                {
                    initFocusField = upDown;
                    break;
                }
            }
        }

        /// <summary>
        /// Enables tool buttons, rotation buttons and bevel entries from the tool and bevel types
        /// used by the current layer, then activates the first usable tool. Does nothing when no
        /// design is loaded.
        /// </summary>
        private void RestrictConfigs()
        {
            if (design == null)
                return;

            // frontCut starts true and is cleared by any bevel type other than Oval, Straight,
            // RemoveBevel or RemoveBevelEx. It therefore stays true when the layer has only those
            // types, or when the tool-type list is empty and the loop never runs.
            bool frontCut = true;
            bool otherFrontCut = false;
            bool deboss = false;
            bool pen = false;
            bool vinyl = false;
            bool crease = false;

            // Each bevel type sets the flags for the tools it needs. Example: a layer with Normal
            // and Straight clears frontCut and sets deboss; Oval sets pen, Crease sets crease, and
            // either flute type sets vinyl.
            BevelTypes toolTypes = design.GetToolTypes(currentLayerIdx);
            foreach (BevelType tt in toolTypes.List)
            {
                foreach (BevelType br in design.GetBevelTypes(currentLayerIdx).List)
                {
                    switch (br)
                    {
                        case BevelType.Oval:
                        case BevelType.Straight:
                        case BevelType.RemoveBevel:
                        case BevelType.RemoveBevelEx:
                            break;

                        default:
                            frontCut = false;
                            break;
                    }

                    switch (br)
                    {
                        case BevelType.Straight:
                        case BevelType.RemoveBevel:
                        case BevelType.RemoveBevelEx:
                            deboss = true;
                            break;
                    }

                    switch (br)
                    {
                        case BevelType.Beveled:
                        case BevelType.BeveledSquared:
                        case BevelType.VGroove:
                        case BevelType.VGrooveSquared:
                            otherFrontCut = true;
                            break;
                    }

                    if (br == BevelType.Oval)
                        pen = true;

                    if (br == BevelType.Crease)
                        crease = true;

                    if (br == BevelType.SingleFlute || br == BevelType.DoubleFlute)
                        vinyl = true;
                }
            }

            // Normal, Deep and 45-front cannot all be enabled together: Deep requires alwaysDeep
            // while the other two require it false, and Normal requires alwaysNormal or no
            // cutFromFront while 45-front requires cutFromFront with alwaysNormal false.
            btnNavNormal.Enabled = !frontCut &&
                !alwaysDeep &&
                !vinyl &&
                !crease &&
                (alwaysNormal || !cutFromFront) &&
                toolTypes.Contains(BevelType.Normal);

            btnNavDeep.Enabled =
                Ena_Deep &&
                !frontCut &&
                alwaysDeep &&
                !vinyl &&
                !crease &&
                toolTypes.Contains(BevelType.Normal);

            // Intricate and Ninety depend only on their enable setting and on the layer containing
            // a matching tool type, not on the front-cut or vinyl flags.
            btnNavIntricate.Enabled = Ena_Intricate &&
                (toolTypes.Contains(BevelType.IntricateAngular) ||
                toolTypes.Contains(BevelType.IntricateSquared));

            btnNavNinety.Enabled = Ena_Ninety &&
                toolTypes.Contains(BevelType.NinetyBevelEnd);

            btnNavDeboss.Enabled = Ena_Deboss & deboss;

            btnNavPen.Enabled = Ena_Pen & pen;

            btnNavVinyl.Enabled = Ena_Vinyl & vinyl;

            btnNavCrease.Enabled = Ena_Crease & crease;

            btnNav45Front.Enabled = Ena_Front &&
                !frontCut &&
                !alwaysNormal &&
                !alwaysDeep &&
                !vinyl &&
                !crease &&
                cutFromFront &&
                toolTypes.Contains(BevelType.Normal);

            // The four rotation adjustment buttons share one rule: usable unless the layer is
            // front-cut only or uses vinyl.
            btnDecRotCourse.Enabled =
                !frontCut && !vinyl;

            btnDecRotFine.Enabled =
                !frontCut && !vinyl;

            btnIncRotCourse.Enabled =
                !frontCut && !vinyl;

            btnIncRotFine.Enabled =
                !frontCut && !vinyl;

            btnCalcHomeAdj.Enabled = !crease;

            // This only ever disables the opening adjustment button, when the layer has more than
            // one tool type or more than one bevel type; it is never enabled here.
            if (toolTypes.List.Count > 1)
                btnCalcOpeningAdj.Enabled = false;

            if (design.GetBevelTypes(currentLayerIdx).List.Count > 1)
                btnCalcOpeningAdj.Enabled = false;

            // Starts at tool 1 (Normal) with bevel entry 0 and no focus field;
            // ActivateToolAndBevelControls walks on to the first enabled tool.
            SetToolAndBevel(1,
                0,
                -1);

            // Shows the tool configuration fields only for config types whose value is below
            // Ninety.
            ShowToolConfigFields(cfgType < ConfigType.Ninety);

            // The front-cut group of bevel entries is used when cutting from the front, or when
            // the layer has beveled or V-groove types, deboss types or an oval.
            RestrictBevelTypes(cutFromFront || otherFrontCut || deboss || pen);
            RestrictFields(true);

            // The V-groove rotation group is shown only when entry 10, the V-groove entry of the
            // full bevel list, is selected.
            gbAdjustVGRotation.Visible = cbBevelType.SelectedIndex == 10;
        }

        /// <summary>
        /// Enables the bevel or cartridge entries that match the current layer and the front-cut
        /// mode, then selects the first enabled entry from index 0.
        /// </summary>
        private void RestrictBevelTypes(bool frontCut)
        {
            switch (cfgType)
            {
                default:
                    break;
                case ConfigType.Normal:
                case ConfigType.Deep:
                case ConfigType.Front:

                    BevelTypes bevelTypes = design.GetBevelTypes(currentLayerIdx);

                    // Entries 0–4 are usable only without front cut and entries 5–9 only with it,
                    // so at most one group is available. Example: frontCut false with Normal and
                    // Dragged in the layer enables entries 0 and 4, and entry 0 is selected.
                    cbBevelType.ItemsEnabled[0] = !frontCut && bevelTypes.Contains(BevelType.Normal);
                    cbBevelType.ItemsEnabled[1] = !frontCut && bevelTypes.Contains(BevelType.BackupSquared);
                    cbBevelType.ItemsEnabled[2] = !frontCut && bevelTypes.Contains(BevelType.BackupDrop);
                    cbBevelType.ItemsEnabled[3] = !frontCut && bevelTypes.Contains(BevelType.BackupDropSquared);
                    cbBevelType.ItemsEnabled[4] = !frontCut && bevelTypes.Contains(BevelType.Dragged);

                    cbBevelType.ItemsEnabled[5] = frontCut && bevelTypes.Contains(BevelType.Normal);
                    cbBevelType.ItemsEnabled[6] = frontCut && bevelTypes.Contains(BevelType.BackupSquared);
                    cbBevelType.ItemsEnabled[7] = frontCut && bevelTypes.Contains(BevelType.BackupDrop);
                    cbBevelType.ItemsEnabled[8] = frontCut && bevelTypes.Contains(BevelType.BackupDropSquared);
                    cbBevelType.ItemsEnabled[9] = frontCut && bevelTypes.Contains(BevelType.Dragged);

                    // Entry 10 does not depend on the front-cut mode.
                    cbBevelType.ItemsEnabled[10] =
                            bevelTypes.Contains(BevelType.Beveled) ||
                            bevelTypes.Contains(BevelType.VGroove) ||
                            bevelTypes.Contains(BevelType.VGrooveSquared);

                    SetBevel(cbBevelType,
                        0,
                        -1);
                    break;

                case ConfigType.Intricate:

                    bevelTypes = design.GetBevelTypes(currentLayerIdx);

                    // Intricate follows the same two-group layout with intricate bevel types;
                    // positions 2 and 3 hold the medium variants.
                    cbBevelType.ItemsEnabled[0] = !frontCut && bevelTypes.Contains(BevelType.IntricateAngular);
                    cbBevelType.ItemsEnabled[1] = !frontCut && bevelTypes.Contains(BevelType.IntricateSquared);
                    cbBevelType.ItemsEnabled[2] = !frontCut && bevelTypes.Contains(BevelType.IntricateAngularMedium);
                    cbBevelType.ItemsEnabled[3] = !frontCut && bevelTypes.Contains(BevelType.IntricateSquaredMedium);
                    cbBevelType.ItemsEnabled[4] = !frontCut && bevelTypes.Contains(BevelType.IntricateOutside);

                    cbBevelType.ItemsEnabled[5] = frontCut && bevelTypes.Contains(BevelType.IntricateAngular);
                    cbBevelType.ItemsEnabled[6] = frontCut && bevelTypes.Contains(BevelType.IntricateSquared);
                    cbBevelType.ItemsEnabled[7] = frontCut && bevelTypes.Contains(BevelType.IntricateAngularMedium);
                    cbBevelType.ItemsEnabled[8] = frontCut && bevelTypes.Contains(BevelType.IntricateSquaredMedium);
                    cbBevelType.ItemsEnabled[9] = frontCut && bevelTypes.Contains(BevelType.IntricateOutside);

                    cbBevelType.ItemsEnabled[10] =
                            bevelTypes.Contains(BevelType.BeveledSquared) ||
                            bevelTypes.Contains(BevelType.VGroove) ||
                            bevelTypes.Contains(BevelType.VGrooveSquared);

                    SetBevel(cbBevelType,
                        0,
                        -1);
                    break;

                case ConfigType.Ninety:

                    bevelTypes = design.GetBevelTypes(currentLayerIdx);

                    // Ninety has three entries per group; its first entry in each group accepts
                    // either NinetyBevelEnd or NinetyVGroove.
                    cbBevelType.ItemsEnabled[0] = !frontCut &&
                        (bevelTypes.Contains(BevelType.NinetyBevelEnd) ||
                            bevelTypes.Contains(BevelType.NinetyVGroove));

                    cbBevelType.ItemsEnabled[1] = !frontCut && bevelTypes.Contains(BevelType.NinetyBevelDrop);
                    cbBevelType.ItemsEnabled[2] = !frontCut && bevelTypes.Contains(BevelType.NinetyBevelOut);

                    cbBevelType.ItemsEnabled[3] = frontCut &&
                         (bevelTypes.Contains(BevelType.NinetyBevelEnd) ||
                             bevelTypes.Contains(BevelType.NinetyVGroove));

                    cbBevelType.ItemsEnabled[4] = frontCut && bevelTypes.Contains(BevelType.NinetyBevelDrop);
                    cbBevelType.ItemsEnabled[5] = frontCut && bevelTypes.Contains(BevelType.NinetyBevelOut);

                    SetBevel(cbBevelType,
                        0,
                        -1);
                    break;

                case ConfigType.Deboss:
                    Torriro.Common.Project.DesignEngine.PictureFraming.BevelTypes debossTypes = design.GetDebossTypes();
                    // Deboss entries follow the three cartridge list items in order: Straight,
                    // RemoveBevel, RemoveBevelEx.
                    cbDebossCartridge.ItemsEnabled[0] = debossTypes.Contains(BevelType.Straight);
                    cbDebossCartridge.ItemsEnabled[1] = debossTypes.Contains(BevelType.RemoveBevel);
                    cbDebossCartridge.ItemsEnabled[2] = debossTypes.Contains(BevelType.RemoveBevelEx);

                    SetBevel(cbDebossCartridge,
                        0,
                        -1);
                    break;

                case ConfigType.Vinyl:
                    Torriro.Common.Project.DesignEngine.PictureFraming.BevelTypes vinylTypes = design.GetVinylTypes();
                    cbDebossCartridge.ItemsEnabled[0] = vinylTypes.Contains(BevelType.SingleFlute);

                    SetBevel(cbDebossCartridge,
                        0,
                        -1);
                    break;

                case ConfigType.Pen:
                    Torriro.Common.Project.DesignEngine.PictureFraming.PenNumbers penNumbers = design.GetPenNumbers();

                    // Pen entries are enabled by one-based pen number, so entry i stands for pen i
                    // + 1, the same numbering shown in the entry labels.
                    for (int i = 0; i < 9; i++)
                    {
                        cbDebossCartridge.ItemsEnabled[i] = penNumbers.Contains(i + 1);
                    }

                    SetBevel(cbDebossCartridge,
                        0,
                        -1);
                    break;
            }
        }

        /// <summary>
        /// Enables or disables rotation and cut-adjustment fields for Normal, Deep, Intricate and
        /// Ninety; other config types are left untouched. disable true turns the fields off.
        /// </summary>
        private void RestrictFields(bool disable)
        {
            if (cfgType == ConfigType.Normal ||
                cfgType == ConfigType.Deep ||
                cfgType == ConfigType.Intricate ||
                cfgType == ConfigType.Ninety)
            {
                // Without lines the backup, overcut and rotation fields and their labels change;
                // with lines only the oval rotation fields change, and the other group keeps its
                // state.
                if (!opHasLines)
                {
                    edExteriorBackup.Enabled = !disable;
                    edExteriorOvercut.Enabled = !disable;
                    edInteriorBackup.Enabled = !disable;
                    edInteriorOvercut.Enabled = !disable;
                    edOutsideRotation.Enabled = !disable;
                    edInsideRotation.Enabled = !disable;
                    lblExteriorBackup.Enabled = !disable;
                    lblExteriorOvercut.Enabled = !disable;
                    lblInteriorBackup.Enabled = !disable;
                    lblInteriorOvercut.Enabled = !disable;
                    lblOutsideRotation.Enabled = !disable;
                    lblInsideRotation.Enabled = !disable;
                }
                else
                {
                    edOutsideOvalRotation.Enabled = !disable;
                    edInsideOvalRotation.Enabled = !disable;
                    lblOutsideOvalRotation.Enabled = !disable;
                    lblInsideOvalRotation.Enabled = !disable;
                }
            }
        }
    }
}
