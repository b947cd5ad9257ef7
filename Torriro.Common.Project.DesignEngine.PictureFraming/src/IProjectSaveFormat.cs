using System;
using System.Collections.Generic;
using System.Xml;
using Torriro.Common.Products;

#pragma warning disable SA1629
#pragma warning disable SA1642
#pragma warning disable CA1720
#pragma warning disable SA1625

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
   /// <summary>
   /// Enumerates the region types.
   /// </summary>
   public enum IFVRegionType
   {
      /// <summary>
      /// a frame region.
      /// </summary>
      Frame = 0,

      /// <summary>
      /// a mat region w/Texture.
      /// </summary>
      MatTexture = 1,

      /// <summary>
      /// a Mat region w/Color.
      /// </summary>
      MatColor = 2,

      /// <summary>
      /// a Mat core region w/Color.
      /// </summary>
      MatCoreColor = 3,

      /// <summary>
      /// art region.
      /// </summary>
      Art = 4,

      /// <summary>
      /// scale region (scales art to fit w/smaller frame).
      /// </summary>
      Scale = 5,

      /// <summary>
      /// full scale region (does not scale the art to fit).
      /// </summary>
      ScaleFull = 6,

      /// <summary>
      /// frame region, do not paint any Fillets/Reserved.
      /// </summary>
      FrameSnapped = 7,

      /// <summary>
      /// a Fillet/Reserved region.
      /// </summary>
      Fillet = 8,

      /// <summary>
      /// a Fillet region (fallback only, for non-translated projects and non-rotated mats).
      /// </summary>
      FilletSnapped = 9,

      /// <summary>
      /// The SKU for clippers.
      /// </summary>
      MatSKU = 10,

      /// <summary>
      /// a frame + outside camera region (for clippers).
      /// </summary>
      FrameSelectAll = 11,

      /// <summary>
      /// The Art + Outside Camera (for clippers).
      /// </summary>
      ArtFull = 12,
      Texture = MatTexture,
      Color = MatColor,
      Mat = 13, Text, Rectangle, FrameFillPhoto, MattingBorder, MattingBorderPhoto, Backing,
      BackingFillPhoto, Raster, Vector, Cropped, SolidColor, ColorSurface
   }

   /// <summary>
   /// Enumerates the region creation types.
   /// </summary>
   public enum IFVRegionCreationType
   {
      /// <summary>
      /// Add New.
      /// </summary>
      AddNew = 0,

      /// <summary>
      /// From opening.
      /// </summary>
      FromOpening = 1
   }

   /// <summary>
   /// Serializes a design and its pictures to XML and back; ProjectFromXML fills the passed objects
   /// and returns the project ID.
   /// </summary>
   public interface IProjectSaveFormat
   {
      string ProjectToXML(DesignProject project, IFVPictureList pictureList, TicketMaterialList frames, TicketMaterialList mats, Guid projectID);
      Guid ProjectFromXML(XmlElement xmlRoot, DesignProject project, IFVPictureList pictureList, List<IFVRegion> textureRegions);
   }
}
