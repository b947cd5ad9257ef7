// ProductPocoList: the products kept in the local database's "Product" collection, the copies of
// the product server's products and the store's own ones.
using System;
using LiteDB;
using Torriro.Common.Business;

namespace Torriro.Common.Products
{
	public class ProductPocoList
	{
		internal static ILiteCollection<ProductPoco> GetCollection()
		{
			try
			{
				return CommonGlobals.DB?.GetCollection<ProductPoco>("Product");
			}
			catch
			{
				return null;
			}
		}

		public ProductPoco FindProduct(Guid productID)
		{
			return GetCollection()?.FindById(productID);
		}

		/// <summary>
		/// Adds or replaces the product; a product without an ID is given one.
		/// </summary>
		public bool SaveProduct(ProductPoco product)
		{
			var collection = GetCollection();
			if (collection == null || product == null)
				return false;
			if (product.ID == Guid.Empty)
				product.ID = Guid.NewGuid();
			collection.Upsert(product);
			return true;
		}

		public bool DeleteProduct(Guid productID)
		{
			var collection = GetCollection();
			return collection != null && collection.Delete(productID);
		}
	}
}
