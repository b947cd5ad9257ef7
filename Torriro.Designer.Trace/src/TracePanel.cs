/*
 * Defines a fixed set of named panel choices as one enumeration, with a member for each panel.
 */
namespace Torriro.Designer.Trace.Panels
{
    public enum TracePanel
    {
        /// <summary>
        /// With no explicit values, members count up from zero in declared order, so TraceAndDraw
        /// is 0 and Ornament is 15.
        /// </summary>
        TraceAndDraw,
        SetBevels,
        OrderCuts,
        PropertiesDesign,
        PropertiesLine,
        PropertiesArc,
        PropertiesSpline,
        PropertiesEllipse,
        PropertiesFragment,
        PropertiesCircuit,
        PropertiesGroup,
        PropertiesTapeMeasure,
        PropertiesGuide,
        LetterMat,
        Vectorize,
        Ornament
    }
}
