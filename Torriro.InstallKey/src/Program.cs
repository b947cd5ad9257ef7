// The start of InstallKey: runs its one window, which lists and removes licences.
using System;
using System.Windows.Forms;

namespace Torriro.InstallKey
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new frmRemoveLicenses());
		}
	}
}
