using System;

namespace Torriro.Common.Core
{
    /// <summary>
    /// Stores the required info about a registration change on the registration server
    /// </summary>
    public class RegChange
    {
        /// <summary>
        /// The registration code
        /// </summary>
        public string RegistrationCode
        {
            get;
            set;
        }
        /// <summary>
        /// The old customer ID
        /// </summary>
        public string OldCustomerID
        {
            get;
            set;
        }
        /// <summary>
        /// The new customer id
        /// </summary>
        public string NewCustomerID
        {
            get;
            set;
        }
        /// <summary>
        /// The change date
        /// </summary>
        public DateTime? ChangeDate
        {
            // Nullable, so a change may be recorded without a date.
            get;
            set;
        }
        /// <summary>
        /// The username of the creator
        /// </summary>
        public string Creator
        {
            get;
            set;
        }

        /// <summary>
        /// Records one registration code going from the old customer ID to the new one. Every value
        /// is kept as passed; nothing checks that the two customer IDs differ.
        /// </summary>
        public RegChange(string registrationCode, string oldCustomerID, string newCustomerID, DateTime? changeDate, string creator)
        {
            RegistrationCode = registrationCode;
            OldCustomerID = oldCustomerID;
            NewCustomerID = newCustomerID;
            ChangeDate = changeDate;
            Creator = creator;
        }
    }
}
