/*
 * Keeps process-wide product caches and converts between local product records and the transfer
 * objects exchanged with a cloud product service. Each cloud call first checks that the cloud base
 * URL and its key arguments are set, then builds a path under the product server URL. It returns
 * null, zero or false when a check fails, the URI cannot be built or the download yields nothing.
 * Downloaded SKU lists go to ProcessProductSkus, which rebuilds the shared frame and mat caches,
 * and UpdateCacheLists later re-sorts two of them. Single products are looked up locally before
 * the cloud, and the footage and area helpers scale by the current unit of measure.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Products;

#endregion

namespace Torriro.Common.Products {
	#region ProductGlobals

	public struct ProductGlobals {
		/// <summary>
		/// Shared vendor list, cleared and refilled as a whole by ProcessVendors.
		/// </summary>
		public static TVendorList     Vendors    = new TVendorList();
		/// <summary>
		/// The frame and mat lists are shared by all callers and rebuilt together by
		/// ProcessProductSkus. The plain lists hold only items that are neither discontinued nor
		/// unavailable, and the Full lists hold every item they receive. MatsOnly holds available
		/// items of the mat-list category without the fillet frames that Mats also takes in.
		/// </summary>
		public static TFrameList      Frames     = new TFrameList();
		public static TFrameList      FramesFull = new TFrameList();
		public static TMatList        Mats       = new TMatList();
		public static TMatList        MatsFull   = new TMatList();
		public static TMatList        MatsOnly   = new TMatList();

		/// <summary>
		/// Downloads a customer's SKUs using the two time limits, which go into the path as
		/// month-day-year with 24-hour time and fractional seconds (FFF drops trailing zeros).
		/// Returns null when the cloud URL or customer is empty, when the URI cannot be built, or
		/// when the download yields null.
		/// </summary>
		public static List<SkuPoco> GetCloudProductSkus(string customerID, DateTime minInsertDate,
		                                                DateTime minUpdateDate) {
			if (string.IsNullOrEmpty(CommonGlobals.WizCloudBaseUrl) || string.IsNullOrEmpty(customerID))
				return null;

			Uri uri = WebService.NewUri(
					CommonGlobals.ProductServerURL + "/getallskus/" + customerID + "/" + minInsertDate.ToString("MM-dd-yyyy HH:mm:ss.FFF") + "/" + minUpdateDate.ToString("MM-dd-yyyy HH:mm:ss.FFF"));
			if (uri == null)
				return null;

			var returnValue = WebService.LoadData<SkuPoco>(uri, 200000);
			// Only a non-null download counts as a connection, so LastConnect is stamped with
			// local time just then and not on failure.
			if (returnValue != null) {
				WebServicesSettings setting = new WebServicesSettings();
				setting.Load();
				setting.LastConnect = DateTime.Now;
				setting.Save();
			}
			return returnValue;
		}

		/// <summary>
		/// Get  Products from Cloud database
		/// </summary>
		/// <returns>null when the cloud service is not configured or the connection failed</returns>
		public static List<SkuPoco> GetCloudProductSkusByVendor(Guid vendorID) {
			if (string.IsNullOrEmpty(CommonGlobals.WizCloudBaseUrl) || vendorID == Guid.Empty)
				return null;

			Uri uri = WebService.NewUri(
					CommonGlobals.ProductServerURL + "/getvendorskus/" + vendorID.ToString());
			return uri == null ? null : WebService.LoadData<SkuPoco>(uri);
		}

		/// <summary>
		/// The count arrives as the first element of an int list. A missing or empty list gives 0,
		/// the same value an unconfigured service or empty vendor ID returns, so 0 does not tell
		/// these cases apart.
		/// </summary>
		public static int GetCloudProductVendorSkuCount(Guid vendorID) {
			if (string.IsNullOrEmpty(CommonGlobals.WizCloudBaseUrl) || vendorID == Guid.Empty)
				return 0;

			Uri uri = WebService.NewUri(
					CommonGlobals.ProductServerURL + "/getvendorskucount/" + vendorID.ToString());
			if (uri == null)
				return 0;
			List<int> list = WebService.LoadData<int>(uri);
			return list == null || list.Count <= 0 ? 0 : list[0];
		}

		/// <summary>
		/// Tries the local store first and asks the cloud only when the local lookup gives null.
		/// The cloud overload used here also writes the downloaded product into the local list.
		/// </summary>
		public static TProductRec GetProduct(Guid productID) {
			if (productID == Guid.Empty)
				return null;
			
			TProductRec productRec = GetLocalProduct(productID);
			if (productRec == null)
				productRec = GetCloudProduct(productID);
			return productRec;
		}

		/// <summary>
		/// Get  Products from Cloud database
		/// </summary>
		public static TProductRec GetCloudProduct(Guid productID) {
			int tickcount = Framework.TickCount;
			if (string.IsNullOrEmpty(CommonGlobals.WizCloudBaseUrl) || productID == Guid.Empty)
				return null;

			Uri uri = WebService.NewUri(
					CommonGlobals.ProductServerURL + "/getproduct/" + productID.ToString());
			if (uri == null)
				return null;

			var products = WebService.LoadData<ProductPoco>(uri);
			// Only the first returned item is used. A null list, an empty list or a null first
			// item all give null, and then nothing is saved locally.
			bool result = products != null && products.Count > 0 && products[0] != null;
			ProductPocoList localDB = new ProductPocoList();
			if (result) //result could be false if the web service was disabled
				localDB.SaveProduct(products[0]);
			return result ? ProductPocoToProductRec(products[0]) : null;
		}

		/// <summary>
		/// Unlike the ID overload, this lookup by customer and SKU does not write its result to the
		/// local store.
		/// </summary>
		public static TProductRec GetCloudProduct(string customerID, string sku) {
			if (string.IsNullOrEmpty(CommonGlobals.WizCloudBaseUrl) || string.IsNullOrEmpty(customerID) || string.IsNullOrEmpty(sku))
				return null;
			
			Uri uri = WebService.NewUri(
					CommonGlobals.ProductServerURL + "/getproductbysku/" + customerID + "/" + sku);
			if (uri == null)
				return null;
			var products = WebService.LoadData<ProductPoco>(uri);
			return products == null || products.Count <= 0 || products[0] == null ? null : ProductPocoToProductRec(products[0]);
		}

		/// <summary>
		/// Reads the product from the local list by ID and converts it, returning null for an empty
		/// ID or when nothing is found.
		/// </summary>
		public static TProductRec GetLocalProduct(Guid productID) {
			if (productID == Guid.Empty)
				return null;
			
			ProductPocoList list = new ProductPocoList();
			ProductPoco     dto = list.FindProduct(productID);
			return dto == null ? null : ProductPocoToProductRec(dto);
		}

		/// <summary>
		/// Returns the fillet material-type ID only for a frame record flagged IsFillet; every
		/// other record gives null. SaveLocalProduct passes this value into the SkuPoco right after
		/// the category ID.
		/// </summary>
		public static Guid? GetCloudProductCategoryID(TProductRec product) {
			if (product is TFrameRec frameRec && frameRec.IsFillet)
				return Torriro.Common.Core.Types.Product.Moulding.MaterialType.Fillet.guid;
			return null;
		}

		/// <summary>
		/// Uses the same two-date path format as GetCloudProductSkus.
		/// </summary>
		public static List<VendorPoco> GetCloudVendors(string customerID,
		                                     DateTime minInsertDate,
		                                     DateTime minUpdateDate) {
			if (string.IsNullOrEmpty(CommonGlobals.WizCloudBaseUrl) || string.IsNullOrEmpty(customerID))
				return null;

			Uri uri =
					WebService.NewUri(CommonGlobals.ProductServerURL + "/getallvendors/" + customerID + "/" + minInsertDate.ToString("MM-dd-yyyy HH:mm:ss.FFF") + "/" + minUpdateDate.ToString("MM-dd-yyyy HH:mm:ss.FFF"));
			return uri == null ? null : WebService.LoadData<VendorPoco>(uri);
		}
		public static List<VendorPoco> GetCloudSubscribedVendors(string customerID) {
			if (string.IsNullOrEmpty(CommonGlobals.WizCloudBaseUrl) || string.IsNullOrEmpty(customerID))
				return null;

			Uri uri =
					WebService.NewUri(CommonGlobals.ProductServerURL + "/getsubscribedvendors/" + customerID);
			return uri == null ? null : WebService.LoadData<VendorPoco>(uri);
		}

		/// <summary>
		/// Returns the first vendor the service sends, or null when the list is missing or empty.
		/// </summary>
		public static VendorPoco GetCloudVendor(Guid vendorID) {
			if (string.IsNullOrEmpty(CommonGlobals.WizCloudBaseUrl) || vendorID == Guid.Empty)
				return null;

			Uri uri = WebService.NewUri(
					CommonGlobals.ProductServerURL + "/getvendor/" + vendorID.ToString());
			if (uri == null)
				return null;
			var items = WebService.LoadData<VendorPoco>(uri);
			return items == null || items.Count <= 0 ? null : items[0];
		}
		/// <summary>
		/// The service answers with a list of bools, and the first one is the result. Any failure
		/// before or during the call reads as false.
		/// </summary>
		public static bool AddCustomerSubscription(string customerID, Guid vendorID) {
			if (string.IsNullOrEmpty(CommonGlobals.WizCloudBaseUrl) || 
				string.IsNullOrEmpty(customerID) || vendorID == Guid.Empty)
				return false;

			Uri uri = WebService.NewUri(
				CommonGlobals.ProductServerURL + "/addcustomersubscription/" + customerID + "/" + vendorID.ToString());
			if (uri == null)
				return false;
			var items = WebService.LoadData<bool>(uri);
			return items == null || items.Count <= 0 ? false : items[0];
		}
		/// <summary>
		/// Mirrors AddCustomerSubscription with the remove path and the same false-on-failure rule.
		/// </summary>
		public static bool RemoveCustomerSubscription(string customerID, Guid vendorID) {
			if (string.IsNullOrEmpty(CommonGlobals.WizCloudBaseUrl) ||
				string.IsNullOrEmpty(customerID) || vendorID == Guid.Empty)
				return false;

			Uri uri = WebService.NewUri(
					CommonGlobals.ProductServerURL + "/removecustomersubscription/" + customerID + "/" + vendorID.ToString());
			if (uri == null)
				return false;
			var items = WebService.LoadData<bool>(uri);
			return items == null || items.Count <= 0 ? false : items[0];
		}

		/// <summary>
		/// populate the cache lists with the data that was freshly downloaded from the cloud
		/// </summary>
		public static void ProcessProductSkus(List<SkuPoco> skuItems) {
			// All five caches are replaced before the input check, so a null or empty download
			// leaves them empty instead of holding earlier items.
			Frames.Cache = new DBCache();
			FramesFull.Cache = new DBCache();
			Mats.Cache = new DBCache();
			MatsFull.Cache = new DBCache();
			MatsOnly.Cache = new DBCache();

			// A null first element counts as no data.
			if (skuItems == null || skuItems.Count == 0 || skuItems[0] == null)
				return;

			List<string> skuMats = new List<string>();
			List<string> skuMatsFull = new List<string>();
			List<string> skuMatsOnly = new List<string>();
			List<string> skuFrames = new List<string>();
			List<string> skuFramesFull = new List<string>();

			// One ProductCacheItem instance is shared by every cache it joins, so a change made
			// through one list shows in the others.
			ProductCacheItem item;
			foreach (SkuPoco skuItem in skuItems) {
				// Items without a category ID are skipped entirely.
				if (skuItem.ProductCategoryID == null)
					continue;

				item = ProductCacheItemFromSkuItem(skuItem);
				switch (skuItem.ProductCategoryID.ToString()) {
					// Items with this category ID go to Mats and MatsOnly when available, meaning
					// neither discontinued nor unavailable. Every one of them goes to MatsFull.
					// Example: a discontinued item lands only in MatsFull.
					case "de6312ab-2aec-4ff5-be39-0fa769fd5649":
						if (!skuItem.Discontinued && !skuItem.Unavailable) {
							Mats.Cache.Add(item);
							skuMats.Add(skuItem.Sku);
							MatsOnly.Cache.Add(item);
							skuMatsOnly.Add(skuItem.Sku);
						}
						MatsFull.Cache.Add(item);
						skuMatsFull.Add(skuItem.Sku);
						
						break;
					// Items with this category ID go to Frames when available and always to
					// FramesFull. Those whose FilletCategoryID equals the fillet material-type ID
					// are also added to Mats and MatsFull by the same availability rule, but never
					// to MatsOnly.
					case "d9f92f3a-97f1-46b4-bb6b-75120cf1f626":
						if (!skuItem.Discontinued && !skuItem.Unavailable) {
							Frames.Cache.Add(item);
							skuFrames.Add(skuItem.Sku);
						}
						FramesFull.Cache.Add(item);
						skuFramesFull.Add(skuItem.Sku);
						if (skuItem.FilletCategoryID != null && skuItem.FilletCategoryID == Torriro.Common.Core.Types.Product.Moulding.MaterialType.Fillet.guid) {
							if (!skuItem.Discontinued && !skuItem.Unavailable) {
								Mats.Cache.Add(item);
								skuMats.Add(skuItem.Sku);
							}
							MatsFull.Cache.Add(item);
							skuMatsFull.Add(skuItem.Sku);
						}

						break;
				}
			}
			// Each SKU was added right next to its cache item, so position i of a SKUStrings array
			// matches the i-th item of the same cache.
			Frames.SKUStrings     = skuFrames.ToArray();
			FramesFull.SKUStrings = skuFramesFull.ToArray();
			Mats.SKUStrings       = skuMats.ToArray();
			MatsFull.SKUStrings   = skuMatsFull.ToArray();
			MatsOnly.SKUStrings   = skuMatsOnly.ToArray();
		}

		/// <summary>
		/// Clears the shared vendor list and refills it in the order given.
		/// </summary>
		public static void ProcessVendors(List<VendorPoco> vendors) {
			ProductGlobals.Vendors.Clear();
			foreach (var vendor in vendors) {
				ProductGlobals.Vendors.Add(new TVendorRec(vendor));
			}
		}
		/// <summary>
		/// SkuItem is the returned data from a request to the Cloud database
		/// </summary>
		private static ProductCacheItem ProductCacheItemFromSkuItem(SkuPoco skuItem) {
			// Null strings become empty and a null width becomes 0. A null Rgb stays a null color
			// instead of turning into a default color.
			ProductCacheItem item = new ProductCacheItem();
			item.Description = skuItem.Description == null ? string.Empty : skuItem.Description;
			item.VendorName  = skuItem.VendorName == null ? string.Empty : skuItem.VendorName;
			// ManufacturerName gets the same text as VendorName.
			item.ManufacturerName = item.VendorName;
			item.ID = skuItem.ProductID.Value;
			item.Category = Torriro.Common.Core.Types.TypeFromID(skuItem.ProductCategoryID.ToString());
			item.Sku = skuItem.Sku == null ? string.Empty : skuItem.Sku;
			item.Width = skuItem.Width == null ? 0 : Framework.ToFloat<decimal>(skuItem.Width.Value);
			item.RGB = skuItem.Rgb == null ? (Color?)null : Color.FromArgb(skuItem.Rgb.Value);
			item.ImageID = skuItem.ImageID;
			item.InsertDT = skuItem.InsertDT;
			item.UpdateDT = skuItem.UpdateDT;
			item.Unavailable = skuItem.Unavailable;
			item.Discontinued = skuItem.Discontinued;
			switch (skuItem.ProductCategoryID.ToString())
			{
				case "de6312ab-2aec-4ff5-be39-0fa769fd5649":
					item.MaterialCategory = Torriro.Common.Core.Types.Ticket.MaterialCategory.Matboard.Mat.instance;
					break;
				// Here any non-null FilletCategoryID makes the item a fillet. ProcessProductSkus,
				// by contrast, adds a frame to the mat lists only when that ID equals the fillet
				// material-type ID.
				case "d9f92f3a-97f1-46b4-bb6b-75120cf1f626":
					if (skuItem.FilletCategoryID != null)
						item.MaterialCategory = Torriro.Common.Core.Types.Ticket.MaterialCategory.Moulding.Fillet.instance;
					else
						item.MaterialCategory = Torriro.Common.Core.Types.Ticket.MaterialCategory.Moulding.Frame.instance;
					break;
			}
			return item;
		}

		/// <summary>
		/// Converts a Product to a Product Database transfer object to be sent to the cloud
		/// </summary>
		public static ProductPoco ProductPocoFromProductRec(TProductRec product) {
			// A null product ID becomes Guid.Empty. productID, updateByID and deleteByID are
			// always sent as null.
			Guid id = product.ID == null ? Guid.Empty : product.ID.Value;
			Guid? businessSpaceID = product.BusinessSpaceID;
			Guid? manufacturerID = product.manufacturerID;
			Guid? vendorID = product.vendorID;
			// The SKU sent here is VendorSKU; SaveLocalProduct overwrites it with PrimarySKU
			// afterwards.
			string sku = product.VendorSKU;
			string upc = product.UPC;
			string userdefinedSku = product.UserDefinedSKU;
			string description = product.Description;
			string location = product.Location;
			bool? unavailable = product.Unavailable;
			bool? discontinued = product.Discontinued;
			Guid? productID = null;
			Guid? productCategoryID = product.ProductCategory.Guid;
			float width = product.Width;
			float height = product.Height;
			DateTime? inserDT = product.InsertDT;
			DateTime? updateDT = product.UpdateDT;
			DateTime? deleteDT = product.DeleteDT;
			Guid? insertByID = product.InsertByID;
			Guid? updateByID = null;
			Guid? deleteByID = null;
			Guid? uomID = product.UnitOfMeasure;
			Guid? locationID = product.LocationID;
			float quantityOnHand = product.QuantityOnHand;
			float minimumQty = product.MinimumQty;
			float thickness = product.Thickness;
			float packageQty = product.PackageQuantity;
			string notes = product.Notes;
			float secondaryWidth = product.SecondaryWidth;
			float secondaryHeight = product.SecondaryHeight;
			// Colors travel as 32-bit ARGB integers and are turned back with Color.FromArgb in
			// ProductPocoToProductRec.
			int rgb = product.Rgb.ToArgb();
			int secondaryRGB = product.SecondaryRgb.ToArgb();
			int ordinal = product.Ordinal;
			Guid? inventoryTypeID = product.InventoryTypeID;
			// The constructor takes its arguments by position, so their order here must keep
			// matching its parameter list.
			return new ProductPoco(id, businessSpaceID, manufacturerID, vendorID, sku, upc, userdefinedSku, description,
			                       location, unavailable, discontinued, productID, productCategoryID, width, height,
			                       inserDT, updateDT, deleteDT, insertByID, updateByID, deleteByID, uomID, locationID, quantityOnHand,
								   minimumQty, thickness, packageQty, notes, secondaryWidth, secondaryHeight, rgb,
			                       secondaryRGB, ordinal, inventoryTypeID);
		}

		/// <summary>
		/// Converts the response from the cloud database to a TProductRec
		/// </summary>
		public static TProductRec ProductPocoToProductRec(ProductPoco productItem) {
			TProductRec productRec;

			// The category ID chooses the record subclass. The ID that ProcessProductSkus files
			// under frames gives TFrameRec, and the one it files under mats gives TMatRec. Any
			// other value gives a plain TProductRec, including a null ID, whose nullable ToString
			// yields an empty string.
			switch (productItem.ProductCategoryID.ToString()) {
				case "d9f92f3a-97f1-46b4-bb6b-75120cf1f626":
					productRec = new TFrameRec();
					break;
				case "de6312ab-2aec-4ff5-be39-0fa769fd5649":
					productRec = new TMatRec();
					break;
				default:
					productRec = new TProductRec();
					break;
			}
			productRec.ID = productItem.ID;
			// Missing business space, vendor and unit-of-measure IDs become Guid.Empty, and
			// missing availability flags become false.
			productRec.BusinessSpaceID = productItem.BusinessSpaceID == null ? Guid.Empty : productItem.BusinessSpaceID.Value;
			productRec.manufacturerID = productItem.ManufacturerID;
			productRec.vendorID = productItem.VendorID == null ? Guid.Empty : productItem.VendorID.Value;
			productRec.PrimarySKU = productItem.Sku;
			productRec.UPC = productItem.Upc;
			productRec.UserDefinedSKU = productItem.UserDefSku;
			productRec.Description = productItem.Description;
			productRec.Location = productItem.Location;
			productRec.Unavailable = productItem.Unavailable == null ? false : productItem.Unavailable.Value;
			productRec.Discontinued = productItem.Discontinued == null ? false : productItem.Discontinued.Value;
			productRec.productCategory = productItem.ProductCategoryID == null ? null : Types.TypeFromID(productItem.ProductCategoryID.Value);
			productRec.Width = productItem.Width;
			productRec.Height = productItem.Height;
			productRec.InsertDT = productItem.InsertDT;
			productRec.UpdateDT = productItem.UpdateDT;
			productRec.InsertByID = productItem.InsertByID;
			productRec.UnitOfMeasure = productItem.UnitOfMeasureID == null ? Guid.Empty : productItem.UnitOfMeasureID.Value;
			productRec.LocationID = productItem.LocationID;
			productRec.QuantityOnHand = productItem.QuantityOnHand;
			productRec.MinimumQty = productItem.MinimumOrderQty;
			productRec.Thickness = productItem.Thickness;
			productRec.PackageQuantity = productItem.PackageQuantity;
			productRec.Notes = productItem.Notes;
			productRec.SecondaryWidth = productItem.SecondaryWidth;
			productRec.SecondaryHeight = productItem.SecondaryHeight;
			productRec.Rgb = Color.FromArgb(productItem.Rgb);
			productRec.SecondaryRgb = Color.FromArgb(productItem.SecondaryRgb);
			productRec.Ordinal = productItem.Ordinal;
			productRec.InventoryTypeID = productItem.InventoryTypeID;

			// On every conversion, the vendor is first sought in a freshly loaded local vendor
			// list and then in the cloud. If neither finds it, vendorRec is not set here.
			TVendorList vendorList = new TVendorList();
			vendorList.LoadAll();
			VendorPoco vendor = vendorList.FindVendor(productRec.vendorID);
			if (vendor == null)
				vendor = GetCloudVendor(productRec.vendorID);
			if (vendor != null)
				productRec.vendorRec = VendorPocoToVendorRec(vendor);

			// The front product image is loaded by product ID, and its Id becomes imageID, or null
			// when no image record comes back.
			productRec.ImageRec = ImageRec.Load(productItem.ID, Torriro.Common.Core.Types.Image.Product.Front.guid);
			productRec.imageID = productRec.ImageRec?.Id;
			
			return productRec;
		}

		private static TVendorRec VendorPocoToVendorRec(VendorPoco vendor) {
			TVendorRec rec = new TVendorRec();
			rec.ID = vendor.ID;
			rec.CompanyName = vendor.Name;
			// Any CustomerID other than the empty string marks the vendor as subscribed.
			if (vendor.CustomerID != string.Empty)
				rec.SubscriptionLevel = Torriro.Common.Core.Types.SubscriptionLevel.Subscribed.instance;
			else
				rec.SubscriptionLevel = Torriro.Common.Core.Types.SubscriptionLevel.Unsubscribed.instance;
			rec.Prefix = vendor.Prefix;
			rec.ShortName = vendor.ShortName;
			return rec;
		}
		/// <summary>
		/// Add or updates a product
		/// </summary>
		public static bool SaveLocalProduct(TProductRec productRec) {
			if (productRec == null)
				return false;
			
			ProductPocoList data = new ProductPocoList();
			ProductPoco     dto  = ProductPocoFromProductRec(productRec);
			// These three fields are overwritten after the conversion, so the stored SKU is
			// PrimarySKU rather than the VendorSKU put in by ProductPocoFromProductRec.
			dto.Sku = productRec.PrimarySKU;
			dto.Upc = productRec.UPC;
			dto.UserDefSku = productRec.UserDefinedSKU;
			data.SaveProduct(dto);
			// A record without a valid ID takes dto.ID after the save, so the SKU cache entry
			// below carries the same ID as the stored product.
			if (!productRec.HasValidID)
				productRec.ID = dto.ID;

			// A matching SkuPoco goes into the SKU cache. It reads vendorRec.CompanyName, so the
			// record needs a vendor record set before this call.
			SkuCache cache = new SkuCache();
			SkuPoco skuItem = new SkuPoco(productRec.PrimarySKU, productRec.ID, productRec.ProductCategory.Guid, GetCloudProductCategoryID(productRec),
			                              productRec.Description,  productRec.vendorRec.CompanyName, (decimal)productRec.Width, productRec.Rgb.ToArgb(),
			                              productRec.imageID, productRec.InsertDT, productRec.UpdateDT, productRec.Unavailable, productRec.Discontinued);
			cache.SaveSku(skuItem);
			return true;
		}

		/// <summary>
		/// Only Frames and Mats are re-sorted by SKU and have their SKU strings rebuilt. The Full
		/// lists and MatsOnly keep their existing order.
		/// </summary>
		public static void UpdateCacheLists() {
			Frames.Cache.Sort(ItemCompare);
			Frames.BuildSKUStrings();
			Mats.Cache.Sort(ItemCompare);
			Mats.BuildSKUStrings();
		}

		/// <summary>
		/// Compares by Sku with string.CompareTo, which is culture-sensitive; both items are cast
		/// to ProductCacheItem and expected to be one.
		/// </summary>
		private static int ItemCompare(DBCacheItem a, DBCacheItem b) {
			var x = a as ProductCacheItem;
			var y = b as ProductCacheItem;
			return x.Sku.CompareTo(y.Sku);
		}

		/// <summary>
		/// Length needed is twice the sum of outWidth and outHeight plus eight widths, divided by
		/// the current unit's divisor and never below minimumQty. Example with the default divisor
		/// 12: outWidth 20, outHeight 30 and width 2 give (100 + 16) / 12 ≈ 9.67, or minimumQty if
		/// that is larger.
		/// </summary>
		public static float CalcFootageNeeded(float outWidth, float outHeight, float width, float minimumQty) {
			float packingWidth = 0.0f;
			switch (CoreGlobals.CurrentUnitOfMeasure.GuidString) {
				case "a4d820bb-5476-4c56-99c4-9b36f32e0ae8":
					return Math.Max((((outWidth + outHeight) * 2 + (width * 8)) + packingWidth) / 100.0f, minimumQty);
				case "c07874db-81c8-4489-849c-85ea3a6daf41":
					return Math.Max((((outWidth + outHeight) * 2 + (width * 8)) + packingWidth) / 1000.0f, minimumQty);
				default:
					return Math.Max((((outWidth + outHeight) * 2 + (width * 8)) + packingWidth) / 12.0f, minimumQty);
			}
		}

		/// <summary>
		/// Divides the area by the square of the same per-unit divisor that CalcFootageNeeded uses.
		/// Example with the default 12: 24 by 36 gives 864 / 144 = 6.
		/// </summary>
		public static float CalcAreaNeeded(float outWidth, float outHeight) {
			float areaDivisor;

			switch (CoreGlobals.CurrentUnitOfMeasure.GuidString) {
				case "a4d820bb-5476-4c56-99c4-9b36f32e0ae8":
					areaDivisor = 100.0f;
					break;
				case "c07874db-81c8-4489-849c-85ea3a6daf41":
					areaDivisor = 1000.0f;
					break;
				default:
					areaDivisor = 12.0f;
					break;
			}
			return (outWidth * outHeight) / (areaDivisor * areaDivisor);
		}
	}

	#endregion

	#region TProductCategoryRec

	/// <summary>
	/// Holds a category ID, its type, a change stamp and a pending-delete flag as public fields;
	/// the empty constructor fills none of them.
	/// </summary>
	public class TProductCategoryRec {
		public Guid?            ID;
		public MasterType       categoryType;
		public byte[]           changeTS;
		public bool deletePending;

		public TProductCategoryRec() {
		}
	}

	#endregion

	/// <summary>
	/// Links a product to a category by their IDs, along with insert time and inserting user; the
	/// full constructor only copies its arguments.
	/// </summary>
	public class ProductProductCategory {
		public Guid? ID { get; set; }
		public Guid? ProductID { get; set; }
		public Guid? ProductCategoryID { get; set; }
		public DateTime? InsertDT { get; set; }
		public Guid? InsertByID { get; set; }

		#region ProductProductCategory

		public ProductProductCategory() {
		}

		public ProductProductCategory(Guid? id, Guid? productID, Guid? productCategoryID, DateTime? insertDT, Guid? insertByID) {
			ID = id;
			ProductID = productID;
			ProductCategoryID = productCategoryID;
			InsertDT = insertDT;
			InsertByID = insertByID;
		}
		#endregion
	}
}
