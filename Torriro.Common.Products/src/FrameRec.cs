/*
 * Frame moulding records and a list that finds them by SKU. TFrameRec presets its category to
 * moulding and exposes base-class storage under frame names. TFrameList.GetFrameRecBySKU checks
 * loaded records first, then the shared product cache, and builds a partial record from a matching
 * cache entry.
 */
using System;
using System.Drawing;
using Torriro.Common.Business;
using Torriro.Common.Core;

namespace Torriro.Common.Products
{
    public class TFrameRec : TProductRec

    {
        #region constructors
        public TFrameRec() : base()
        {
            productCategory = Types.Product.Moulding.instance;
        }

        #region Fields

        /// <summary>
        /// Shares storage with the base secondaryWidth, so setting either changes both.
        /// </summary>
        public float RabbetWidth
        {
            get { return secondaryWidth; }
            set { secondaryWidth = value; }
        }

        public int BoxQuantity
        {
            // packageQuantity goes through Framework.ToInt on every read; writes store the int as
            // given.
            get { return Framework.ToInt(packageQuantity); }
            set { packageQuantity = value; }

        }

        #endregion


        #endregion

        #region Methods
        public override void ClearRec()
        {
            base.ClearRec();
        }
        #endregion

        #region Properties
        public bool IsFillet
        {
            get
            {
                // True as soon as any assigned category is the fillet material type; no categories
                // gives false.
                foreach (TProductCategoryRec c in Categories)
                    if (c.categoryType == Types.Product.Moulding.MaterialType.Fillet.instance)
                        return true;
                return false;
            }
        }
        #endregion
    }

    public class TFrameList : TProductList
    {
        #region Methods
        private TFrameRec FrameFromCacheItem(ProductCacheItem cacheItem)
        {
              if (cacheItem == null)
                return null;

            // Only identity, SKU, colour, description, size and timestamps are filled; a cache
            // entry with no colour gets white.
            var frameRec = new TFrameRec()
            {
                ID = cacheItem.ID,
                PrimarySKU = cacheItem.Sku,
                Rgb = cacheItem.RGB == null ? Color.White : cacheItem.RGB.Value,
                Description = cacheItem.Description,
                Width = cacheItem.Width,
                Height = cacheItem.Height,
                InsertDT = cacheItem.InsertDT,
                UpdateDT = cacheItem.UpdateDT
            };

            return frameRec;
        }

        public TFrameRec GetFrameRecBySKU(string skuSearch)
        {
            // Loaded records match exactly on vendor SKU, UPC or user-defined SKU, not on the
            // primary SKU.
            foreach (TFrameRec frameRec in this)
                if (frameRec.VendorSKU == skuSearch || frameRec.UPC == skuSearch || frameRec.UserDefinedSKU == skuSearch)
                    return frameRec;

            if (Cache == null)
                return null;

            // skuSearch must be non-null here. Cache entries match the upper-cased search on Sku
            // or on any Skus entry, and a hit returns a new record that is not added to this list.
            string searchString = skuSearch.ToUpper();

            foreach (ProductCacheItem cacheItem in Cache)
                if (cacheItem.Sku == searchString || cacheItem.Skus.IndexOf(searchString) >= 0)
                    return FrameFromCacheItem(cacheItem);

            return null;
        }
        #endregion
    }
}
