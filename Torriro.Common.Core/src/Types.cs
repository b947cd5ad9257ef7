namespace Torriro.Common.Core
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq.Expressions;
    using Torriro;

    #region Type Reference Object

    [GeneratedCode("Torriro.GenerateTypes", "2.0.0.0")]
    public abstract partial class Types
    {
    #region TypeFromID
    public static MasterType TypeFromID(String guid)
    {
        return TypeFromIDNoAssert(guid);
    }

    public static MasterType TypeFromID(Guid masterTypeID)
    {
        return TypeFromID(masterTypeID.ToString());
    }
    #endregion
    }
    #endregion
}
