/*
 * Holds products in memory and supports finding and sorting them. TProductRec keeps three product
 * codes (vendor, UPC and user-defined), treats one of them as primary through PrimarySKU, and
 * loads its picture lazily through ImageRec. Vendor and manufacturer names are both looked up in
 * ProductGlobals.Vendors. TProductList stores records and also wraps a separate DBCache of
 * ProductCacheItem entries; its index searches and SKUStrings walk that cache, and
 * TProductComparer orders those entries by a chosen column and direction. ProductPoco and SkuPoco
 * are flat row shapes, and ProductUpdateEventArgs carries a change kind with a product ID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Core;

namespace Torriro.Common.Products
{
	[DebuggerDisplay("{ID} {Description}")]
	public class TProductRec : TRMSBaseRec
	{
		public Guid? manufacturerID = null;
		public Guid vendorID = Guid.Empty;
		/// <summary>
		/// When set, this record takes priority over vendorID in GetVendorName, so no lookup runs.
		/// </summary>
		public TVendorRec vendorRec = null;
		public Guid? imageID;
		/// <summary>
		/// Cached picture; imageID mirrors its Id whenever a record is loaded or assigned.
		/// </summary>
		ImageRec imageRec = null;
		public List<TProductCategoryRec> Categories = new List<TProductCategoryRec>();
		internal MasterType productCategory;
		private string vendorSKU = "";
		private string upcSKU = "";
		private string userDefinedSKU = "";
		protected string description = string.Empty;
		protected bool unavailable = false;
		protected bool discontinued = false;
		protected string location = string.Empty;
		protected Guid? locationID = null;
		protected Guid? inventoryTypeID;
		protected float width = 0;
		protected float height = 0;
		protected float secondaryWidth = 0;
		protected float secondaryHeight = 0;
		protected float thickness = 0;
		protected float packageQuantity = 1;
		protected string notes = string.Empty;
		/// <summary>
		/// Read from the global setting when the object is built; ClearRec reads the global again,
		/// so a cleared record picks up any later change to it.
		/// </summary>
		Guid unitOfMeasure = CoreGlobals.CurrentUnitOfMeasure.Guid;
		protected Color rgb = Color.Empty;
		protected Color secondaryRgb = Color.Empty;
		protected int ordinal = 0;
		protected float quantityOnHand = 0;
		protected float minimumQty = 0;
		/// <summary>
		/// New records start with the vendor code as primary. ClearRec sets this to null instead,
		/// and PrimarySKU then reads as empty until a value is assigned.
		/// </summary>
		MasterType primarySKUType = Torriro.Common.Core.Types.SKU.Vendor.instance;
		
		/// <summary>
		/// Only code in this assembly can set this flag; outside code sees it through the read-only
		/// NonVendor property.
		/// </summary>
		internal bool nonVendor;
		
		static readonly Logger logger = new Logger(MethodBase.GetCurrentMethod().DeclaringType);

		#region Attributes

		public TProductRec()
		{
		}

		public ImageRec ImageRec
		{
			get
			{
				// Loads only once per record and only when an ID exists. A miss leaves the field
				// null, so the next read queries again.
				if (imageRec == null && HasValidID)
				{
					Guid id = this.ID.Value;
					// The front image is tried first, and the color image is the fallback when the
					// product has no front image.
					this.imageRec = ImageRec.Load(id, Torriro.Common.Core.Types.Image.Product.Front.guid);
					if (this.imageRec == null)
					{
						this.imageRec = ImageRec.Load(id, Torriro.Common.Core.Types.Image.Product.Color.guid);
					}
					// Keeps imageID in step with what was found, clearing it when neither image
					// exists.
					this.imageID = (this.imageRec != null) ? this.imageRec.Id : (Guid?)null;
				}
				return imageRec;
			}
			set
			{
				imageRec = value;
				// Assigning null drops the cached record but leaves imageID as it was.
				if (imageRec != null)
				{
					imageID = imageRec.Id;
				}
			}
		}

		public MasterType ProductCategory
		{
			get
			{
				return productCategory;
			}
			set
			{
				 this.productCategory = value;
			}
		}

		public Guid UnitOfMeasure
		{
			get
			{
				return unitOfMeasure;
			}
			set
			{
				this.unitOfMeasure = value;
			}
		}
		
		public string GetManufacturerName()
		{
			// Both null and Guid.Empty mean that no manufacturer is set. Manufacturers are
			// resolved through the same vendor list as vendors.
			if (!manufacturerID.HasValue || manufacturerID.Value == Guid.Empty)
			{
				return string.Empty;
			}
			TVendorRec rec = ProductGlobals.Vendors.GetRecord(manufacturerID.Value);
			if (rec != null)
			{
				return rec.CompanyName;
			}
			return string.Empty;
		}
		
		public string GetVendorName()
		{
			// The attached record wins; vendorID is consulted only when none is attached, and an
			// unknown ID yields an empty name.
			if (this.vendorRec != null)
			{
				return this.vendorRec.CompanyName;
			}
			if (this.vendorID != Guid.Empty)
			{
				TVendorRec rec = ProductGlobals.Vendors.GetRecord(this.vendorID);
				if (rec != null)
				{
					return rec.CompanyName;
				}
			}
			return "";
		}
		
		public MasterType PrimarySKUType
		{
			get
			{
				return primarySKUType;
			}
			set
			{
				this.primarySKUType = value;
			}
		}
		
		public string PrimarySKU
		{
			get
			{
				if (primarySKUType == null)
				{
					return string.Empty;
				}
				
				// The three case strings select the vendor, UPC and user-defined codes. A type
				// whose GuidString matches none of them reads as empty.
				switch (primarySKUType.GuidString)
				{
					case "63e439b6-3420-4910-b6ec-2963492efa68":
						return this.VendorSKU;
						
					case "c5b97750-00a9-4240-ae65-ed7642b16392":
						return this.UPC;
						
					case "8382c66e-0a92-4f0c-bdeb-d74cb98e9f58":
						return this.UserDefinedSKU;
						
					default:
						return string.Empty;
				}
			}

			set
			{
				// An assigned value that already equals one of the codes only switches which code
				// is primary, checked in vendor, UPC, user-defined order with case-sensitive
				// matching. Example: with vendor "X" and UPC "", assigning "" makes UPC primary
				// and changes no code.
				if (vendorSKU == value)
				{
					primarySKUType = Torriro.Common.Core.Types.SKU.Vendor.instance;
					return;
				}
				if (upcSKU == value)
				{
					primarySKUType = Torriro.Common.Core.Types.SKU.UPC.instance;
					return;
				}
				if (userDefinedSKU == value)
				{
					primarySKUType = Torriro.Common.Core.Types.SKU.UserDefined.instance;
					return;
				}

				// A new value overwrites whichever code is currently primary; when no type is set,
				// as after ClearRec, the vendor code becomes primary and takes the value.
				if (primarySKUType == null)
				{
					primarySKUType = Torriro.Common.Core.Types.SKU.Vendor.instance;
				}
				// Only the primary code's field is overwritten. A type whose GuidString matches
				// none of the cases stores nothing.
				switch (primarySKUType.GuidString)
				{
					case "63e439b6-3420-4910-b6ec-2963492efa68":
                      this.vendorSKU = value;
						break;
						
					case "c5b97750-00a9-4240-ae65-ed7642b16392":
						this.upcSKU = value;
						break;
						
					case "8382c66e-0a92-4f0c-bdeb-d74cb98e9f58":
						this.userDefinedSKU = value;
						break;
				}
			}
		}
		
		public string VendorSKU
		{
			get
			{
				return vendorSKU;
			}

			set
			{
				vendorSKU = value;
			}
		}
		public string UPC
		{
			get
			{
				return upcSKU;
			}

			set
			{
				upcSKU = value;
			}
		}
		
		public string UserDefinedSKU
		{
			get
			{
				return userDefinedSKU;
			}

			set
			{
				userDefinedSKU = value;
			}
		}
		
		public bool HasSKU(string sku)
		{
			// Unlike the PrimarySKU setter, this match ignores case and checks all three codes, so
			// "ab12" finds a product whose UPC is "AB12". An empty argument matches any code that
			// is empty.
			if (vendorSKU.ToUpper() == sku.ToUpper())
			{
				return true;
			}
			if (userDefinedSKU.ToUpper() == sku.ToUpper())
			{
				return true;
			}
			if (upcSKU.ToUpper() == sku.ToUpper())
			{
				return true;
			}
			return false;
		}
		
		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				this.description = value;
			}
		}

		public bool Unavailable
		{
			get
			{
				return unavailable;
			}
			set
			{
				this.unavailable = value;
			}
		}
		
		public bool Discontinued
		{
			get
			{
				return discontinued;
			}
			set
			{
				this.discontinued = value;
			}
		}
		
		public string Location
		{
			get
			{
				return location;
			}
			set
			{
				this.location = value;
			}
		}
		
		public Guid? LocationID
		{
			get
			{
				return locationID;
			}
			set
			{
				this.locationID = value;
			}
		}
		public Guid? InventoryTypeID
		{
			get
			{
				return this.inventoryTypeID;
			}
			set
			{
				this.inventoryTypeID = value;
			}
		}
		
		public float Width
		{
			get
			{
				return width;
			}

			set
			{
				width = value;
			}
		}
		
		public float Height
		{
			get
			{
				return height;
			}

			set
			{
				height = value;
			}
		}
		
		public float SecondaryWidth
		{
			get
			{
				return secondaryWidth;
			}

			set
			{
				secondaryWidth = value;
			}
		}
		
		public float SecondaryHeight
		{
			get
			{
				return secondaryHeight;
			}

			set
			{
				secondaryHeight = value;
			}
		}
		
		public float Thickness
		{
			get
			{
				return thickness;
			}
			set
			{
				this.thickness = value;
			}
		}
		
		public float PackageQuantity
		{
			get
			{
				return packageQuantity;
			}
			set
			{
				this.packageQuantity = value;
			}
		}
		
		public string Notes
		{
			get
			{
				return notes;
			}
			set
			{
				this.notes = value;
			}
		}
		
		public Color Rgb
		{
			get
			{
				return rgb;
			}
			set
			{
				rgb = value;
			}
		}

		public Color SecondaryRgb
		{
			get
			{
				return secondaryRgb;
			}
			set
			{
				secondaryRgb = value;
			}
		}
		
		public int Ordinal
		{
			get
			{
				return ordinal;
			}
			set
			{
				ordinal = value;
			}
		}

		public float QuantityOnHand
		{
			get
			{
				return quantityOnHand;
			}
			set
			{
				quantityOnHand = value;
			}
		}

		public float MinimumQty
		{
			get
			{
				return minimumQty;
			}
			set
			{
				minimumQty = value;
			}
		}

		public bool NonVendor
		{
			get
			{
				return nonVendor;
			}
		}
		
		public string SizeString
		{
			get
			{
			// The smaller dimension is passed first, so 20 by 16 and 16 by 20 give the same
			// string, and sorting by SizeString groups them.
			if (width <= height)
			{
				return Localization.SizeToString(width, height);
			}
			else
			{
				return Localization.SizeToString(height, width);
			}
			}
		}
		#endregion

		/// <summary>
		/// Runs the base reset first, then restores each field to its initial value, with
		/// packageQuantity back to 1 rather than 0.
		/// </summary>
		public override void ClearRec()
		{
			base.ClearRec();
			manufacturerID = null;
			vendorID = Guid.Empty;
			vendorRec = null;
			imageID = null;
			imageRec = null;
			unitOfMeasure = CoreGlobals.CurrentUnitOfMeasure.Guid;
			// Null rather than the vendor type, so PrimarySKU reads as empty until a value is
			// assigned; the setter then makes the vendor code primary.
			primarySKUType = null;
			vendorSKU = "";
			upcSKU = "";
			userDefinedSKU = "";
			Categories.Clear();
			description = string.Empty;
			unavailable = false;
			discontinued = false;
			location = string.Empty;
			locationID = null;
			width = 0;
			height = 0;
			secondaryWidth = 0;
			secondaryHeight = 0;
			thickness = 0;
			packageQuantity = 1;
			notes = string.Empty;
			quantityOnHand = 0;
			rgb = Color.Empty;
			secondaryRgb = Color.Empty;
			ordinal = 0;
		}
		
		public bool HasCategory(MasterType catType)
		{
			foreach (TProductCategoryRec cat in Categories)
			{
				// Linear scan that stops at the first category whose categoryType equals catType
				// under ==. GetCategoryFromType below uses the same test but returns that
				// category.
				if (cat.categoryType == catType)
				{
					return true;
				}
			}
			return false;
		}
		
		public bool IsSubscribedProduct
		{
			get
			{
				// A product counts as subscribed only when it was inserted by the Types.TORRIRO
				// identity.
				return this.insertByID == Types.TORRIRO.guid;
			}
		}
		
		public TProductCategoryRec GetCategoryFromType(MasterType catType)
		{
			foreach (TProductCategoryRec cat in Categories)
			{
				if (cat.categoryType == catType)
				{
					return cat;
				}
			}
			return null;
		}

		public bool SaveProduct()
		{
			this.GetXML();
			if (this.imageRec != null)
			{
				// The image is written only when it was already loaded or assigned. It is tagged
				// with this product's ID first, which requires ID to have a value at this point.
				this.imageRec.EntityID = this.ID.Value;
				this.ImageRec.Save();
			}
			return true;
		}
		
		public override string GetXML()
		{
			return "";
		}
		
		public override void SetXML(string xml)
		{
		}

	}

	/// <summary>
	/// Orders DBCacheItem entries for sorting. Entries that are not ProductCacheItem are kept apart
	/// from products, and Direction Back reverses every branch except the empty-ID one.
	/// </summary>
	public class TProductComparer : IComparer<DBCacheItem>
	{
		public SortDirection Direction;
		public ProductSortBy SortBy;
		#region IComparer

		public TProductComparer()
		{
		}

		public TProductComparer(SortDirection direction)
		{
			this.Direction = direction;
		}
		
		/// <summary>
		/// Turns a numeric comparison into a pair of tokens so the shared string comparison at the
		/// end of Compare can order it. Example: 10 and 12 give "A" and "B", which compare as less;
		/// equal values give "A" and "A".
		/// </summary>
		void SetDoubleCompareStrings(double d1, double d2, ref string sx, ref string sy)
		{
			if (d1 < d2)
			{
				sx = "A";
				sy = "B";
			}
			else
			if (d1 > d2)
			{
				sx = "B";
				sy = "A";
			}
			else
			{
				sx = "A";
				sy = "A";
			}
		}
		
		public int Compare(DBCacheItem x, DBCacheItem y)
		{
			ProductCacheItem rx = x as ProductCacheItem;
			ProductCacheItem ry = y as ProductCacheItem;

			// An entry that is not a ProductCacheItem comes before every product in forward order
			// and after every product when Direction is Back.
			if (rx == null && ry == null)
				return 0;

			if (rx == null && ry != null)
			{
				if (this.Direction == SortDirection.Back)
				{
					return 1;
				}
				return -1;
			}

			if (rx != null && ry == null)
			{
				if (this.Direction == SortDirection.Back)
				{
					return -1;
				}
				return 1;
			}

			// When either ID is empty, the IDs are compared directly and Direction is ignored, so
			// an empty ID sorts before any other ID.
			if (rx.ID == Guid.Empty || ry.ID == Guid.Empty)
			{
				return rx.ID.CompareTo(ry.ID);
			}
			string sx = "";
			string sy = "";
			switch (SortBy)
			{
				case ProductSortBy.SKU:
					sx = rx.Sku;
					sy = ry.Sku;
					break;

				case ProductSortBy.Description:
					sx = rx.Description;
					sy = ry.Description;
					break;
				
				case ProductSortBy.Vendor:
					sx = rx.VendorName;
					sy = ry.VendorName;
					break;
				case ProductSortBy.Size:
					sx = rx.SizeString;
					sy = ry.SizeString;
					break;
				case ProductSortBy.Height:
					// Height and Width are compared as numbers through the token pair, not as
					// text, so 9 sorts before 10.
					SetDoubleCompareStrings(rx.Height, ry.Height, ref sx, ref sy);
					break;
				case ProductSortBy.Width:
					SetDoubleCompareStrings(rx.Width, ry.Width, ref sx, ref sy);
					break;
				case ProductSortBy.Manufacturer:
					sx = rx.ManufacturerName;
					sy = ry.ManufacturerName;
					break;
				case ProductSortBy.Date:
					// Items without a usage date are treated as Framework.MinDateTime, so they
					// come first in forward order. The date case returns here and skips the string
					// comparison.
					DateTime dx = (rx.RecentUsageDate != null) ? rx.RecentUsageDate.Value : Framework.MinDateTime;
					DateTime dy = (ry.RecentUsageDate != null) ? ry.RecentUsageDate.Value : Framework.MinDateTime;
					if (this.Direction == SortDirection.Back)
					{
						return dy.CompareTo(dx);
					}
					else
					{
						return dx.CompareTo(dy);
					}
			}
			// Any SortBy with no case above leaves both strings empty, so every pair compares as
			// equal.
			if (this.Direction == SortDirection.Back)
			{
				return sy.CompareTo(sx);
			}
			else
			{
				return sx.CompareTo(sy);
			}
		}

		#endregion
	}
	
	public class TProductList : List<TRMSBaseRec>
	{
		#region Attributes
		/// <summary>
		/// Created lazily by both properties and the constructor, so CurSortBy and CurSortDir
		/// always have a comparer to read and write.
		/// </summary>
		protected TProductComparer sorter;
		public string[] SKUStrings;
		
		public ProductSortBy CurSortBy
		{
			get
			{
				if (sorter == null)
				{
					sorter = new TProductComparer();
				}
				return sorter.SortBy;
			}
			set
			{
				if (sorter == null)
				{
					sorter = new TProductComparer();
				}
				sorter.SortBy = value;
			}
		}
		
		public SortDirection CurSortDir
		{
			get
			{
				if (sorter == null)
				{
					sorter = new TProductComparer();
				}
				return sorter.Direction;
			}
			set
			{
				if (sorter == null)
				{
					sorter = new TProductComparer();
				}
				sorter.Direction = value;
			}
		}
		
		#endregion

		/// <summary>
		/// A new list sorts by SKU in the comparer's default direction.
		/// </summary>
		public TProductList()
		{
			if (sorter == null)
			{
				sorter = new TProductComparer();
			}
			sorter.SortBy = ProductSortBy.SKU;
		}

		private DBCache cache;
		public DBCache Cache
		{
			get
			{
				return cache;
			}
			set
			{
				cache = value;
			}
		}
		
		public void BuildSKUStrings()
		{
			if (Cache == null)
			{
				return;
			}
			// Fills a snapshot in cache order, so SKUStrings[i] belongs to Cache[i]. It goes stale
			// when the cache changes and must be rebuilt. A null cache leaves the previous array
			// in place.
			SKUStrings = new string[Cache.Count];
			for (int i = 0; i < Cache.Count; i++)
			{
				SKUStrings[i] = ((ProductCacheItem)Cache[i]).Sku;
			}
		}

		/// <summary>
		/// Get ProductRec by Sku
		/// </summary>
		/// <returns>product record or null if not found</returns>
		public TProductRec GetProductRecBySKU(string ASKU)
		{
			try
			{
				// Returns the first record whose primary code equals ASKU exactly, with case
				// counting. A list entry that is not a TProductRec makes the cast throw; the
				// exception is logged and null is returned.
				return this.Find(delegate(TRMSBaseRec rec) { return ((TProductRec)rec).PrimarySKU == ASKU; }) as TProductRec;
			}
			catch (Exception ex)
			{
				CoreGlobals.LogException(ex);
				return null;
			}
		}

		public TProductRec GetProductByID(Guid productID)
		{
			// The `as` cast yields null when the first matching record is not a TProductRec.
			return this.Find(delegate(TRMSBaseRec x) { return x.ID == productID; }) as TProductRec;
		}

		public int GetCacheIdxBySKU(string searchSku)
		{
			if (Cache == null || string.IsNullOrEmpty(searchSku))
			{
				return -1;
			}
			var searchString = searchSku.ToUpper();
			
			for (int i = 0; i < Cache.Count; i++)
			{
				ProductCacheItem t = Cache[i] as ProductCacheItem;
				// The primary code is compared without case. Skus is searched with the uppercased
				// term as it stands, without uppercasing Skus itself. The result is the first
				// matching cache index, or -1.
				if(t.Sku.ToUpper() == searchString || t.Skus.IndexOf(searchString) >= 0)
				{
					return i;
				}
			}
			return -1;
		}
		
		public int GetCacheIdxByProductID(Guid productID)
		{
			// Guid.Empty is treated as no product and returns -1 without scanning the cache.
			if (Cache == null || productID == Guid.Empty)
			{
				return -1;
			}
			for (int i = 0; i < Cache.Count; i++)
			{
				if (((ProductCacheItem)Cache[i]).ID.Equals(productID))
				{
					return i;
				}
			}
			return -1;
		}

	}

	/// <summary>
	/// Read-only pair of change kind and product ID, fixed when the object is built.
	/// </summary>
	public class ProductUpdateEventArgs : EventArgs
	{
		private ProductUpdateType updateType;

		private Guid productID;

		public ProductUpdateEventArgs(ProductUpdateType updateType, Guid productID)
		{
			this.updateType = updateType;
			this.productID = productID;
		}

		public ProductUpdateType UpdateType
		{
			get
			{
				return this.updateType;
			}
		}

		public Guid ProductID
		{
			get
			{
				return this.productID;
			}
		}

	}

	/// <summary>
	/// Represents a record in Product Table.
	/// </summary>
	public class ProductPoco
	{
		public Guid ID { get; set; }
		public Guid? BusinessSpaceID { get; set; }
		public Guid? ManufacturerID { get; set; }
		public Guid? VendorID { get; set; }
		public string Sku { get; set; }
		public string Upc { get; set; }
		public string UserDefSku { get; set; }
		public string Description { get; set; }
		public string Location { get; set; }
		public bool? Unavailable { get; set; }
		public bool? Discontinued { get; set; }
		public Guid? ProductCategoryID { get; set; }
		public float Width { get; set; }
		public float Height { get; set; }
		public DateTime? InsertDT { get; set; }
		public DateTime? UpdateDT { get; set; }
		public Guid? InsertByID { get; set; }
		public Guid? UnitOfMeasureID { get; set; }
		public Guid? LocationID { get; set; }
		public float QuantityOnHand { get; set; }
		public float MinimumOrderQty { get; set; }
		public float Thickness { get; set; }
		public float PackageQuantity { get; set; }
		public string Notes { get; set; }
		public float SecondaryWidth { get; set; }
		public float SecondaryHeight { get; set; }
		public int Rgb { get; set; }
		public int SecondaryRgb { get; set; }
		public float Hue { get; set; }
		public float Saturation { get; set; }
		public float Brightness { get; set; }
		public int Ordinal { get; set; }
		public Guid? InventoryTypeID { get; set; }
		public string ProductXML { get; set; }

		/// <summary>
		/// Nullable IDs start as Guid.Empty rather than null, except InsertByID. Hue, Saturation
		/// and Brightness stay 0 here because only the full constructor derives them.
		/// </summary>
		public ProductPoco()
		{
			this.ID = Guid.Empty;
			this.BusinessSpaceID = Guid.Empty;
			this.ManufacturerID = Guid.Empty;
			this.VendorID = Guid.Empty;
			this.Sku = String.Empty;
			this.Upc = String.Empty;
			this.UserDefSku = String.Empty;
			this.Description = String.Empty;
			this.Location = String.Empty;
			this.Unavailable = false;
			this.Discontinued = false;
			this.ProductCategoryID = Guid.Empty;
			this.Width = 0f;
			this.Height = 0f;
			this.Thickness = 0f;
			this.Rgb = -1;
			this.InsertByID = null;
			this.UpdateDT = null;
		}

		public ProductPoco(Guid id, Guid? businessSpaceID, Guid? manufacturerID, Guid? vendorID, string sku, string upc, string userDefSku, string description, string location, bool? unavailable, bool? discontinued, Guid? productTypeID, Guid? productCategoryID, float width, float height, DateTime? insertDT, DateTime? updateDT, DateTime? deleteDT, Guid? insertByID, Guid? updateByID, Guid? deleteByID, Guid? unitOfMeasureID, Guid? locationID, float quantityOnHand, float minimumOrderQty, float thickness, float packageQuantity, string notes, float secondaryWidth, float secondaryHeight, int rgb, int secondaryRgb, int ordinal, Guid? inventoryTypeID)
		{
			this.ID = id;
			this.BusinessSpaceID = businessSpaceID;
			this.ManufacturerID = manufacturerID;
			this.VendorID = vendorID;
			this.Sku = sku;
			this.Upc = upc;
			this.UserDefSku = userDefSku;
			this.Description = description;
			this.Location = location;
			this.Unavailable = unavailable;
			this.Discontinued = discontinued;
			this.ProductCategoryID = productCategoryID;
			this.Width = width;
			this.Height = height;
			this.InsertDT = insertDT;
			this.UpdateDT = updateDT;
			this.InsertByID = insertByID;
			this.UnitOfMeasureID = unitOfMeasureID;
			this.LocationID = locationID;
			this.QuantityOnHand = quantityOnHand;
			this.MinimumOrderQty = minimumOrderQty;
			this.Thickness = thickness;
			this.PackageQuantity = packageQuantity;
			this.Notes = notes;
			this.SecondaryWidth = secondaryWidth;
			this.SecondaryHeight = secondaryHeight;
			this.Rgb = rgb;
			this.SecondaryRgb = secondaryRgb;
			this.Ordinal = ordinal;
			this.InventoryTypeID = inventoryTypeID;
			// The int is read as a packed ARGB value. GetHue returns degrees from 0 to 360, while
			// saturation and brightness run from 0 to 1. Example: 0xFF0000 gives hue 0, saturation
			// 1 and brightness 0.5.
			Color rgbColor = Color.FromArgb(this.Rgb);
			this.Hue = rgbColor.GetHue();
			this.Saturation = rgbColor.GetSaturation();
			this.Brightness = rgbColor.GetBrightness();
		}
	}

	public class SkuPoco
	{
		/// <summary>
		/// Alias for ProductID, so setting either one changes both.
		/// </summary>
		public Guid? ID
		{
			get { return this.ProductID; }
			set { this.ProductID = value; }
		}
		public string Sku { get; set; }
		public Guid? ProductID { get; set; }
		public Guid? ProductCategoryID { get; set; }
		public Guid? FilletCategoryID { get; set; }
		public string Description { get; set; }
		public string VendorName { get; set; }
		public decimal? Width { get; set; }
		public int? Rgb { get; set; }
		public Guid? ImageID { get; set; }
		public DateTime? InsertDT { get; set; }
		public DateTime? UpdateDT { get; set; }
		public bool Unavailable { get; set; }
		public bool Discontinued { get; set; }

		public SkuPoco()
		{
			this.Sku = String.Empty;
			this.ProductID = Guid.Empty;
			this.ProductCategoryID = Guid.Empty;
			this.FilletCategoryID = null;
			this.Description = String.Empty;
			this.VendorName = String.Empty;
			this.Width = 0m;
			this.Rgb = null;
			this.ImageID = null;
			// Dates start at DateTime.MinValue rather than null, so code that checks HasValue sees
			// a value on a default instance.
			this.InsertDT = DateTime.MinValue;
			this.UpdateDT = DateTime.MinValue;
			this.Unavailable = false;
			this.Discontinued = false;
		}

		public SkuPoco(string sku, Guid? productID, Guid? productCategoryID, Guid? filletCategoryID, string description, string vendorName, decimal? width, int? rgb, Guid? imageID, DateTime? insertDT, DateTime? updateDT, bool unavailable, bool discontinued)
		{
			this.Sku = sku;
			this.ProductID = productID;
			this.ProductCategoryID = productCategoryID;
			this.FilletCategoryID = filletCategoryID;
			this.Description = description;
			this.VendorName = vendorName;
			this.Width = width;
			this.Rgb = rgb;
			this.ImageID = imageID;
			this.InsertDT = insertDT;
			this.UpdateDT = updateDT;
			this.Unavailable = unavailable;
			this.Discontinued = discontinued;
		}
	}

}
