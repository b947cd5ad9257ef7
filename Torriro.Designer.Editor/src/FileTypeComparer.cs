using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using Torriro.Common.Business;
using Torriro.Common.Core;

namespace Torriro.Designer.Editor
{
	/// <summary>
	/// Ordering is ordinal and case-sensitive on the whole name; only the extension lookup ignores
	/// case.
	/// </summary>
	public class FileTypeComparer : Comparer<string>
	{
		public override int Compare(string fileName1, string fileName2)
		{
			//group based on asset type id codes
			string ext1 = Path.GetExtension(fileName1).ToLower();
			string ext2 = Path.GetExtension(fileName2).ToLower();
			// Extensions with no known asset type map to the empty guid and count as ordinary
			// files.
			Guid typeID1 = (AssetUtil.AssetFileExtensions.ContainsKey(ext1)) ? AssetUtil.AssetFileExtensions[ext1] : Guid.Empty;
			Guid typeID2 = (AssetUtil.AssetFileExtensions.ContainsKey(ext2)) ? AssetUtil.AssetFileExtensions[ext2] : Guid.Empty;

			//both are containers of other files
			if (IsContainer(typeID1) && IsContainer(typeID2))
			{
				//both are same containers. sort by name
				if (typeID1 == typeID2)
				{
					return string.Compare(fileName1, fileName2);
				}

				//x is nesting layout
				if (typeID1 == Types.Project.NestLayout.guid)
				{
					return 1;
				}
				//y is nesting layout
				else if (typeID2 == Types.Project.NestLayout.guid)
				{
					return -1;
				}
				//x is design project
				else if (typeID1 == Types.Project.Design.guid)
				{
					return 1;
				}
				//y is design project
				else if (typeID2 == Types.Project.Design.guid)
				{
					return -1;
				}

				// Two different containers that are neither project type compare equal; with only
				// three container types this is never reached.
				return 0;
			}

			//x is a container that comes in the last
			if (IsContainer(typeID1))
			{
				return 1;
			}
			//y is a container that comes in the last
			else if (IsContainer(typeID2))
			{
				return -1;
			}

			//sort by name
			return string.Compare(fileName1, fileName2);
		}

		private bool IsContainer(Guid fileTypeID)
		{
			return fileTypeID == Types.CutContent.Ornaments.guid || fileTypeID == Types.Project.Design.guid
				|| fileTypeID == Types.Project.NestLayout.guid;
		}
	}
}
