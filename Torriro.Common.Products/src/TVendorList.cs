/*
 * Keeps an in-memory list of vendor records and reads and writes vendor documents in a LiteDB
 * collection named "Vendor", reached through CommonGlobals.DB. Every database method starts with
 * GetCollection, which gives null when the database is absent or opening the collection throws.
 * Most methods then return false, null, 0 or Framework.MinDateTime rather than raising. The Load
 * methods replace the list contents with TVendorRec wrappers and sort them with VendorComparer.
 * The save, update and delete methods act on the collection alone and leave the list as it stands,
 * while AddCompany and GetRecord touch only the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LiteDB;

using Torriro.Common.Core;
using Torriro.Common.Business;


namespace Torriro.Common.Products
{
  public class TVendorList : List<TVendorRec>
  {

    public TVendorList() : base()
    {
    }


    #region Public Methods

    /// <summary>
    /// Returns true at the first record whose IsSubscribed is set; an empty list gives false.
    /// </summary>
    public bool HasAtLeastOneSubscribedVendor()
    {
      foreach (TVendorRec rec in this)
      {
        if (rec.IsSubscribed)
          return true;
      }
      return false;
    }

    #endregion Public Methods

    #region Public Vendor Methods

    #region Public Load Vendors

    /// <summary>
    /// Any exception while opening the collection, or a null CommonGlobals.DB, yields null, so
    /// every caller must check for null.
    /// </summary>
    internal static ILiteCollection<VendorPoco> GetCollection()
    {
      try
      {
        return CommonGlobals.DB?.GetCollection<VendorPoco>("Vendor", BsonAutoId.ObjectId);
      }
      catch
      {
        return null;
      }
    }

    public bool LoadAll()
    {
      try
      {
        ILiteCollection<VendorPoco>  collection = GetCollection();
        if (collection == null)
          return false;

        IEnumerable<VendorPoco> vendors = collection.FindAll(); 
        // The list is cleared only once a collection was found, so a missing collection leaves the
        // old contents in place.
        Clear();
        foreach (VendorPoco vendor in vendors)
          Add(new TVendorRec(vendor));
        // Sorts with a VendorComparer left at its default direction, so ordering is by CompanyName
        // with empty-ID records first.
        Sort(new VendorComparer());
        return true;
      }
      catch
      {
        return false;
      }
    }


    /// <summary>
    /// This method loads the list of vendor subscriptions of the given customer.
    /// </summary>
    public bool LoadSubscribed(string customerID)
    {
      try
      {
        ILiteCollection<VendorPoco> collection = GetCollection();
        if (collection == null)
          return false;       

        // Both sides are lowered before comparing, so the CustomerID match ignores case.
        IEnumerable<VendorPoco> vendors = collection.Find(v => v.CustomerID.ToLower() == customerID.ToLower());
        Clear();
        foreach (VendorPoco vendor in vendors)
          Add(new TVendorRec(vendor));
        Sort(new VendorComparer());
        return true;
      }
      catch
      {
        return false;
      }
    }


    #endregion Public Load Vendors

    /// <summary>
    /// Inserts or updates each item within one transaction: all changes are committed together at
    /// the end, or rolled back if any step throws. A null list returns false before the database is
    /// touched. Unlike SaveVendor, no ID is assigned and no timestamps are set.
    /// </summary>
    public bool Update(List<VendorPoco> items)
    {
      if (items == null)
        return false;

      try
      {
        // Assumes CommonGlobals.DB is not null; a null DB throws here, and the catch block then
        // skips Rollback.
        CommonGlobals.DB.BeginTrans();
        ILiteCollection<VendorPoco> collection = GetCollection();
        foreach (VendorPoco vendor in items)
        {
          // A lookup by ID chooses insert or update; a Guid.Empty ID is inserted as it is rather
          // than given a new value.
          if (collection?.FindById(vendor.ID) == null)
            collection?.Insert(vendor);
          else
            collection?.Update(vendor);
        }
        CommonGlobals.DB.Commit();
        return true;
      }
      catch
      {
        // Undoes every write made in this call when any insert, update or the commit throws.
        CommonGlobals.DB?.Rollback();
        return false;
      }
    }



    /// <summary>
    /// Returns null when no collection is open, no document has this ID, or the lookup throws.
    /// </summary>
    public VendorPoco FindVendor(Guid id)
    {
      try
      {
        ILiteCollection<VendorPoco> collection = GetCollection();
        return collection?.FindById(id);
      }
      catch
      {
        return null;
      }
    }

    public VendorPoco FindVendor(string name)
    {
      try
      {
        ILiteCollection<VendorPoco> collection = GetCollection();
        // Matches Name without regard to case by lowering both sides; when several documents
        // match, FindOne returns only one of them.
        return collection?.FindOne(v => v.Name.ToLower() == name.ToLower());
      }
      catch
      {
        return null;
      }
    }

    /// <summary>
    /// Gives an empty ID a new Guid. Stamps InsertDT when inserting and UpdateDT when updating.
    /// Returns false when no collection is open.
    /// </summary>
    public bool SaveVendor(VendorPoco vendor)
    {
      try
      {
        ILiteCollection<VendorPoco> collection = GetCollection();
        if (collection == null)
          return false;

        // An empty ID gets a fresh Guid and is inserted. A non-empty ID that is not in the
        // collection is inserted under that same ID. An existing ID replaces the stored document
        // with the passed object, so its InsertDT is whatever the caller supplied.
        if (vendor.ID == Guid.Empty)
        {
          vendor.ID = Guid.NewGuid();
          vendor.InsertDT = DateTime.Now;
          collection?.Insert(vendor);
        }

        else if (collection?.FindById(vendor.ID) == null)
        {
          vendor.InsertDT = DateTime.Now;
          collection?.Insert(vendor);
        }

        else
        {
          vendor.UpdateDT = DateTime.Now;
          collection?.Update(vendor);
        }
        return true;
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// Returns the collection's own result, which is false when no document had the ID; a missing
    /// collection or an exception also gives false.
    /// </summary>
    public bool DeleteVendor(Guid id)
    {
      try
      {
        ILiteCollection<VendorPoco> collection = GetCollection();
        if (collection != null)
        {
          return collection.Delete(id);
        }
        return false;
      }
      catch
      {
        return false;
      }
    }

    #region Public Counters

    /// <summary>
    /// Static, so it counts from the database without needing a loaded list.
    /// </summary>
    public static int GetSubscribedCount()
    {
      try
      {
        ILiteCollection<VendorPoco> collection = GetCollection();
        // Counts vendors with a CustomerID, as TVendorRec.LoadFromPoco reads subscribed. A missing
        // collection gives 0.
        return collection?.Count(vendor => !string.IsNullOrEmpty(vendor.CustomerID)) ?? 0;
      }
      catch
      {
        return 0;
      }
    }

    /// <summary>
    /// Returns the latest InsertDT across stored vendors, or Framework.MinDateTime when no
    /// collection is open, the result is null, or the query throws.
    /// </summary>
    public DateTime GetMaxInsertDate()
    {
      try
      {
        ILiteCollection<VendorPoco> collection = GetCollection();
        return collection?.Max(vendor => vendor.InsertDT) ?? Framework.MinDateTime;
      }
      catch
      {
        return Framework.MinDateTime;
      }
    }

    /// <summary>
    /// Follows the same rules as GetMaxInsertDate, applied to UpdateDT.
    /// </summary>
    public DateTime GetMaxUpdateDate()
    {
      try
      {
        ILiteCollection<VendorPoco> collection = GetCollection();
        return collection?.Max(vendor => vendor.UpdateDT) ?? Framework.MinDateTime;
      }
      catch
      {
        return Framework.MinDateTime;
      }
    }

    #endregion Public Counters

    #endregion Public Vendor Methods

    #region Public Vendor CRUD methods

    /// <summary>
    /// Builds a record with the identity and subscription fields and appends it to the in-memory
    /// list. Nothing is written to the database, and the record is not placed in sort order.
    /// </summary>
    public TVendorRec AddCompany(Guid businessSpaceID, string companyName, string notes, MasterType subscriptionLevel,
      string shortName, string prefix, decimal discountAmt, bool isPercentDiscount, bool applyDiscountToCost, 
      decimal shippingFee, bool isPercentShipping, bool applyShippingToCost, decimal taxRate, bool applyTaxToCost)
    {
      TVendorRec rec = new TVendorRec();
      rec.BusinessSpaceID = businessSpaceID;
      rec.CompanyName = companyName;
      rec.Notes = notes;
      rec.SubscriptionLevel = subscriptionLevel;
      rec.ShortName = shortName;
      rec.Prefix = prefix;

      Add(rec);
      return rec;
    }
    
    /// <summary>
    /// Searches the loaded list in order and returns null when no record has this ID.
    /// </summary>
    public TVendorRec GetRecord(Guid vendorID)
    {
      return Find(x => x.ID == vendorID);
    }
    
    #endregion Public Vendor CRUD methods
    

  }
}
