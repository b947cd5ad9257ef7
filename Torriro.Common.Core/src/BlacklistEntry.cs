using System;

namespace Torriro.Common.Core
{
    /// <summary>
    /// This class is used to return a value when checking if customer ID is blacklist
    /// </summary>
    public class BlacklistEntry
    {
        /// <summary>
        /// The ID of the blocked customer ID
        /// </summary>
        public string CustomerID
        {
            // Values are stored exactly as passed to the constructor, and the public setters let
            // them change afterwards.
            get;
            set;
        }
        /// <summary>
        /// The reason behind inserting this customer ID to blacklist
        /// </summary>
        public string Reason
        {
            get;
            set;
        }
        /// <summary>
        /// The creation date of this insertion
        /// </summary>
        public DateTime? CreateDate
        {
            // Nullable, so an entry can carry no creation date at all; readers must handle null.
            get;
            set;
        }
        /// <summary>
        /// Username of performer
        /// </summary>
        public string UserName
        {
            get;
            set;
        }

        /// <summary>
        /// Constructor that fills in values for the blacklist entry
        /// </summary>
        public BlacklistEntry(string customerID, string reason, DateTime? createDate, string userName)
        {
            // No null or empty checks are made here.
            CustomerID = customerID;
            Reason = reason;
            CreateDate = createDate;
            UserName = userName;
        }
    }
}
