/*
 * Holds a vendor record and converts it to and from VendorPoco. Loading from a poco resets every
 * field through ClearRec and copies the text fields. It then turns the presence of a CustomerID
 * into the Subscribed or Unsubscribed level, without keeping the CustomerID text itself.
 * Converting back reverses this, taking a CustomerID from the current licence identity only for
 * the Subscribed level.
 */
using System;

using Torriro.Common.Business;
using Torriro.Common.Core;

namespace Torriro.Common.Products
{
    public class TVendorRec : TRMSBaseRec
    {
        string companyName;
        string notes;
        MasterType subscriptionLevel;
        string shortName;
        string prefix;

        public TVendorRec()
        {
            ClearRec();
        }

        /// <summary>
        /// Does not chain to the parameterless constructor, but LoadFromPoco calls ClearRec itself,
        /// so fields the poco does not supply, such as businessSpaceID, still start reset. A null
        /// poco throws NullReferenceException.
        /// </summary>
        public TVendorRec(VendorPoco poco)
        {
            LoadFromPoco(poco);
        }

        public string CompanyName
        {
            get { return companyName; }
            set { companyName = value; }
        }

        public string Notes
        {
            get { return notes; }
            set { notes = value; }
        }

        public MasterType SubscriptionLevel
        {
            get { return subscriptionLevel; }
            set { subscriptionLevel = value; }
        }

        /// <summary>
        /// Compares by reference, not by equality. Null and the exact Unsubscribed instance give
        /// false, and any other MasterType, including the Subscribed instance, gives true.
        /// </summary>
        public bool IsSubscribed
        {
            get { return (object)subscriptionLevel != null && (object)subscriptionLevel != (object)Types.SubscriptionLevel.Unsubscribed.instance; }
        }

        public string ShortName
        {
            get { return shortName; }
            set { shortName = value; }
        }

        public string Prefix
        {
            get { return prefix; }
            set { prefix = value; }
        }

        /// <summary>
        /// Runs the base reset first, then clears the vendor fields and the inherited iD and
        /// businessSpaceID, so a cleared record converts to a poco whose ID is Guid.Empty.
        /// </summary>
        public override void ClearRec()
        {
            base.ClearRec();

            this.iD = null;
            this.businessSpaceID = Guid.Empty;
            this.companyName = string.Empty;
            this.notes = string.Empty;
            this.subscriptionLevel = null;
            this.shortName = string.Empty;
            this.prefix = string.Empty;
        }

        private void LoadFromPoco(VendorPoco poco)
        {
            ClearRec();

            iD = poco.ID;
            companyName = poco.Name;

            // For example, a CustomerID of null or "" yields Unsubscribed, while any non-empty
            // text yields Subscribed.
            if (!string.IsNullOrEmpty(poco.CustomerID))
                subscriptionLevel = Types.SubscriptionLevel.Subscribed.instance;
            else
                subscriptionLevel = Types.SubscriptionLevel.Unsubscribed.instance;

            prefix = poco.Prefix;
            shortName = poco.ShortName;
            Notes = poco.Notes;
        }
        
        public VendorPoco ConvertToPoco()
        {
            VendorPoco poco = new VendorPoco();

            poco.ID = iD.HasValue ? iD.Value : Guid.Empty;
            poco.Name = companyName;

            // Only the exact Subscribed instance writes a CustomerID, and that value comes from
            // the current licence, not from the one originally loaded (empty without a licence
            // identity). Any other level writes an empty string, so IsSubscribed and this test can
            // differ for other levels.
            if ((object)subscriptionLevel == (object)Types.SubscriptionLevel.Subscribed.instance)
            {
                LicenseIdentity id = TWizLicense.ReadLicenseIndentity(true);
                poco.CustomerID = id?.CustomerID ?? string.Empty;
            }
            else
            {
                poco.CustomerID = string.Empty;
            }

            poco.Prefix = prefix;
            poco.ShortName = shortName;
            poco.Notes = notes;

            return poco;
        }

        public bool Load(Guid companyID)
        {
            ClearRec();

            return true;
        }

        public bool Save()
        {
            return true;
        }

        public bool Delete()
        {
            return true;
        }

        public override string ToString()
        {
            return companyName;
        }

        public static bool IsVendorNameUnique(Guid? vendorID, string vendorName)
        {
            return true;
        }
    }
}
