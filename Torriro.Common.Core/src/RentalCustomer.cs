namespace Torriro.Common.Core
{
    /// <summary>
    /// This class is used to return information about a rental customer.
    /// </summary>
    public class RentalCustomer
    {
        /// <summary>
        /// The customer ID of the company
        /// </summary>
        public string CustomerID
        {
            get;
            set;
        }
        /// <summary>
        /// The system ID of the company
        /// </summary>
        public string SystemID
        {
            get;
            set;
        }
        /// <summary>
        /// The program for this company
        /// </summary>
        public string Program
        {
            get;
            set;
        }

        /// <summary>
        /// The constructor for the instance of RentalCustomer
        /// </summary>
        public RentalCustomer(string customerID, string systemID, string program)
        {
            // All three values are stored as passed, with no null or empty checks. The public
            // setters let them change after construction.
            CustomerID = customerID;
            SystemID = systemID;
            Program = program;
        }
    }
}
