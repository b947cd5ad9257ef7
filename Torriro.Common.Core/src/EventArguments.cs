/*
 * Declares license categories and the fields a search can match on.
 */
namespace Torriro.Common.Core
{
    public enum LicenseType
    {
        Product,
        Content,
        /// <summary>
        /// Aliases: ProductLicense equals Product, ContentLicense equals Content.
        /// </summary>
        ProductLicense = Product,
        ContentLicense = Content,
    }

    public enum SearchType
    {
        Name,
        ID,
        Locale,
        ShortDesc,
        LongDesc,
        SavedDate,        
        PublishDate,
        ToStore,
    }
}
