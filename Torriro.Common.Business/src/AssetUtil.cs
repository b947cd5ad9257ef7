/*
 * Maps asset files and records to asset types and reads and decrypts their content.
 * GetDecryptedAssetData loads raw text from a package or from disk, and DecodeData picks a key by
 * asset type and decrypts it. GetAssetLicense parses the decrypted XML for DRM data and falls back
 * to the owning package's header license; IsMissingLicense builds on that result. The remaining
 * helpers map type GUIDs to image types or localized names, test type groups and clean file names.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Torriro.Common.Core;
using static Torriro.Common.Core.Types;
using static Torriro.Common.Core.Types.Image;
using static Torriro.Common.Core.Types.Image.Content;
using static Torriro.Common.Core.Types.Project;
using Types = Torriro.Common.Core.Types;
using CutContent = Torriro.Common.Core.Types.CutContent;
using FinalRender = Torriro.Common.Core.Types.Image.DesignProject.FinalRender;
namespace Torriro.Common.Business
{
    public class AssetUtil
    {
		/// <summary>
		/// Keys are lowercase extensions with the leading dot, the form that
		/// Path.GetExtension(...).ToLower() produces in GetDecryptedAssetData. Several extensions
		/// share one type: ".wcx", ".wca" and ".mwa" all map to CutArt.
		/// </summary>
		public static Dictionary<string, Guid> AssetFileExtensions = PopulateAssetTypeDictionary();

        #region //Internal Functions
		private static Dictionary<string, Guid> PopulateAssetTypeDictionary()
		{
			return new Dictionary<string, Guid> { { ".wcx", CutContent.CutArt.guid },
			                                      { ".wca", CutContent.CutArt.guid },
			                                      { ".mwa", CutContent.CutArt.guid },
			                                      { ".orn", CutContent.Ornament.guid },
			                                      { ".lmx", CutContent.LetterMat.guid },
			                                      { ".wpb", CutContent.Box.guid },
			                                      { ".wpt", CutContent.Template.guid },
			                                      { ".wpo", CutContent.Ornaments.guid },
			                                      { ".wzx", Types.Project.Design.guid },
			                                      { ".wz2", Types.Project.Design.guid },
			                                      { ".horizon", Types.Project.Design.guid },
			                                      { ".wbx", Box.guid },
			                                      { ".wlf", NestLayout.guid },
			                                      { ".path", Types.Project.Path.guid },
			                                      { ".wpx", Types.Project.Path.guid },
			                                      { ".svg", SVG.guid },
			                                      { ".mw3", Types.Project.Path.guid },
			                                      { ".dxf", Types.Project.Path.guid },
			                                      { ".wfx", Types.Project.Design.guid } };
		}

        #endregion

		/// <summary>
		/// These type tests return false for a null asset instead of throwing.
		/// </summary>
		public static bool IsElement(AssetRec asset)
		{
			if (asset == null) return false;
			return asset.AssetTypeID == CutContent.CutArt.guid || asset.AssetTypeID == CutContent.Ornament.guid || asset.AssetTypeID == CutContent.Ornaments.guid || asset.AssetTypeID == CutContent.Template.guid || asset.AssetTypeID == CutContent.LetterMat.guid;
		}

		public static bool IsDesign(AssetRec asset)
		{
			if (asset == null) return false;
			return asset.AssetTypeID == Types.Project.Design.guid || asset.AssetTypeID == Box.guid || asset.AssetTypeID == Types.Project.Path.guid || asset.AssetTypeID == NestLayout.guid;
		}

		public static bool IsPluginTemplate(AssetRec asset)
		{
			if (asset == null) return false;
			return asset.AssetTypeID == CutContent.Template.guid || asset.AssetTypeID == CutContent.Box.guid;
		}

		public static bool IsOrnamentTemplate(AssetRec asset)
		{
			if (asset == null) return false;
			return asset.AssetTypeID == CutContent.Ornaments.guid;
		}

		/// <summary>
		/// Compares the GUID's default ToString form, lowercase with hyphens, against fixed
		/// strings; a GUID with no case returns Guid.Empty.
		/// </summary>
		public static Guid ImageTypeFromAsset(Guid assetTypeID)
        {
			switch (assetTypeID.ToString()) {
				case "c5476796-a496-4db6-b5d5-e3726b4b9218": return CutArt.guid;
				case "415e3bd4-e547-41c2-9d84-073852742357": return CutArt.guid;
				case "86f0037c-5f6c-4865-b7b7-4df362419e2b": return CutArt.guid;
				case "ecb7f12e-0f08-4a11-8a92-aaf2d3121336": return Template.guid;
				case "cd387da1-f752-4b37-b652-ed0976c0b61f": return Template.guid;
				case "48616e60-2219-4c7e-badd-9dd0f253e3a2": return Template.guid;
				case "b2acf559-513f-45f2-af7d-b0269d882e77": return FinalRender.guid;
				case "69eda3d7-1aa2-4bbf-8fbf-140d77a5a512": return FinalRender.guid;
				case "73b57357-3053-4a9d-92e4-b796572a86c4": return FinalRender.guid;
				case "2b306c15-3061-42ed-8d2c-65a6a04a2448": return FinalRender.guid;
            default: return System.Guid.Empty;
			}
        }

		/// <summary>
		/// Prefers the stored record for assetID. Only when Load fails does it read fileName from
		/// disk, taking the type from its lowercased extension, which must be a key of
		/// AssetFileExtensions. A missing file gives an empty string.
		/// </summary>
		public static string GetDecryptedAssetData(Guid assetID, string fileName)
		{
			AssetRec asset = new AssetRec();
			if (asset.Load(assetID)) return GetDecryptedAssetData(asset);

			if (!File.Exists(fileName)) return string.Empty;

			string ext = System.IO.Path.GetExtension(fileName).ToLower();
			string data = File.ReadAllText(fileName);
			return DecodeData(data, AssetFileExtensions[ext]);
		}

		/// <summary>
		/// Package assets are extracted from the repository's package file and read as ASCII; other
		/// assets are read from their full path on disk. Empty or missing content returns an empty
		/// string before decoding.
		/// </summary>
		public static string GetDecryptedAssetData(AssetRec asset)
		{
			if (asset == null) throw new ArgumentNullException("asset");

			string data = string.Empty;
			if (asset.IsPackageFile())
			{
				byte[] bytes = Package.ExtractFileContents(asset.GetPackageFileName(), asset.FilePath);
				if (bytes == null || bytes.Length == 0) return string.Empty;
				data = Encoding.ASCII.GetString(bytes);
			}
			else
			{
				string fileName = asset.GetFullFilePath();
				if (!File.Exists(fileName)) return string.Empty;
				data = File.ReadAllText(fileName);
			}

			return DecodeData(data, asset.AssetTypeID);
		}

		/// <summary>
		/// Uses only the first record that matches the type and the name; no match gives an empty
		/// string.
		/// </summary>
		public static string GetDecryptedAssetData(MasterType assetTypeID, string name)
        {
            AssetList list = AssetList.LoadAssetsByAssetTypeAndName(assetTypeID, name);
			if (list == null || list.Count == 0) return string.Empty;
            return GetDecryptedAssetData(list[0]);
        }

		private static string DecodeData(string data, Guid assetTypeID)
		{
			if (string.IsNullOrEmpty(data)) return string.Empty;
			// Path assets whose text lacks the "WPX" header are plain text and are returned
			// unchanged.
			if (assetTypeID == Types.Project.Path.guid && !data.StartsWith("WPX")) return data;

			FileEncryption decrypter = new FileEncryption();
            // Types not listed in the switch below keep this default key.
            EncryptionKey.KeyType keyType = EncryptionKey.KeyType.cvJ4Fg98K58d;

            switch(assetTypeID.ToString()) {

                case "c5476796-a496-4db6-b5d5-e3726b4b9218": keyType = EncryptionKey.KeyType.xmJR370fV8e; break; //WCX
                case "415e3bd4-e547-41c2-9d84-073852742357": keyType = EncryptionKey.KeyType.Mm4i9fOK4T3s; break; //WCA
                case "86f0037c-5f6c-4865-b7b7-4df362419e2b": keyType = EncryptionKey.KeyType.FJH84K9nvJ93; break; //MWA
                case "ecb7f12e-0f08-4a11-8a92-aaf2d3121336": keyType = EncryptionKey.KeyType.nJUT7g9GKr3x; break; //WPT
                case "cd387da1-f752-4b37-b652-ed0976c0b61f": keyType = EncryptionKey.KeyType.iUy97Hnk324S; break; //WPB
                case "73b57357-3053-4a9d-92e4-b796572a86c4": keyType = EncryptionKey.KeyType.iUy97Hnk324S; break; //Box
                case "2b306c15-3061-42ed-8d2c-65a6a04a2448": keyType = EncryptionKey.KeyType.H3irn49O3P6U; break; //WPO
            }

            // Drops the three-character header, such as the "WPX" tested above, and removes the
            // CRLF line breaks before the text goes to the decrypter.
            data = data.Substring(3, data.Length - 3).Replace("\r\n", String.Empty);
            string retData = string.Empty;
            try
            {
                retData = decrypter.Decrypt(new EncryptionKey(keyType), data);
            }
            catch (Exception e)
            {
                // A failed decrypt is only logged, so callers get an empty string, the same as for
                // missing data.
                System.Console.WriteLine(e.Message);
            }

			return retData;
		}

		/// <summary>
		/// An asset ID with no stored record counts as not missing a license.
		/// </summary>
		public static bool IsMissingLicense(Guid assetID)
		{
			AssetRec asset = new AssetRec();
			if (!asset.Load(assetID)) return false;

			return IsMissingLicense(asset);
		}

		public static bool IsMissingLicense(AssetRec asset)
		{
			if (asset == null) throw new ArgumentNullException("asset");

			return !TWizLicense.IsContentLicensed(GetAssetLicense(asset));
		}

		/// <summary>
		/// Reads PackageNum from the CutArt/DRM node of the decrypted XML. With no such node, or a
		/// PackageNum of 0, it falls back to the package license when the asset has a repository.
		/// Empty data returns 0 without parsing.
		/// </summary>
		public static int GetAssetLicense(AssetRec asset)
		{
			if (asset == null) throw new ArgumentNullException("asset");

			string data = GetDecryptedAssetData(asset);

			if (string.IsNullOrEmpty(data)) return 0;

			ContentDRM contentDRM = new ContentDRM();
			XmlDocument document = new XmlDocument();
			document.LoadXml(data);
			XmlNode drmNode = document.SelectSingleNode("CutArt/DRM");
			if (drmNode != null) {
				contentDRM.ImportMatDesignerDRM(drmNode);
			}

            if (contentDRM.PackageNum == 0 && asset.RepositoryID != Guid.Empty)
				return GetPackageLicense(asset.RepositoryID);

			return contentDRM.PackageNum;
		}

		/// <summary>
		/// Returns 0 unless the repository record exists and is a package. Only the package header
		/// is loaded to read PROP_LicenseID. Any value up to MAX_TOOL_LICENSE is reported as 0, the
		/// same as having no license.
		/// </summary>
		public static int GetPackageLicense(Guid repositoryID)
        {
			RepositoryRec repo = RepositoryRec.Load(repositoryID);
			if (repo == null || repo.Type != RepositoryType.Package.instance) return 0;

			Package package = new Package();
			package.Load(repo.DirectoryName, PackageLoadType.HeaderOnly);

			int license = Framework.ToInt(package.GetPackageProperty("PROP_LicenseID").Value);
			return license <= TWizLicense.MAX_TOOL_LICENSE ? 0 : license; // Is this tool license?
        }

        #region //Get Asset Information
		/// <summary>
		/// Picks a fixed localized string ID by the GUID's lowercase text. WPB and Box share one
		/// string, and any other GUID gets the unknown-type string.
		/// </summary>
		public static string GetAssetTypeName(Guid assetType)
		{
			switch (assetType.ToString()) {
				case "c5476796-a496-4db6-b5d5-e3726b4b9218": return Localization.GetLocaleString(1898); //WCX
				case "415e3bd4-e547-41c2-9d84-073852742357": return Localization.GetLocaleString(20168); //WCA
				case "cd387da1-f752-4b37-b652-ed0976c0b61f": return Localization.GetLocaleString(17935); //WPB
				case "ecb7f12e-0f08-4a11-8a92-aaf2d3121336": return Localization.GetLocaleString(2272); //WPT
				case "86f0037c-5f6c-4865-b7b7-4df362419e2b": return Localization.GetLocaleString(2271); //MWA
				case "48616e60-2219-4c7e-badd-9dd0f253e3a2": return Localization.GetLocaleString(525); //DXF
				case "69eda3d7-1aa2-4bbf-8fbf-140d77a5a512": return Localization.GetLocaleString(1968); //Final STL
				case "73b57357-3053-4a9d-92e4-b796572a86c4": return Localization.GetLocaleString(17935); //Box
				case "b2acf559-513f-45f2-af7d-b0269d882e77": return Localization.GetLocaleString(1396); //Pack
				case "2b306c15-3061-42ed-8d2c-65a6a04a2448": return Localization.GetLocaleString(543); //WPO
				case "209b3ec7-809d-4cce-a9b9-ddb2ba0dee05": return Localization.GetLocaleString(22101); //Cache File
				default: return Localization.GetLocaleString(15347); //Unknown Type
			}
		}
        #endregion

        #region //Misc
		/// <summary>
		/// Replaces every character the platform forbids in file names with '-', so "a/b" becomes
		/// "a-b". Null or empty input is returned unchanged, and the forbidden set differs between
		/// platforms.
		/// </summary>
		public static string SafeFileName(string fileName)
		{
			if (string.IsNullOrEmpty(fileName)) return fileName;

			char[] invalidChars = System.IO.Path.GetInvalidFileNameChars();
			foreach (char invalidChar in invalidChars)
				fileName = fileName.Replace(invalidChar, '-');

			return fileName;
		}
		#endregion
    }
}
