// PackagePoco: the record of an installed .wizpkg package in the local database's "Package"
// collection.
namespace Torriro.Common.Business
{
	using System;

	public class PackagePoco
	{
		public Guid ID { get; set; }
		public string Name { get; set; }
		public Guid PackageTypeID { get; set; }
		public int LicenseId { get; set; }
		public int Version { get; set; }
		public DateTime PublishedDate { get; set; }
		public bool InstallComplete { get; set; }
		public DateTime? InsertDT { get; set; }
		public DateTime? UpdateDT { get; set; }

		public PackagePoco()
		{
			Name = string.Empty;
		}

		/// <summary>
		/// Fills this record from the stored one with this ID; false when none is stored.
		/// </summary>
		public bool Load(Guid id)
		{
			PackagePoco stored = CommonGlobals.DB?.GetCollection<PackagePoco>("Package").FindById(id);
			if (stored == null)
				return false;

			ID = stored.ID;
			Name = stored.Name;
			PackageTypeID = stored.PackageTypeID;
			LicenseId = stored.LicenseId;
			Version = stored.Version;
			PublishedDate = stored.PublishedDate;
			InstallComplete = stored.InstallComplete;
			InsertDT = stored.InsertDT;
			UpdateDT = stored.UpdateDT;
			return true;
		}
	}
}
