/*
 * Lists the fields a product list can be sorted by, with None last.
 */
namespace Torriro.Common.Products
{
  public enum ProductSortBy
  {
    SKU,
    Vendor,
    Description,
    Size,
    Width,
    Height,
    Date,
    Category,
    Manufacturer,
    None,
  };
}
