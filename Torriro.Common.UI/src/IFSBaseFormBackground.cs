// How frmWizBaseForm fills its background behind the title bar (the values its forms set).
namespace Torriro.Common.UI
{
    public enum IFSBaseFormBackground
    {
        None,
        Gradient,
        Image,
        Main,
        Default,
        Dialog,
        Standard,
        SmallBuildingFsMdiChild,
        BackgroundCenterSquare,
        Greyed,
        Stretch,
    }
}
