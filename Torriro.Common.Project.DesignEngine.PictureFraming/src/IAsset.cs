/*
 * Contract for a stored asset: ids, description, file path, optional timestamps, plus save, load
 * and thumbnail operations that each return a bool.
 */
using System;

#pragma warning disable CA1720
#pragma warning disable SA1313
#pragma warning disable CA1002

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
   public interface IAsset
   {
      Guid Id { get; set; }
      string Description { get; set; }
      string FilePath { get; set; }
      Guid AssetTypeID { get; set; }
      Guid RepositoryID { get; set; }

      DateTime? InsertDT { get; set; }
      DateTime? UpdateDT { get; set; }

      bool Save();
      bool Load();
      bool RenderThumbnail();
   }
}
