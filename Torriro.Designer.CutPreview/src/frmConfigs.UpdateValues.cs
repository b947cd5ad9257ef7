/*
 * Turns edits made on the configuration form into stored machine settings in userConfigs and
 * records each change in changeLog. Per-field edits go through UpdateToolValues,
 * UpdatePenDebossValues, UpdateCreaseValues or the factory-value methods. Each picks the target
 * set from cfgType and the selected combo entries, then writes the control's value chosen by its
 * numeric Tag, then logs the old and new values. Distances are entered in units and stored as
 * motor steps by multiplying by edFactoryStepsPerUnit. ModifyConfigRotation instead nudges
 * rotation by a fixed amount across every tool and bevel used by the current layer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Controls;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.UI;
using Torriro.Designer.Business;

namespace Torriro.Designer.CutPreview
{
    /// <summary>
    /// Contains and manages all the parameters for any Config Cut
    /// </summary>
    public partial class frmConfigs : frmWizBaseForm
    {
        #region Control Value Udpate Methods

        /// <summary>
        /// Writes the value of the edited control into the bevel's ConfigSet, or into the shared
        /// ToolSet, then logs the change. The caller passes the ToolSet for the active config type
        /// by ref.
        /// </summary>
        private void UpdateToolValues(ref ToolSet toolSet, System.Windows.Forms.Control control)
        {
            ConfigSet configSet;
            // The Ninety bevel combo has six entries. The other types use eleven entries that
            // include the reverse and V-groove variants, so the same index selects different sets:
            // index 1 is dropOut here but reverse below. Any index outside the list, such as -1
            // when nothing is selected, falls back to forward.
            if (cfgType == ConfigType.Ninety)
            {
                switch (cbBevelType.SelectedIndex)
                {
                    case 0: configSet = toolSet.forward; break;
                    case 1: configSet = toolSet.dropOut; break;
                    case 2: configSet = toolSet.outside; break;
                    case 3: configSet = toolSet.frontFor; break;
                    case 4: configSet = toolSet.frontDrop; break;
                    case 5: configSet = toolSet.frontOutside; break;
                    default: configSet = toolSet.forward; break;
                }
            }
            else
            {
                switch (cbBevelType.SelectedIndex)
                {
                    case 0: configSet = toolSet.forward; break;
                    case 1: configSet = toolSet.reverse; break;
                    case 2: configSet = toolSet.dropOut; break;
                    case 3: configSet = toolSet.revDropOut; break;
                    case 4: configSet = toolSet.outside; break;
                    case 5: configSet = toolSet.frontFor; break;
                    case 6: configSet = toolSet.frontRev; break;
                    case 7: configSet = toolSet.frontDrop; break;
                    case 8: configSet = toolSet.frontRevDrop; break;
                    case 9: configSet = toolSet.frontOutside; break;
                    case 10: configSet = toolSet.vGroove; break;
                    default: configSet = toolSet.forward; break;
                }
            }

            // Stays 0 when the Tag matches no case, so the log then records 0 as the old value.
            double oldValue = 0;

            // The control's Tag string holds a field number, and the same numbers are used by
            // BuildLogControlName to label the log entry.
            switch ((control.Tag as string).ToInt())
            {
                // Distances are stored in steps. For example, with 400 steps per unit, an exterior
                // backup of 0.25 is stored as 100.
                case 1: oldValue = configSet.exteriorBU; configSet.exteriorBU = edExteriorBackup.Value * edFactoryStepsPerUnit.Value; break;
                case 2: oldValue = configSet.exteriorOC; configSet.exteriorOC = edExteriorOvercut.Value * edFactoryStepsPerUnit.Value; break;
                case 3: oldValue = configSet.interiorBU; configSet.interiorBU = edInteriorBackup.Value * edFactoryStepsPerUnit.Value; break;
                case 4: oldValue = configSet.interiorOC; configSet.interiorOC = edInteriorOvercut.Value * edFactoryStepsPerUnit.Value; break;
                case 5: oldValue = configSet.openingAdj; configSet.openingAdj = edOpeningAdjustment.Value * edFactoryStepsPerUnit.Value; break;
                // V-groove width and the inside rotations live on the ToolSet itself rather than
                // on the selected bevel's ConfigSet, so they are shared by every bevel of this
                // tool.
                case 6: oldValue = toolSet.vWidth; toolSet.vWidth = edVGrooveWidth.Value * edFactoryStepsPerUnit.Value; break;
                // Rotation values are copied as entered, with no steps-per-unit scaling.
                case 7: oldValue = configSet.rotation; configSet.rotation = edOutsideRotation.Value; break;
                case 8: oldValue = toolSet.rotationIn; toolSet.rotationIn = edInsideRotation.Value; break;
                case 9: oldValue = configSet.ovalRotation; configSet.ovalRotation = edOutsideOvalRotation.Value; break;
                case 10: oldValue = toolSet.ovalRotationIn; toolSet.ovalRotationIn = edInsideOvalRotation.Value; break;
            }

            // Logging happens after the write; LogConfigValueChange rereads the new value from the
            // control rather than from the set.
            LogConfigValueChange(control, oldValue);
        }

        /// <summary>
        /// Applies an edit to the per-cartridge settings of the pen, deboss or vinyl tool and logs
        /// it.
        /// </summary>
        private void UpdatePenDebossValues(System.Windows.Forms.Control control)
        {
            PenDebossSet configSet;

            // cbDebossCartridge's index selects the cartridge entry in the array for the current
            // type. Every type other than Vinyl and Deboss uses the pen array.
            if (cfgType == ConfigType.Vinyl)
            {
                configSet = userConfigs.vinyl[cbDebossCartridge.SelectedIndex];
            }
            else if (cfgType == ConfigType.Deboss)
            {
                configSet = userConfigs.deboss[cbDebossCartridge.SelectedIndex];
            }
            else
            {
                configSet = userConfigs.pen[cbDebossCartridge.SelectedIndex];
            }

            double oldValue = 0;

            switch ((control.Tag as string).ToInt())
            {
                case 1: oldValue = configSet.xAdj; configSet.xAdj = edHorizontalAdjustment.Value * edFactoryStepsPerUnit.Value; break;
                case 2: oldValue = configSet.yAdj; configSet.yAdj = edVerticalAdjustment.Value * edFactoryStepsPerUnit.Value; break;
                case 3: oldValue = configSet.opAdj; configSet.opAdj = edDBOpeningAdjustment.Value * edFactoryStepsPerUnit.Value; break;
                // In flex mode the entered value goes to thickness unconverted; otherwise it is
                // converted to an integer and stored as depth. The logged old value is always
                // depth.
                case 4:
                    oldValue = configSet.depth;
                    if (isFlexMode)
                        configSet.thickness = edDepthSetting.Value;
                    else
                        configSet.depth = edDepthSetting.Value.ToInt<float>(); break;
                // Corner pause is stored as an integer, unscaled.
                case 5: oldValue = configSet.delay; configSet.delay = edCornerPause.Value.ToInt<float>(); break;
                case 6: oldValue = configSet.overshoot; configSet.overshoot = edOvershoot.Value * edFactoryStepsPerUnit.Value; break;
                // The checkbox state is stored in plunge, and the old value is logged as 1 or 0 to
                // fit the numeric log.
                case 7: oldValue = configSet.plunge ? 1 : 0; configSet.plunge = cbUnplunge.Checked; break;
            }

            LogConfigValueChange(control, oldValue);
        }

        /// <summary>
        /// Applies an edit to the crease cartridge selected in cbCreaseCartridge, using the same
        /// Tag-number scheme as the other update methods.
        /// </summary>
        private void UpdateCreaseValues(System.Windows.Forms.Control control)
        {
            CreaseSet creaseSet = userConfigs.crease[cbCreaseCartridge.SelectedIndex];
            double oldValue = 0;

            switch ((control.Tag as string).ToInt())
            {
                case 1: oldValue = creaseSet.backup; creaseSet.backup = edCreaseBackup.Value * edFactoryStepsPerUnit.Value; break;
                case 2: oldValue = creaseSet.overcut; creaseSet.overcut = edCreaseOvercut.Value * edFactoryStepsPerUnit.Value; break;
                case 3: oldValue = creaseSet.opAdj; creaseSet.opAdj = edCreaseOpAdj.Value * edFactoryStepsPerUnit.Value; break;
                // Depth and rotation are converted to integers and not scaled; backup, overcut and
                // opening adjustment are scaled to steps.
                case 4: oldValue = creaseSet.depth; creaseSet.depth = edCreaseDepth.Value.ToInt<float>(); break;
                case 5: oldValue = creaseSet.rotation; creaseSet.rotation = edCreaseRotation.Value.ToInt<float>(); break;
            }

            LogConfigValueChange(control, oldValue);
        }

        /// <summary>
        /// Adds one changeLog entry whose new value is read back from the control. Up/down values
        /// are scaled to steps unless the control is integer-only. A checkbox gives 1 or 0, and any
        /// other control type gives 0.
        /// </summary>
        private void LogConfigValueChange(Control control, double oldValue)
        {
            double newValue = 0;

            if (control is WizUpDown2)
            {
                newValue = (control as WizUpDown2).Value;
                if (!(control as WizUpDown2).IntegerOnly)
                    newValue *= edFactoryStepsPerUnit.Value;
            }
            else if (control is WizCheckBox)
            {
                newValue = (control as WizCheckBox).Checked ? 1 : 0;     // in order to convert Bool to int?
            }

            // The current bevel combo index is always passed, and BuildLogControlName ignores it
            // for the pen, deboss and vinyl types.
            string structureAndField = BuildLogControlName(cfgType, cbBevelType.SelectedIndex, (control.Tag as string).ToInt());

            changeLog.Add(structureAndField, oldValue, newValue);
        }

        /// <summary>
        /// Builds the log label from config type, bevel index and field number. For example, Ninety
        /// with bevel 1 and field 5 gives "Ninety Drop Opening Adj". Deep with bevel 10 and field 7
        /// gives "Deep VGroove Outside Rotation".
        /// </summary>
        private string BuildLogControlName(ConfigType configType, int bevelTypeIndex, int controlIndex)
        {
            string c = string.Empty;

            // Types not listed here, such as Crease, add no prefix, and Front45 is labelled "Front
            // ".
            switch (configType)
            {
                case ConfigType.Normal: c = "Normal "; break;
                case ConfigType.Deep: c = "Deep "; break;
                case ConfigType.Intricate: c = "Intricate "; break;
                case ConfigType.Ninety: c = "Ninety "; break;
                case ConfigType.Deboss: c = "Deboss "; break;
                case ConfigType.Pen: c = "Pen "; break;
                case ConfigType.Vinyl: c = "Vinyl "; break;
                case ConfigType.Front45: c = "Front "; break;
            }

            switch (configType)
            {
                case ConfigType.Normal:
                case ConfigType.Deep:
                case ConfigType.Front45:
                case ConfigType.Intricate:
                    // These eleven labels follow the same index order as the non-Ninety mapping in
                    // UpdateToolValues.
                    switch (bevelTypeIndex)
                    {
                        case 0: c += "Forward "; break;
                        case 1: c += "Reverse "; break;
                        case 2: c += "Drop "; break;
                        case 3: c += "RevDrop "; break;
                        case 4: c += "Outside "; break;
                        case 5: c += "Front Forward "; break;
                        case 6: c += "Front Reverse "; break;
                        case 7: c += "Front Drop "; break;
                        case 8: c += "Front RevDrop "; break;
                        case 9: c += "Front Outside "; break;
                        case 10: c += "VGroove "; break;
                    }

                    switch (controlIndex)
                    {
                        case 1: c += "Ext Backup"; break;
                        case 2: c += "Ext Overcut"; break;
                        case 3: c += "Int Backup"; break;
                        case 4: c += "Int Overcut"; break;
                        case 5: c += "Opening Adj"; break;
                        case 6: c += "VGroove Width"; break;
                        // With the V-groove entry selected, fields 7 and 9 edit the outside
                        // rotations, so the label says so to tell them apart from fields 8 and 10.
                        case 7: c += (bevelTypeIndex == 10 ? "Outside Rotation" : "Rotation"); break;
                        case 8: c += "Inside Rotation"; break;
                        case 9: c += (bevelTypeIndex == 10 ? "Outside Oval Rotation" : "Oval Rotation"); break;
                        case 10: c += "Inside Oval Rotation"; break;
                    }
                    break;
                case ConfigType.Ninety:
                    // Six labels that match the Ninety mapping in UpdateToolValues. Fields 6, 8
                    // and 10 have no label here, so such a label ends after the bevel name.
                    switch (bevelTypeIndex)
                    {
                        case 0: c += "Forward "; break;
                        case 1: c += "Drop "; break;
                        case 2: c += "Outside "; break;
                        case 3: c += "Front Forward "; break;
                        case 4: c += "Front Drop "; break;
                        case 5: c += "Front Outside "; break;
                    }

                    switch (controlIndex)
                    {
                        case 1: c += "Ext Backup"; break;
                        case 2: c += "Ext Overcut"; break;
                        case 3: c += "Int Backup"; break;
                        case 4: c += "Int Overcut"; break;
                        case 5: c += "Opening Adj"; break;
                        case 7: c += "Rotation"; break;
                        case 9: c += "Oval Rotation"; break;
                    }
                    break;
                case ConfigType.Deboss:
                case ConfigType.Pen:
                case ConfigType.Vinyl:
                    // These types have no bevel part, so the label is the type prefix followed
                    // directly by the field name.
                    switch (controlIndex)
                    {
                        case 1: c += "Horiz Adj"; break;
                        case 2: c += "Vert Adj"; break;
                        case 3: c += "Opening Adj"; break;
                        case 4: c += "Depth"; break;
                        case 5: c += "Corner Pause"; break;
                        case 6: c += "Overshoot"; break;
                        case 7: c += "Unplunge"; break;
                    }
                    break;
            }

            return c;
        }

        /// <summary>
        /// Adds adjAmt to the straight or oval rotation of every tool set used by the current
        /// layer. Each tool type picks its ToolSet, and ModifyToolSetRotation then walks the
        /// layer's bevels.
        /// </summary>
        private void ModifyConfigRotation(bool oval, int adjAmt)
        {
            foreach (BevelType tool in design.GetToolTypes(currentLayerIdx).List)
            {
                BevelTypes bevels = design.GetBevelTypes(currentLayerIdx);

                switch (tool)
                {
                    case BevelType.Normal:
                        // For the Normal tool, alwaysDeep chooses whether the deep or the standard
                        // bevel tool set is adjusted; GetConfigSetName makes the same choice for
                        // the log label.
                        if (alwaysDeep)
                            ModifyToolSetRotation(tool, bevels, ref userConfigs.deep, oval, adjAmt);
                        else
                            ModifyToolSetRotation(tool, bevels, ref userConfigs.bevel, oval, adjAmt);

                        // The Front45 tool set is adjusted alongside for Normal tools, so a Normal
                        // tool gets two adjustments for each call.
                        ModifyToolSetRotation(tool, bevels, ref userConfigs.front45, oval, adjAmt);
                        break;
                    case BevelType.Intricate: ModifyToolSetRotation(tool, bevels, ref userConfigs.intricate, oval, adjAmt); break;
                    case BevelType.Ninety: ModifyToolSetRotation(tool, bevels, ref userConfigs.ninety, oval, adjAmt); break;    // No Front45
                    // Crease adjusts only the first crease cartridge's straight rotation, whatever
                    // the oval flag is, and adds no changeLog entry.
                    case BevelType.Crease: userConfigs.crease[0].rotation += adjAmt; break;
                }
            }
        }

        /// <summary>
        /// For each bevel on the layer, routes adjAmt to the matching ConfigSet in toolSet, or to
        /// the tool set's inside rotation for groove-type bevels. Each change is logged under the
        /// label from GetConfigSetName.
        /// </summary>
        private void ModifyToolSetRotation(BevelType tool, BevelTypes bevels, ref ToolSet toolSet, bool oval, int adjAmt)
        {
            foreach (BevelType bevel in bevels.List)
            {
                string configSetName = GetConfigSetName(tool, bevel);
                // Reset for each bevel so that a sign flip applied to one V-groove bevel does not
                // carry over to the next bevel in the loop.
                int vGrooveAdjAmt = adjAmt;

                switch (bevel)
                {
                    case BevelType.VGroove:
                    case BevelType.Crease2:
                        ModifyToolSetInsideRotation(configSetName, ref toolSet, oval, adjAmt);

                        // When the V-groove entry is selected, the straight outside rotation is
                        // applied with the opposite sign. Other bevels in this loop keep the
                        // original amount.
                        if (cbBevelType.SelectedIndex == 10 && !oval)
                            vGrooveAdjAmt = -adjAmt;

                        ModifyConfigSetRotation(configSetName, ref toolSet.vGroove, oval, vGrooveAdjAmt);
                        break;
                    // O bevels only adjust the V-groove outside rotation, with the same sign flip
                    // as above.
                    case BevelType.O:
                        if (cbBevelType.SelectedIndex == 10 && !oval)
                            vGrooveAdjAmt = -adjAmt;

                        ModifyConfigSetRotation(configSetName, ref toolSet.vGroove, oval, vGrooveAdjAmt);
                        break;
                    // L bevels only adjust the tool set's inside rotation.
                    case BevelType.L:
                        ModifyToolSetInsideRotation(configSetName, ref toolSet, oval, adjAmt);
                        break;
                    default:
                        // cutFromFront sends each bevel family to its front-cut ConfigSet
                        // (frontFor, frontRev and so on) instead of the back-cut one. Crease3 is
                        // grouped with the forward set in both branches.
                        if (cutFromFront)
                        {
                            switch (bevel)
                            {
                                case BevelType.None:
                                case BevelType.Back:
                                case BevelType.Back2:
                                case BevelType.Back3:
                                case BevelType.Back4:
                                case BevelType.Back5:
                                case BevelType.L:
                                case BevelType.O:
                                case BevelType.VGroove:
                                case BevelType.Crease2:
                                case BevelType.OutsideFixedImp:
                                    break;  // No rotation for V-Groove or fixed
                                case BevelType.Forward:
                                case BevelType.Forward2:
                                case BevelType.Intricate:
                                    ModifyConfigSetRotation(configSetName, ref toolSet.frontFor, oval, adjAmt);
                                    break;
                                case BevelType.Reverse:
                                case BevelType.Reverse2:
                                    ModifyConfigSetRotation(configSetName, ref toolSet.frontRev, oval, adjAmt);
                                    break;
                                case BevelType.Drop:
                                case BevelType.Drop2:
                                case BevelType.Drop3:
                                    ModifyConfigSetRotation(configSetName, ref toolSet.frontDrop, oval, adjAmt);
                                    break;
                                case BevelType.RevDrop:
                                case BevelType.RevDrop2:
                                    ModifyConfigSetRotation(configSetName, ref toolSet.frontRevDrop, oval, adjAmt);
                                    break;
                                case BevelType.Outside:
                                case BevelType.Out2:
                                case BevelType.Out3:
                                    ModifyConfigSetRotation(configSetName, ref toolSet.frontOutside, oval, adjAmt);
                                    break;
                                case BevelType.Crease3:
                                    ModifyConfigSetRotation(configSetName, ref toolSet.frontFor, oval, adjAmt);
                                    break;
                            }
                        }
                        else
                        {
                            switch (bevel)
                            {
                                case BevelType.None:
                                case BevelType.Back:
                                case BevelType.Back2:
                                case BevelType.Back3:
                                case BevelType.Back4:
                                case BevelType.Back5:
                                case BevelType.L:
                                case BevelType.O:
                                case BevelType.VGroove:
                                case BevelType.Crease2:
                                case BevelType.OutsideFixedImp:
                                    break;  // No rotation for V-Groove or fixed
                                case BevelType.Forward:
                                case BevelType.Forward2:
                                case BevelType.Intricate:
                                    ModifyConfigSetRotation(configSetName, ref toolSet.forward, oval, adjAmt);
                                    break;
                                case BevelType.Reverse:
                                case BevelType.Reverse2:
                                    ModifyConfigSetRotation(configSetName, ref toolSet.reverse, oval, adjAmt);
                                    break;
                                case BevelType.Drop:
                                case BevelType.Drop2:
                                case BevelType.Drop3:
                                    ModifyConfigSetRotation(configSetName, ref toolSet.dropOut, oval, adjAmt);
                                    break;
                                case BevelType.RevDrop:
                                case BevelType.RevDrop2:
                                    ModifyConfigSetRotation(configSetName, ref toolSet.revDropOut, oval, adjAmt);
                                    break;
                                case BevelType.Outside:
                                case BevelType.Out2:
                                case BevelType.Out3:
                                    ModifyConfigSetRotation(configSetName, ref toolSet.outside, oval, adjAmt);
                                    break;
                                case BevelType.Crease3:
                                    ModifyConfigSetRotation(configSetName, ref toolSet.forward, oval, adjAmt);
                                    break;
                            }
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Adds adjAmt to one ConfigSet's oval or straight rotation and logs the old and new values
        /// under configSetName plus the field name.
        /// </summary>
        private void ModifyConfigSetRotation(string configSetName, ref ConfigSet configSet, bool oval, int adjAmt)
        {
            // A V-groove set is recognised only by its label, which GetConfigSetName gives to
            // VGroove, Crease2, L and O bevels.
            bool VGroove = configSetName.Contains("VGroove");
            double val = 0;

            if (oval)
            {
                // Outside the troubleshooting mode every set is adjusted. In troubleshooting, a
                // V-groove set is adjusted only when the Outside or Both radio button is checked;
                // non-V-groove sets are always adjusted.
                if (!isTroubleshooting || !VGroove || (VGroove && isTroubleshooting && (rbAdjustRotationOutside.Checked || rbAdjustRotationBoth.Checked)))
                {
                    val = configSet.ovalRotation;
                    configSet.ovalRotation += adjAmt;
                    // For example, the label "Normal Front Drop " produces the log key "Normal
                    // Front Drop Oval Rotation".
                    changeLog.Add(configSetName + "Oval Rotation", val, configSet.ovalRotation);
                }
            }
            else
            {
                if (!isTroubleshooting || !VGroove || (VGroove && isTroubleshooting && (rbAdjustRotationOutside.Checked || rbAdjustRotationBoth.Checked)))
                {
                    val = configSet.rotation;
                    configSet.rotation += adjAmt;
                    changeLog.Add(configSetName + "Rotation", val, configSet.rotation);
                }
            }
        }

        /// <summary>
        /// Adjusts the tool set's shared inside rotation, either oval or straight, and logs it.
        /// </summary>
        private void ModifyToolSetInsideRotation(string configSetName, ref ToolSet toolSet, bool oval, int adjAmt)
        {
            double val = 0;

            if (oval)
            {
                // In troubleshooting, the inside rotation changes only when the Inside or Both
                // radio button is checked. Outside that mode it always changes.
                if (!isTroubleshooting || isTroubleshooting && (rbAdjustRotationInside.Checked || rbAdjustRotationBoth.Checked))
                {
                    val = toolSet.ovalRotationIn;
                    toolSet.ovalRotationIn += adjAmt;
                    changeLog.Add(configSetName + "Inside Oval Rotation", val, toolSet.ovalRotationIn);
                }
            }
            else
            {
                if (!isTroubleshooting || isTroubleshooting && (rbAdjustRotationInside.Checked || rbAdjustRotationBoth.Checked))
                {
                    val = toolSet.rotationIn;
                    toolSet.rotationIn += adjAmt;
                    changeLog.Add(configSetName + "Inside Rotation", val, toolSet.rotationIn);
                }
            }
        }

        /// <summary>
        /// Builds the label prefix used in rotation log keys. For example, tool Normal with
        /// alwaysDeep false, cutFromFront true and bevel Drop2 gives "Normal Front Drop ". Tools
        /// other than Normal, Intricate and Ninety add no tool part.
        /// </summary>
        private string GetConfigSetName(BevelType tool, BevelType bevel)
        {
            string name = string.Empty;

            switch (tool)
            {
                case BevelType.Normal:
                    if (alwaysDeep)
                        name = "Deep ";
                    else
                        name = "Normal ";
                    break;
                case BevelType.Intricate: name = "Intricate "; break;
                case BevelType.Ninety: name = "Ninety "; break;
            }

            switch (bevel)
            {
                // Groove-type bevels get "VGroove " and never the "Front " part, whatever
                // cutFromFront is.
                case BevelType.VGroove:
                case BevelType.Crease2:
                case BevelType.L:
                case BevelType.O:
                    name += "VGroove ";
                    break;
                default:
                    // "Front " is added before the bevel check, so bevels listed below with no
                    // label still end up as just the tool name plus "Front ".
                    if (cutFromFront)
                        name += "Front ";

                    switch (bevel)
                    {
                        case BevelType.None:
                        case BevelType.Back:
                        case BevelType.Back2:
                        case BevelType.Back3:
                        case BevelType.Back4:
                        case BevelType.Back5:
                        case BevelType.L:
                        case BevelType.O:
                        case BevelType.VGroove:
                        case BevelType.Crease2:
                        case BevelType.OutsideFixedImp:
                            break;  // No rotation for V-Groove or fixed
                        case BevelType.Forward:
                        case BevelType.Forward2:
                        case BevelType.Intricate:
                            name += "Forward ";
                            break;
                        case BevelType.Reverse:
                        case BevelType.Reverse2:
                            name += "Reverse ";
                            break;
                        case BevelType.Drop:
                        case BevelType.Drop2:
                        case BevelType.Drop3:
                            name += "Drop ";
                            break;
                        case BevelType.RevDrop:
                        case BevelType.RevDrop2:
                            name += "RevDrop ";
                            break;
                        case BevelType.Outside:
                        case BevelType.Out2:
                        case BevelType.Out3:
                            name += "Outside ";
                            break;
                    }

                    break;
            }

            return name;
        }

        #endregion Control Value Udpate Methods

        #region Control Value Changed Event Handlers

        /// <summary>
        /// Handles value changes on the factory-setting controls. It marks the form as changed and
        /// writes the value into the master settings for the current type.
        /// </summary>
        private void FactoryValueChanged(object sender, EventArgs e)
        {
            // Skips changes raised while the form is filling its controls, so loading neither
            // marks the form changed nor writes or logs values.
            if (loading)
                return;

            changed = true;

            UpdateFactoryValues(sender as Control);

            // Only the factory rotation control for the Normal type sets CoreRotationChanged.
            if ((sender as WizUpDown2).Name == "edFactoryRotation" && cfgType.Equals(ConfigType.Normal))
            {
                //If we are in the Core Rotation Mode, 
                //ensure that this custom core build value will sent to the engine.
                CoreRotationChanged = true;
            }

        }

        #endregion Control Value Changed Event Handlers

        /// <summary>
        /// update/save the changes made to factory values
        /// </summary>
        /// <param name="control">control that was changed</param>
        private void UpdateFactoryValues(Control control)
        {

            // Selects the master settings for cfgType. Each case returns after its update, and
            // types not listed change nothing.
            switch (cfgType)
            {
                case ConfigType.Normal:
                    UpdateFactoryToolValues(ref userConfigs.bevel.master, control);
                    return;
                case ConfigType.Deep:
                    UpdateFactoryToolValues(ref userConfigs.deep.master, control);
                    // The Deep, Intricate and Ninety types also pass the whole ToolSet so that
                    // tags 10 and 11 can update fields stored there.
                    UpdateExtraFactoryToolValues(ref userConfigs.deep, control);
                    return;
                case ConfigType.Intricate:
                    UpdateFactoryToolValues(ref userConfigs.intricate.master, control);
                    UpdateExtraFactoryToolValues(ref userConfigs.intricate, control);
                    return;
                case ConfigType.Ninety:
                    UpdateFactoryToolValues(ref userConfigs.ninety.master, control);
                    UpdateExtraFactoryToolValues(ref userConfigs.ninety, control);
                    return;
                case ConfigType.Deboss:
                    UpdateFactoryDebossPenValues(ref userConfigs.debossMaster, control);
                    return;
                case ConfigType.Pen:
                    UpdateFactoryDebossPenValues(ref userConfigs.penMaster, control);
                    return;
                case ConfigType.Vinyl:
                    UpdateFactoryDebossPenValues(ref userConfigs.vinylMaster, control);
                    return;
                // Crease has a single master set and uses the same field numbering as the bevel
                // masters.
                case ConfigType.Crease:
                    UpdateFactoryToolValues(ref userConfigs.creaseMaster, control);
                    return;
                case ConfigType.Front45:
                    UpdateFactoryToolValues(ref userConfigs.front45.master, control);
                    return;
            }
        }

        /// <summary>
        /// Writes a factory master field chosen by the control's Tag, then logs it. For a tag this
        /// switch does not list, nothing is written, but the log call still runs with an old value
        /// of 0.
        /// </summary>
        private void UpdateFactoryToolValues(ref MasterConfigSet configSet, Control control)
        {
            double oldValue = 0;

            switch ((control.Tag as string).ToInt())
            {
                case 2: oldValue = configSet.backup; configSet.backup = edFactoryBackup.Value * edFactoryStepsPerUnit.Value; break;
                case 3: oldValue = configSet.overcut; configSet.overcut = edFactoryOvercut.Value * edFactoryStepsPerUnit.Value; break;
                case 4: oldValue = configSet.opAdj; configSet.opAdj = edFactoryHeadAdjustment.Value * edFactoryStepsPerUnit.Value; break;
                case 5: oldValue = configSet.rotation; configSet.rotation = edFactoryRotation.Value; break;
                // Tags 6 and 7 write the home positions on userConfigs itself, so they are shared
                // across all config types rather than stored per master.
                case 6: oldValue = userConfigs.xHome; userConfigs.xHome = edHorizontalHome.Value * edFactoryStepsPerUnit.Value; break;
                case 7: oldValue = userConfigs.yHome; userConfigs.yHome = edVerticalHome.Value * edFactoryStepsPerUnit.Value; break;
                // Depth bias and plunge count are stored as integers; edge bias below is stored as
                // entered, without scaling.
                case 8: oldValue = configSet.depthBias; configSet.depthBias = edDepthBias.Value.ToInt<float>(); break;
                case 9: oldValue = configSet.plungeCount; configSet.plungeCount = edPlungeCount.Value.ToInt<float>(); break;
                case 12: oldValue = configSet.edgeBias; configSet.edgeBias = edFactoryEdgeBias.Value; break;
            }

            // The new value for the log comes from the control through LogFactoryValueChange.
            LogFactoryValueChange(control, oldValue);
        }

        /// <summary>
        /// Handles factory fields kept on the ToolSet rather than its master set.
        /// </summary>
        private void UpdateExtraFactoryToolValues(ref ToolSet toolSet, Control control)
        {
            double oldValue = 0;

            switch ((control.Tag as string).ToInt())
            {
                case 10: oldValue = toolSet.stackRotation; toolSet.stackRotation = edFlexStackAdj.Value; break;
                // The entered depth offset goes through AdjustDepthOffsetSave before it is stored,
                // so the stored value may differ from the one shown in the control.
                case 11: oldValue = toolSet.depthOffset; toolSet.depthOffset = AdjustDepthOffsetSave(edFlexDepthOffset.Value); break;
                // Other tags return without logging, because UpdateFactoryToolValues has already
                // handled and logged them.
                default: return;
            }

            LogFactoryValueChange(control, oldValue);
        }

        /// <summary>
        /// Writes a pen, deboss or vinyl master offset chosen by Tag, scaled to steps, then logs
        /// it. Tags not listed leave the set unchanged and log 0 as the old value.
        /// </summary>
        private void UpdateFactoryDebossPenValues(ref PenDebossMaster configSet, Control control)
        {
            double oldValue = 0;

            switch ((control.Tag as string).ToInt())
            {
                case 2: oldValue = configSet.xAdj; configSet.xAdj = edFactoryXAdjustment.Value * edFactoryStepsPerUnit.Value; break;
                case 3: oldValue = configSet.yAdj; configSet.yAdj = edFactoryYAdjustment.Value * edFactoryStepsPerUnit.Value; break;
                case 4: oldValue = configSet.opAdj; configSet.opAdj = edFactoryOpeningAdjustment.Value * edFactoryStepsPerUnit.Value; break;
                case 5: oldValue = configSet.overshoot; configSet.overshoot = edFactoryOvershoot.Value * edFactoryStepsPerUnit.Value; break;
            }

            LogFactoryValueChange(control, oldValue);
        }
    }
}
