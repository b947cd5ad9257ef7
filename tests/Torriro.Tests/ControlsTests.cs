// Tests of the control rules the screens rest on: record list sorting and selection, up-down
// stepping and limits. Controls need a display: run under xvfb-run.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.UI;
using Xunit;

namespace Torriro.Tests
{
	public class ControlsRecordListTests
	{
		/// <summary>
		/// Each value v becomes one row with a name cell "row" + (9 - v), a size cell holding v,
		/// and v as the row's record. For example, 3 gives "row6" and 1 gives "row8", so names sort
		/// opposite to sizes. A null v gives the name "row" and empty size text.
		/// </summary>
		private static WizRecordList ListOf(params int?[] values)
		{
			var list = new WizRecordList();
			list.AddColumn("Name", 80);
			list.AddColumn("Size", 80);
			foreach (int? v in values)
				list.AddItem(new[] { new WizRecordListDataItem("row" + (9 - v)), new WizRecordListDataItem(v, v.ToString()) }, v);
			return list;
		}

		/// <summary>
		/// Reads each row's record back in display order, so assertions compare row order by the
		/// values passed to ListOf.
		/// </summary>
		private static int?[] Order(WizRecordList list)
		{
			return list.Items.Select(i => (int?)i.Record).ToArray();
		}

		[Fact]
		public void ColumnSortTogglesDirectionPutsEmptyValuesFirstAndKeepsTheSelectedRecord()
		{
			var list = ListOf(3, null, 1, 2);
			// Index 3 holds record 2. The asserts below expect the selection to follow that record
			// to index 2 after the ascending sort and to index 1 after the descending one.
			list.SelectedIndex = 3;

			// Sorting the same column twice flips the direction. The first call is ascending with
			// the empty value first; the second reverses, putting it last.
			list.Sort(1);
			Assert.Equal(new int?[] { null, 1, 2, 3 }, Order(list));
			Assert.Equal(2, list.SelectedIndex);

			list.Sort(1);
			Assert.Equal(new int?[] { 3, 2, 1, null }, Order(list));
			Assert.Equal(1, list.SelectedIndex);
		}

		[Fact]
		public void SortFollowsTheColumnsDataSlotAfterAReorder()
		{
			var list = ListOf(2, 1, 3);
			list.Sort(1);
			Assert.Equal(new int?[] { 1, 2, 3 }, Order(list));
			list.Columns.Swap(0, 1);
			list.Sort(1);
			// Because names run opposite to sizes, an ascending sort on names and a descending
			// sort on sizes both read 3, 2, 1.
			Assert.Equal(new int?[] { 3, 2, 1 }, Order(list));
		}

		[Fact]
		public void SelectionFirstItemRangesTogglesAndRemoval()
		{
			var list = ListOf(1, 2, 3, 4, 5, 6);
			// A list that has rows starts with its first row selected.
			Assert.Equal(0, list.SelectedIndex);

			list.MultiSelect = true;
			list.SelectedIndices.Add(2, false);
			list.SelectedIndices.AddRange(4);
			// The range runs from index 2, set by the Add above, to 4. The next AddRange(1)
			// extends it from 2 down to 1.
			Assert.Equal(new[] { 2, 3, 4 }, list.SelectedIndices.Cast<int>().ToArray());
			list.SelectedIndices.AddRange(1);
			Assert.Equal(new[] { 1, 2, 3, 4 }, list.SelectedIndices.Cast<int>().ToArray());

			// Adding an already selected index with true unselects it and returns -1.
			Assert.Equal(-1, list.SelectedIndices.Add(3, true));
			Assert.Equal(new[] { 1, 2, 4 }, list.SelectedIndices.Cast<int>().ToArray());

			list.InsertItem(2, new WizRecordListItem(new[] { new WizRecordListDataItem(0) }, 0, null, null));
			// Inserting at 2 moves every selected index at or after 2 up by one: {1, 2, 4} becomes
			// {1, 3, 5}.
			Assert.Equal(new[] { 1, 3, 5 }, list.SelectedIndices.Cast<int>().ToArray());

			list.MultiSelect = false;
			list.SelectedIndex = 4;
			list.RemoveSelection();
			Assert.Equal(3, list.SelectedIndex);
			// The list had 6 rows, 7 after the insert and 6 after the removal. The selection moves
			// to the row before the removed one.
			Assert.Equal(6, list.Items.Count);

			int changes = 0;
			list.SelectionChanged += (s, e) => changes++;
			list.ClearSelection();
			Assert.Equal(-1, list.SelectedIndex);
			Assert.NotEqual(0, changes);
			changes = 0;
			list.ClearSelection();
			// Clearing an empty selection raises no SelectionChanged.
			Assert.Equal(0, changes);
		}
	}

	public class ControlsUpDownTests
	{
		private static void Key(WizUpDown2 box, Keys key)
		{
			TextBox text = box.Controls.OfType<TextBox>().Single();
			// OnKeyDown is protected, so it is called through reflection on the inner text box to
			// stand in for a key press.
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(text, new object[] { new KeyEventArgs(key) });
		}

		[Fact]
		public void ArrowKeysStepByTheIncrementInsideTheLimits()
		{
			var box = new WizUpDown2();
			box.MaximumValue = 1;
			box.MinimumValue = 0.5f;
			box.Value = 0.9f;

			Key(box, Keys.Up);
			// The default step is 0.0625: 0.9 + 0.0625 = 0.9625. The next Up gives 1.025, which is
			// held at the maximum of 1.
			Assert.Equal(0.9625f, box.Value, 4);
			Key(box, Keys.Up);
			Assert.Equal(1f, box.Value, 4);
			Key(box, Keys.Up);
			Assert.Equal(1f, box.Value, 4);

			box.Increment = 0.25f;
			for (int i = 0; i < 3; i++)
				Key(box, Keys.Down);
			// With a step of 0.25: 1 → 0.75 → 0.5, then 0.25 is held at the minimum of 0.5.
			Assert.Equal(0.5f, box.Value, 4);

			box.Value = 7;
			Assert.Equal(1f, box.Value);
			Assert.Throws<ArgumentOutOfRangeException>(() => box.Increment = -1);
		}

		[Fact]
		public void LimitsDragEachOtherAndZeroLimitsMeanNone()
		{
			var box = new WizUpDown2();
			box.Value = -3;
			// With both limits at zero, a negative value is taken as it is.
			Assert.Equal(-3f, box.Value);

			box.MaximumValue = 2;
			Assert.Equal(0f, box.MinimumValue);
			// The minimum stays 0, so the -3 set earlier is raised to 0.
			Assert.Equal(0f, box.Value);
			box.MinimumValue = 3;
			Assert.Equal(3f, box.MaximumValue);
			// A minimum above the maximum pushes the maximum up to meet it, and the value with it.
			Assert.Equal(3f, box.Value);
			box.MaximumValue = 1;
			Assert.Equal(1f, box.MinimumValue);
		}

		[Fact]
		public void TypedFractionsAreParsedAndClampedAndBadOnesKeepTheValue()
		{
			var box = new WizUpDown2();
			box.ValueString = "1 3/4";
			Assert.Equal(1.75f, box.Value);
			box.ValueString = "2/0";
			// A zero denominator leaves the earlier 1.75 in place.
			Assert.Equal(1.75f, box.Value);
			box.ValueString = "2.5";
			Assert.Equal(2.5f, box.Value);

			box.MaximumValue = 2;
			box.ValueString = "7/2";
			// 7/2 is 3.5, held at the maximum of 2.
			Assert.Equal(2f, box.Value);
		}
	}

	public class ControlsGroupBoxTests
	{
		[Fact]
		public void AHeaderStyleBoxDrawsItsCaptionAndLine()
		{
			var box = new WizGroupBox { Text = "Unit of Measure:", Size = new Size(200, 60), Style = WizGroupBox.WizGroupBoxStyle.Header };
			using (var bmp = new Bitmap(200, 60))
			{
				using (Graphics g = Graphics.FromImage(bmp))
				{
					g.Clear(Color.White);
					// OnPaint is protected, so it is invoked through reflection to draw into a
					// white bitmap. A pixel near the right edge must then be coloured, and some
					// pixel in x 5 to 44 on row 6 must be dark.
					typeof(Control).GetMethod("OnPaint", BindingFlags.Instance | BindingFlags.NonPublic)
						.Invoke(box, new object[] { new PaintEventArgs(g, new Rectangle(0, 0, 200, 60)) });
				}
				Assert.NotEqual(Color.White.ToArgb(), bmp.GetPixel(190, 8).ToArgb());
				Assert.Contains(Enumerable.Range(5, 40), x => bmp.GetPixel(x, 6).R < 128);
			}
		}
	}

	/// <summary>
	/// Tree check states and negative mixed fractions (Torriro.Common.Controls), the exception log and
	/// removing a package folder (Torriro.Common.Core), and wrapping a long input box message
	/// (Torriro.Common.UI).
	/// </summary>
	public class ControlsCoreAndUICornerCaseTests
	{
		/// <summary>
		/// Declared inside the test class so that the logged exception is of a nested type.
		/// </summary>
		private class NestedException : Exception { }

		[Fact]
		public void CheckingTheLastUncheckedChildChecksTheParent()
		{
			var tree = new WizTreeView { AllowCheckBoxes = true };
			TreeNode parent = tree.Nodes.Add("Mats");
			TreeNode first = parent.Nodes.Add("Ovals"), second = parent.Nodes.Add("Squares");
			tree.SetChecked(first, WizTreeView.CheckState.Checked);
			Assert.Equal(WizTreeView.CheckState.GreyChecked, tree.GetChecked(parent));
			tree.SetChecked(second, WizTreeView.CheckState.Checked);
			Assert.Equal(WizTreeView.CheckState.Checked, tree.GetChecked(parent));
		}

		[Fact]
		public void ANegativeMixedFractionIsReadAsNegative()
		{
			var upDown = new WizUpDown { Minimum = -10, Maximum = 10 };
			((UpDownBase)upDown).Text = "-1 3/4";
			// The minus sign covers the whole mixed number: -(1 + 3/4) = -1.75, not -1 + 3/4.
			Assert.Equal(-1.75, upDown.Value, 4);

			var upDown2 = new WizUpDown2();
			upDown2.ValueString = "-1 3/4";
			Assert.Equal(-1.75f, upDown2.Value, 4);
		}

		[Fact]
		public void AnExceptionOfANestedTypeIsLogged()
		{
			Exception ex = new NestedException();
			Assert.Equal(ex.ToString(), CoreGlobals.LogException(ex));
		}

		[Fact]
		public void RemovingAPackageFolderRemovesItsFiles()
		{
			string fileName = Path.Combine(Path.GetTempPath(), "core-" + Guid.NewGuid() + ".wizpkg");
			try
			{
				var package = new Package { Name = "Sample", ID = Guid.NewGuid() };
				package.AddFolder("FOLDER_Files", "Files");
				package.AddFile("FILE_readme", "readme.txt", "Files", Package.PATH_Files, new byte[] { 1, 2 });
				package.RemoveFolder("FOLDER_Files", "Files");
				// An empty string from Save is what this test takes as success; the progress
				// callback is ignored.
				Assert.Equal(string.Empty, package.Save(fileName, null, (command, name, detail) => { }));

				var read = new Package();
				Assert.True(read.Load(fileName, PackageLoadType.Full, string.Empty, null, null, "wizsup"));
				// No .TXT file is left after reloading, so readme.txt was removed with its folder.
				Assert.Empty(read.GetFileNames(".TXT"));
			}
			finally
			{
				File.Delete(fileName);
			}
		}

		[Fact]
		public void ALongMessageWithoutSpacesIsWrappedWhole()
		{
			// Thirty "Portraits\" segments give a long path with no spaces to break at.
			string path = "C:\\Torriro\\Mats\\" + string.Concat(Enumerable.Repeat("Portraits\\", 30));
			using (var box = new frmInputBox("Save", "Folder", "Save to " + path, false))
			{
				Label[] labels = box.Controls.Find("pnlMain", true)[0].Controls.OfType<Label>().ToArray();
				Assert.True(labels.Length > 2);
				// Joined in order with spaces removed, the labels must give back the whole
				// message, so wrapping splits the text without dropping any of it.
				Assert.Equal(("Save to " + path).Replace(" ", ""), string.Concat(labels.Select(l => l.Text.Replace(" ", ""))));
			}
		}
	}
}
