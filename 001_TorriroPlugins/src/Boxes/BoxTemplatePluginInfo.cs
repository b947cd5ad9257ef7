namespace Torriro.Plugins.Boxes
{
    /// <summary>
    /// Chooses which parts of a box are shown.
    /// </summary>
    public enum BoxDisplayType
    {
        BaseAndLid,
        BaseOnly,
        LidOnly,
    }

    public enum BoxParameterType
    {
        Float,
        Int,
    }
}
