/*
 * Builds the options passed with ticket-change notifications: three boolean flags and a target
 * control, or, through the two-index constructor, a pair of layer indexes. The factory methods set
 * only the flags. The dictionary overload reads each flag by key and falls back to false when that
 * key is absent.
 */
using System;
using System.Collections.Generic;

namespace Torriro.RM.UI
{
    /// <summary>
    /// Options carried when a ticket changes; all flags default to false. A change of the ticket's
    /// materials names the layers it touched instead.
    /// </summary>
    public class TicketChangeEventArgs : EventArgs
    {
        public TicketChangeEventArgs()
        {
        }

        /// <summary>
        /// Only this constructor sets the layer indexes; the get-only properties stay 0 when the
        /// parameterless constructor is used.
        /// </summary>
        public TicketChangeEventArgs(int layerIndex1, int layerIndex2)
        {
            LayerIndex1 = layerIndex1;
            LayerIndex2 = layerIndex2;
        }

        #region Public properties

        public bool CreateNewProjectSur { get; set; }
		public bool AdvancedMode { get; set; }
        public bool ViewOnly { get; set; }
        public object TargetControl { get; set; }
        public int LayerIndex1 { get; }
        public int LayerIndex2 { get; }

        /// <summary>
        /// Leaves AdvancedMode and ViewOnly false and TargetControl null.
        /// </summary>
        public static TicketChangeEventArgs Create(bool createNewProjectSur)
        {
            TicketChangeEventArgs retval = new TicketChangeEventArgs();
            retval.CreateNewProjectSur = createNewProjectSur;
			return retval;
        }

        /// <summary>
        /// TargetControl is left null; callers set it afterwards if they need it.
        /// </summary>
        public static TicketChangeEventArgs Create(bool createNewProjectSur, bool advancedMode, bool viewOnly)
        {
            TicketChangeEventArgs retval = new TicketChangeEventArgs();
            retval.CreateNewProjectSur = createNewProjectSur;
			retval.AdvancedMode = advancedMode;
            retval.ViewOnly = viewOnly;
            return retval;
        }

        /// <summary>
        /// A present key must hold a boxed bool, or the cast throws. Keys other than the three flag
        /// names are ignored, and TargetControl stays null.
        /// </summary>
        public static TicketChangeEventArgs Create(
            IDictionary<string, object> dictionary)
        {
            bool createNewProjectSur = false;
            if (dictionary.ContainsKey("CreateNewProjectSur"))
                createNewProjectSur = (bool)dictionary["CreateNewProjectSur"];

            bool advancedMode = false;
            if (dictionary.ContainsKey("AdvancedMode"))
                advancedMode = (bool)dictionary["AdvancedMode"];

            bool viewOnly = false;
            if (dictionary.ContainsKey("ViewOnly"))
                viewOnly = (bool)dictionary["ViewOnly"];

            TicketChangeEventArgs retval =
                new TicketChangeEventArgs()
                {
                    CreateNewProjectSur = createNewProjectSur,
					AdvancedMode = advancedMode,
                    ViewOnly = viewOnly
                };

            return retval;
        }

        #endregion

    }
}
