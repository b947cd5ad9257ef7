/*
 * Types a template parameter can take, numbered Float 0 to Distance 4.
 */
using System;

namespace Torriro.Plugins.Templates
{
    public enum TemplateParameterType
    {
        Float,
        Int,
        Boolean,
        Enum,
        Distance,
    }
}
