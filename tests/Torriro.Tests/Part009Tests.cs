// Tests of the Torriro.Common rules the jobs rest on: conversions, settings files, geometry, XML.
using System;
using System.IO;
using Torriro.Common;
using Xunit;

namespace Torriro.Tests
{
	public class Part009FrameworkTests
	{
		private enum Side { Left, Right }

		[Fact]
		public void ConversionsRoundOrFallBackToTheDefault()
		{
			Assert.Equal(4, Framework.ToInt("3.7"));
			Assert.Equal(2, Framework.ToInt("2.5"));
			Assert.Equal(-1, Framework.ToInt("abc", -1));
			Assert.Equal(7, Framework.ToInt("", 7));
			Assert.False(Framework.ToBoolean("1"));
			Assert.True(Framework.ToBoolean(" TRUE "));
			Assert.Equal(Guid.Empty, Framework.ToGuid("not a guid"));
			Assert.Equal(Framework.MinDateTime, Framework.ToDateTime("never"));
		}

		[Fact]
		public void ParseTypeReadsEnumNamesAndFallsBack()
		{
			Assert.Equal((int)Side.Right, Framework.ParseType(typeof(Side), "right", true));
			Assert.Equal(0, Framework.ParseType(typeof(Side), "right"));
			Assert.Equal(5, Framework.ParseType(typeof(Side), "Up", 5, false));
		}
	}

	public class Part009IniFileTests
	{
		[Fact]
		public void StagedWritesReachTheFileOnSaveAndSectionsRoundTrip()
		{
			string path = Path.Combine(Path.GetTempPath(), "part009-" + Guid.NewGuid() + ".dat");
			try
			{
				var ini = new IniFile(path);
				ini.WriteString("Default", "Depth", "1.5", false);
				ini.WriteString("Default", "Name", "Standard", false);
				Assert.False(File.Exists(path));
				ini.AddToSection("Disabled", "3", "1");
				ini.Save();

				var read = new IniFile(path);
				Assert.Equal(1.5, read.GetDouble("default", "DEPTH", 0), 6);
				Assert.Equal(2, read.GetSectionKeys("Default").Count);
				Assert.Equal("1", read.GetSectionData("Disabled")["3"]);
				Assert.Equal(9, read.GetInt("Default", "Missing", 9));

				read.RemoveSection("Disabled");
				read.WriteString("Other", "Key", "v");
				var again = new IniFile(path);
				Assert.Null(again.GetSectionData("Disabled"));
				Assert.Equal("v", again.GetString("Other", "Key", null));
				Assert.Empty(again.GetSectionKeys("None"));
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
