// RepositoryRec: a place assets live in, a folder of the file system or an installed content
// package (.wizpkg), stored in the local database's "Repository" collection; asset paths are
// relative to it. RepositoryList: the stored repositories a caller asks for.
namespace Torriro.Common.Business
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using LiteDB;
	using Torriro.Common.Core;
	using static Torriro.Common.Core.Types;

	public class RepositoryRec
	{
		private const string WindowsRootPath = @"C:\Torriro\";

		/// <summary>
		/// The folder the program keeps its own designs and content in: C:\Torriro\, and under Mono,
		/// where C:\ names no drive, the folder Torriro in the data folder.
		/// </summary>
		public static string TorriroRootPath
		{
			get { return Environment.OSVersion.Platform == PlatformID.Win32NT ? WindowsRootPath : Localization.GetWizPath() + "Torriro" + Path.DirectorySeparatorChar; }
		}

		/// <summary>
		/// A C:\Torriro\ path as this system names it, inside TorriroRootPath.
		/// </summary>
		public static string TorriroPath(string path)
		{
			return TorriroRootPath + path.Substring(WindowsRootPath.Length).Replace('\\', Path.DirectorySeparatorChar);
		}

		public Guid Id { get; set; }

		public Guid TypeID { get; set; }

		/// <summary>
		/// A folder ends with a separator, so a relative asset path can be appended; a package is
		/// the path of its file.
		/// </summary>
		public string DirectoryPath { get; set; }

		public bool ViewedInBrowse { get; set; }

		[BsonIgnore]
		public MasterType Type
		{
			get { return Types.TypeFromID(TypeID); }
			set { TypeID = value == null ? Guid.Empty : value.Guid; }
		}

		/// <summary>
		/// The path without its closing separator, as shown to the user.
		/// </summary>
		[BsonIgnore]
		public string DirectoryName
		{
			get { return DirectoryPath?.TrimEnd('\\', '/'); }
		}

		/// <summary>
		/// What the browser shows the repository with, such as its content package.
		/// </summary>
		[BsonIgnore]
		public object Tag { get; set; }

		public RepositoryRec()
		{
			Id = Guid.Empty;
			TypeID = RepositoryType.FileSystem.guid;
			DirectoryPath = string.Empty;
		}

		internal static ILiteCollection<RepositoryRec> GetCollection()
		{
			try
			{
				return CommonGlobals.DB?.GetCollection<RepositoryRec>("Repository");
			}
			catch
			{
				return null;
			}
		}

		internal static string WithSeparator(string path)
		{
			return path.EndsWith("\\") || path.EndsWith("/") ? path : path + Path.DirectorySeparatorChar;
		}

		/// <summary>
		/// Whether a file or folder lies in this repository, its own folder included; case is
		/// ignored.
		/// </summary>
		internal bool Contains(string path)
		{
			return !string.IsNullOrEmpty(DirectoryPath) && WithSeparator(path).StartsWith(WithSeparator(DirectoryPath), StringComparison.OrdinalIgnoreCase);
		}

		public static RepositoryRec Load(Guid id)
		{
			if (id == Guid.Empty)
				return null;
			return GetCollection()?.FindById(id);
		}

		public static RepositoryRec FindRepositoryByID(Guid id)
		{
			return Load(id);
		}

		/// <summary>
		/// The repository a file or folder lies in, the innermost one when they nest; null for
		/// none.
		/// </summary>
		public static RepositoryRec FindRepositoryByPath(string path)
		{
			RepositoryList list = new RepositoryList();
			list.LoadByFileName(path);
			return list.Count > 0 ? list[0] : null;
		}

		/// <summary>
		/// The repository of the program's own folder, created with the folder when missing.
		/// </summary>
		public static RepositoryRec FindOrCreateTorriroRoot()
		{
			string path = TorriroRootPath;
			Directory.CreateDirectory(path);
			RepositoryRec root = GetCollection()?.FindOne(r => r.DirectoryPath == path);
			if (root == null)
			{
				root = new RepositoryRec();
				root.Id = Guid.NewGuid();
				root.DirectoryPath = path;
				root.Save();
			}
			return root;
		}

		/// <summary>
		/// Removes the repositories whose folder or package file is gone, with their assets.
		/// </summary>
		public static void PruneRepositories()
		{
			RepositoryList list = new RepositoryList();
			list.LoadAllRepositories();
			foreach (RepositoryRec repo in list)
			{
				bool exists = repo.Type == RepositoryType.Package.instance ? File.Exists(repo.DirectoryPath) : Directory.Exists(repo.DirectoryPath);
				if (!exists && repo.Delete())
					AssetList.DeleteAssetFiles(repo.Id);
			}
		}

		/// <summary>
		/// A repository without an ID is given one on its first save.
		/// </summary>
		public bool Save()
		{
			var collection = GetCollection();
			if (collection == null)
				return false;
			if (Id == Guid.Empty)
				Id = Guid.NewGuid();
			collection.Upsert(this);
			return true;
		}

		public bool Delete()
		{
			var collection = GetCollection();
			return collection != null && collection.Delete(Id);
		}

		/// <summary>
		/// Registers as assets of this package repository the package's files not registered yet:
		/// an item keyed PREFIX_ID becomes the asset ID, read from the package at its entry name.
		/// </summary>
		public void RegisterMissingAssets()
		{
			Package package = new Package();
			if (Type != RepositoryType.Package.instance || !package.Load(DirectoryPath, PackageLoadType.None))
				return;

			foreach (PackageItems items in package.Files.Values)
			{
				foreach (PackageItem item in items)
				{
					PackageFile file = item as PackageFile;
					Guid id;
					if (file == null || !Guid.TryParse(file.Key.Substring(file.Key.IndexOf('_') + 1), out id) || AssetRec.LoadAsset(id) != null)
						continue;

					AssetRec asset = new AssetRec();
					asset.ID = id;
					asset.RepositoryID = Id;
					asset.FilePath = file.SourcePath != string.Empty ? file.SourcePath + "/" + file.Name : file.Name;
					asset.SaveAsset();
				}
			}
		}
	}

	public class RepositoryList : List<RepositoryRec>
	{
		public void LoadAllRepositories()
		{
			Clear();
			var collection = RepositoryRec.GetCollection();
			if (collection != null)
				AddRange(collection.FindAll());
		}

		public void LoadByID(Guid id)
		{
			Clear();
			RepositoryRec repo = RepositoryRec.Load(id);
			if (repo != null)
				Add(repo);
		}

		/// <summary>
		/// The repositories a file or folder lies in, the innermost first.
		/// </summary>
		public void LoadByFileName(string fileName)
		{
			LoadAllRepositories();
			RemoveAll(r => string.IsNullOrEmpty(fileName) || !r.Contains(fileName));
			Sort((r1, r2) => r2.DirectoryPath.Length.CompareTo(r1.DirectoryPath.Length));
		}

		/// <summary>
		/// Whether a folder is a repository already; case and a closing separator are ignored.
		/// </summary>
		public static bool IsDuplicate(string path)
		{
			RepositoryList list = new RepositoryList();
			list.LoadAllRepositories();
			return list.Exists(r => string.Compare(r.DirectoryName, path.TrimEnd('\\', '/'), true) == 0);
		}
	}
}
