using System;
using Torriro.Common.Core;
using Torriro.Common;
using System.IO;

namespace Torriro.Migrate
{
	/// <summary>
	/// FrameShop 7 now stores a user's templates, text styles, and font favorites in the database.
	/// Previous to 7, these items were stored in local folders.  When updating to 7, the old folders
	/// will be emptied to ensure stale data isn't stored unnecessarily.
	/// </summary>
	public class ThumbnailRemoval : MigrationTask
	{
		#region Overridden Methods

		public override bool Run()
		{
			string path = Localization.GetWizPath();
			// Each folder is emptied on its own, so a failure in one does not stop the others.
			DeleteFilesInFolder(path + @"\Templates");
			DeleteFilesInFolder(path + @"\Images");
			DeleteFilesInFolder(path + @"\Fonts");

			// Always reports true, even when a folder could not be emptied.
			return true;
		}

		#endregion

		#region Methods

		private void DeleteFilesInFolder(string path)
		{
			try
			{
				// A missing folder is skipped, and any exception while emptying is swallowed so
				// the migration still goes on.
				if (Directory.Exists(path))
					Util.EmptyFolder(path);
			}
			catch (Exception)
			{
			}
		}

		#endregion
	}
}
