/*
 * Rearranges the items on the last nesting sheet by mirroring or turning them, and prepares input
 * for packing. Design layers are grouped by project, and their rectangular openings become drops.
 * The sheet methods read the last sheet's bounds before moving any item, so each new position is
 * measured against the same right edge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Torriro.Designer.Browse;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Designer.Business;
using Torriro.Common.UI;

namespace Torriro.Designer.CutPreview
{
	public partial class frmNesting : frmWizBaseForm
	{
    public void FlipOverY()
    {
      // The far edge is the sheet's right side in layout coordinates, its X offset plus its width.
      float farEdgeX = sheetViewer.NestLayout.Sheets.Last().Bounds.Width + sheetViewer.NestLayout.Sheets.Last().Bounds.Location.X;
      foreach (var item in sheetViewer.NestLayout.Sheets.Last())
      {
        // Mirrors each item about the sheet: with the sheet at X=0 and width 100, an item at X=10
        // with width 20 moves to 100-10-20=70.
        float flipx = farEdgeX - item.Location.X - item.OutsideSize.Width;
        item.Location = new PointF(flipx, item.Location.Y);
      }
    }

    public void Rotate90Right()
    {
      float farEdgeX = sheetViewer.NestLayout.Sheets.Last().Bounds.Width + sheetViewer.NestLayout.Sheets.Last().Bounds.Location.X;
      foreach (var item in sheetViewer.NestLayout.Sheets.Last())
      {
        float flipx = farEdgeX - item.RotatedLocation.X - item.RotatedOutsideSize.Width;        
        // The old Y becomes the new X and the mirrored X becomes the new Y, which turns the layout
        // a quarter turn.
        sheetViewer.RotateLayer(item, new PointF(item.RotatedLocation.Y, flipx));
      }
    }


    private List<ImageDrop> ConvertOpeningsToDrops(List<MatElement> openings)
    {
      List<ImageDrop> retval = new List<ImageDrop>();
      openings.ForEach(drop =>
                      {
                        // Only openings that pass the rectangle test become drops; other shapes
                        // are dropped.
                        if (IsRectangle(drop as TemplateOpening))
                        {
                          retval.Add(new ImageDrop()
                          {                            
                            Height=drop.Height,
                            Width=drop.Width,
                            X=drop.Location.X,
                            Y=drop.Location.Y
                          });
                        }
                      });
      return retval;
    }


    private bool IsRectangle(TemplateOpening drop)
    {
      if (drop.Circuits.Count == 0) return false;
      bool retval = false;
      var entities = drop.Circuits[0].Entities;
      // Needs exactly five entities in the first circuit, with entities 1 and 3 running opposite
      // ways in Y and entities 2 and 4 opposite ways in X.
      if (entities.Count == 5 && entities[1].Start.Y == entities[3].End.Y && entities[1].End.Y == entities[3].Start.Y && entities[2].Start.X == entities[4].End.X && entities[2].End.X == entities[4].Start.X)
      {
        retval = true;
      }
      return retval;
    }

    private List<ImageInfo> ZipLists(List<NestLayer> designs,bool useDrops)
    {
      List<ImageInfo> retval = new List<ImageInfo>();


      // Groups A with three layers and B with one give A0, B0, A1, A2, taking one item from each
      // group per round.
      var groups = designs.OrderBy(y => y.ProjectID).GroupBy(x => x.ProjectID).ToList();
      int columnIndex = 0;

      // Each round adds at least one item while any remain, so the loop ends once every layer is
      // added.
      while (retval.Count < designs.Count)
      {       
        groups.ForEach(x =>
        {
          List<NestLayer> row = x.ToList();
          if (columnIndex < row.Count)
          {
            if (useDrops && row[columnIndex].Type == LayerType.Design)
            {
              List<ImageDrop> openings=this.ConvertOpeningsToDrops((row[columnIndex] as DesignLayer).Design.Elements.GetOpeningsList());
              // The stored index is the layer's position in the original designs list, not in the
              // output.
              retval.Add(new ImageInfo(row[columnIndex].OutsideSize.Width, row[columnIndex].OutsideSize.Height, designs.IndexOf(row[columnIndex]), openings));
            }
            else
            {
              retval.Add(new ImageInfo(row[columnIndex].OutsideSize.Width, row[columnIndex].OutsideSize.Height, designs.IndexOf(row[columnIndex])));
            }
          }
          
        });
        columnIndex++;
      }

      return retval;
    }

	}
}
