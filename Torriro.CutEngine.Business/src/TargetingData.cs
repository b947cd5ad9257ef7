/*
 * Holds the results of one targeting pass, which are two target points, a center, an angle and an
 * offset, all freely settable.
 */
using System.Drawing;

namespace Torriro.CutEngine.Business
{
    public class TargetingData
    {
        private PointF target1;
        private PointF target2;
        private PointF center;
        private float angle;
        private SizeF offset;

        /// <summary>
        /// Only angle and center are set here. Target1, Target2 and Offset start at zero
        /// (PointF.Empty and SizeF.Empty) until they are assigned.
        /// </summary>
        public TargetingData(float angle, PointF center)
        {
            this.angle = angle;
            this.center = center;
        }

        public PointF Target1
        {
            get
            {
                return target1;
            }
            set
            {
                target1 = value;
            }
        }

        public PointF Target2
        {
            get
            {
                return target2;
            }
            set
            {
                target2 = value;
            }
        }

        public PointF Center
        {
            get
            {
                return center;
            }
            set
            {
                center = value;
            }
        }

        public float Angle
        {
            get
            {
                return angle;
            }
            set
            {
                angle = value;
            }
        }

        public SizeF Offset
        {
            get
            {
                return offset;
            }
            set
            {
                offset = value;
            }
        }
    }
}
