/*
 * Holds one vendor document from the LiteDB "Vendor" collection: the ID used as its lookup key, a
 * name, notes, audit timestamps, the user IDs that made each change, and a CustomerID whose
 * presence the subscribed count treats as a subscription. VendorPocoComparer orders these
 * documents by Name.
 */
using System;
using System.Collections.Generic;

using Torriro.Common.Core;

namespace Torriro.Common.Products
{
  public class VendorPoco
  {
    /// <summary>
    /// Guid.Empty marks a document not yet saved; SaveVendor replaces it with a new Guid.
    /// </summary>
    public Guid              ID       { get; set; }
    public string            Name     { get; set; }
    public string            Notes    { get; set; }
    public string            ShortName { get; set; }
    public string            Prefix    { get; set; }
    public DateTime?         InsertDT { get; set; }
    public DateTime?         UpdateDT { get; set; }        // this is the latest update DT
    public DateTime?         DeleteDT { get; set; }
    public Guid?           InsertByID { get; set; }
    public Guid?           UpdateByID { get; set; }
    public Guid?           DeleteByID { get; set; }
    public string         CustomerID  { get; set; }

    /// <summary>
    /// Strings start empty rather than null, which the lowered Name and CustomerID matches in
    /// TVendorList depend on; the dates and user IDs start unset.
    /// </summary>
    public VendorPoco()
    {
      ID             = Guid.Empty;
      Name           = string.Empty;
      Notes          = string.Empty;
      ShortName      = string.Empty;
      Prefix         = string.Empty;
      InsertDT       = null;
      UpdateDT       = null;
      DeleteDT       = null;
      InsertByID     = null;
      UpdateByID     = null;
      DeleteByID     = null;
      CustomerID     = string.Empty;
    }

    /// <summary>
    /// Main constructor
    /// </summary>
    public VendorPoco(Guid id, string name, string notes, string shortName, string prefix, 
      DateTime? insertDT, DateTime? updateDT, DateTime? deleteDT, 
      Guid? insertByID, Guid? updateByID, Guid? deleteByID, string customerID)
    {
      // Copies every argument as given, nulls included, so none of the empty-string defaults of
      // the parameterless constructor apply here.
      ID = id;
      Name = name;
      Notes = notes;
      ShortName = shortName;
      Prefix = prefix;
      InsertDT = insertDT;
      UpdateDT = updateDT;
      DeleteDT = deleteDT;
      InsertByID = insertByID;
      UpdateByID = updateByID;
      DeleteByID = deleteByID;
      CustomerID = customerID;
    }

    public override string ToString()
    {
      return Name;
    }

  }

  public class VendorPocoComparer : IComparer<VendorPoco>
  {
    /// <summary>
    /// String.Compare is culture-sensitive and places a null Name before any non-null one.
    /// </summary>
    public int Compare(VendorPoco vendor1, VendorPoco vendor2)
    {
      return String.Compare(vendor1.Name, vendor2.Name);
    }
  }


}
