using System;
using Torriro.Common.Business;

namespace Torriro.Common.Admin
{
    /// <summary>
    /// Customer cache item.
    /// </summary>
    public class CustomerCacheItem : DBCacheItem
    {
        #region Instance variables
        /// <summary>
        /// Customer name portion of the cache item.
        /// </summary>
        string firstName;

        /// <summary>
        /// Customer lastName portion of the cache item.
        /// </summary>
        string lastName;

        /// <summary>
        /// Phone number portion of the cache item.
        /// </summary>
        string phoneNumber;

        /// <summary>
        /// Is Deleted portion of the cache item.
        /// </summary>
        bool isDeleted;
        #endregion

        #region Public properties
        /// <summary>
        /// Gets or sets the customer name.
        /// </summary>
        /// <value>The name of the customer.</value>
        public string FirstName
        {
            get => firstName;
            set => firstName = value;
        }

        /// <summary>
        /// Gets or sets the customer lastName.
        /// </summary>
        /// <value>The name of the customer.</value>
        public string LastName
        {
            get => lastName;
            set => lastName = value;
        }

        /// <summary>
        /// Gets or sets the phone number.
        /// </summary>
        /// <value>The phone number.</value>
        public string PhoneNumber
        {
            get => phoneNumber;
            set => phoneNumber = value;
        }

        /// <summary>
        /// Gets or sets the deleted flag
        /// </summary>
        /// <value>Is the customer deleted</value>
        public bool IsDeleted
        {
            get => isDeleted;
            set => isDeleted = value;
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="Torriro.Common.Admin.CustomerCacheItem"/> class.
        /// </summary>
        public CustomerCacheItem()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Torriro.Common.Admin.CustomerCacheItem"/> class.
        /// </summary>
        /// <param name="customer">Customer object the create cache item from.</param>
        public CustomerCacheItem(Customer customer)
        {
            // A null customer leaves every field at its default, so ToString returns null and the
            // comparer sees an empty ID.
            if (!(customer is null))
            {
                UpdateFromCustomer(customer);
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current <see cref="Torriro.Common.Admin.CustomerCacheItem"/>.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents the current <see cref="Torriro.Common.Admin.CustomerCacheItem"/>.</returns>
        public override string ToString()
        {
            // With no last name only the first name is shown, avoiding a leading ", ". For "Ann"
            // and "Lee" the result is "Lee, Ann".
            if (string.IsNullOrEmpty(lastName))
            {
                return firstName;
            }
            else
            {
                return lastName + ", " + firstName;
            }
        }

        /// <summary>
        /// Updates the properties of this object using the specified Customer.
        /// </summary>
        /// <param name="customer">Customer the copy the properties from.</param>
        public void UpdateFromCustomer(Customer customer)
        {
            // This null check runs before any field is touched, so a failed call leaves the item
            // unchanged.
            if (customer is null)
            {
                throw new ArgumentNullException(nameof(customer));
            }

            // Without a valid ID the previous base ID is kept, so a reused item can keep an
            // earlier customer's ID while taking the new fields.
            if (customer.HasValidID)
            {
                base.ID = customer.ID.Value;
            }

            // Fields are copied as they stand, so null names or phone numbers stay null here and
            // reach ToString and the comparer.
            firstName = customer.FirstName;
            lastName = customer.LastName;
            phoneNumber = customer.PhoneNumber;
            isDeleted = customer.IsDeleted;
        }
        #endregion
    }
}
