/*
 * Sets a thickness box's maximum and step from the unit-of-measure index, then its value.
 */
using System.Windows.Forms;
using Torriro.Common.Controls;
using Torriro.Common.Core;

namespace Torriro.Common.UI
{
    public class BoxUI
    {
        public static void SetThicknessControlProperties(WizUpDown2 editBox, float value)
        {
            int unitOfMeasure = CoreGlobals.CurrentUnitOfMeasureIndex;

            // Index 2 gives max 5, step .5; index 1 gives .50, .05; any other index gives .1875,
            // .03125.
            editBox.MaximumValue = unitOfMeasure == 2 ? 5 : unitOfMeasure == 1 ? .50f : .1875f;
            editBox.Increment = unitOfMeasure == 2 ? .5f : unitOfMeasure == 1 ? .05f : .03125f;
            editBox.Value = value;
        }
    }
}
