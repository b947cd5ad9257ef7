/*
 * Layer kinds, the project contract and the undo categories for the design engine. Most undo names
 * are aliases of a few base actions.
 */
using System;
using System.Drawing;

using Torriro.Common.Products;
using Torriro.Common;
using Torriro.Common.Core;

#pragma warning disable SA1629
#pragma warning disable CA1001
#pragma warning disable CA1002

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
   /// <summary>
   /// Numbering starts at 1, so default(LayerType) is 0 and matches no named member; BoxMat is an
   /// alias of Box.
   /// </summary>
   public enum LayerType
   {
      Design = 1,
      Box = 2,
      Path = 3,
      InlineRect = 4,
      BoxMat = Box,
      TestBox = 5
   }

   public interface IProject
   {
      /// <summary>
      /// ID is nullable, so callers must check HasValue before reading it.
      /// </summary>
      System.Nullable<Guid> ID { get; set; }
      float OutsideWidth { get; set; }
      float OutsideHeight { get; set; }
      string Description { get; set; }
      string Notes { get; set; }
      string ProjectXML { get; set; }
      MasterType UnitOfMeasure { get; set; }

      bool Save();
   }

   /// <summary>
   /// There are fifteen distinct values, 0 to 14; the later names are aliases, most of them of
   /// ElementChange, such as Move and GroupAction.
   /// </summary>
   public enum UndoType
   {
      None,
      Selection,
      DesignChange,
      ElementChange,
      ElementNew,
      ElementDelete,
      PictureNew,
      PictureScale,
      PictureDelete,
      RegionNew,
      RegionChange,
      RegionDelete,
      SnapshotNew,
      SnapshotDelete,
      ProjectChange,
      AddElement = ElementNew,
      Add = ElementNew,
      ElementsChanged = ElementChange,
      ModifyElement = ElementChange,
      Move = ElementChange,
      MoveElement = ElementChange,
      GroupAction = ElementChange,
      DeleteElement = ElementDelete,
      Remove = ElementDelete
   }

   /// <summary>
   /// Base values 0 to 7 are explicit; the alias names reuse them, so OutsideSize equals Size and
   /// ChangeNotes equals Notes.
   /// </summary>
   public enum UndoDesignChangeType
   {
      Size = 0,
      OutsideID = 1,
      Frame = 2,
      Mat = 3,
      FloatLayer = 4,
      CutOutside = 5,
      Notes = 6,
      Customer = 7,
      OutsideSize = Size,
      InsideTemplate = OutsideID,
      FrameLayers = Frame,
      MatLayers = Mat,
      HasFloatLayer = FloatLayer,
      ChangeNotes = Notes
   }
}
