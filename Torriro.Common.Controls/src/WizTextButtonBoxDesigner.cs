/*
 * Shapes how a WizUpDown2-style composite behaves on the Windows Forms design surface. It fixes
 * the height so only the width can be dragged, and it adds the inner text box's text baseline to
 * the control's snap lines so the control lines up with labels and other text boxes by its text.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using System.Drawing.Design;
using System.Security.Permissions;

namespace Torriro.Common.Controls
{
	/// <summary>
	/// Under code access security, callers must hold full trust to use this designer.
	/// </summary>
	[PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
	public class WizTextButtonBoxDesigner : ControlDesigner
    {
        public override SelectionRules SelectionRules
        {
            get
            {
                // Masks out only the top and bottom sizing bits; the base rules for left, right
                // and moving stay as they are.
                return (base.SelectionRules & ~(SelectionRules.BottomSizeable |
                                                SelectionRules.TopSizeable));
            }
        }

        public override System.Boolean ParticipatesWithSnapLines
        {
            get
            {
                return true;
            }
        }

        public override System.Collections.IList SnapLines
        {
            get
            {
                ArrayList snapLines = base.SnapLines as ArrayList;
                WizUpDown2 upDown = Control as WizUpDown2;
                if (upDown != null)
                {
                    // A temporary designer for the inner text box is created only to read its snap
                    // lines and is disposed when the block ends.
                    using (ControlDesigner cd = TypeDescriptor.CreateDesigner(upDown.textBox, typeof(IDesigner)) as ControlDesigner)
                    {
                        if (cd != null)
                        {
                            cd.Initialize(upDown.textBox);
                            foreach (SnapLine snap in cd.SnapLines)
                            {
                                // Only baseline lines are copied, since the base list already
                                // holds the outer edges; a baseline at 13 inside a text box whose
                                // Top is 4 is added at 17.
                                if (snap.SnapLineType == SnapLineType.Baseline)
                                {
                                    //We need to adjust the offset of the snaplines because the textbox is not at 0,0 in the control
                                    snapLines.Add(new SnapLine(snap.SnapLineType, snap.Offset + upDown.textBox.Top, snap.Filter, snap.Priority));
                                }
                            }
                        }
                    }
                }
                return snapLines;
            }
        }
    }
}
