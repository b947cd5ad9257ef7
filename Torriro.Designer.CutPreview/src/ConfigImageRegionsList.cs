// ConfigImageRegionsList: the areas of the bevel adjustment pictures in frmConfigs that name a
// setting (a click there focuses the field). The areas belong to the pictures' art, which is not
// in the sources, so no area is known and every point is outside them.
using System;

namespace Torriro.Designer.CutPreview
{
    public enum ConfigImageRegionType
    {
        None,
        ExteriorBackup,
        ExteriorOvercut,
        InteriorBackup,
        InteriorOvercut,
        Overshoot
    }

    public class ConfigImageRegionsList : IDisposable
    {
        public ConfigImageRegionType GetRegionType(string imageName, int x, int y)
        {
            return ConfigImageRegionType.None;
        }

        public void Dispose()
        {
        }
    }
}
