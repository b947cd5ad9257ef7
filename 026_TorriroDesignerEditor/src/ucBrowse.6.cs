using System;
using System.Windows.Forms;

namespace Torriro.Designer.Editor
{
	public partial class ucBrowse : UserControl
	{
		/// <summary>
		/// Shared by all users of the machine because it sits under the common application data
		/// folder, not a per-user one.
		/// </summary>
		public static string TempImageDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Torriro\\Browse\\Temp";
	
		#region delegates
		private delegate void AddRootCompletedCallback();
		private delegate void FinishProgressBarCallback();
		private delegate void IncrementProgressBarCallback();
		private delegate void InitProgressBarCallback(int maximum);
		#endregion
	}
}
