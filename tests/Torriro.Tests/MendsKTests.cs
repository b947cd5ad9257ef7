// Tests of the mends in part 027: the trace screen.
// Forms need a display: run under xvfb-run.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Torriro.Common.Business;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Designer.Business;
using Torriro.Designer.Trace;
using Torriro.Designer.Trace.Panels;
using Xunit;

namespace Torriro.Tests
{
	[Collection("LocalDatabase")]
	public class MendsKTests : TraceScreenTest
	{
		[Fact]
		public void SetFromSelectedWithNoCharacterPickedLeavesTheLetterMatAsItWas()
		{
			Open();
			DrawRectangleAndCircle();
			Call("ChangeState", TracePanel.LetterMat);
			Control panel = form.Controls.Find("lvSelectCharacter", true)[0].Parent;
			while (!(panel is ucTraceLetterMat))
				panel = panel.Parent;
			viewer.SelectCircuits(new List<TraceCircuit> { Circuits()[0] });
			panel.GetType().GetMethod("btnSetCircuits_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { panel, EventArgs.Empty });
			Assert.Null(viewer.CurrentLetterMat.GetLMXLetter('I'));
		}

		[Fact]
		public void ASaveAnsweredYesThatDoesNotHappenKeepsTheScreenOpen()
		{
			Open();
			DrawRectangleAndCircle();
			// A clean machine runs in demo mode, where the save shows the demo screen instead.
			bool result = true;
			EventHandler answer = (sender, e) =>
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToArray())
				{
					Button yes = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
					if (yes != null)
						yes.PerformClick();
					else
						f.Close();
				}
			};
			Application.Idle += answer;
			try
			{
				result = (bool)Call("PromptForSave");
			}
			finally
			{
				Application.Idle -= answer;
			}
			Assert.True(viewer.NeedSave);
			Assert.False(result);
		}

		[Fact]
		public void CutArtInAWcaFileOfARepositoryOpensWithItsShape()
		{
			// A 2 by 1 rectangle: records of X, Y and type (7 start, 0 line).
			string file = File("rectangle.wca");
			using (BinaryWriter w = new BinaryWriter(System.IO.File.Create(file)))
				foreach (double[] p in new[] { new[] { 1.0, 1, 7 }, new[] { 3.0, 1, 0 }, new[] { 3.0, 2, 0 }, new[] { 1.0, 2, 0 }, new[] { 1.0, 1, 0 } })
				{
					w.Write(p[0]);
					w.Write(p[1]);
					w.Write((byte)p[2]);
				}
			AssetRec asset = AssetFactory.CreateAssetFromFile(file, RepositoryRec.FindRepositoryByPath(file));
			Assert.Equal("rectangle.wca", asset.FilePath);
			Open(asset);
			System.Drawing.RectangleF bounds = Circuits().Single().Circuit.GetBoundsRec();
			Assert.Equal(2, bounds.Width, 3);
			Assert.Equal(1, bounds.Height, 3);
		}

		[Fact]
		public void AnOrnamentSavedAfterTheLetterMatModeKeepsItsVerticalBaseline()
		{
			Open();
			DrawRectangleAndCircle();
			// The letter mat's horizontal baseline stays as the first, hidden, temporary circuit.
			Type mode = typeof(frmPathTrace).GetNestedType("TraceForceMode", BindingFlags.NonPublic);
			Call("SetUIMode", Enum.Parse(mode, "LetterMat"));
			Call("SetUIMode", Enum.Parse(mode, "SideOrnament"));
			TraceCircuit baseline = viewer.GetTemporaryCircuits().Single(c => c.Visible);
			Assert.True(baseline.IsVerticalLine());

			string file = File("ornament.orn");
			Windows(() => Call("SaveOrnament", file));
			Assert.Equal(baseline.Circuit.Entities[0].Start.X, new Ornament(file, OrnamentSide.Rear, 0, 0).Baseline, 3);
		}
	}
}
