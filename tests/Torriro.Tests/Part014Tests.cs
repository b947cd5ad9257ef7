// Tests of the Torriro.Common.Core rules the jobs rest on: the type catalogue, units, locale text,
// licences, packages and the remembered folders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Torriro.Common.Core;
using Xunit;

namespace Torriro.Tests
{
	/// <summary>
	/// Tests that move the data folder or the locale run alone, since both are process-wide.
	/// </summary>
	[CollectionDefinition("Part014DataFolder", DisableParallelization = true)]
	public class Part014DataFolderCollection { }

	/// <summary>
	/// Points Localization.GetWizPath() at a new temporary folder for one test and removes it after.
	/// </summary>
	[Collection("Part014DataFolder")]
	public abstract class Part014DataFolderTest : IDisposable
	{
		protected readonly string folder = Path.Combine(Path.GetTempPath(), "part014-" + Guid.NewGuid());

		protected Part014DataFolderTest()
		{
			Environment.SetEnvironmentVariable(Localization.WizPathVariable, folder);
		}

		public void Dispose()
		{
			Localization.CurrentLocale = "ENU";
			Environment.SetEnvironmentVariable(Localization.WizPathVariable, null);
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
		}
	}

	public class Part014TypesTests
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

	public class Part014LocalizationTests : Part014DataFolderTest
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

	public class Part014FileHistoryTests : Part014DataFolderTest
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

	public class Part014PackageTests : IDisposable
	{
		private readonly string fileName = Path.Combine(Path.GetTempPath(), "part014-" + Guid.NewGuid() + ".wizpkg");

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
}
