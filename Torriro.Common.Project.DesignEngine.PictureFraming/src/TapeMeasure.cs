/*
 * Represents a measuring line between two points as a design element, with unit conversion,
 * cloning and in-place update from another element.
 */
using System;
using System.Drawing;



using Torriro.Common;
using Torriro.Common.Core;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    public class TapeMeasure : BaseElement
    {
        private PointF location1;
        private PointF location2;

        public PointF Location1 { get { return location1; } set { location1 = value; } }
        public PointF Location2 { get { return location2; } set { location2 = value; } }

        public TapeMeasure(PointF location1, PointF location2)
        {
            this.location1 = location1;
            this.location2 = location2;
        }

        public TapeMeasure(PointF location1, PointF location2, Guid index)
        {
            this.location1 = location1;
            this.location2 = location2;
            this.index = index;
        }

        /// <summary>
        /// Scales both endpoints by the factor between recordUOM and the current unit; for example,
        /// a factor of 2.54 turns (1, 2) into (2.54, 5.08). Calling it twice applies the factor
        /// twice.
        /// </summary>
        public void ConvertToCurrentUOM(MasterType recordUOM)
        {
            float uom = CoreGlobals.GetUnitOfMeasureAdjustment(CoreGlobals.CurrentUnitOfMeasure, recordUOM);
            location1 = new PointF(location1.X * uom, location1.Y * uom);
            location2 = new PointF(location2.X * uom, location2.Y * uom);
        }

        public override BaseElement Clone()
        {
            // Passing index gives the clone the same identity as the original.
            TapeMeasure ret = new TapeMeasure(location1, location2,index);

            return ret;
        }

        public override void Update(BaseElement element)
        {
            TapeMeasure tape = element as TapeMeasure;
            // A null or non-tape element leaves this instance unchanged rather than throwing.
            if (tape == null)
            {
                return;
            }

            this.location1 = tape.location1;
            this.location2 = tape.location2;
            this.index = tape.index;
        }

    }
}
