using System;
using System.Collections.Generic;
using System.IO;
using Torriro.Common.Business;
using Torriro.Common.Core;

namespace Torriro.Designer.Business
{
    /// <summary>
    /// An installed package as the local database's "Package" collection holds it (PackagePoco);
    /// it was installed when its record was last written.
    /// </summary>
    public class TPackageRec : TRMSBaseRec
    {
        public string Name { get; set; }
        public Guid PackageTypeID { get; set; }
        public int LicenseId { get; set; }
        public int Version { get; set; }
        public DateTime PublishedDate { get; set; }
        public bool InstallComplete { get; set; }

        public DateTime? InstalledDate
        {
            get { return UpdateDT ?? InsertDT; }
        }

        /// <summary>
        /// The package file under the data folder's Packages folder.
        /// </summary>
        public string FileName
        {
            get { return Localization.GetWizPath() + Path.DirectorySeparatorChar + "Packages" + Path.DirectorySeparatorChar + Name + ".wizpkg"; }
        }

        public bool Delete()
        {
            return CommonGlobals.DB != null && ID.HasValue && CommonGlobals.DB.GetCollection<PackagePoco>("Package").Delete(ID.Value);
        }
    }

    public class TPackageList : List<TPackageRec>
    {
        public void LoadAll()
        {
            Clear();
            if (CommonGlobals.DB == null)
                return;

            foreach (PackagePoco poco in CommonGlobals.DB.GetCollection<PackagePoco>("Package").FindAll())
            {
                Add(new TPackageRec
                {
                    ID = poco.ID,
                    Name = poco.Name,
                    PackageTypeID = poco.PackageTypeID,
                    LicenseId = poco.LicenseId,
                    Version = poco.Version,
                    PublishedDate = poco.PublishedDate,
                    InstallComplete = poco.InstallComplete,
                    InsertDT = poco.InsertDT,
                    UpdateDT = poco.UpdateDT
                });
            }
        }

        /// <summary>
        /// Drops the records whose package file is gone.
        /// </summary>
        public void RemoveMissing()
        {
            RemoveAll(package => !File.Exists(package.FileName));
        }
    }
}
