/*
 * Lightweight product summary kept in the product caches for listing, searching and sorting. An
 * entry is filled from a full TProductRec, which also resolves vendor and manufacturer names
 * through the global vendor list. It can also be filled from a tilde-separated string of eight
 * fields, or copied from another entry. Its Skus list holds the alternate SKUs that the frame and
 * mat lists search. Derived properties give a recent-use date and a size string that puts the
 * smaller dimension first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Torriro.Common.Business;
using Torriro.Common.Core;

namespace Torriro.Common.Products
{
    public class ProductCacheItem : DBCacheItem
    {
        //Cache class to speed things up for the db objects view

        #region Constructors
        public ProductCacheItem() : base()
        {
            skus = new List<string>();
        }

        public ProductCacheItem(ProductCacheItem item) : base()
        {
            // The copy gets its own empty skus list, so alternate SKUs are not carried over and no
            // list is shared with the source.
            skus = new List<string>();
            ID = item.ID;
            InsertDT = item.InsertDT;
            UpdateDT = item.UpdateDT;
            sku = item.sku;
            description = item.description;
            vendorName = item.vendorName;
            manufacturerName = item.manufacturerName;
            category = item.category;
            materialCategory = item.materialCategory;
            width = item.width;
            height = item.height;
            unavailable = item.unavailable;
            discontinued = item.discontinued;
            rgb = item.rgb;
            imageID = item.imageID;
        }

        public ProductCacheItem(TProductRec product) : base()
        {
            UpdateFromProduct(product);
        }

        public ProductCacheItem(TProductRec product, MasterType materialCategory) : base()
        {
            UpdateFromProduct(product);
            // Set after UpdateFromProduct, because that method leaves materialCategory unchanged.
            this.materialCategory = materialCategory;
        }

        public ProductCacheItem(string productCacheString)
            : base()
        {
            UpdateFromProductCacheString(productCacheString);
        }

        void UpdateFromProductCacheString(string productCacheString)
        {
            string[] results = productCacheString.Split(new string[] { "~" }, StringSplitOptions.None);
            // With fewer than eight fields the entry stays unfilled, and skus stays null because
            // this path only creates it after the check. Fields after the eighth are ignored.
            if (results == null || results.Length < 8)
                return;

            skus = new List<string>();
            // Field order: ID, SKU, description, vendor name, category type ID, width, height, one
            // alternate SKU.
            ID = Framework.ToGuid(results[0]);
            sku = results[1];
            description = results[2];
            vendorName = results[3];
            category = Types.TypeFromID(results[4]);
            width = Framework.ToFloat(results[5]);
            height = Framework.ToFloat(results[6]);
            skus.Add(results[7]);
        }

        public void UpdateFromProduct(TProductRec product)
        {
            ID = Framework.ToGuid(product.ID);
            InsertDT = product.InsertDT;
            UpdateDT = product.UpdateDT;
            sku = product.PrimarySKU;
            description = product.Description;

            // Fills the product's own vendorRec when it is missing, so this call changes the
            // product passed in as well as this entry.
            if (product.vendorRec == null)
            {
                product.vendorRec = ProductGlobals.Vendors.GetRecord(product.vendorID);
            }

            // When no vendor is found, the name is empty rather than null.
            vendorName = product.vendorRec != null ? product.vendorRec.CompanyName : string.Empty;

            manufacturerName = string.Empty;
            // Manufacturer names come from the same vendor list, through ToString; with no ID or
            // no record the name stays empty.
            if (product.manufacturerID.HasValue)
            {
                TVendorRec manufacturerRec = ProductGlobals.Vendors.GetRecord(product.manufacturerID.Value);
                if (manufacturerRec != null)      
                    manufacturerName = manufacturerRec.ToString();
            }

            category = product.productCategory;
            width = product.Width;
            height = product.Height;
            // Recreated on each update, so a refresh drops old alternates. The order is vendor
            // SKU, UPC, user-defined SKU, and null values are added as they are.
            skus = new List<string>();
            skus.Add(product.VendorSKU);
            skus.Add(product.UPC);
            skus.Add(product.UserDefinedSKU);
            discontinued = product.Discontinued;
            unavailable = product.Unavailable;
            rgb = product.Rgb;
            imageID = product.imageID;
        }
        #endregion

        #region Fields
        string sku;
        string description;
        string vendorName;
        string manufacturerName;
        List<string> skus;    
        MasterType category;
        MasterType materialCategory = null;
        float width = 0;
        float height = 0;
        bool unavailable = false;
        bool discontinued = false;
        Color? rgb = null;
        Guid? imageID = null;
        #endregion

        #region Properties
        public string Sku
        {
            get { return sku; }
            set { sku = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string VendorName
        {
            get { return vendorName; }
            set { vendorName = value; }
        }

        public string ManufacturerName
        {
            get { return manufacturerName; }
            set { manufacturerName = value; }
        }

        public List<string> Skus
        {
            get { return skus; }
            set { skus = value; }
        }

        public MasterType Category
        {
            get { return category; }
            set { category = value; }
        }

        public MasterType MaterialCategory
        {
            get { return materialCategory; }
            set { materialCategory = value; }
        }

        public float Width
        {
            get { return width; }
            set { width = value; }
        }

        public float Height
        {
            get { return height; }
            set { height = value; }
        }

        public bool Unavailable
        {
            get { return unavailable; }
            set { unavailable = value; }
        }

        public bool Discontinued
        {
            get { return discontinued; }
            set { discontinued = value; }
        }

        public Color? RGB
        {
            get { return rgb; }
            set { rgb = value; }
        }

        public Guid? ImageID
        {
            get { return imageID; }
            set { imageID = value; }
        }

        public DateTime? RecentUsageDate
        {
            get
            {
                // An update date at or before Framework.MinDateTime counts as unset, so the insert
                // date is returned instead.
                if (UpdateDT.HasValue)
                    if (UpdateDT.Value > Framework.MinDateTime)
                        return UpdateDT.Value;
                return InsertDT;
            }
        }

        public string SizeString
        {
            get
            {
                // The smaller dimension always comes first: width 20 and height 16 give
                // SizeToString(16, 20).
                if (width <= height)
                    return Localization.SizeToString(width, height);
                else
                    return Localization.SizeToString(height, width);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The primary SKU, which is null until one is set.
        /// </summary>
        public override string ToString()
        {
            return Sku;
        }
        #endregion
    }
}
