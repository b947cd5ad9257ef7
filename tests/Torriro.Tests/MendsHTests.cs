// Tests of the mends in parts 022 and 024: the DaVinci page keeps the stored print resolution, and
// designs nested side by side in a drop are placed apart.
using System.Collections.Generic;
using System.Linq;
using Torriro.Common.Admin;
using Torriro.Designer.Admin;
using Torriro.Designer.Business;
using Xunit;

namespace Torriro.Tests
{
	public class MendsHAdminTests : ProgramTest
	{
		[Fact]
		public void TheDaVinciPageKeepsTheStoredResolutionWhenAnotherValueIsSaved()
		{
			Run<frmAdmin>(new[] { "/Admin" }, admin =>
			{
				DesignerGlobals.Defaults.PrintingDPI = 300;
				DesignerGlobals.Defaults.SaveDesignerSettings();
				var page = Open<ucDaVinciDefaults>(admin);
				var cropMarks = (System.Windows.Forms.CheckBox)Find(page, "cbPrintCropMarks");
				cropMarks.Checked = !cropMarks.Checked;
				Save(admin);

				DesignerGlobals.Defaults = null;
				Assert.Equal(300, DesignerGlobals.Defaults.PrintingDPI);
			});
		}
	}

	public class MendsHAutoPackTests
	{
		[Fact]
		public void DesignsNestedSideBySideInADropWithAPadDoNotOverlap()
		{
			float pad = NestMapper.MasterPad;
			NestMapper.MasterPad = 1;
			try
			{
				var frame = new ImageInfo(30, 30, 0, new ImageDrop { X = 2, Y = 2, Width = 26, Height = 26 });
				var designs = new List<ImageInfo> { frame, new ImageInfo(10, 10, 1), new ImageInfo(10, 10, 2) };
				List<NestingSprite> sheets = DesignPacker.PackDesigns(false, 40, 40, designs, 1f);
				MappedImageInfo[] inDrop = Assert.Single(sheets).MappedImages.Where(m => m.ImageInfo.id != 0).ToArray();
				Assert.Equal(2, inDrop.Length);
				MappedImageInfo a = inDrop[0], b = inDrop[1];
				Assert.True(a.X + a.ImageInfo.Width <= b.X || b.X + b.ImageInfo.Width <= a.X ||
					a.Y + a.ImageInfo.Height <= b.Y || b.Y + b.ImageInfo.Height <= a.Y);
			}
			finally
			{
				NestMapper.MasterPad = pad;
			}
		}
	}
}
