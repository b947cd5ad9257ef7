/*
 * Holds a store's contact and address fields plus its StoreSettings, and persists the fields as
 * XML in a LiteDB collection named Store. LoadStore reads the stored row by id and copies its XML
 * into the fields, then loads the settings for that id; SaveStore writes the row and optionally
 * the settings. Rows are StorePoco objects whose Xml column holds the StoreInfo fragment produced
 * by the XML property. Only the nine text fields travel through XML; the two flags and the
 * settings are not part of it.
 */
namespace Torriro.Common.Business
{
	using System;
	using LiteDB;   
	using System.Text;
	using System.Xml;
	using Torriro.Common.Core;
	using static Torriro.Common.Core.Types;

	
	//  Record of store settings 
	public class TStoreRec : TRMSBaseRec
    {
		//  Private Variables Declaration
		private string storeName = string.Empty;
		private string storeNumber = string.Empty;
		private string phoneNumber = string.Empty;
		private string emailAddress = string.Empty;
		private string storeAddr1 = string.Empty;
		private string storeAddr2 = string.Empty;
		private string storeCity = string.Empty;
		private string storeState = string.Empty;
		private string storeZip = string.Empty;
		private bool markNewDiscontinuedAsUnavailable =  true;
		/// <summary>
		/// Created eagerly, so LoadSettings calls into it with no null check; SaveSettings still
		/// checks because the property setter can replace it with null.
		/// </summary>
		private StoreSettings settings = new StoreSettings();
		private bool reloadProductsOnUpdate = false;


		public string StoreName {
			get { return storeName; }
			set { storeName = value; } }

		public string StoreNumber {
			get { return storeNumber; }
			set { storeNumber = value; } }

		public string PhoneNumber {
			get { return phoneNumber; }
			set { phoneNumber = value; } }

		public string EmailAddress {
			get { return emailAddress; }
			set { emailAddress = value; } }

		public string StoreAddr1 {
			get { return storeAddr1; }
			set { storeAddr1 = value; } }

		public string StoreAddr2 {
			get { return storeAddr2; }
			set { storeAddr2 = value; } }

		public string StoreCity {
			get { return storeCity; }
			set { storeCity = value; } }

		public string StoreState {
			get { return storeState; }
			set { storeState = value; } }

		public string StoreZip {
			get { return storeZip; }
			set { storeZip = value; } }

		public string StoreAddress {
			// Joins parts with single spaces and puts a comma only after a non-empty city, e.g.
			// '12 Main', '', 'Springfield', 'IL', '62701' gives '12 Main  Springfield, IL 62701',
			// with a double space from the empty second line.
			get{ return (storeAddr1 + " " + storeAddr2 + " " + storeCity + (string.IsNullOrEmpty(storeCity)?" ":", ") + storeState + " " + storeZip);
			} }

		public string StoreCityStateZip {
			get{ return (storeCity + (string.IsNullOrEmpty(storeCity)?" ":", ") + storeState + " " + storeZip);
			} }

		public bool MarkNewDiscontinuedAsUnavailable {
			get { return markNewDiscontinuedAsUnavailable; }
			set { markNewDiscontinuedAsUnavailable = value; } }
 
		public bool ReloadProductsOnUpdate
		{
			get { return reloadProductsOnUpdate; }
			set { reloadProductsOnUpdate = value; }
		}


		public StoreSettings Settings {
			get { return settings; }
			set { settings = value; } }

		//  Output record as XML
		public string XML
		{
			get
			{
				StringBuilder result = new StringBuilder("");

				// No indentation and no XML declaration, so the result is a bare StoreInfo
				// fragment that the setter's LoadXml accepts.
				XmlWriterSettings xmlSettings = new XmlWriterSettings();
				xmlSettings.Indent = false;
				xmlSettings.OmitXmlDeclaration = true;

				using (XmlWriter xmlWriter = XmlWriter.Create(result, xmlSettings))
				{
					xmlWriter.WriteStartElement("StoreInfo");
					xmlWriter.WriteElementString("StoreName", storeName);
					xmlWriter.WriteElementString("StoreNumber", storeNumber);
					xmlWriter.WriteElementString("PhoneNumber", phoneNumber);
					xmlWriter.WriteElementString("EmailAddress", emailAddress);
					xmlWriter.WriteElementString("StoreAddr1", storeAddr1);
					xmlWriter.WriteElementString("StoreAddr2", storeAddr2);
					xmlWriter.WriteElementString("StoreCity", storeCity);
					xmlWriter.WriteElementString("StoreState", storeState);
					xmlWriter.WriteElementString("StoreZip", storeZip);
					xmlWriter.WriteEndElement();
				}

				return result.ToString();
			}

			set
			{
				if(string.IsNullOrEmpty(value))
					return;

				// Load our offline XML
				XmlDocument XMLData = new XmlDocument();
				XMLData.LoadXml(value);
				// pull all the records out
				foreach (XmlNode node in XMLData.DocumentElement.ChildNodes)
				{
					string fieldValue = Xml.GetXMLValue(node);
					// Unknown element names are ignored, and a missing element leaves its field as
					// it was, so partial XML does not clear fields.
					switch (node.Name)
					{
						case "StoreName":
							storeName = fieldValue;
							break;
						case "StoreNumber":
							storeNumber = fieldValue;
							break;
						case "PhoneNumber":
							phoneNumber = fieldValue;
							break;
						case "EmailAddress":
							emailAddress = fieldValue;
							break;
						case "StoreAddr1":
							storeAddr1 = fieldValue;
							break;
						case "StoreAddr2":
							storeAddr2 = fieldValue;
							break;
						case "StoreCity":
							storeCity = fieldValue;
							break;
						case "StoreState":
							storeState = fieldValue;
							break;
						case "StoreZip":
							storeZip = fieldValue;
							break;
					}
				}
			}
		}


		internal static ILiteCollection<StorePoco> GetCollection() 
		{
			ILiteCollection<StorePoco> collection;

			try 
			{
				// A null CommonGlobals.DB and any exception while opening the collection both end
				// up as a null result.
				collection = CommonGlobals.DB?.GetCollection<StorePoco>("Store", BsonAutoId.ObjectId);
			} catch {
				collection = null;
			}
			
			return collection;
		}

		// Load from the local and remote as needed
		public void LoadStore(Guid storeID)
		{
			// Order matters: LoadFromLocal sets iD, which LoadSettings checks and then passes to
			// settings.LoadAll.
			LoadFromLocal(storeID);  // This will also load the paths
			LoadSettings();
		}

		// Load an existing StoreInfo with provided id from local storage 
		private void LoadFromLocal(Guid storeID)
		{
			// The id and update time are set before the lookup, so when no row or no database
			// exists, the object still carries the requested id, has no update time and keeps its
			// current fields.
			iD = storeID;
			updateDT = null;

			var col = GetCollection();
			StorePoco data = col?.FindById(storeID);
			if (data != null)
			{
				updateDT = data.UpdateDt;
				XML = data.Xml;
			}
		}

		public void LoadSettings()
		{
			if(!HasValidID)
				return;		

			settings.LoadAll(iD.Value);
		}	

		public void SaveStore(bool saveSettings)
		{
			SaveToLocal();
			if(saveSettings)
				SaveSettings();
		}

		private void SaveToLocal()
		{
			ILiteCollection<StorePoco> col = GetCollection();

			// A record without a valid id gets a fresh Guid here, so the first save also fixes the
			// identity that SaveSettings uses.
			if (!HasValidID)
				iD = Guid.NewGuid();

			StorePoco data = col?.FindById(iD.Value);

			// If no stored row exists for the id, a new one is inserted; otherwise the existing
			// row's XML and timestamp are overwritten.
			if (data == null)
			{
				data = new StorePoco();
				data.Id = iD.Value;
				data.UpdateDt = DateTime.Now;
				data.Xml = XML;
				col.Insert(data); 
				return;
			}

			data.UpdateDt = DateTime.Now;
			data.Xml = XML;
			col.Update(data);

		}

		public void SaveSettings()
		{
			if(settings != null) 
				settings.SaveAll(iD.Value);
		}

		public override string ToString()
		{
			// e.g. number '042' and name 'Downtown' display as '042 : Downtown'.
			return storeNumber + " : " + storeName;
		}
	}

	// Poco class data object to save to localdb
	internal class StorePoco
	{   // Representation on LiteDB

		/// <summary>
		/// Serves as the LiteDB document id that FindById, Insert and Update key on.
		/// </summary>
		public Guid Id { get; set; }
		public string Xml {get; set;}
		public DateTime UpdateDt {get; set;}
	}
}
