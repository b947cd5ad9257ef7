/*
 * Provides the base record for LiteDB-stored data: nullable ID and business space, insert, update
 * and delete timestamps, and the ID of the inserting user, with the computed flags marked
 * BsonIgnore so they are not persisted. DBCache is a list of ID and timestamp entries with linear
 * lookups by ID. ContentDRM holds content ownership details and reads and writes them as XML,
 * including a second import layout.
 */
using System;
using System.Xml;
using System.Diagnostics;
using LiteDB;

using Torriro.Common.Core;

namespace Torriro.Common.Business
{
	[DebuggerDisplay("ID: {ID}")]
	public class TRMSBaseRec
	{

		protected Guid? iD;
		public virtual Guid? ID
		{
			get { return iD; }
			set { iD = value; }
		}

		protected Guid? businessSpaceID;
		public virtual Guid? BusinessSpaceID
		{
			get { return businessSpaceID; }
			set { businessSpaceID = value; }
		}

		[BsonIgnore]  // don't write this to the database
		public bool HasValidID
		{
			// A null ID is neither valid nor empty; only Guid.Empty counts as empty.
			get { return ((iD.HasValue && iD.Value != Guid.Empty)); }
		}

		[BsonIgnore]  // don't write this to the database
		public bool HasEmptyID
		{
			get { return ((iD.HasValue) && (iD.Value == Guid.Empty)); }
		}

		protected DateTime? insertDT;
		public DateTime? InsertDT
		{
			get
			{
				return (insertDT);
			}
			set
			{
				insertDT = value;
			}
		}

		[BsonIgnore]  // don't write this to the database
		public bool IsInserted
		{
			get
			{
				// A timestamp equal to Framework.MinDateTime, or null, counts as not inserted; the
				// same rule holds for the update and delete flags below.
				if (insertDT != null) return insertDT > Framework.MinDateTime;
				return false;
			}
		}

		protected DateTime? updateDT;
		public DateTime? UpdateDT
		{
			get { return (updateDT); }
			set { updateDT = value; }
		}

		[BsonIgnore]  // don't write this to the database
		public bool IsUpdated
		{
			get
			{
				if (updateDT != null) return updateDT > Framework.MinDateTime;
				return (false);
			}
		}

		protected DateTime? deleteDT;
		public DateTime? DeleteDT
		{
			get { return (deleteDT); }
			set { deleteDT = value; }
		}

		[BsonIgnore]  // don't write this to the database
		public bool IsDeleted
		{
			get
			{
				if (deleteDT != null) return deleteDT > Framework.MinDateTime;
				return (false);
			}
		}

		protected Guid? insertByID;
		public virtual Guid? InsertByID
		{
			get { return (insertByID); }
			set { insertByID = value; }
		}

		[BsonIgnore]  // don't write this to the database
		public DateTime? LastUpdateDT
		{
			get
			{
				if (updateDT.HasValue) return new DateTime?(updateDT.Value);
				if (insertDT.HasValue) return new DateTime?(insertDT.Value);
				return (null);
			}
		}

		[BsonIgnore]  // don't write this to the database
		public bool IsInsertedBy
		{
			get
			{
				if (insertByID != null) return insertByID != Guid.Empty;
				return (false);
			}
		}

		/// <summary>
		/// BusinessSpaceID is not cleared here, so a record keeps its business space across a
		/// ClearRec.
		/// </summary>
		public virtual void ClearRec()
		{
			iD = null;
			insertDT = null;
			updateDT = null;
			deleteDT = null;
			insertByID = null;
		}

		/// <summary>
		/// The base version returns an empty string; SetXML below ignores its input.
		/// </summary>
		public virtual string GetXML()
		{
			return (string.Empty);
		}

		public virtual void SetXML(string xml)
		{

		}

		// *** OVERRIDE WHEN HAS UOM
		protected virtual void ConvertToCurrentUOM(MasterType recordUOM)
		{

		}


	}
	public class DBCacheItem
	{
		private Guid id;
		private DateTime? insertDT = null;
		private DateTime? updateDT = null;
		public Guid ID
		{
			get
			{
				return (id);
			}
			set
			{
				id = value;
			}
		}

		public DateTime? InsertDT
		{
			get 
			{
				return (insertDT);
			}
			set
			{
				insertDT = value;
			}
		}

		public DateTime? UpdateDT
		{
			get
			{
				return (updateDT);
			}
			set
			{
				updateDT = value;
			}
		}
	}
	/// <summary>
	/// Lookups scan the list from the start and return the first entry whose ID matches.
	/// </summary>
	public class DBCache : System.Collections.Generic.List<DBCacheItem>
	{
		/// <summary>
		/// A null ID returns null without scanning; GetRecordIndex returns -1 in the same case.
		/// </summary>
		public DBCacheItem GetRecord(Guid? id)
		{
			if (id == null) return (null);
			foreach(var i in this)
			{
				if (id == i.ID) return i;
			}
			return null;
		}

		public int GetRecordIndex(Guid? id)
		{
			if (id == null) return (-1);
			for (int i = 0; i < this.Count; i++)
			{
				if (id == this[i].ID) return i;
			}
			return -1;
		}

		/// <summary>
		/// Removes only the first matching entry. The break is required, because continuing a
		/// foreach after changing the list would throw InvalidOperationException.
		/// </summary>
		public void RemoveCacheItem(Guid cacheItemID)
		{
			foreach (DBCacheItem dbci in this)
			{
				if (dbci.ID == cacheItemID)
				{
					this.Remove(dbci);
					break;
				}
			}
		}

		/// <summary>
		/// Shallow copy: the new list holds the same DBCacheItem instances, so changing an item
		/// through either list changes both.
		/// </summary>
		public DBCache Clone()
		{
			DBCache c = new DBCache();
			foreach (DBCacheItem i in this)
				c.Add(i);
			return (c);
		}

	}

	public class ContentDRM
	{

		private Guid contentID;
		private string createdBy;
		private DateTime? createdOn;
		private Guid? packageID;
		private int packageNum;


		public Guid ContentID
		{
			get
			{
				return (contentID);
			}
			set
			{
				contentID = value;
			}
		}

		public string CreatedBy
		{
			get
			{
				return (createdBy);
			}
			set
			{
				createdBy = value;
			}
		}

		public DateTime? CreatedOn
		{
			get
			{
				return (createdOn);
			}
			set
			{
				createdOn = value;
			}
		}

		public Guid? PackageID
		{
			get
			{
				return (packageID);
			}
			set
			{
				packageID = value;
			}
		}

		public int PackageNum
		{
			get
			{
				return (packageNum);
			}
			set
			{
				packageNum = value;
			}
		}

		internal void Reset()
		{
			contentID = Guid.Empty;
			createdBy = String.Empty;
			createdOn = null;
			packageID = null;
		}


		/// <summary>
		/// CreatedOn is converted to UTC and written in RFC 1123 format ("r"); CreatedOn and
		/// PackageID are left out when null.
		/// </summary>
		internal void WriteXML(XmlWriter writer)
		{

			if (writer == null)
				throw new ArgumentNullException("writer");

			writer.WriteStartElement("DRM");
			writer.WriteElementString("CreatedBy", createdBy);
			if (createdOn != null)
				writer.WriteElementString("CreatedOn", ((DateTime)createdOn).ToUniversalTime().ToString("r"));
			writer.WriteElementString("ID", contentID.ToString());
			if (packageID != null) writer.WriteElementString("PackageID", packageID.ToString());
			writer.WriteElementString("PackageNum", packageNum.ToString());

			writer.WriteEndElement();

		}

		/// <summary>
		/// Unknown elements are ignored, and fields missing from the node keep their current
		/// values.
		/// </summary>
		internal void ReadXML(XmlNode node)
		{

			if (node == null)
				throw new ArgumentNullException("node");

			foreach (XmlNode child in node.ChildNodes)
			{
				switch (child.Name)
				{

					case "CreatedBy":
						createdBy = child.InnerText;
						break;
					case "CreatedOn":
						createdOn = Framework.ToDateTime(child.InnerXml);
						break;
					case "GUID":  // changed from GUID to ID
					case "ID":
						contentID = Framework.ToGuid(child.InnerXml);
						break;
					case "PackageID":
						packageID = Framework.ToGuid(child.InnerXml);
						break;
					case "PackageNum":
						packageNum = Framework.ToInt(child.InnerXml);
						break;

				}
			}
		}

		public void ImportMatDesignerDRM(XmlNode node)
		{
			if (node == null) throw new ArgumentNullException("node");

			XmlNode x;
			foreach (XmlNode child in node.ChildNodes)
			{
				switch (child.Name)
				{
					case "CreatedBy":
						x = child.SelectSingleNode("Copyright");
						if (x == null) break;
						createdBy = x.InnerXml;
						break;
					case "CreatedOn":
						createdOn = Framework.ToDateTime(child.InnerXml);
						break;
					case "GUID":
						contentID = Framework.ToGuid(child.InnerXml);
						break;
					case "ContentID":
						packageNum = Framework.ToInt(child.InnerXml);
						break;
				}
			}

		}

	}

}
