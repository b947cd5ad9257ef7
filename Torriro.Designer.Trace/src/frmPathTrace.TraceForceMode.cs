/*
 * Declares a private enum nested in frmPathTrace; None is its first member and so its default
 * value.
 */
using Torriro.Common.UI;

namespace Torriro.Designer.Trace
{
	public partial class frmPathTrace : frmWizBaseForm
	{
		private enum TraceForceMode
		{
			None,
			CutArt,
			LetterMat,
			SideOrnament,
			CornerOrnament
		}
	}
}
