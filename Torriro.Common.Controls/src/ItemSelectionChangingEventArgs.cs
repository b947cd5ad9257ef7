/*
 * Carries the data for a cancelable notice that one item's selection is about to change: the
 * item's index, the proposed state and the state it has now.
 */
using System;
using System.ComponentModel;

namespace Torriro.Common.Controls
{
    public class ItemSelectionChangingEventArgs : CancelEventArgs
    {
        public Int32 Index
        {
            get;
            private set;
        }

        public Boolean NewValue
        {
            get;
            private set;
        }

        public Boolean CurrentValue
        {
            get;
            private set;
        }
        
        public ItemSelectionChangingEventArgs( Int32 index, Boolean newValue, Boolean currentValue )
		{
            Index = index;
			NewValue = newValue;
			CurrentValue = currentValue;
		}
    }
}
