// Tests of the mends in part 017: a nesting layout's notes and sizes read back, an undo step
// pushed after an undo.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Xunit;

namespace Torriro.Tests
{
	public class MendsETests
	{
		[Fact]
		public void ALayoutSavedWhereTheDecimalMarkIsACommaKeepsItsNotesAndSheetSize()
		{
			string file = Path.Combine(Path.GetTempPath(), "mendsE-" + Guid.NewGuid() + ".wlf");
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				var layout = new NestingLayout { ID = Guid.NewGuid(), Notes = "Cut first, then frame" };
				layout.Add(new Sheet(layout, Guid.NewGuid(), new SizeF(32.5f, 40), Guid.Empty, 0.06f, true));
				Assert.True(layout.Save(file));

				var read = new NestingLayout();
				Assert.True(read.Load(file));
				Assert.Equal("Cut first, then frame", read.Notes);
				Assert.Equal(new SizeF(32.5f, 40), read.Sheets.Single().SheetSize);
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
				File.Delete(file);
			}
		}

		[Fact]
		public void AStepPushedAfterAnUndoCanItselfBeUndone()
		{
			var design = new DesignProject(16, 20, Types.UnitOfMeasure.Inches.instance.Guid);
			design.AddDesignChangeToUndo(UndoDesignChangeType.Size, 16, 20, string.Empty);
			Assert.NotNull(design.UndoStack.Pop());

			design.AddDesignChangeToUndo(UndoDesignChangeType.Size, 12, 14, string.Empty);
			Assert.Equal(1, design.UndoStack.Count);
			Assert.Equal(12, (design.UndoStack.Pop().Single() as UndoDesignChange).Value1);
		}
	}
}
