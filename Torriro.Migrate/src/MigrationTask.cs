using Torriro.Common.Core;
using Torriro.Common;

namespace Torriro.Migrate
{
	/// <summary>
	/// Base class representing a task that is run before any of the table migrations.
	/// </summary>
	public class MigrationTask
	{
		/// <summary>
		/// Base does nothing and reports false; subclasses override to do their cleanup.
		/// </summary>
		public virtual bool Run()
		{
			return false;
		}
	}
}
