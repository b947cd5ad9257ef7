/*
 * Lists the three kinds of change a product update can carry.
 */
namespace Torriro.Common.Products
{
  public enum ProductUpdateType
  {
    New,
    Update,
    Discontinue
  }
}
