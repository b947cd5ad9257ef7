/*
 * Defines a customer record stored in the LiteDB collection "Customers" of CommonGlobals.DB. Load,
 * Save and Delete each fetch that collection and return null or false when the database is
 * unavailable. CustomerList fills itself with every stored customer.
 */
using System;
using LiteDB;
using System.Reflection;

using Torriro.Common.Core;

namespace Torriro.Common.Business
{
	public class Customer : TRMSBaseRec
	{
		private static readonly Logger logger = new Logger(MethodBase.GetCurrentMethod().DeclaringType);

		public Customer()
		{
			ClearRec();
		}

		private string firstName;
		public string FirstName { get { return (firstName); } set { firstName = value; } }

		private string middleName;
		public string MiddleName { get { return (middleName); } set { middleName = value; } }

		private string lastName;
		public string LastName { get { return (lastName); } set { lastName = value; } }

		/// <summary>
		/// For example, "Ann" and "Lee" give "Ann Lee", and an empty last name gives "Ann". The
		/// middle name and title are never included.
		/// </summary>
		public string Name
		{
			get
			{
				if (string.IsNullOrEmpty(lastName)) return (firstName);
				return (firstName + " " + lastName);
			}
		}

		private string title;
		public string Title { get { return (title); } set { title = value; } }

		private string notes;
		public string Notes { get { return (notes); } set { notes = value; } }

		private string companyName;
		public string CompanyName { get { return (companyName); } set { companyName = value; } }

		private bool acceptsEmail;
		public bool AcceptsEmail { get { return (acceptsEmail); } set { acceptsEmail = value; } }

		private string phoneNumber;
		public string PhoneNumber { get { return (phoneNumber); } set { phoneNumber = value; } }

		private string address1;
		public string Address1 { get { return (address1); } set { address1 = value; } }

		private string address2;
		public string Address2 { get { return (address2); } set { address2 = value; } }

		private string city;
		public string City { get { return (city); } set { city = value; } }

		private string state;
		public string State { get { return (state); } set { state = value; } }

		private string zip;
		public string Zip { get { return (zip); } set { zip = value; } }

		private string emailAddress;
		public string EmailAddress { get { return (emailAddress); } set { emailAddress = value; } }



		/// <summary>
		/// Resets the base identity and timestamps, then sets every text field to an empty string
		/// rather than null.
		/// </summary>
		public override void ClearRec()
		{
			base.ClearRec();
			firstName = string.Empty;
			middleName = string.Empty;
			lastName = string.Empty;
			title = string.Empty;
			notes = string.Empty;
			companyName = string.Empty;
			acceptsEmail = false;
			phoneNumber = string.Empty;
			emailAddress = string.Empty;
			address1 = string.Empty;
			address2 = string.Empty;
			city = string.Empty;
			state = string.Empty;
			zip = string.Empty;
		}

		/// <summary>
		/// Returns null both when no database is open and when GetCollection throws, so callers
		/// only need to check for null.
		/// </summary>
		internal static ILiteCollection<Customer> GetCollection()
		{
			try
			{
				var x = CommonGlobals.DB?.GetCollection<Customer>("Customers", BsonAutoId.ObjectId);
				if (x == null) return null;
				return (x);
			}
			catch { return (null); }
		}

		public static Customer Load(Guid customerID)
		{
			var coll = Customer.GetCollection();
			if (coll == null) return null;
			// FindOne returns null when no record has this ID.
			return (coll.FindOne(x => x.ID == customerID));
		}

		/// <summary>
		/// Fills BusinessSpaceID from the current business space if it is unset. A record whose ID
		/// already exists in the collection is updated with a new UpdateDT; otherwise it is
		/// inserted with a new InsertDT, after a fresh GUID is assigned if the ID is null or
		/// Guid.Empty. Any exception is logged and reported as false.
		/// </summary>
		public bool Save()
		{
			logger.Debug("Save");
			try
			{
				if (!businessSpaceID.HasValue) businessSpaceID = CommonGlobals.CurrentBusinessSpaceID;
				ILiteCollection<Customer> coll = Customer.GetCollection();
				if (coll == null) return (false);
				// A record with a valid ID that is not found in the collection is inserted under
				// that same ID.
				if ((HasValidID) && (coll != null) && (coll.FindById(iD) != null))
				{
					updateDT = DateTime.Now;
					coll?.Update(this);
				}
				else
				{
					if (!HasValidID) iD = Guid.NewGuid();
					InsertDT = DateTime.Now;
					coll?.Insert(this);
				}
			}
			catch (Exception e)
			{
				EventLogger.LogException(e);
				return (false);
			}
			return (true);
		}

		public bool Delete()
		{
			var coll = Customer.GetCollection();
			if (coll == null) return (false);
			// LiteDB's Delete returns false when no record has this ID.
			return (coll.Delete(this.ID));
		}

		public override string ToString()
		{
			return base.ToString();
		}

	}

	public class CustomerList : System.Collections.Generic.List<Customer>
	{
		/// <summary>
		/// The list is emptied first, so it ends up empty when no database is open.
		/// </summary>
		public void LoadCustomers()
		{
			var col = CommonGlobals.DB?.GetCollection<Customer>("Customers", BsonAutoId.ObjectId);
			this.Clear();
			if (col != null) this.AddRange(col.FindAll());
		}
	}


}
