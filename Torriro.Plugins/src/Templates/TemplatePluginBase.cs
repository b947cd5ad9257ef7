/*
 * Base class for template plugins. Its protected fields back read-only properties. Its virtual
 * members return zero, null or an empty string until a subclass overrides them, so a plugin that
 * overrides nothing reports no parameters and no path. A static helper finds the midpoint of a
 * circular arc from its endpoints, centre and direction.
 */
using System;
using System.Drawing;

namespace Torriro.Plugins.Templates
{
    public class TemplatePluginBase
    {
        protected Guid id;
        protected int resourceID;
        protected string templateCode;
        protected string name;

        protected bool renderSmallOpening;      //renders small openings
        protected bool renderKeyOpening;        //renders key openings
        protected bool skipMixed;               //skips orientations where mixed configurations arise
        protected bool skipQuad;                //skips orientations that have 4 corners

        public Guid ID { get { return id; } }
        public int ResourceID { get { return resourceID; } }
        public string TemplateCode { get { return templateCode; } }
        public string Name { get { return name; } }
        public virtual int TotalParameters { get { return 0; } }

        public bool RenderSmallOpening { get { return renderSmallOpening; } }
        public bool RenderKeyOpening { get { return renderKeyOpening; } }
        public bool SkipMixed { get { return skipMixed; } }
        public bool SkipQuad { get { return skipQuad; } }

        public bool IsLicensed { get; set; }

        public virtual TemplateParameterType[] ParameterTypes { get { return null; } }
        public virtual int[][] ParameterEnumCodes { get { return null; } }
        public virtual int[] ParameterNameCodes { get { return null; } }
        /// <summary>
        /// The unit-of-measure id lets an override return values per unit; this base version
        /// ignores it and returns null.
        /// </summary>
        public virtual float[] ParameterDefaults(Guid unitOfMeasure)
        {
            return null;
        }
        public virtual float[] ParameterIncrements(Guid unitOfMeasure)
        {
            return null;
        }

        public virtual void ConstrainParams(TemplatePluginInfo info) { }
        public virtual void SetAutoParamValues(TemplatePluginInfo info) { }
        public virtual string PathString(TemplatePluginInfo info) { return string.Empty; }

        #region Helper Functions

        /// <summary>
        /// Measures start and end as radius and angle about center, then returns the point at their
        /// mean radius and mean angle, so endpoints at slightly unequal distances still give a
        /// point near the arc.
        /// </summary>
        public static PointF CalcCircularArcMidPoint(PointF start, PointF end, PointF center, bool clockwise)
        {
            double v1x = start.X - center.X;
            double v1y = start.Y - center.Y;

            double v2x = end.X - center.X;
            double v2y = end.Y - center.Y;

            double radius1 = Math.Sqrt((v1x * v1x) + (v1y * v1y));
            double angle1 = Math.Atan2(v1y, v1x);

            double radius2 = Math.Sqrt((v2x * v2x) + (v2y * v2y));
            double angle2 = Math.Atan2(v2y, v2x);

            // Atan2 gives angles in (-π, π], so angle2 is moved by a full turn to make the sweep
            // run the requested way. For example, with clockwise false, angle1 = π/2 and angle2 =
            // 0, angle2 becomes 2π and theta is 5π/4 instead of π/4.
            if (angle1 > angle2 && !clockwise)
                angle2 += 2 * Math.PI;
            else if (angle2 > angle1 && clockwise)
                angle2 -= 2 * Math.PI;

            double radIdeal = (radius1 + radius2) / 2;
            double theta = (angle1 + angle2) / 2;
            double x = radIdeal * Math.Cos(theta);
            double y = radIdeal * Math.Sin(theta);

            return new PointF((float)x + center.X, (float)(y + center.Y));
        }

        public override string ToString()
        {
            return this.name;
        }

        #endregion
    }
}
