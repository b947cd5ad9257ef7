// Tests of the Torriro.Common.Core rules the jobs rest on: the type catalogue, units, locale text,
// licences, packages and the remembered folders.
using System;
using System.IO;
using Torriro.Common.Core;
using Xunit;

namespace Torriro.Tests
{
	/// <summary>
	/// Tests that move the data folder or the locale run alone, since both are process-wide.
	/// </summary>
	[CollectionDefinition("Part014DataFolder", DisableParallelization = true)]
	public class Part014DataFolderCollection { }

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

	[Collection("Part014DataFolder")]
	public class Part014LocalizationTests : IDisposable
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), "part014-" + Guid.NewGuid());

		public Part014LocalizationTests()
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

		[Fact]
		public void TextComesFromTheLocaleFileAndIsTheIdOtherwise()
		{
			Assert.Equal(folder, Localization.GetWizPath());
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
}
