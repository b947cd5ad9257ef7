// SkuCache: the SKUs of the subscribed vendors' products as downloaded from the product server,
// kept in the local database's "SkuCache" collection by product ID; ProductGlobals builds the
// frame and mat lists from them.
using System;
using System.Collections.Generic;
using LiteDB;
using Torriro.Common.Business;

namespace Torriro.Common.Products
{
	public class SkuCache
	{
		private List<SkuPoco> list = new List<SkuPoco>();

		/// <summary>
		/// The SKUs LoadAll read.
		/// </summary>
		public List<SkuPoco> List
		{
			get { return list; }
		}

		internal static ILiteCollection<SkuPoco> GetCollection()
		{
			try
			{
				return CommonGlobals.DB?.GetCollection<SkuPoco>("SkuCache");
			}
			catch
			{
				return null;
			}
		}

		public void LoadAll()
		{
			list = new List<SkuPoco>();
			var collection = GetCollection();
			if (collection != null)
				list.AddRange(collection.FindAll());
		}

		public SkuPoco FindSku(Guid productID)
		{
			return GetCollection()?.FindById(productID);
		}

		public bool SaveSku(SkuPoco sku)
		{
			var collection = GetCollection();
			if (collection == null || sku == null)
				return false;
			collection.Upsert(sku);
			return true;
		}

		public bool DeleteSku(Guid productID)
		{
			var collection = GetCollection();
			return collection != null && collection.Delete(productID);
		}

		/// <summary>
		/// Adds the SKUs not yet held and replaces those held.
		/// </summary>
		public bool Update(List<SkuPoco> items)
		{
			var collection = GetCollection();
			if (collection == null || items == null)
				return false;
			collection.Upsert(items);
			return true;
		}

		public int RemoveByVendor(string vendorName)
		{
			return GetCollection()?.DeleteMany(s => s.VendorName == vendorName) ?? 0;
		}

		public int GetCountByVendor(string vendorName)
		{
			return GetCollection()?.Count(s => s.VendorName == vendorName) ?? 0;
		}
	}
}
