// Tests of the mends in parts 024 and 025: the ticket design and the cut preview.
using System.Windows.Forms;
using System.Xml;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Designer.Business;
using Torriro.Designer.CutPreview;
using Xunit;

namespace Torriro.Tests
{
	public class MendsJTicketDesignTests : DesignerDataFolderTest
	{
		/// <summary>
		/// A design's first snapshot has a frame and its second none (an empty list is saved as no
		/// Frames node): the second job snapshot lists no frame.
		/// </summary>
		[Fact]
		public void ASnapshotWithoutFramesDoesNotTakeThePreviousSnapshotsFrames()
		{
			TProjectRec project = NewDesign("rose.wzx", repository.Id);
			string design = new WZXSaveFormat().ProjectToXML(project.Design, project.ID.Value);
			project.Design.Snapshots.Add(new DesignSnapshot("<ProjectSnapshot>" + design + "<Frames><TicketProduct /></Frames></ProjectSnapshot>", "framed", Types.UnitOfMeasure.Inches.guid, 16, 20));
			project.Design.Snapshots.Add(new DesignSnapshot("<ProjectSnapshot>" + design + "</ProjectSnapshot>", "plain", Types.UnitOfMeasure.Inches.guid, 16, 20));

			TicketDesign.UpdateProjectSnapshotsFromDesign(project, project.Design, DesignerGlobals.Defaults.Pens);

			var xml = new XmlDocument();
			xml.LoadXml(project.Snapshots[0].SnapshotXML);
			Assert.NotNull(xml.DocumentElement.SelectSingleNode("Frames/TicketProduct"));
			xml.LoadXml(project.Snapshots[1].SnapshotXML);
			Assert.Null(xml.DocumentElement.SelectSingleNode("Frames"));
		}
	}

	public class MendsJCutPreviewTests : CutPreviewFormTest
	{
		/// <summary>
		/// With three sheets set, fewer mats than one sheet holds leave one sheet of that many
		/// mats, as on one sheet.
		/// </summary>
		[Fact]
		public void FewerMatsThanASheetHoldsAfterThreeSheetsKeepTheCountOnOneSheet()
		{
			frmCutPreview form = frmCutPreview.CreateSingleton(SavedDesign("rose.wzx"));
			try
			{
				form.Show();
				Application.DoEvents();
				WizUpDown2 mats = Field<WizUpDown2>(form, "edNumMats"), sheets = Field<WizUpDown2>(form, "edSheetCount");
				sheets.Value = 3;
				Assert.True(mats.Value > 6);

				mats.Value = 2;
				Assert.Equal(1, sheets.Value);
				Assert.Equal(2, mats.Value);
			}
			finally
			{
				form.Close();
			}
		}
	}
}
