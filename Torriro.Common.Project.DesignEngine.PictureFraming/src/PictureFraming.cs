/*
 * Holds plain data for template-driven wizards: a WizTemplateData carries an id, a resource id,
 * width and height label positions, four skip flags and a list of WizTemplateParamData, each
 * pairing a parameter type with its value in three units and a drawing location. Both types only
 * store what they are given; no value is derived or checked here, and callers add parameters
 * through the exposed list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Torriro.Plugins.Templates;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    public class WizTemplateParamData
    {
        private int resourceId;
        private TemplateParameterType type;

        /// <summary>
        /// The three unit values are stored independently; setting one never updates the others, so
        /// callers must keep them consistent.
        /// </summary>
        private float value;
        private float valueCM;
        private float valueMM;

        private PointF location;

        public int ResourceId { get { return resourceId; } set { resourceId = value; } }
        public TemplateParameterType Type { get { return type; } set { type = value; } }
        public float Value { get { return value; } set { this.value = value; } }
        public float ValueCM { get { return valueCM; } set { valueCM = value; } }
        public float ValueMM { get { return valueMM; } set { valueMM = value; } }
        public PointF Location { get { return location; } set { location = value; } }

        public WizTemplateParamData(int resourceId, TemplateParameterType type, float value, float valueCM, float valueMM, PointF location)
        {
            this.resourceId = resourceId;
            this.type = type;

            this.value = value;
            this.valueCM = valueCM;
            this.valueMM = valueMM;

            this.location = location;
        }
    }

    public class WizTemplateData
    {
        private readonly int id;
        private readonly int resourceId;
        private PointF heightLocation;
        private PointF widthLocation;
        private bool skipNormal;
        private bool skipMixed;
        private bool skipQuad;
        private bool skipVG;

        private List<WizTemplateParamData> parameters;

        public int Id { get { return id; } }
        public int ResourceId { get { return resourceId; } }
        /// <summary>
        /// Guards against null, though the constructor always creates the list, so this is normally
        /// just its count.
        /// </summary>
        public int ParameterCount { get { if (parameters == null) return 0; return parameters.Count; } }
        public PointF HeightLocation { get { return heightLocation; } }
        public PointF WidthLocation { get { return widthLocation; } }
        public bool SkipNormal { get { return skipNormal; } }
        public bool SkipMixed { get { return skipMixed; } }
        public bool SkipQuad { get { return skipQuad; } }
        public bool SkipVG { get { return skipVG; } }
        /// <summary>
        /// Returns the live list rather than a copy, which is how parameters get added after
        /// construction.
        /// </summary>
        public List<WizTemplateParamData> Parameters { get { return parameters; } }

        /// <summary>
        /// The width location comes before the height location here, the reverse of the field
        /// order; the four vertical arguments are stored by position into the four skip flags.
        /// </summary>
        public WizTemplateData(int id, int resourceId, bool verticalSwatchColor, bool verticalInboardModifiers, bool verticalOutboardModifiers, bool verticalMatSizes, PointF widthLocation, PointF heightLocation)
        {
            this.id = id;
            this.resourceId = resourceId;
            this.skipNormal = verticalSwatchColor;
            this.skipMixed = verticalInboardModifiers;
            this.skipQuad = verticalOutboardModifiers;
            this.skipVG = verticalMatSizes;
            this.widthLocation = widthLocation;
            this.heightLocation = heightLocation;
            parameters = new List<WizTemplateParamData>();
        }
    }
}
