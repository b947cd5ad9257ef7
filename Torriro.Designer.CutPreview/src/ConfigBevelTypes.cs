// ConfigBevelTypesEngrave, ConfigBevelTypesIntricate: the bevel styles frmConfigs lists for the
// engraving and intricate tools, in the order of their list entries (the list index is cast to
// them).
namespace Torriro.Designer.CutPreview
{
    public enum ConfigBevelTypesEngrave
    {
        In,
        Out,
        InOut,
        InReverse,
        OutReverse,
        InOutReverse,
        PlungeInOut,
        PlungeInOutReverse,
        OvercutOutReverse,
        oneLineOutReverse,
        VGroove
    }

    public enum ConfigBevelTypesIntricate
    {
        In,
        Out,
        InOut,
        InOutReverse,
        OutReverse
    }
}
