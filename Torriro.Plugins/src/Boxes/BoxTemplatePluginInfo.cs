/*
 * Box display and parameter-type enumerations; later members are aliases, so Both and WhatYouSee
 * both equal BaseAndLid (0).
 */
namespace Torriro.Plugins.Boxes
{
    public enum BoxDisplayType
    {
        BaseAndLid,
        BaseOnly,
        LidOnly,
        Unknown = -1,
        Base = BaseOnly,
        Both = BaseAndLid,
        Lid = LidOnly,
        WhatYouSee = BaseAndLid,
    }

    public enum BoxParameterType
    {
        Float,
        Int,
        Length,
        Integer = Int,
    }
}
