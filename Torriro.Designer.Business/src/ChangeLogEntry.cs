/*
 * Holds one change-log record: a fixed timestamp, an editable description and an optional old and
 * new numeric value. UseValues is true only when the four-argument constructor supplied the pair,
 * so readers should check it before using OldValue and NewValue, which otherwise stay 0.
 */
using System;

namespace Torriro.Designer.Business
{
    public class ChangeLogEntry
    {
        private DateTime timeStamp;
        private string description;
        private double oldValue;
        private double newValue;
        private bool useValues;

        public DateTime TimeStamp
        {
            get { return timeStamp; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public double OldValue
        {
            get { return oldValue; }
            set { oldValue = value; }
        }

        public double NewValue
        {
            get { return newValue; }
            set { newValue = value; }
        }

        public bool UseValues
        {
            get { return useValues; }
        }

        public ChangeLogEntry(DateTime timeStamp, string description)
        {
            this.timeStamp = timeStamp;
            this.description = description;
            this.useValues = false;
        }

        public ChangeLogEntry(DateTime timeStamp, string description, double oldValue, double newValue)
            : this(timeStamp, description)
        {
            this.oldValue = oldValue;
            this.newValue = newValue;
            // Setting OldValue or NewValue later does not change UseValues.
            this.useValues = true;
        }
    }
}
