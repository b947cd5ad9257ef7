using Torriro.Common.Core;
using System;
namespace Torriro.Common.Business
{
    /// <summary>
    /// Type of class specifying this Content
    /// </summary>
    public interface IContentSource
    {
        /// <summary>
        /// Identifies this content item; the setter lets it be assigned after creation.
        /// </summary>
        Guid ContentID { get; set; }
        string DataXML { get; set; }
        MasterType ContentType { get; }
    }

}
