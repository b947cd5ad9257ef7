/*
 * Provides two orderings for AssetRec. The plain comparer orders by the file name after the last
 * path separator, using culture-sensitive string.Compare. The flag comparer first separates
 * flagged from unflagged records, putting unflagged first when ascending and flagged first
 * otherwise, and then falls back to the same name order.
 */
namespace Torriro.Common.Business
{
	using System.Collections.Generic;
	using System.IO;

	public class AssetFilenameComparer : IComparer<AssetRec>
	{
		public int Compare(AssetRec asset1, AssetRec asset2)
		{
			string path1 = Path.GetFileName(asset1.FilePath);
			string path2 = Path.GetFileName(asset2.FilePath);
			return string.Compare(path1, path2);
		}
	}

	public class AssetFileNameFlagComparer : IComparer<AssetRec>
	{
		private SortDirection flagOrder;

		public AssetFileNameFlagComparer(SortDirection flagOrder)
		{
			this.flagOrder = flagOrder;
		}

		public int Compare(AssetRec asset1, AssetRec asset2)
		{
			if (this.flagOrder == SortDirection.Ascending)
			{
				if (asset1.Flag && !asset2.Flag) return 1;
				if (!asset1.Flag && asset2.Flag) return -1;
			}
			else
			{
				if (asset1.Flag && !asset2.Flag) return -1;
				if (!asset1.Flag && asset2.Flag) return 1;
			}

			string path1 = Path.GetFileName(asset1.FilePath);
			string path2 = Path.GetFileName(asset2.FilePath);
			return string.Compare(path1, path2);
		}
	}
}
