// Tests of the Torriro.Common.Core rules the jobs rest on: the type catalogue, units, locale text,
// licences, packages and the remembered folders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Torriro.Common.Core;
using Xunit;

namespace Torriro.Tests
{
	/// <summary>
	/// Tests that move the data folder or the locale run alone, since both are process-wide.
	/// </summary>
	[CollectionDefinition("DataFolder", DisableParallelization = true)]
	public class DataFolderCollection { }

	/// <summary>
	/// Points Localization.GetWizPath() at a new temporary folder for one test, then back at the
	/// run's own, and removes it.
	/// </summary>
	[Collection("DataFolder")]
	public abstract class DataFolderTest : IDisposable
	{
		protected readonly string folder = Path.Combine(Path.GetTempPath(), "core-" + Guid.NewGuid());
		private readonly string runFolder = Environment.GetEnvironmentVariable(Localization.WizPathVariable);
		private static readonly FieldInfo monoInvokeControl = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
		private readonly object otherInvokeControl;

		/// <summary>
		/// Background workers report back to the thread that started them, as to the program's
		/// window thread: through its message queue. Mono's context posts through one control for
		/// the whole process, made on the first thread that used it (another test's), so while a
		/// test runs that control is one of the test's thread. Making it leaves the thread's own
		/// context in place, which a test that waits without a message loop needs.
		/// </summary>
		protected DataFolderTest()
		{
			Environment.SetEnvironmentVariable(Localization.WizPathVariable, folder);
			if (monoInvokeControl != null)
			{
				SynchronizationContext context = SynchronizationContext.Current;
				otherInvokeControl = monoInvokeControl.GetValue(null);
				var control = new Control();
				control.CreateControl();
				monoInvokeControl.SetValue(null, control);
				SynchronizationContext.SetSynchronizationContext(context);
			}
		}

		public void Dispose()
		{
			Localization.CurrentLocale = "ENU";
			Environment.SetEnvironmentVariable(Localization.WizPathVariable, runFolder);
			if (monoInvokeControl != null)
				monoInvokeControl.SetValue(null, otherInvokeControl);
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
		}
	}

	public class CoreTypesTests
	{
		[Fact]
		public void TypeFromIDFindsAnEntryByItsGuidInAnyCaseOnly()
		{
			Assert.Same(Types.UnitOfMeasure.Centimeters.instance, Types.TypeFromID("A4D820BB-5476-4C56-99C4-9B36F32E0AE8"));
			Assert.Same(Types.UnitOfMeasure.instance, Types.UnitOfMeasure.Millimeters.instance.Parent);
			Assert.Same(Types.Product.MatDesign.ProductID.Templates.ArrowHead.instance, Types.TypeFromID(new Guid("513cbaef-ddcf-4712-ba57-e708db41acff")));
			Assert.Null(Types.TypeFromID("{a4d820bb-5476-4c56-99c4-9b36f32e0ae8}"));
		}
	}

	public class CoreLocalizationTests : DataFolderTest
	{
		[Fact]
		public void TextComesFromTheLocaleFileAndIsTheIdOtherwise()
		{
			Assert.Equal(folder + Path.DirectorySeparatorChar, Localization.GetWizPath());
			Assert.Equal("[1082]", Localization.GetLocaleString(1082));

			Directory.CreateDirectory(Path.Combine(folder, "Locales"));
			File.WriteAllText(Path.Combine(folder, "Locales", "DEU.dat"), "[Strings]\n1082=Gut\n1016=Eins\\rZwei\n");
			Localization.CurrentLocale = "DEU";
			Assert.Equal("Gut", Localization.GetLocaleString(1082));
			Assert.Equal("Eins" + Environment.NewLine + "Zwei", Localization.GetLocaleString(1016));
			Assert.Equal("[7]", Localization.GetLocaleString(7));

			Localization.CurrentLocale = "ENU";
			Assert.Equal("[1082]", Localization.GetLocaleString(1082));
		}
	}

	public class CoreFileHistoryTests : DataFolderTest
	{
		[Fact]
		public void AFolderIsRememberedPerExtensionAndPerDirection()
		{
			FileHistory.SetLastSelectedLoadFolder(Path.Combine("/art", "roses", "rose.wcx"));
			FileHistory.SetLastSelectedSaveFolder("/out", ".lmx");

			Assert.Equal(Path.Combine("/art", "roses"), FileHistory.GetLastSelectedLoadFolder("wcx"));
			Assert.Equal("/out", FileHistory.GetLastSelectedSaveFolder("lmx"));
			Assert.Equal(string.Empty, FileHistory.GetLastSelectedSaveFolder("wcx"));
			Assert.Equal(string.Empty, FileHistory.GetLastSelectedLoadFolder("dxf"));
		}
	}

	public class CorePackageTests : IDisposable
	{
		private readonly string fileName = Path.Combine(Path.GetTempPath(), "core-" + Guid.NewGuid() + ".wizpkg");

		public void Dispose()
		{
			File.Delete(fileName);
		}

		[Fact]
		public void APackageIsWrittenAndReadBack()
		{
			var package = new Package { Name = "Sample", ID = Guid.NewGuid() };
			byte[] text = { 1, 2, 3, 4 };
			package.AddFile("FILE_readme", "readme.txt", "Files", Package.PATH_Files, null, new[] { "Lang" }, new[] { "ENU" }, text);
			package.AddFolder("FOLDER_Files", "Files");
			package.SetProperty("PROP_LicenseID", "70");
			package.AddCategory("STORE_CATEGORY_5", new PackageCategory("STORE_CATEGORY_5", 5, 1, "Ovals", "Mats/Ovals"));
			var log = new List<string>();
			Assert.Equal(string.Empty, package.Save(fileName, null, (command, name, detail) => log.Add(command + " " + detail)));
			Assert.Contains("AddFile Files/readme.txt", log);

			var read = new Package();
			Assert.True(read.Load(fileName, PackageLoadType.Full, string.Empty, null, null, "wizsup"));
			Assert.Equal("Sample", read.Name);
			Assert.Equal(package.ID, read.ID);
			var file = (PackageFile)read.Files["FILE_"]["FILE_readme"];
			Assert.Equal(text, file.Data);
			Assert.Equal(Package.PATH_Files, file.DestinationPath);
			Assert.Equal("ENU", file.PropVals[file.PropKeys.IndexOf("Lang")]);
			Assert.Equal("70", read.GetPackageProperty("PROP_LicenseID").Value);
			Assert.Equal("Ovals", ((PackageCategory)read.Categories["STORE_CATEGORY_5"]).Name);
			Assert.Equal(new[] { "readme.txt" }, read.GetFileNames(".TXT").ToArray());

			var header = new Package();
			Assert.True(header.Load(fileName, PackageLoadType.None, string.Empty, null, new[] { "FILE_" }, null));
			Assert.Null(((PackageFile)header.Files["FILE_"]["FILE_readme"]).Data);
		}
	}

	public class CoreGlobalsTests
	{
		[Fact]
		public void UnitFactorsConvertBetweenInchesCentimetresAndMillimetres()
		{
			var inches = Types.UnitOfMeasure.Inches.instance;
			var cm = Types.UnitOfMeasure.Centimeters.instance;
			var mm = Types.UnitOfMeasure.Millimeters.instance;
			Assert.Equal(2.54f, CoreGlobals.GetUnitOfMeasureAdjustment(cm, inches));
			Assert.Equal(1f / 25.4f, CoreGlobals.GetUnitOfMeasureAdjustment(inches, mm));
			Assert.Equal(10f, CoreGlobals.GetUnitOfMeasureAdjustment(mm, cm));
			Assert.Equal(1f, CoreGlobals.GetUnitOfMeasureAdjustment(mm, mm));
			Assert.Equal(25.4f, CoreGlobals.GetUnitOfMeasureAdjustment(mm, Guid.NewGuid()));
		}
	}

	/// <summary>
	/// The licence registry is machine-wide unless the run has its own (MONO_REGISTRY_PATH, as the
	/// README's test command sets): one test at a time across test runs (a file lock the system frees if a run dies),
	/// each on a product code and licence number of its own, and what it wrote is removed after,
	/// the licence root too when the test made it.
	/// </summary>
	public sealed class LicenceRegistry : IDisposable
	{
		private static readonly string Root = (Environment.Is64BitOperatingSystem ? @"Wow6432Node\" : string.Empty) + @"CLSID\{8f46d3cf-1214-4db5-bb5b-c9c464be05ea}";
		private readonly MachineStateLock machineLock = new MachineStateLock("licence-registry");
		private readonly bool rootExisted;
		private readonly List<string> codes = new List<string>();
		private readonly List<string> contents = new List<string>();
		private bool identityWritten;
		private bool customerWritten;
		public readonly uint LicenseNum = (uint)new Random().Next(250000, 259999);

		public LicenceRegistry()
		{
			try
			{
				rootExisted = TWizLicense.HasIdentity;
				TWizLicense.BuildLicenseRoot();
			}
			catch
			{
				machineLock.Dispose();
				throw;
			}
		}

		public void Dispose()
		{
			try
			{
				if (rootExisted)
				{
					foreach (string code in codes)
						Registry.ClassesRoot.DeleteSubKeyTree(Root + @"\Ps\" + code, false);
					Registry.ClassesRoot.DeleteSubKeyTree(Root + @"\Ls\" + LicenseNum, false);
					foreach (string code in contents)
						Registry.ClassesRoot.DeleteSubKeyTree(Root + @"\CPs\" + code, false);
					Registry.ClassesRoot.DeleteSubKeyTree(Root + @"\CLs\" + LicenseNum, false);
					if (identityWritten)
						Registry.ClassesRoot.OpenSubKey(Root, true).DeleteValue("PCID", false);
					if (customerWritten)
						Registry.ClassesRoot.OpenSubKey(Root, true).DeleteValue("CID", false);
				}
				else
					Registry.ClassesRoot.DeleteSubKeyTree(Root, false);
			}
			finally
			{
				// A lock left held would stop every later run at the next test that takes it.
				machineLock.Dispose();
			}
		}

		/// <summary>
		/// A licence entry left in demo mode, as the key tool writes one, for the given products.
		/// </summary>
		public void WriteDemoEntry(string pid, params WizProductCode[] products)
		{
			foreach (var product in products)
			{
				codes.Add(TWizLicense.ConvertProductCode(product));
				Assert.True(TWizLicense.WriteProductLicenseID(codes[codes.Count - 1], (int)LicenseNum));
			}
			Assert.True(TWizLicense.WriteProductLicenseValue(LicenseNum, "PID", pid));
		}

		/// <summary>
		/// A content licence entry for one content number, as the key tool writes one.
		/// </summary>
		public void WriteContentEntry(int contentNum)
		{
			contents.Add(contentNum.ToString());
			Assert.True(TWizLicense.WriteContentLicenseID(contentNum.ToString(), (int)LicenseNum));
			Assert.True(TWizLicense.WriteContentLicenseValue(LicenseNum, "PID", contentNum.ToString()));
		}

		/// <summary>
		/// The PC's number in the licence identity.
		/// </summary>
		public void WriteIdentity(int pcid)
		{
			identityWritten = true;
			Assert.True(TWizLicense.WriteLicenseIdentityValue("PCID", pcid));
		}

		/// <summary>
		/// The customer's ID in the licence identity.
		/// </summary>
		public void WriteCustomer(string customerID)
		{
			customerWritten = true;
			Assert.True(TWizLicense.WriteCustomerNumber(customerID));
		}
	}

	public class CoreLicenceTests
	{
		// Codes 62 and 63 ("K3", "L3") name no product of the program.
		private const WizProductCode K3 = (WizProductCode)62;
		private const WizProductCode L3 = (WizProductCode)63;

		[Fact]
		public void AnAbsentOrDemoLicenceIsNotLicensed()
		{
			using (var registry = new LicenceRegistry())
			{
				Assert.Null(TWizLicense.ReadProductLicenseDetails(L3));
				Assert.False(TWizLicense.IsProductLicensed(L3));
				Assert.True(TWizLicense.IsDemo(L3));

				registry.WriteDemoEntry("L3", L3);
				LicenseDetails details = TWizLicense.ReadProductLicenseDetails(L3);
				Assert.Equal(L3, details.ProductCode);
				Assert.Equal(WizLicenseMode.Demo, details.LicenseMode);
				Assert.False(details.Activated);
				Assert.False(TWizLicense.IsProductLicensed(L3));
				Assert.True(TWizLicense.IsDemo(L3));
			}
		}

		[Fact]
		public void RemovingALicenceDropsItsBundleWithTheLastProductInIt()
		{
			using (var registry = new LicenceRegistry())
			{
				registry.WriteDemoEntry(new string('0', 62) + "11", K3, L3);
				Assert.NotNull(TWizLicense.ReadProductLicenseDetails(K3));

				Assert.True(TWizLicense.RemoveLicense("L3", LicenseType.ProductLicense));
				Assert.Null(TWizLicense.ReadProductLicenseDetails(L3));
				Assert.NotNull(TWizLicense.ReadProductLicenseDetails(K3));
				Assert.True(TWizLicense.ProductLicenseBundleExists(registry.LicenseNum));

				Assert.True(TWizLicense.RemoveLicense("K3", LicenseType.ProductLicense));
				Assert.Null(TWizLicense.ReadProductLicenseDetails(K3));
				Assert.False(TWizLicense.ProductLicenseBundleExists(registry.LicenseNum));
				Assert.False(TWizLicense.RemoveLicense("K3", LicenseType.ProductLicense));
			}
		}
	}
}
