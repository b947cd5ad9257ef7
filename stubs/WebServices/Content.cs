// Stand-in content server: each folder under data/packages is one content package (its
// MANIFEST.XML and files). customerpackages lists them from their manifests; packages/NAME.wizpkg
// serves a folder zipped, in the form the program's Package class reads.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Xml;

namespace Torriro.Stubs.WebServices
{
    /// <summary>
    /// Lists, as JSON, the package folders that hold a manifest, and answers a NAME.wizpkg request
    /// by zipping that folder anew each time, with entries named by their paths relative to it.
    /// </summary>
    public static class Content
    {
        private const string ManifestFileName = "MANIFEST.XML";

        public static bool Handles(string command)
        {
            return command == "customerpackages" || command == "packages";
        }

        public static void Handle(HttpListenerContext context, string command, string[] args)
        {
            string folder = Path.Combine(Program.DataFolder, "packages");
            string[] packageFolders = Directory.Exists(folder) ? Directory.GetDirectories(folder) : new string[0];

            if (command == "customerpackages")
            {
                string baseUrl = "http://" + context.Request.Url.Authority + "/packages/";
                Program.ReplyJson(context, packageFolders.Where(f => File.Exists(Path.Combine(f, ManifestFileName)))
                    .Select(f => Listing(f, baseUrl)).ToList());
                return;
            }

            string name = args.Length == 1 ? Path.GetFileNameWithoutExtension(args[0]) : string.Empty;
            string packageFolder = packageFolders.FirstOrDefault(f => string.Equals(Path.GetFileName(f), name, StringComparison.OrdinalIgnoreCase));
            if (packageFolder == null || Path.GetExtension(args[0]).ToLowerInvariant() != ".wizpkg")
            {
                Program.Reply(context, 404, "text/plain", "no such package");
                return;
            }
            Program.Reply(context, 200, "application/octet-stream", Zip(packageFolder));
        }

        private static Dictionary<string, object> Listing(string packageFolder, string baseUrl)
        {
            var manifest = new XmlDocument();
            manifest.Load(Path.Combine(packageFolder, ManifestFileName));
            string Meta(string element) => manifest.SelectSingleNode("/Manifest/MetaData/" + element)?.InnerText;
            string Property(string key) => manifest.SelectSingleNode("/Manifest/Items/Property[@Key='" + key + "']/Value")?.InnerText;

            string version = Meta("Version"), published = Meta("PublishedDate"), licenseId = Property("PROP_LicenseID");
            return new Dictionary<string, object>
            {
                { "Id", Meta("ID") },
                { "Name", Meta("PackageName") },
                { "PackageTypeId", Meta("PackageType") },
                { "Version", string.IsNullOrEmpty(version) ? 0 : (int)float.Parse(version, CultureInfo.InvariantCulture) },
                { "LicenseId", string.IsNullOrEmpty(licenseId) ? 0 : int.Parse(licenseId) },
                { "PublishedDate", string.IsNullOrEmpty(published) ? (DateTime?)null : Program.ParseDate(published) },
                { "FrameshopVersion", Property("PROP_FrameshopVersion") },
                { "FileUrl", baseUrl + Uri.EscapeDataString(Path.GetFileName(packageFolder)) + ".wizpkg" },
            };
        }

        private static byte[] Zip(string packageFolder)
        {
            using (var stream = new MemoryStream())
            {
                using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
                {
                    foreach (string file in Directory.GetFiles(packageFolder, "*", SearchOption.AllDirectories))
                    {
                        string entryName = file.Substring(packageFolder.Length + 1).Replace(Path.DirectorySeparatorChar, '/');
                        using (Stream entry = zip.CreateEntry(entryName).Open())
                        using (Stream source = File.OpenRead(file))
                            source.CopyTo(entry);
                    }
                }
                return stream.ToArray();
            }
        }
    }
}
