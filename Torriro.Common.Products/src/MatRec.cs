/*
 * Matboard records, a list that finds them by ID or SKU, and a colour matcher that ranks cached
 * matboards by how close they are to a given colour. The list lookups search loaded records first
 * and then fall back to the shared mats cache, building a partial TMatRec from the cache entry.
 * MatchColorToMatboard converts the input colour, and each cached matboard colour, from RGB to XYZ
 * and then to CIE L*a*b*. It keeps the five smallest squared distances in sorted order.
 */
using System;
using System.Drawing;
using Torriro.Common.Business;
using Torriro.Common.Core;

namespace Torriro.Common.Products
{
    public class TMatRec : TProductRec
    {
        #region Public Methods

        public TMatRec() : base()
        {
            productCategory = Types.Product.Matboard.instance;
        }

        public bool IsConservation()
        {
            // Returns true on the first category of the conservation material type; an empty
            // category list gives false.
            foreach (TProductCategoryRec c in Categories)
                if (c.categoryType == Types.Product.Matboard.MaterialType.Conservation.instance)
                    return true;
            return false;
        }
        #endregion

        #region Public Properties

        public Color CoreColor
        {
            // Core colour shares storage with the base secondaryRgb.
            get { return this.secondaryRgb; }
            set { this.secondaryRgb = value; }
        }

        #endregion
    }

    public class TMatList : TProductList
    {
        #region Methods

        public TMatRec GetMatRecByID(Guid id)
        {
            foreach (TMatRec matRec in this)
                if (matRec.ID == id)
                    return matRec;

            if (Cache == null)
                return null;

            // A cache hit returns a newly built record that is not added to this list, so repeated
            // calls give separate objects.
            foreach (ProductCacheItem cacheItem in Cache)
                if (cacheItem.ID == id)
                    return MatFromCacheItem(cacheItem);

            return null;
        }

        private TMatRec MatFromCacheItem(ProductCacheItem cacheItem)
        {
            if (cacheItem == null)
                return null;

            var matRec = new TMatRec()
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

            return matRec;
        }

        public TMatRec GetMatRecBySKU(string skuSearch)
        {
            foreach (TMatRec mat in this)
                if (mat.VendorSKU == skuSearch || mat.UPC == skuSearch || mat.UserDefinedSKU == skuSearch)
                    return mat;

            if (Cache == null)
                return null;

            // Same two-pass lookup as the frame list: exact match on loaded records, then an
            // upper-cased match against the cache's Sku or its Skus list.
            string searchString = skuSearch.ToUpper();

            foreach (ProductCacheItem cacheItem in Cache)
                if (cacheItem.Sku == searchString || cacheItem.Skus.IndexOf(searchString) >= 0)
                    return MatFromCacheItem(cacheItem);
            return null;
        }
        #endregion
    }

    public class MatUtil
    {
        /// <summary>
        /// Sets the result length; MatchColorToMatboard always returns exactly this many slots.
        /// </summary>
        const int ColorSkuMatchCount = 5;

        public static ProductCacheItem[] MatchColorToMatboard(Color input)
        {
            // distance and indexs are parallel arrays kept in ascending distance order, and an
            // index of -1 marks an empty slot.
            float[] distance = new float[ColorSkuMatchCount];
            int[] indexs = new int[ColorSkuMatchCount];
            float dist = 0;
            float dL = 0, da = 0, db = 0;

            float[] inputLab = XYZtoLAB(RGBtoXYZ(input));
            for (int i = 0; i < ColorSkuMatchCount; i++)
            {
                // Large sentinel so the first eligible matboards fill the empty slots.
                distance[i] = int.MaxValue;
                indexs[i] = -1;
            }

            for (int i = 0; i < ProductGlobals.Mats.Cache.Count; i++)
            {
                var item = (ProductCacheItem)ProductGlobals.Mats.Cache[i];
                // Only matboard-category cache entries that carry a colour are ranked.
                if (item.Category == Types.Product.Matboard.instance && item.RGB.HasValue)
                {
                    var outCalc = XYZtoLAB(RGBtoXYZ(item.RGB.Value));
                    dL = inputLab[0] - outCalc[0];
                    da = inputLab[1] - outCalc[1];
                    db = inputLab[2] - outCalc[2];

                    // Squared Euclidean distance in Lab; the square root is skipped because it
                    // does not change the ranking.
                    dist = dL * dL + da * da + db * db;

                    for (int j = 0; j < ColorSkuMatchCount; j++)
                    {
                        // The first slot with a larger distance takes the new entry, and later
                        // entries shift down one, dropping the last. Example: distances
                        // [2,5,9,max,max] and dist 4 give [2,4,5,9,max]. An equal distance does
                        // not displace, so the earlier cache entry stays ahead.
                        if (dist < distance[j])
                        {
                            for (int k = ColorSkuMatchCount - 1; k > j; k--)
                            {
                                distance[k] = distance[k - 1];
                                indexs[k] = indexs[k - 1];
                            }
                            distance[j] = dist;
                            indexs[j] = i;
                            break;
                        }
                    }
                }
            }

            ProductCacheItem[] output = new ProductCacheItem[indexs.Length];
            for (int i = 0; i < indexs.Length; i++)
                output[i] = (indexs[i] != -1) ? (ProductCacheItem)ProductGlobals.Mats.Cache[indexs[i]] : null;
            return output;
        }

        //color space conversion formulas from
        //http://www.easyrgb.com/index.php?X=MATH

        static float[] RGBtoXYZ(Color input)
        {
            float tmpB, tmpG, tmpR;
            tmpR = input.R / 255f;
            tmpG = input.G / 255f;
            tmpB = input.B / 255f;

            // sRGB gamma expansion: channels above the threshold are linearised by the power
            // curve, darker ones by a linear divide.
            tmpR = (tmpR > 0.04045) ? (float)Math.Pow((tmpR + 0.055f) / 1.055f, 2.4f) : tmpR / 12.92f;
            tmpG = (tmpG > 0.04045) ? (float)Math.Pow((tmpG + 0.055f) / 1.055f, 2.4f) : tmpG / 12.92f;
            tmpB = (tmpB > 0.04045) ? (float)Math.Pow((tmpB + 0.055f) / 1.055f, 2.4f) : tmpB / 12.92f;

            tmpR = tmpR * 100; //R
            tmpG = tmpG * 100; //G
            tmpB = tmpB * 100; //B

            float[] outColor = new float[3];
            // White (255,255,255) gives 1 on every channel, then 100, and XYZ of about (95.05,
            // 100, 108.9), matching the D65 white used in XYZtoLAB.
            outColor[0] = tmpR * 0.4124f + tmpG * 0.3576f + tmpB * 0.1805f;
            outColor[1] = tmpR * 0.2126f + tmpG * 0.7152f + tmpB * 0.0722f;
            outColor[2] = tmpR * 0.0193f + tmpG * 0.1192f + tmpB * 0.9505f;
            return outColor;
        }

        static float[] XYZtoLAB(float[] input)
        {
            float D65X = 95.047f, D65Y = 100.000f, D65Z = 108.883f;
            float tmpX, tmpY, tmpZ;
            // Dividing by the D65 white maps white to 1 on every axis, giving L=100, a=0, b=0.
            // Black gives 16/116 on every axis, so L=0, a=0, b=0.
            tmpX = input[0] / D65X;
            tmpY = input[1] / D65Y;
            tmpZ = input[2] / D65Z;

            // Cube root above the threshold and a linear segment below it, which keeps very dark
            // values off the steep part of the cube root near zero.
            tmpX = (tmpX > 0.008856f) ? (float)Math.Pow(tmpX, 1f / 3f) : (7.787f * tmpX) + (16f / 116f);
            tmpY = (tmpY > 0.008856f) ? (float)Math.Pow(tmpY, 1f / 3f) : (7.787f * tmpY) + (16f / 116f);
            tmpZ = (tmpZ > 0.008856f) ? (float)Math.Pow(tmpZ, 1f / 3f) : (7.787f * tmpZ) + (16f / 116f);

            float[] outColor = new float[3];
            outColor[0] = (116 * tmpY) - 16;
            outColor[1] = 500 * (tmpX - tmpY);
            outColor[2] = 200 * (tmpY - tmpZ);
            return outColor;
        }
    }
}
