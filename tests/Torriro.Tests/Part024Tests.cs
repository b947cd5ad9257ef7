// Tests of the designer business rules: the auto-pack of designs onto sheets.
using System.Collections.Generic;
using System.Linq;
using Torriro.Designer.Business;
using Xunit;

namespace Torriro.Tests
{
	public class Part024AutoPackTests
	{
		private static void AssertInsideAndApart(List<MappedImageInfo> placed, float sheetWidth, float sheetHeight)
		{
			foreach (MappedImageInfo a in placed)
			{
				Assert.True(a.X >= 0 && a.Y >= 0 && a.X + a.ImageInfo.Width <= sheetWidth && a.Y + a.ImageInfo.Height <= sheetHeight);
				foreach (MappedImageInfo b in placed.Where(b => b != a))
					Assert.True(a.X + a.ImageInfo.Width <= b.X || b.X + b.ImageInfo.Width <= a.X ||
						a.Y + a.ImageInfo.Height <= b.Y || b.Y + b.ImageInfo.Height <= a.Y);
			}
		}

		[Fact]
		public void DesignsArePlacedApartOnAsFewSheetsAsFitAndOneThatFitsNoSheetIsRefused()
		{
			var designs = new List<ImageInfo> { new ImageInfo(10, 8, 0), new ImageInfo(12, 6, 1), new ImageInfo(8, 8, 2) };
			List<NestingSprite> sheets = DesignPacker.PackDesigns(true, 32, 40, designs, 1f);
			Assert.Single(sheets);
			Assert.Equal(new[] { 0, 1, 2 }, sheets[0].MappedImages.Select(m => m.ImageInfo.id).OrderBy(id => id));
			AssertInsideAndApart(sheets[0].MappedImages, 32, 40);

			var large = new List<ImageInfo> { new ImageInfo(20, 30, 0), new ImageInfo(20, 30, 1), new ImageInfo(20, 30, 2) };
			sheets = DesignPacker.PackDesigns(false, 32, 40, large, 1f);
			Assert.Equal(3, sheets.Count);
			Assert.All(sheets, sheet => Assert.Single(sheet.MappedImages));

			designs.Add(new ImageInfo(50, 5, 3));
			Assert.Null(DesignPacker.PackDesigns(true, 32, 40, designs, 1f));
			Assert.Null(DesignPacker.PackDesigns(false, 32, 40, new List<ImageInfo> { new ImageInfo(8, 8, 0), new ImageInfo(33, 5, 1) }, 1f));
		}
	}
}
