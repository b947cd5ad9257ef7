/*
 * Orders vendor records by CompanyName in the direction held in FDir. A null or non-vendor input
 * comes first in ascending order and last in any other direction. Records with an empty ID come
 * first whichever direction is set.
 */
using System;
using System.Collections.Generic;

using Torriro.Common.Business;
using Torriro.Common.Core;

namespace Torriro.Common.Products
{
  public class VendorComparer : IComparer<TRMSBaseRec>
  {

    /// <summary>
    /// Any value other than Ascending reverses the order; the parameterless constructor leaves the
    /// field at the enum's default value.
    /// </summary>
    public SortDirection FDir;

    public VendorComparer() : base()
    {
    }

    public VendorComparer(SortDirection direction) : base()
    {
      FDir = direction;
    }

    int IComparer<TRMSBaseRec>.Compare(TRMSBaseRec x, TRMSBaseRec y)
    {
      TVendorRec xVendor = x as TVendorRec;
      TVendorRec yVendor = y as TVendorRec;

      if (xVendor == null && yVendor == null)
        return 0;

      if (xVendor == null && yVendor != null)
      {
        if (FDir != SortDirection.Ascending)
          return 1;
        return -1;
      }

      if (xVendor != null && yVendor == null)
      {
        if (FDir != SortDirection.Ascending)
          return -1;
        return 1;
      }

      // A record with an empty ID sorts before any other record in either direction. Two
      // empty-ID records compare as equal.
      if (xVendor.HasEmptyID)
        return yVendor.HasEmptyID ? 0 : -1;

      if (yVendor.HasEmptyID)
        return 1;

      // string.CompareTo is culture-sensitive, so the resulting order follows the current
      // culture's rules.
      string xString = xVendor.CompanyName;
      string yString = yVendor.CompanyName;

      if (FDir != SortDirection.Ascending)
        return yString.CompareTo(xString);

      return xString.CompareTo(yString);
    }

  }
}
