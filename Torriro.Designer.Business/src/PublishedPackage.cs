/*
 * Holds one content package's listing as a flat set of settable properties. The parameterless
 * constructor leaves every property at its default, so the properties can be filled one by one by
 * name. The full constructor sets them all at once.
 */
using System;

namespace Torriro.Designer.Business
{
    /// <summary>
    /// A content package as the content server publishes it (customerpackages lists these as JSON
    /// objects with the property names below), or a locally installed one that the server does
    /// not list.
    /// </summary>
    public class PublishedPackage
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string ShortDescription { get; set; }
        public string LongDescription { get; set; }
        /// <summary>
        /// An integer version, so two package versions can be compared numerically.
        /// </summary>
        public int Version { get; set; }
        public int LicenseId { get; set; }
        public string Tags { get; set; }
        public string PartNumber { get; set; }
        public string ToolTypes { get; set; }
        public string LocaleCode { get; set; }
        public string SvnLink { get; set; }
        /// <summary>
        /// The price is kept as a float exactly as it is given; nothing here checks or rounds it.
        /// </summary>
        public float Price { get; set; }
        public string CutTypes { get; set; }
        public string ContentLayout { get; set; }
        public string ImageUrl { get; set; }
        public Guid PackageTypeId { get; set; }
        /// <summary>
        /// The three dates are nullable, so a listing may leave any of them unset.
        /// </summary>
        public DateTime? InsertDT { get; set; }
        public DateTime? UpdateDT { get; set; }
        public DateTime? PublishedDate { get; set; }
        public string FrameshopVersion { get; set; }
        public string FileUrl { get; set; }
        public bool PublishToStore { get; set; }
        /// <summary>
        /// Set from outside; nothing in this class works out whether the package is on disk.
        /// </summary>
        public bool Installed { get; set; }

        /// <summary>
        /// Starts with null strings, zero numbers, Guid.Empty IDs, null dates and both flags false.
        /// </summary>
        public PublishedPackage()
        {
        }

        /// <summary>
        /// Takes one argument for each property, in the same order as the properties are declared,
        /// and copies each argument unchanged into its property, nulls included. Keep both lists in
        /// step when a property is added or reordered, because positional callers would otherwise
        /// fill the wrong property without any error.
        /// </summary>
        public PublishedPackage(Guid id, string name, string shortDescription, string longDescription, int version, int licenseId,
            string tags, string partNumber, string toolTypes, string localeCode, string svnLink, float price, string cutTypes,
            string contentLayout, string imageUrl, Guid packageTypeId, DateTime? insertDT, DateTime? updateDT, DateTime? publishedDate,
            string frameshopVersion, string fileUrl, bool publishToStore, bool installed)
        {
            Id = id;
            Name = name;
            ShortDescription = shortDescription;
            LongDescription = longDescription;
            Version = version;
            LicenseId = licenseId;
            Tags = tags;
            PartNumber = partNumber;
            ToolTypes = toolTypes;
            LocaleCode = localeCode;
            SvnLink = svnLink;
            Price = price;
            CutTypes = cutTypes;
            ContentLayout = contentLayout;
            ImageUrl = imageUrl;
            PackageTypeId = packageTypeId;
            InsertDT = insertDT;
            UpdateDT = updateDT;
            PublishedDate = publishedDate;
            FrameshopVersion = frameshopVersion;
            FileUrl = fileUrl;
            PublishToStore = publishToStore;
            Installed = installed;
        }
    }
}
