/*
 * Orders asset records for a list by a sort key and a direction, both set at construction or
 * through the two properties. Compare first works out a display name for each record: the file
 * name, or for a box asset the box plugin's name. Records with an empty asset type come before
 * typed ones, whichever the direction. Two untyped records that aren't .wizpkg files are ordered
 * by full path, ignoring case. Every other pair goes by the chosen key, and a descending sort
 * flips the sign of the result.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Torriro.Common.Core;
using Torriro.Common.Business;

using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Designer.Editor
{
	public class AssetComparer : Comparer<AssetRec>
	{
		public enum SortType
		{
			Name,
			Location,
			Description,
			Type,
			Date,
		}

		private SortType sortBy = SortType.Name;
		public SortType SortBy
		{
			set { sortBy = value; }
			get { return sortBy; }
		}

		private bool ascending = true;
		public bool Ascending
		{
			set { ascending = value; }
			get { return ascending; }
		}

		public AssetComparer(SortType sortBy, bool ascending)
		{
			this.sortBy = sortBy;
			this.ascending = ascending;
		}

		public override int Compare(AssetRec x, AssetRec y)
		{
			string x1 = Path.GetFileName(x.FilePath);
			// A box asset shows its plugin's name, and one with no matching plugin gets a
			// localized fallback name. x.ID must hold a value here, because Value is read.
			if (x.AssetTypeID == Types.CutContent.Box.guid)
			{
				Torriro.Plugins.Boxes.BoxPluginBase xBox = PluginManager.GetPluginsHelper().BoxByID(x.ID.Value);
				x1 = (xBox != null) ? xBox.Name : Localization.GetLocaleString(18317);
			}
			string y1 = Path.GetFileName(y.FilePath);
			if (y.AssetTypeID == Types.CutContent.Box.guid)
			{
				Torriro.Plugins.Boxes.BoxPluginBase yBox = PluginManager.GetPluginsHelper().BoxByID(y.ID.Value);
				y1 = (yBox != null) ? yBox.Name : Localization.GetLocaleString(18317);
			}

			string xType = AssetUtil.GetAssetTypeName(x.AssetTypeID);
			string yType = AssetUtil.GetAssetTypeName(y.AssetTypeID);

			//keep assets with empty guid w/o extension on top
			//if the x asset type is empty guid and y is not, then X should always come first
			if (x.AssetTypeID == Guid.Empty && y.AssetTypeID != Guid.Empty)
			{
				return -1;
			}

			//vice versa
			if (x.AssetTypeID != Guid.Empty && y.AssetTypeID == Guid.Empty)
			{
				return 1;
			}

			//both empty guids, sort by file name
			if (x.AssetTypeID == Guid.Empty && !x.FilePath.ToLower().EndsWith(".wizpkg")
				&& y.AssetTypeID == Guid.Empty && !y.FilePath.ToLower().EndsWith(".wizpkg"))
			{
				int res = string.Compare(x.FilePath, y.FilePath, true);

				if (!ascending)
				{
					return -res;
				}

				return res;
			}

			if (sortBy == SortType.Name)
			{
				int res = string.Compare(x1, y1, true);

				if (!ascending)
				{
					return -res;
				}

				return res;
			}
			else if (sortBy == SortType.Type)
			{
				int res = string.Compare(xType, yType, true);
				// Equal type names fall back to the display name, so two assets of one type are
				// ordered as their names are.
				res = (res == 0) ? string.Compare(x1, y1, true) : res;

				if (!ascending)
				{
					return -res;
				}

				return res;
			}
			else if (sortBy == SortType.Date)
			{
				FileInfo xFileInfo = x.GetFileInfo();
				FileInfo yFileInfo = y.GetFileInfo();

				int res = DateTime.Compare(xFileInfo.LastWriteTime, yFileInfo.LastWriteTime);

				if (!ascending)
				{
					return -res;
				}

				return res;
			}
			else if (sortBy == SortType.Location)
			{
				RepositoryRec rX = RepositoryRec.Load(x.RepositoryID);
				// The location is the repository folder's name joined to the file's own directory.
				// An unknown repository gives an empty string, which sorts first when ascending.
				string xDrop = (rX != null) ? (Path.GetFileNameWithoutExtension(rX.DirectoryName) + "\\" + Path.GetDirectoryName(x.FilePath)) : string.Empty;

				RepositoryRec rY = RepositoryRec.Load(y.RepositoryID);
				string yDrop = (rY != null) ? (Path.GetFileNameWithoutExtension(rY.DirectoryName) + "\\" + Path.GetDirectoryName(y.FilePath)) : string.Empty;

				int res = string.Compare(xDrop, yDrop, true);

				if (!ascending)
				{
					return -res;
				}

				return res;
			}
			else if (sortBy == SortType.Description)
			{
				int res = 0;

				if (!ascending)
				{
					return -res;
				}

				return res;
			}

			return 0;
		}
	}
}
