// RegistrySettings: what the installation keeps in the registry under the program's key in
// HKEY_LOCAL_MACHINE: where the programs are installed, the old SQL Server store Migrate copies
// from, and the serial port of a Flex cutter. A value not set reads as an empty string.
namespace Torriro.Common.Business
{
	using Microsoft.Win32;

	public class RegistrySettings
	{
		private const string settingsKey = @"Software\Torriro\5.0";

		private static string GetValue(string name)
		{
			return Util.GetKeyString(Registry.LocalMachine, settingsKey, name);
		}

		public static string MatDesignerPath
		{
			get { return GetValue("InstallDir"); }
		}

		public static string IFVisualizationPath
		{
			get { return GetValue("IFVisualizationDir"); }
		}

		public static string StoreServer
		{
			get { return GetValue("StoreServer"); }
		}

		public static string StoreInstance
		{
			get { return GetValue("StoreInstance"); }
		}

		public static string StoreDatabase
		{
			get { return GetValue("StoreDatabase"); }
		}

		public static string FlexComPort
		{
			get { return GetValue("FlexComPort"); }
		}
	}
}
