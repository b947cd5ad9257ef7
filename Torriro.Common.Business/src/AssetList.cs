/*
 * Loads AssetRec records from the LiteDB collection returned by AssetRec.GetCollection into
 * AssetList instances, filtering by repository, asset type, name or folder, and deletes a
 * repository's records. When the collection is null, the static loaders return null and the delete
 * returns 0, so callers must check the result before using it. Filters that LiteDB can run go
 * through Find. Folder and package checks pull records into memory with FindAll or a loop and
 * filter there.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

namespace Torriro.Common.Business
{
	using LiteDB;
	using Torriro.Common.Core;

	/// <summary>
	/// A list of AssetRec that is also the result type of the static loaders; only
	/// LoadAssetsByRepositoryID refills an existing instance.
	/// </summary>
	public class AssetList : List<AssetRec>
	{
        #region //GET Functions
		/// <summary>
		/// If the collection is unavailable it returns before Clear, so the list keeps its previous
		/// contents.
		/// </summary>
		public void LoadAssetsByRepositoryID(Guid repositoryID)
		{
			ILiteCollection<AssetRec> collection = AssetRec.GetCollection();
			if (collection == null) return;

			IEnumerable<AssetRec> list = collection.Find(x => x.RepositoryID == repositoryID);
			Clear();
			AddRange(list);
		}

		/// <summary>
		/// Matches in two passes: the query keeps records whose whole path contains the key,
		/// ignoring case, and the in-memory Where keeps only those whose file name part contains
		/// it. With key "cards", "Cards\rose.wcx" passes the first pass but fails the second. For a
		/// path with no separator LastIndexOf gives -1, so the start is 0 and the whole path counts
		/// as the name.
		/// </summary>
		public static AssetList LoadAssetsByKeyWord(String key)
		{
			ILiteCollection<AssetRec> collection = AssetRec.GetCollection();
			if (collection == null) return null;

			IEnumerable<AssetRec> list = collection.Find(x => x.FilePath.ToLower().Contains(key.ToLower()));
			// filter by filename only
			list = list.Where(x => x.FilePath.ToLower().Substring(x.FilePath.ToLower().LastIndexOf(Path.DirectorySeparatorChar) + 1).Contains(key.ToLower()));

			AssetList assetsList = new AssetList();
			assetsList.AddRange(list);
			return assetsList;
		}

		/// <summary>
		/// Keeps only records at the top of the repository, whose FilePath has no backslash.
		/// </summary>
		public static AssetList LoadAssetFiles(Guid repositoryID)
		{
			ILiteCollection<AssetRec> collection = AssetRec.GetCollection();
			if (collection == null) return null;

			IEnumerable<AssetRec> list = collection.Find(x => x.RepositoryID == repositoryID && !x.FilePath.Contains("\\"));
			AssetList assetsList = new AssetList();
			assetsList.AddRange(list);
			return assetsList;
		}

		public static AssetList LoadAssetsByAssetType(MasterType type)
		{
			ILiteCollection<AssetRec> collection = AssetRec.GetCollection();
			if (collection == null) return null;

			IEnumerable<AssetRec> list = collection.Find(x => x.AssetTypeID == type.Guid);
			AssetList assetsList = new AssetList();
			assetsList.AddRange(list);
			return assetsList;
		}

		/// <summary>
		/// The name must match, ignoring case, either the whole FilePath or its last segment after
		/// a backslash: "rose.wcx" matches "rose.wcx" and "Art\Rose.wcx" but not
		/// "Art\primrose.wcx", because the backslash is part of the suffix.
		/// </summary>
		public static AssetList LoadAssetsByAssetTypeAndName(MasterType type, String name)
		{
			ILiteCollection<AssetRec> collection = AssetRec.GetCollection();
			if (collection == null) return null;

			IEnumerable<AssetRec> list = collection.Find(x => x.AssetTypeID == type.Guid &&
			                                                 (x.FilePath.ToLower().EndsWith("\\" + name.ToLower()) || x.FilePath.ToLower() == name.ToLower()));

			AssetList assetsList = new AssetList();
			assetsList.AddRange(list);
			return assetsList;
		}

		/// <summary>
		/// IsPackageFile is checked per record in memory, after every record of the type has been
		/// read.
		/// </summary>
		public static AssetList LoadPackageAssetsByAssetType(MasterType type)
		{
			ILiteCollection<AssetRec> collection = AssetRec.GetCollection();
			if (collection == null) return null;

			IEnumerable<AssetRec> list = collection.Find(x => x.AssetTypeID == type.Guid);
			AssetList assetsList = new AssetList();
			foreach(AssetRec asset in list)
				if (asset.IsPackageFile()) assetsList.Add(asset);

			return assetsList;
		}

		/// <summary>
		/// The sort key joins the repository GUID text and the path; GUID strings all have the same
		/// length, so records sort by repository first and then by path.
		/// </summary>
		public static AssetList LoadAssetsSortedByRepository(MasterType type)
		{
			ILiteCollection<AssetRec> collection = AssetRec.GetCollection();
			if (collection == null) return null;

			IOrderedEnumerable<AssetRec> list = collection.Find(x => x.AssetTypeID == type.Guid)
			                                              .OrderBy(x => x.RepositoryID.ToString() + x.FilePath);
			AssetList assetsList = new AssetList();
			assetsList.AddRange(list);
			return assetsList;
		}

		/// <summary>
		/// The key is a path prefix, not a substring: "Art" finds "Art\a.wcx" and "Artwork\b.wcx"
		/// but not "Old\Art\c.wcx".
		/// </summary>
		public static AssetList LoadAssetsByRepositoryAndKeyword(Guid repositoryID, string key)
		{
			ILiteCollection<AssetRec> collection = AssetRec.GetCollection();
			if (collection == null) return null;

			IEnumerable<AssetRec> list = collection.Find(x => x.RepositoryID == repositoryID && x.FilePath.StartsWith(key));
			AssetList assetsList = new AssetList();
			assetsList.AddRange(list);
			return assetsList;
		}

		public static AssetList LoadAssetsByRepositoryAndAssetType(Guid repositoryID, MasterType type)
		{
			ILiteCollection<AssetRec> collection = AssetRec.GetCollection();
			if (collection == null) return null;

			IEnumerable<AssetRec> list = collection.Find(x => x.RepositoryID == repositoryID && x.AssetTypeID == type.Guid);
			AssetList assetsList = new AssetList();
			assetsList.AddRange(list);
			return assetsList;
		}

		public static AssetList LoadAssetsByRepositoryAndPath(Guid repositoryID, string relativePath)
		{
			ILiteCollection<AssetRec> collection = AssetRec.GetCollection();
			if (collection == null) return null;

			AssetList assetsList = new AssetList();
			// An empty path selects the root: paths with no separator, or whose last separator is
			// the first character, as in "\a.wcx". FindAll reads the whole collection, and the
			// filtering and FilePath ordering run in memory.
			if (string.IsNullOrEmpty(relativePath))
				assetsList.AddRange(collection.FindAll().Where(x => x.RepositoryID == repositoryID && (!x.FilePath.Contains(Path.DirectorySeparatorChar) || x.FilePath.LastIndexOf(Path.DirectorySeparatorChar) == 0)).OrderBy(x => x.FilePath));
			else
			{
				// we will do filter on filename folder
				if (relativePath.Last() == Path.DirectorySeparatorChar) relativePath = relativePath.Substring(0, relativePath.Length - 1);
				// Trimming the trailing separator first means a bare "\" is empty by now, so this
				// empty check keeps First() from throwing.
				if (!string.IsNullOrEmpty(relativePath) && relativePath.First() == Path.DirectorySeparatorChar) relativePath = relativePath.Substring(1, relativePath.Length - 1);

				// FilePath is compared to the folder part before the last separator, so only
				// direct children match. For "Art\Cards\a.wcx" the folder part is "Art\Cards";
				// "Art\a.wcx" does not match "Art\Cards".
				assetsList.AddRange(collection.FindAll().Where(x => x.RepositoryID == repositoryID && (x.FilePath.Contains(Path.DirectorySeparatorChar) && x.FilePath.Substring(0, x.FilePath.LastIndexOf(Path.DirectorySeparatorChar)) == relativePath)).OrderBy(x => x.FilePath));
			}

			return assetsList;
		}

		/// <summary>
		/// Works like LoadAssetsByRepositoryAndPath, with the asset type added to both the root
		/// filter and the folder filter.
		/// </summary>
		public static AssetList LoadAssetsByRepositoryPathAndAssetType(Guid repositoryID, string relativePath, MasterType type)
		{
			ILiteCollection<AssetRec> collection = AssetRec.GetCollection();
			if (collection == null) return null;

			AssetList assetsList = new AssetList();
			if (string.IsNullOrEmpty(relativePath))
				assetsList.AddRange(collection.FindAll().Where(x => x.RepositoryID == repositoryID && x.AssetTypeID == type.Guid && (!x.FilePath.Contains(Path.DirectorySeparatorChar) || x.FilePath.LastIndexOf(Path.DirectorySeparatorChar) == 0)).OrderBy(x => x.FilePath));
			else
			{
				// we will do filter on filename folder
				if (relativePath.Last() == Path.DirectorySeparatorChar) relativePath = relativePath.Substring(0, relativePath.Length - 1);
				// After both trims, "\Art\Cards\" becomes "Art\Cards", the same form as the folder
				// part of a stored FilePath.
				if (!string.IsNullOrEmpty(relativePath) && relativePath.First() == Path.DirectorySeparatorChar) relativePath = relativePath.Substring(1, relativePath.Length - 1);

				assetsList.AddRange(collection.FindAll().Where(x => x.RepositoryID == repositoryID && x.AssetTypeID == type.Guid && (x.FilePath.Contains(Path.DirectorySeparatorChar) && x.FilePath.Substring(0, x.FilePath.LastIndexOf(Path.DirectorySeparatorChar)) == relativePath)).OrderBy(x => x.FilePath));
			}

			return assetsList;
		}

		/// <summary>
		/// Groups every record by the text before its last backslash, so "Art\Cards\a.wcx" falls
		/// under "Art\Cards". A path with no backslash is cut at 0 and grouped under the empty
		/// string. The grouping is deferred and runs when the caller enumerates it.
		/// </summary>
		public static IEnumerable<IGrouping<string, AssetRec>> LoadAllAssetsGroupedByPath()
		{
			ILiteCollection<AssetRec> collection = AssetRec.GetCollection();
			if (collection == null) return null;

			return collection.FindAll().GroupBy(x => x.FilePath.Remove(x.FilePath.Contains('\\') ? x.FilePath.LastIndexOf('\\') : 0));
		}

		/// <summary>
		/// The DirectoryName of the record's FileInfo has no trailing backslash, so one trailing
		/// backslash is trimmed from path first. Records whose GetFileInfo returns null never
		/// match.
		/// </summary>
		public static AssetList LoadAssetsByPath(string path)
		{
			ILiteCollection<AssetRec> collection = AssetRec.GetCollection();
			if (collection == null) return null;

			AssetList assetsList = new AssetList();
			if (path.Last() == '\\') path = path.Substring(0, path.Length - 1);
			assetsList.AddRange(collection.FindAll().Where(x => x.GetFileInfo()?.DirectoryName == path).OrderBy(x => x.FilePath)); ;
			return assetsList;
		}
		#endregion

		#region // DELETE Functions

		/// <summary>
		/// Deletes the repository's records one ID at a time and counts only the deletes that
		/// report success.
		/// </summary>
		public static int DeleteAssetFiles(Guid repositoryID)
		{
			ILiteCollection<AssetRec> collection = AssetRec.GetCollection();
			if (collection == null) return 0;

			IEnumerable<AssetRec> list = collection.Find(x => x.RepositoryID == repositoryID);
			int deleteCnt = 0;
			foreach (AssetRec asset in list)
			{
				if (collection.Delete(asset.ID)) deleteCnt++;
			}

			return deleteCnt;
		}
		#endregion
	}
}
