namespace Torriro.Designer.Editor
{
    /// <summary>
    /// The tabs of the new-design window, as DesignerSettings.BoxLastUsedAddNewTab keeps them (its
    /// default 1 opens the mat tab); also the Tag of each tab's button.
    /// </summary>
    public enum ProjectType
    {
        OpeningMat = 1,
        Box
    }
}
