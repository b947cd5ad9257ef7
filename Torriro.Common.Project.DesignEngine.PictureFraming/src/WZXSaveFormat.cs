/*
 * Converts a DesignProject to and from a MatDesigner XML document. ProjectToXML writes save
 * properties, frames, mats, pictures, snapshots, texture regions, openings, named selections and
 * design objects in a fixed order, and ProjectFromXML reads those sections back from under a
 * Project node. Both entry points first store the project, picture list and material lists in
 * instance fields, and every private helper reads from or writes into those fields rather than
 * taking them as arguments. Loading runs in a set order because later steps look up what earlier
 * ones built: the unit of measure comes first, layers come before openings that copy fillet data
 * from them, and pictures come before the texture regions and openings that attach to picture
 * regions. Openings are dispatched by the name of their Style child, and grouped openings recurse
 * through the same writer and reader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Xml;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Business;
using Torriro.Common.Products;
using XML = Torriro.Common.Xml;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public class WZXSaveFormat : IProjectSaveFormat
	{
		/// <summary>
		/// Project being written or filled in; set at the start of each ProjectToXML or
		/// ProjectFromXML call and read by every helper.
		/// </summary>
		private DesignProject project;
		/// <summary>
		/// Pictures to write, or the list to refill on load; may be null when saving, in which case
		/// no Pictures section is written.
		/// </summary>
		private IFVPictureList pictureList;
		/// <summary>
		/// Receives every texture region read from FrameRegions and MatRegions on load; saving does
		/// not use it.
		/// </summary>
		private List<IFVRegion> textureRegions;
		/// <summary>
		/// Material records whose regions are written under Textures/FrameRegions; null skips that
		/// sub-section.
		/// </summary>
		private TicketMaterialList frames;
		/// <summary>
		/// Material records whose regions are written under Textures/MatRegions; null skips that
		/// sub-section.
		/// </summary>
		private TicketMaterialList mats;

		public WZXSaveFormat()
		{
		}

		/// <summary>
		/// Short form for callers that have only a project: no pictures, frames, mats or original
		/// ID are written.
		/// </summary>
		public string ProjectToXML(DesignProject project, Guid projectID)
		{
			return this.ProjectToXML(project, null, null, null, projectID);
		}

		/// <summary>
		/// Same as the full overload with no original project ID, so no OriginalGuid element is
		/// written.
		/// </summary>
		public string ProjectToXML(DesignProject project, IFVPictureList pictureList, TicketMaterialList frames, TicketMaterialList mats, Guid projectID)
		{
			return ProjectToXML(project, pictureList, frames, mats, projectID, null);
		}

		/// <summary>
		/// Builds the whole document in memory and returns it as a string; the section calls below
		/// run in the order their elements appear in the output.
		/// </summary>
		public string ProjectToXML(DesignProject project, IFVPictureList pictureList, TicketMaterialList frames, TicketMaterialList mats, Guid projectID, Guid? origProjectID)
		{
			// A null project is rejected before any field is overwritten, so the fields keep their
			// values from the previous call.
			if (project == null) throw new ArgumentNullException("project");

			// Stored in fields so the section writers can reach them without extra parameters; a
			// later call replaces them.
			this.project = project;
			this.pictureList = pictureList;
			this.frames = frames;
			this.mats = mats;

			StringBuilder xml = new StringBuilder();
			// Writer settings come from the shared Xml helper; disposing the writer at the end of
			// the using block flushes everything into the StringBuilder before it is read.
			using (XmlWriter writer = XmlWriter.Create(xml, XML.GetCommonSettings()))
			{
				writer.WriteStartElement("MatDesigner");
				this.SavePropertiesToXml(writer, projectID, origProjectID);
				this.FramesToXml(writer);
				this.MatsToXml(writer);
				this.PicturesToXml(writer);		
				this.SnapshotsToXml(writer);
				this.TexturesToXml(writer);
				this.ObjectsToXml(writer);
				this.NamedSelectionsToXml(writer);

				// Borders, guides and tape measures share one DesignObjects wrapper, which is
				// where the loader looks for them.
				writer.WriteStartElement("DesignObjects");
				this.BordersToXml(writer);
				this.GuidesToXml(writer);
				this.TapeMeasuresToXml(writer);
				writer.WriteEndElement();
				// Closes the MatDesigner root element opened first.
				writer.WriteEndElement();
			}

			return xml.ToString();
		}

		/// <summary>
		/// Writes project-wide settings: size, layer count, float flag, save time, product name,
		/// outside shape, notes, unit of measure and identifiers.
		/// </summary>
		private void SavePropertiesToXml(XmlWriter writer, Guid projectID, Guid? origProjectID)
		{
			writer.WriteStartElement("SaveProperties");
			
			// The N3 format gives three decimals with group separators in the current culture; for
			// example 16 becomes 16.000 and 1234.5 becomes 1,234.500 under en-US.
			writer.WriteElementString("ProjectWidth", this.project.OutsideWidth.ToString("N3"));
			writer.WriteElementString("ProjectHeight", this.project.OutsideHeight.ToString("N3"));
			// TotalLayers counts every entry in MatLayers, fillet frame layers included, not only
			// mat boards.
			writer.WriteElementString("TotalLayers", this.project.MatLayers.Count.ToString());
			writer.WriteElementString("FloatLayer", this.project.HasFloatLayer ? "1" : "0");
			// Uses local time in the current culture's default format; ParseSaveProperties has no
			// case for this element.
			writer.WriteElementString("SavedDate", DateTime.Now.ToString());

			writer.WriteStartElement("Product");
			writer.WriteElementString("ProductName", "IF Designer");
			writer.WriteEndElement();
			
			writer.WriteElementString("OutsideShape", this.project.OutsideTemplateID.ToString());
			// Notes go out as AdditionalInfo; the loader accepts both Notes and AdditionalInfo.
			writer.WriteElementString("AdditionalInfo", this.project.Notes);
			// Maps three known unit IDs to numeric codes 0, 1 and 2; any other unit ID writes no
			// UnitOfMeasure element. The loader turns codes 0, 1 and 2 into inches, centimeters
			// and millimeters, and also accepts a GUID string directly.
			switch (this.project.UnitOfMeasureID.ToString())
			{
				case "28914a3f-9cb6-4790-a05c-019619357a9f":
					writer.WriteElementString("UnitOfMeasure", "0");
					break;
				case "a4d820bb-5476-4c56-99c4-9b36f32e0ae8":
					writer.WriteElementString("UnitOfMeasure", "1");
					break;
				case "c07874db-81c8-4489-849c-85ea3a6daf41":
					writer.WriteElementString("UnitOfMeasure", "2");
					break;
			}	

			// OriginalGuid is present only when the caller passes a value.
			if (origProjectID.HasValue)
				writer.WriteElementString("OriginalGuid", origProjectID.Value.ToString());
			// This Guid is the value ParseSaveProperties returns when the document is loaded.
			writer.WriteElementString("Guid", projectID.ToString());

			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes one MatBoard per MatLayer in project order; FrameLayer entries in the same list
		/// are skipped, so MatIdx counts mat boards only, matching the MatIdx values written per
		/// opening layer.
		/// </summary>
		private void MatsToXml(XmlWriter writer)
		{
			// write out mat layers
			// NOTE: WE NO LONGER SAVE THE TICKET LAYOUT AS PART OF THE MATBOARDS. THE TICKET
			// LAYOUT IS CONTAINED IN THE MATERIALS (PRODUCT) SECTION.
			int matIndex = 0;
			writer.WriteStartElement("Mats");

			foreach (ProjectLayer layer in this.project.MatLayers)
			{
				if (layer is MatLayer)
				{
					MatLayer matLayer = layer as MatLayer;

					writer.WriteStartElement("MatBoard");
					// Post-increment: the first board gets 0, the next 1, and so on.
					writer.WriteAttributeString("MatIdx", matIndex++.ToString());

					// colors
					writer.WriteStartElement("Color");
					// A texture exactly 10 pixels wide is saved as a plain color taken from its
					// top-left pixel; any other texture, or none, falls back to the layer's own
					// color.
					if (matLayer.Texture != null && matLayer.Texture.TextureImage.Width == 10)
					{
						// if the texture is a 10 x 10 image just save the color (old style smooth texture)
						Bitmap b = matLayer.Texture.TextureImage as Bitmap;
						writer.WriteElementString("RGB", this.ColorToHex(b.GetPixel(0, 0)));
					}
					else
					{
						writer.WriteElementString("RGB", this.ColorToHex(matLayer.LayerColor));
					}
					writer.WriteEndElement();

					// Core color and thickness are written here, but ParseMats reads back only
					// Color, Texture and Guid.
					writer.WriteElementString("CoreRGB", this.ColorToHex(matLayer.CoreColor));
					writer.WriteElementString("Thickness", matLayer.MatThickness.ToString());
					// A layer with no product writes an empty Guid element, which ParseMats passes
					// to the nullable GUID conversion.
					writer.WriteElementString("Guid", layer.ProductID.HasValue ? layer.ProductID.ToString() : string.Empty);
					writer.WriteEndElement();
				}
			}

			writer.WriteEndElement();
		}

		/// <summary>
		/// Formats red, green and blue as two uppercase hex digits each and drops alpha; for
		/// example R=255, G=128, B=0 gives #FF8000.
		/// </summary>
		private string ColorToHex(Color color)
		{
			return "#" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
		}

		/// <summary>
		/// Writes each frame layer with its width and, when it has a product, the product GUID and
		/// vendor details.
		/// </summary>
		private void FramesToXml(XmlWriter writer)
		{
			writer.WriteStartElement("Frames");

			foreach (FrameLayer frame in this.project.FrameLayers)
			{
				writer.WriteStartElement("Frame");
				writer.WriteElementString("Width", frame.FrameWidth.ToString());
				// A null ProductID writes neither GUID nor VendorData, and ParseFrames then leaves
				// the product unset.
				if (frame.ProductID != null) this.VendorDataToXML(frame.ProductID.Value, writer);

				writer.WriteEndElement();
			}

			writer.WriteEndElement();
		}

        /// <summary>
        /// Writes a fillet frame nested inside an OpeningLayer with the same Width, GUID and
        /// VendorData layout as FramesToXml, so ParseFillet reads it with the same cases.
        /// </summary>
        private void FilletToXml(FrameLayer fillet, XmlWriter writer)
		{
			// write out the fillet
			writer.WriteStartElement("Frame");

			writer.WriteElementString("Width", fillet.FrameWidth.ToString());
			if (fillet.ProductID != null) this.VendorDataToXML(fillet.ProductID.Value, writer);			
			writer.WriteEndElement();
		}

        /// <summary>
        /// Writes the product GUID plus a VendorData block looked up through ProductGlobals; an
        /// empty GUID writes nothing at all.
        /// </summary>
        private void VendorDataToXML(Guid productID, XmlWriter writer)
        {
		    if (productID != Guid.Empty)
			{
				writer.WriteElementString("GUID", productID.ToString());
				writer.WriteStartElement("VendorData");

				// If the product lookup returns null, an empty VendorData element is still written
				// after the GUID.
				TProductRec skuProduct = ProductGlobals.GetProduct(productID);
				if (skuProduct != null)
				{
					// The null-conditional keeps a product with no vendor record from throwing;
					// the vendor name is then null.
					writer.WriteElementString("VendorName", skuProduct.vendorRec?.CompanyName);
					writer.WriteElementString("SKU", skuProduct.PrimarySKU);
					writer.WriteElementString("Description", skuProduct.Description);
				}
				writer.WriteEndElement();
			}
		}

		/// <summary>
		/// Writes only OpeningElement objects; other element kinds in the project are not saved by
		/// this format.
		/// </summary>
		private void ObjectsToXml(XmlWriter writer)
		{
			writer.WriteStartElement("Objects");

			int index = 0;
			foreach (MatElement element in this.project.Elements)
			{
				// index is incremented for every opening, even one that OpeningElementToXML skips
				// for a missing license, so saved IDs can have gaps.
				if (element is OpeningElement) OpeningElementToXML(element as OpeningElement, writer, index++);
			}

			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes size, position, rotation, lock flag and label; on load size and position are
		/// scaled by the unit adjustment, rotation is not.
		/// </summary>
		private void ObjectPropertiesToXml(XmlWriter writer, MatElement element)
		{					
			writer.WriteStartElement("ObjectProperties");
			writer.WriteElementString("Width", element.Width.ToString());
			writer.WriteElementString("Height", element.Height.ToString());
			writer.WriteElementString("X",	element.X.ToString());
			writer.WriteElementString("Y", element.Y.ToString());
			writer.WriteElementString("Rotation", element.Rotation.ToString());
			// LockSize is stored as 1 or 0; ObjectPropertiesFromXml has no case for it.
			writer.WriteElementString("LockSize", element.LockSize ? "1" : "0");
			writer.WriteElementString("Label", element.Label);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes each named selection with its name and integer IDs in the Selection/Items/Item/ID
		/// layout that ParseSelections reads.
		/// </summary>
		private void NamedSelectionsToXml(XmlWriter writer)
		{
			writer.WriteStartElement("Selections");
			foreach (NamedSelection sel in this.project.NamedSelections)
			{
				writer.WriteStartElement("Selection");
				writer.WriteElementString("Name", sel.Name);
				writer.WriteStartElement("Items");
				foreach (int id in sel.IDs)
				{
					writer.WriteStartElement("Item");
					writer.WriteElementString("ID", id.ToString());
					writer.WriteEndElement();
				}
				writer.WriteEndElement();

				writer.WriteEndElement();
			}

			writer.WriteEndElement();
		}

		private void PicturesToXml(XmlWriter writer)
		{
			// Skips the whole section when no picture list was supplied; on load ParsePictures
			// then finds no Pictures node and leaves the list empty.
			if (this.pictureList == null) return;

			writer.WriteStartElement("Pictures");

			foreach (IFVPicture picture in this.pictureList)
			{
				writer.WriteStartElement("Picture");
				writer.WriteElementString("ImageID", picture.ID.ToString());
				writer.WriteElementString("ImageName", picture.Name);
				writer.WriteElementString("Scale", picture.Scale.ToString());

				writer.WriteStartElement("Regions");
				foreach (IFVRegion region in picture.Regions)
				{
					// Only Art and ArtFull regions are stored under the picture, always with layer
					// 0; other region types are not written here.
					if (region.RegionType == IFVRegionType.Art || region.RegionType == IFVRegionType.ArtFull)
						this.RegionToXml(writer, region, 0);
				}
				writer.WriteEndElement();
				writer.WriteEndElement();
			}

			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes the regions carried by the frame and mat material records, keeping each record's
		/// layer number; a null list skips its sub-section.
		/// </summary>
		private void TexturesToXml(XmlWriter writer)
		{
			writer.WriteStartElement("Textures");
			if (this.frames != null)
			{
				writer.WriteStartElement("FrameRegions");
				foreach (TTicketMaterialRec rec in this.frames)
					this.RegionToXml(writer, (IFVRegion)rec.Region, rec.Layer);
				writer.WriteEndElement();
			}

			if (this.mats != null)
			{
				writer.WriteStartElement("MatRegions");
				foreach (TTicketMaterialRec rec in this.mats)
					this.RegionToXml(writer, (IFVRegion)rec.Region, rec.Layer);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes one region with its bounds, layer, rotation, type and optional color and parent
		/// link; the layer value comes from the caller, not from the region.
		/// </summary>
		private void RegionToXml(XmlWriter writer, IFVRegion region, int layer)
		{
			if (region == null) return;

			writer.WriteStartElement("Region");

			writer.WriteElementString("RegionID", region.ID.ToString());
			writer.WriteStartElement("Location");
			writer.WriteElementString("X", region.Location.X.ToString());
			writer.WriteElementString("Y", region.Location.Y.ToString());
			writer.WriteElementString("Width", region.Location.Width.ToString());
			writer.WriteElementString("Height", region.Location.Height.ToString());
			writer.WriteEndElement();
			writer.WriteElementString("Layer", layer.ToString());
			writer.WriteElementString("Rotation", region.Rotation.ToString());
			// The type and, below, the color are stored as integers; the color uses ToArgb, so
			// opaque red is written as -65536 and Color.FromArgb on load restores it.
			writer.WriteElementString("RegionType", ((int)region.RegionType).ToString());
			if (region.SolidColor != null) writer.WriteElementString("SolidColor", region.SolidColor.Value.ToArgb().ToString());
			// Only the parent's ID is stored; RegionFromXml creates a placeholder picture with
			// that ID, and the region readers swap in the matching loaded picture.
			if (region.Parent != null) writer.WriteElementString("ParentID", region.Parent.ID.ToString());

			writer.WriteEndElement();
		}

		/// <summary>
		/// Side names carry a Borders prefix; BordersFromXml accepts both the prefixed and the bare
		/// names.
		/// </summary>
		private void BordersToXml(XmlWriter writer)
		{
			writer.WriteStartElement("Borders");
			writer.WriteElementString("BordersLeft", project.Borders.Left.ToString());
			writer.WriteElementString("BordersRight", project.Borders.Right.ToString());
			writer.WriteElementString("BordersTop", project.Borders.Top.ToString());
			writer.WriteElementString("BordersBottom", project.Borders.Bottom.ToString());
			writer.WriteEndElement();
		}

		/// <summary>
		/// Guides are written directly under DesignObjects, one Guide element each, with the
		/// direction stored as its integer enum value.
		/// </summary>
		private void GuidesToXml(XmlWriter writer)
		{
			foreach (Guide guide in this.project.Guides)
			{
				writer.WriteStartElement("Guide");
				writer.WriteElementString("GuideMode", ((int)guide.Direction).ToString());
				writer.WriteElementString("PosX", guide.Location.X.ToString());
				writer.WriteElementString("PosY", guide.Location.Y.ToString());
				writer.WriteEndElement();
			}
		}

		/// <summary>
		/// Each tape measure is written as its two end points, directly under DesignObjects.
		/// </summary>
		private void TapeMeasuresToXml(XmlWriter writer)
		{
			foreach (TapeMeasure measure in this.project.TapeMeasures)
			{
				writer.WriteStartElement("TapeMeasure");
				writer.WriteElementString("Pos1X", measure.Location1.X.ToString());
				writer.WriteElementString("Pos1Y", measure.Location1.Y.ToString());
				writer.WriteElementString("Pos2X", measure.Location2.X.ToString());
				writer.WriteElementString("Pos2Y", measure.Location2.Y.ToString());
				writer.WriteEndElement();
			}
		}

		/// <summary>
		/// Writes one opening: its properties, its index as ID, one OpeningLayer per layer, the
		/// linked picture region and a Style element chosen by the opening's concrete type.
		/// GroupedOpeningStyleToXml calls back into this method for nested openings.
		/// </summary>
		private void OpeningElementToXML(OpeningElement opening, XmlWriter writer, int index)
		{
			// Openings whose licensed content is missing are left out of the file entirely.
			if ((opening is IContentSource) && AssetUtil.IsMissingLicense((opening as IContentSource).ContentID))
				return;

			writer.WriteStartElement("OpeningObject");

			this.ObjectPropertiesToXml(writer, opening);

			// ID
			writer.WriteElementString("ID", index.ToString());

			// openign layers
			writer.WriteElementString("NumLayers", opening.TotalLayers.ToString());
			// CutType is written only for template openings, since other types have no per-layer
			// cut types.
			TemplateOpening templateOpening = opening as TemplateOpening;

			// Two counters walk the project's layer stack: matLayer counts mat boards seen so far
			// and filletLayer counts fillets. For layers Mat, Fillet, Mat this writes MatIdx 0,
			// then FilletIdx 1 with FilletMatIdx 1, then MatIdx 1.
			int matLayer = 0;
			int filletLayer = 0;
			for (int i = 0; i < opening.TotalLayers; i++)
			{
                // Reveals holds one entry per layer after the first, so layer i uses Reveals[i -
                // 1] and layer 0 always writes 0.
                double reveal = i >= 1 ? opening.Reveals[i - 1] : 0.0;
				// The kind of layer at the same index in the project's MatLayers decides whether
				// this opening layer is written as a fillet or as a mat.
				ProjectLayer layer = this.project.MatLayers.GetLayer(i);

				writer.WriteStartElement("OpeningLayer");

				writer.WriteElementString("Bevel", ((int)opening.Bevels[i]).ToString());
				if (templateOpening != null) writer.WriteElementString("CutType", templateOpening.CutTypes[i].ToString());
				writer.WriteElementString("Reveal", reveal.ToString());
				if (layer is FrameLayer)
				{
					this.FilletToXml(layer as FrameLayer, writer);
					// FilletIdx is one-based; FilletMatIdx is the number of mat boards that come
					// before the fillet.
					writer.WriteElementString("FilletIdx", (filletLayer + 1).ToString());
					writer.WriteElementString("FilletMatIdx", matLayer.ToString());
					filletLayer++;
				}
				else
				{
					writer.WriteElementString("MatIdx", matLayer.ToString());
					matLayer++;
				}

				writer.WriteEndElement();
			}

			// Only the region's ID is saved; on load it is resolved through the picture list's
			// FindRegion.
			if (opening.Region != null)
				writer.WriteElementString("RegionID", opening.Region.ID.ToString());

			writer.WriteStartElement("Style");

			// Checks run in this order and the first match wins; an opening of none of these types
			// gets an empty Style element, which the loader turns into a reserved template.
			if (opening is TemplateOpening)
			{
				this.TemplateOpeningStyleToXml(writer, opening as TemplateOpening);
			}
			else if (opening is CutArtOpening)
			{
				this.CutArtOpeningStyleToXml(writer, opening as CutArtOpening);
			}
			else if (opening is GroupedOpening)
			{
				this.GroupedOpeningStyleToXml(writer, opening as GroupedOpening);
			}
			else if (opening is LetterMatOpening)
			{
				this.LetterMatOpeningStyleToXml(writer, opening as LetterMatOpening);
			}
			else if (opening is TTFOpening)
			{
				this.TTFOpeningStyleToXml(writer, opening as TTFOpening);
			}	
			

			writer.WriteEndElement();		// style

			writer.WriteEndElement();		// opening
		}

		/// <summary>
		/// Writes the style block for template-based openings; the element name tells
		/// OpeningElementFromXML which TemplateStyle to rebuild.
		/// </summary>
		private void TemplateOpeningStyleToXml(XmlWriter writer, TemplateOpening templateOpening)
		{
			switch (templateOpening.Style)
			{
				// V-groove: template parameters, then extended settings by slot of
				// ExtendedParams[0] (0 attach target, 1 distance, 2 width, 4 cut mode, 5 and 6
				// pen) plus the groove template from ExtendedIDs[0]; VGrooveOpeningFromXml reads
				// the same slots back.
				case TemplateStyle.VGroove:
					writer.WriteStartElement("WizVGroove");
					for (int i = 0; i < templateOpening.Parameters.Count; i++)
						writer.WriteElementString("Parameter", templateOpening.Parameters[i].ToString());
					// With no extended parameters only the Parameter list is written, and the
					// loader starts from a fresh extended parameter set.
					if (templateOpening.ExtendedParams[0] != null)
					{
						writer.WriteElementString("AttachTo", templateOpening.ExtendedParams[0][0].ToString());
						writer.WriteElementString("AttachDist", templateOpening.ExtendedParams[0][1].ToString());
						writer.WriteElementString("VGrooveID", templateOpening.ExtendedIDs[0].ToString());
						writer.WriteElementString("VGWidth", templateOpening.ExtendedParams[0][2].ToString());
						writer.WriteElementString("CutAs", templateOpening.ExtendedParams[0][4].ToString());
						if ((int)templateOpening.ExtendedParams[0][4] == 5)		// pen
						{
							writer.WriteElementString("Pen", templateOpening.ExtendedParams[0][5].ToString());
							writer.WriteElementString("PenColor", templateOpening.ExtendedParams[0][6].ToString());
						}
					}
					writer.WriteEndElement();
					break;

                // Normal and plugin templates write the template ID, every parameter and exactly
                // five key reveals, so KeyReveals must hold at least five values.
                case TemplateStyle.Normal:
					writer.WriteStartElement("WizTemplate");
					writer.WriteElementString("TemplateID", templateOpening.ID.ToString());
					for (int i = 0; i < templateOpening.Parameters.Count; i++)
						writer.WriteElementString("Parameter", templateOpening.Parameters[i].ToString());
					for (int i = 0; i < 5; i++)
					{
						writer.WriteElementString("KeyReveal", templateOpening.KeyReveals[i].ToString());
					}
					writer.WriteEndElement();
					break;

                case TemplateStyle.Plugin:
					writer.WriteStartElement("WizPlugin");
					writer.WriteElementString("TemplateID", templateOpening.ID.ToString());
					for (int i = 0; i < templateOpening.Parameters.Count; i++)
						writer.WriteElementString("Parameter", templateOpening.Parameters[i].ToString());
					for (int i = 0; i < 5; ++i)
						writer.WriteElementString("KeyReveal", templateOpening.KeyReveals[i].ToString());
					writer.WriteEndElement();
					break;

                // Mixed: one MixedID per layer first, then one MixedParams group per layer;
                // MixedOpeningFromXml relies on the IDs arriving before their parameter groups.
                case TemplateStyle.Mixed:
					writer.WriteStartElement("WizMixed");
					for (int i = 0; i < templateOpening.TotalLayers; i++)
						writer.WriteElementString("MixedID", templateOpening.ExtendedIDs[i].ToString());
					for (int i = 0; i < templateOpening.TotalLayers; i++)
					{
						writer.WriteStartElement("MixedParams");
						for (int j = 0; j < templateOpening.ExtendedParams[i].Count; j++)
								writer.WriteElementString("Parameter", templateOpening.ExtendedParams[i][j].ToString());
						writer.WriteEndElement();
					}
					writer.WriteEndElement();
					break;

                // Quad always writes four IDs and four parameter groups regardless of TotalLayers.
                case TemplateStyle.Quad:
					writer.WriteStartElement("WizQuad");
					for (int i = 0; i < 4; i++)
						writer.WriteElementString("QuadID", templateOpening.ExtendedIDs[i].ToString());
					for (int i = 0; i < 4; i++)
					{
						writer.WriteStartElement("QuadParams");
						for (int j = 0; j < templateOpening.ExtendedParams[i].Count; j++)
							writer.WriteElementString("Parameter", templateOpening.ExtendedParams[i][j].ToString());
						writer.WriteEndElement();
					}
					writer.WriteEndElement();
					break;

				// Ornament data is written as raw text without escaping, so it must already be
				// well-formed XML; the loader's WizBreakers case keeps the whole element as the
				// ornaments' DataXML.
				case TemplateStyle.Ornaments:
					writer.WriteRaw(templateOpening.Ornaments.DataXML);
					break;

				// Reserved writes an empty marker element so the loader rebuilds the same style.
				case TemplateStyle.Reserved:
					writer.WriteStartElement("WizReserved");
					writer.WriteEndElement();
					break;
			}
		}




    /// <summary>
    /// Writes font, text, spacing, cut mode and pen settings for a TrueType text opening inside
    /// WizTTF/TTFFont; CutAs is the enum's integer value and PenColor its ARGB integer.
    /// </summary>
    private void TTFOpeningStyleToXml(XmlWriter writer, TTFOpening ttfOpening)
    {
      writer.WriteStartElement("WizTTF");
      writer.WriteStartElement("TTFFont");
      writer.WriteElementString("FontName", ttfOpening.FontName);
      writer.WriteElementString("Text", ttfOpening.Text);
      writer.WriteElementString("Kerning", ttfOpening.Kerning.ToString());
      writer.WriteElementString("Tracking", ttfOpening.Tracking.ToString());
      writer.WriteElementString("CutAs", ((int)ttfOpening.CutAs).ToString());
      writer.WriteElementString("Pen", ttfOpening.PenNumber.ToString());
      writer.WriteElementString("PenColor", ttfOpening.PenColor.ToArgb().ToString());

      writer.WriteEndElement();
      writer.WriteEndElement();
    }

		/// <summary>
		/// Same layout as the TrueType writer plus content ID, alignment, direction and the
		/// keep-ratio flag, nested in WizLetterMat/LMFont.
		/// </summary>
		private void LetterMatOpeningStyleToXml(XmlWriter writer, LetterMatOpening letterMatOpening)
		{
			writer.WriteStartElement("WizLetterMat");
			writer.WriteStartElement("LMFont");
			writer.WriteElementString("Guid", letterMatOpening.ContentID.ToString());
			writer.WriteElementString("FontName", letterMatOpening.FontName);
			writer.WriteElementString("Text", letterMatOpening.Text);
			writer.WriteElementString("Justify", ((int)letterMatOpening.Alignment).ToString());
			writer.WriteElementString("Direction", ((int)letterMatOpening.Direction).ToString());
			writer.WriteElementString("Kerning", letterMatOpening.Kerning.ToString());
			writer.WriteElementString("Tracking", letterMatOpening.Tracking.ToString());
			writer.WriteElementString("CutAs", ((int)letterMatOpening.CutAs).ToString());
			// KAR is written as an integer; LetterMatOpeningStyleFromXml treats 1, or any text
			// starting with Y, as true.
			writer.WriteElementString("KAR", Framework.ToInt(letterMatOpening.MaintainRatio).ToString());
			writer.WriteElementString("Pen", letterMatOpening.PenNumber.ToString());
			writer.WriteElementString("PenColor", letterMatOpening.PenColor.ToArgb().ToString());

			writer.WriteEndElement();
			writer.WriteEndElement();
		}


		/// <summary>
		/// Writes the merge flag, then each child opening as a full OpeningObject, with IDs
		/// restarting at 0 inside the group.
		/// </summary>
		private void GroupedOpeningStyleToXml(XmlWriter writer, GroupedOpening groupedOpening)
		{
			writer.WriteStartElement("WizGrouped");
			writer.WriteElementString("Merged", Framework.ToInt(groupedOpening.Merged).ToString());
			int index = 0;
			foreach (OpeningElement element in groupedOpening.Openings)
				this.OpeningElementToXML(element, writer, index++);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes the cut-art content ID and file name plus mirror, keep-ratio, cut mode and pen
		/// settings; the flags go out as integers through Framework.ToInt.
		/// </summary>
		private void CutArtOpeningStyleToXml(XmlWriter writer, CutArtOpening cutArtOpening)
		{
			writer.WriteStartElement("WizCutArt");
			writer.WriteElementString("Guid", cutArtOpening.ContentID.ToString());
			writer.WriteElementString("FileName", cutArtOpening.FileName);
			writer.WriteElementString("Mirror", Framework.ToInt(cutArtOpening.Mirror).ToString());
			writer.WriteElementString("KAR", Framework.ToInt(cutArtOpening.ForceKAR).ToString());
			writer.WriteElementString("CutAs", Framework.ToInt(cutArtOpening.CutAs).ToString());
			writer.WriteElementString("Pen", cutArtOpening.PenNumber.ToString());
			writer.WriteElementString("PenColor", cutArtOpening.PenColor.ToArgb().ToString());
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes the snapshot count, then each snapshot's outside size followed by its stored XML.
		/// </summary>
		private void SnapshotsToXml(XmlWriter writer)
		{
			writer.WriteStartElement("SnapShots");
			writer.WriteElementString("SnapShotCount", this.project.Snapshots.Count.ToString());
			foreach (DesignSnapshot snapshot in this.project.Snapshots)
			{
				writer.WriteStartElement("SnapShotDetails");
				writer.WriteElementString("OutsideWidth", snapshot.OutsideWidth.ToString());
				writer.WriteElementString("OutsideHeight", snapshot.OutsideHeight.ToString());
				// Inserted verbatim with WriteRaw, so it must be a well-formed fragment for the
				// output document to parse.
				writer.WriteRaw(snapshot.Xml);
				writer.WriteEndElement();
			}

			writer.WriteEndElement();
		}

		/// <summary>
		/// Fills the given project from a document whose sections sit under a Project child of
		/// xmlRoot, and returns the saved project GUID, or Guid.Empty when none is stored.
		/// </summary>
		public Guid ProjectFromXML(XmlElement xmlRoot, DesignProject project, IFVPictureList pictureList, List<IFVRegion> textureRegions)
		{
			// Both checks run before any field changes.
			if (project == null) throw new ArgumentNullException("project");
			if (xmlRoot == null) throw new ArgumentNullException("xmlRoot");

			this.project = project;
			this.pictureList = pictureList;
			// pictureList must not be null here: ParsePictures clears it before looking at the
			// document.
			this.textureRegions = textureRegions;

			// Save properties come first so the unit of measure is set before pictures, openings
			// and snapshots read project.UnitOfMeasureID.
			Guid retVal = this.ParseSaveProperties(xmlRoot);

			// Mats replace the mat layer list and frames replace FrameLayers before openings are
			// parsed, since ParseObjects copies fillet data out of MatLayers and opening layers
			// may insert fillets into it.
			this.ParseMats(xmlRoot);
			this.ParseFrames(xmlRoot, "Project/Frames", project.FrameLayers);
			// Pictures load before textures and openings: texture regions attach to loaded
			// pictures by ID, and openings find their regions through the picture list.
			this.ParsePictures(xmlRoot, "Project/Pictures");
			this.ParseTextures(xmlRoot, "Project/Textures");
			this.ParseObjects(xmlRoot);
			this.ParseSelections(xmlRoot);
			this.BordersFromXml(xmlRoot);
			this.GuidesFromXml(xmlRoot);
			this.TapeMeasuresFromXml(xmlRoot);
			this.ParseSnapshots(xmlRoot, "Project/SnapShots");
			// Width and height are applied once more at the very end, so the stored values are
			// what the project holds after every other section has been parsed.
			this.ParseProjectDimensions(xmlRoot);

			return retVal;
		}

		/// <summary>
		/// Reads SaveProperties child by child; unknown names are ignored, and a missing section
		/// leaves the project as it was and returns Guid.Empty.
		/// </summary>
		private Guid ParseSaveProperties(XmlElement xRoot)		
		{
			Guid retVal = Guid.Empty;
			XmlNode nodeProperties = xRoot.SelectSingleNode("Project/SaveProperties");
			if (nodeProperties == null) return retVal;

			foreach (XmlNode child in nodeProperties.ChildNodes)
			{
				switch (child.Name)
				{
					case "ProjectWidth":             
                        this.project.OutsideWidth = Framework.ToFloat(XML.GetXMLValue(child));
						break;

					case "ProjectHeight":            
                        this.project.OutsideHeight = Framework.ToFloat(XML.GetXMLValue(child));
						break;

					case "FloatLayer":
                        // Only the exact text 1 sets the float layer; anything else clears it.
                        this.project.HasFloatLayer = (XML.GetXMLValue(child) == "1" ? true : false);
						break;

					case "OutsideShape":             
                        this.project.OutsideTemplateID = Framework.ToInt(XML.GetXMLValue(child));
						break;

					case "Notes":                    
                    case "AdditionalInfo":
                        // Turns the two-character sequence /n into real newlines.
                        this.project.Notes = XML.GetXMLValue(child).Replace("/n", "\n");
						break;

					case "UnitOfMeasure":
						string uomValue = XML.GetXMLValue(child);
						// A GUID string is taken as the unit ID itself; otherwise the value is a
						// numeric code, and codes outside 0 to 2 leave the unit unchanged.
						if (Util.IsGuid(uomValue))
						{
							this.project.UnitOfMeasureID = new Guid(uomValue);
						}
						else
						{
							switch (Framework.ToInt(uomValue))
							{
								case 0:
									this.project.UnitOfMeasureID = Core.Types.UnitOfMeasure.Inches.guid;
									break;
								case 1:
									this.project.UnitOfMeasureID = Core.Types.UnitOfMeasure.Centimeters.guid;
									break;
								case 2:
									this.project.UnitOfMeasureID = Core.Types.UnitOfMeasure.Millimeters.guid;
									break;
							}
						}
						break;

					case "Guid":
                        // The Guid constructor throws on text that is not a valid GUID, which
                        // aborts the whole load.
                        retVal = new Guid(XML.GetXMLValue(child));
						break;
				}
			}

			return retVal;
		}

		/// <summary>
		/// Re-applies ProjectWidth and ProjectHeight from SaveProperties; ProjectFromXML calls it
		/// as its last step.
		/// </summary>
		private void ParseProjectDimensions(XmlElement xRoot)
		{
			// Guid reading now handled in ParseSaveProperties
			XmlNode nodeProperties = xRoot.SelectSingleNode("Project/SaveProperties");
			if (nodeProperties == null) return;

			foreach (XmlNode child in nodeProperties.ChildNodes)
			{
				switch (child.Name)
				{
					case "ProjectWidth":
                        this.project.OutsideWidth = Framework.ToFloat(XML.GetXMLValue(child));
						break;
					case "ProjectHeight":
                        this.project.OutsideHeight = Framework.ToFloat(XML.GetXMLValue(child));
						break;
				}
			}
		}

		/// <summary>
		/// Rebuilds the mat layers from MatBoard elements: the existing list, fillet frames
		/// included, is cleared, and each board becomes a MatLayer that starts white.
		/// </summary>
		private void ParseMats(XmlElement xRoot)
		{
			XmlNode nodeMats = xRoot.SelectSingleNode("Project/Mats");
			if (nodeMats == null) return;

			// clear the current mat layers
			this.project.MatLayers.Clear();

			foreach (XmlNode node in nodeMats.ChildNodes)
			{
				if (node.Name == "MatBoard")
				{
					// The index passed in equals the count before the add, so boards are numbered
					// 0, 1, 2 in document order.
					MatLayer layer = new MatLayer(this.project.MatLayers.Count);

					layer.LayerColor = Color.White;
					this.project.MatLayers.Add(layer);

					foreach (XmlNode child in node.ChildNodes)
					{
						switch (child.Name)
						{
							case "Color":
								XmlNode nodeRGB = child.SelectSingleNode("RGB");
								// RGB text is turned into a color by Framework.ToColor; without an
								// RGB node the layer stays white.
								if (nodeRGB != null) layer.LayerColor = Framework.ToColor(XML.GetXMLValue(nodeRGB));
								break;

							case "Texture":
								layer.Texture = this.TextureFromXML(child);
                                break;

                            case "Guid":
                                // Uses the nullable conversion, matching the possibly empty Guid
                                // element MatsToXml writes for layers with no product.
                                layer.ProductID = Framework.NullableGuidFromString(child.InnerText);
                                break;
						}
					}

					// check if the entire sku is still available
					this.CheckForMissingSkuImage(layer, node.SelectSingleNode("VendorData/SKU"));
				}
			}
		}

		/// <summary>
		/// Rebuilds the given layer collection from Frame elements at nodeName; the collection is
		/// cleared only when that node exists.
		/// </summary>
		private void ParseFrames(XmlElement xRoot, string nodeName, ProjectLayers layers)
		{
			XmlNode nodeFrames = xRoot.SelectSingleNode(nodeName);
			if (nodeFrames == null) return;

			layers.Clear();

			foreach (XmlNode node in nodeFrames.ChildNodes)
			{
				if (node.Name == "Frame")
				{
					FrameLayer layer = new FrameLayer(layers.Count);
					layers.Add(layer);

					foreach (XmlNode child in node.ChildNodes)
					{
						switch (child.Name)
						{
							case "Width":
                                layer.FrameWidth = Framework.ToFloat(XML.GetXMLValue(child));
								break;

							case "GUID":
                                // Frames store their product under GUID, while mats use Guid.
                                layer.ProductID = Framework.ToGuid(XML.GetXMLValue(child));
								break;

							case "Texture":
								layer.Texture = this.TextureFromXML(child);
								break;
						}
					}

					// check if the entire sku is still available
					this.CheckForMissingSkuImage(layer, node.SelectSingleNode("VendorData/SKU"));
				}
			}
		}

        /// <summary>
        /// Reads a fillet Frame nested in an OpeningLayer into the fillet at position layerNum of
        /// the project's mat layers, creating that fillet first when needed; nodes not named Frame
        /// are ignored.
        /// </summary>
        private void ParseFillet(XmlNode node, int layerNum)
		{
            if (node.Name == "Frame")
			{
				FrameLayer layer = this.GetFilletLayer(layerNum);

				foreach (XmlNode child in node.ChildNodes)
				{
					switch (child.Name)
					{
						case "Width":
                            layer.FrameWidth = Framework.ToFloat(XML.GetXMLValue(child));
							break;

						case "GUID":
                            layer.ProductID = Framework.ToGuid(XML.GetXMLValue(child));
							break;

						case "Texture":
							layer.Texture = this.TextureFromXML(child);
							break;
					}
				}

				// check if the entire sku is still available
				this.CheckForMissingSkuImage(layer, node.SelectSingleNode("VendorData/SKU"));                
			}
		}



        /// <summary>
        /// Adds one DesignSnapshot per SnapShotDetails element, taking its ProjectSnapshot XML and
        /// outside size.
        /// </summary>
        private void ParseSnapshots(XmlElement xRoot, string nodeName)
		{
			XmlNode nodeSnapshots = xRoot.SelectSingleNode(nodeName);
			if (nodeSnapshots == null) return;

			string snapshot = string.Empty;
			float outsideWidth = 0.0f;
			float outsideHeight = 0.0f;

			foreach (XmlNode node in nodeSnapshots.ChildNodes)
			{
				if (node.Name == "SnapShotDetails")
				{
					foreach (XmlNode child in node.ChildNodes)
					{
						switch (child.Name)
						{
							case "OutsideWidth":
                                outsideWidth = Framework.ToFloat(XML.GetXMLValue(child));
								break;

							case "OutsideHeight":
                                outsideHeight = Framework.ToFloat(XML.GetXMLValue(child));
								break;

							case "ProjectSnapshot":
								snapshot = child.OuterXml;
								break;
						}
					}

					// Snapshot XML using IFDesigner_Ticket tags has them replaced by MatDesigner
					// and Project tags, giving the same nesting ProjectFromXML reads.
					if (snapshot.Contains("IFDesigner_Ticket"))
					{
						snapshot = snapshot.Replace("<IFDesigner_Ticket>", "<MatDesigner><Project>");
						snapshot = snapshot.Replace("</IFDesigner_Ticket>", "</Project></MatDesigner>");
					}

					// A width or height of zero or less falls back to the project's outside size,
					// already set by ParseSaveProperties; the snapshot also takes the project's
					// unit of measure.
					this.project.Snapshots.Add(new DesignSnapshot(snapshot, string.Empty, this.project.UnitOfMeasureID,
                        outsideWidth > 0.0f ? outsideWidth : this.project.OutsideWidth, outsideHeight > 0.0f ? outsideHeight : this.project.OutsideHeight));
				}
			}
		}

		/// <summary>
		/// Makes sure a fillet FrameLayer sits at index layerNum of MatLayers and returns it. When
		/// that slot holds a MatLayer, a new fillet is inserted before it and every later layer's
		/// LayerIndex goes up by one; when it already holds a FrameLayer, that one is reused; when
		/// the list is too short, the fillet is appended.
		/// </summary>
		private FrameLayer GetFilletLayer(int layerNum)
		{
			FrameLayer layer = new FrameLayer(layerNum);

			if (this.project.MatLayers.Count > layerNum)
			{
				if (this.project.MatLayers[layerNum] is MatLayer)
				{
					this.project.MatLayers.Insert(layerNum, layer);

					for (int i = layerNum + 1; i < this.project.MatLayers.Count; i++)
						this.project.MatLayers[i].LayerIndex++;
				}
			}
			else
			{
				this.project.MatLayers.Add(layer);
			}

            // The as-cast yields null if the slot holds a layer that is neither a MatLayer nor a
            // FrameLayer.
            return this.project.MatLayers[layerNum] as FrameLayer;
		}

		private Texture TextureFromXML(XmlNode nodeTexture)
		{
			if (nodeTexture == null) return null;

			Texture newTexture = new Texture();

			return newTexture;
		}

		/// <summary>
		/// Gives a layer a texture from the SKU's cached image when it has no texture image yet; an
		/// existing image, an empty SKU or a null image load leaves the layer unchanged.
		/// </summary>
		private void CheckForMissingSkuImage(ProjectLayer layer, XmlNode nodeSKU)
		{
			if (layer.Texture != null && layer.Texture.TextureImage != null) return;
			if (nodeSKU == null || string.IsNullOrEmpty(XML.GetXMLValue(nodeSKU))) return;

			ImageCacheItem skuImage = ProjectImages.LoadImageFull(XML.GetXMLValue(nodeSKU));
			if (skuImage == null) return;
			
			layer.Texture = new Texture(skuImage.Source);
		}

		/// <summary>
		/// Builds each OpeningObject into an element, adds it to the project, then applies fillet
		/// data and builds its geometry; openings that load as null are skipped.
		/// </summary>
		private void ParseObjects(XmlElement xRoot)
		{
			XmlNode nodeObjects = xRoot.SelectSingleNode("Project/Objects");
			if (nodeObjects == null) return;

			foreach (XmlNode node in nodeObjects.ChildNodes)
			{
				if (node.Name != "OpeningObject") continue;

				OpeningElement newElement = this.OpeningElementFromXML(node, 1.0f);

				if (newElement != null)
				{
					// The element is added before its fillet layers are set and before
					// BuildElement runs.
					this.project.Elements.Add(newElement);

					// layerNum counts every OpeningLayer child, fillet or not, so it matches the
					// layer position in the opening.
					int layerNum = 0;
					foreach (XmlNode child in node.ChildNodes)
					{
						if (child.Name == "OpeningLayer")
						{
                            XmlNode nodeFilletIndex = child.SelectSingleNode("FilletIdx");
							if (nodeFilletIndex != null)
							{
                                FrameLayer layer = new FrameLayer(layerNum);
								// The stored FilletIdx minus one is used as an index into
								// MatLayers; for FilletIdx 2 the fillet data comes from
								// MatLayers.GetLayer(1) when that is a FrameLayer, otherwise the
								// new layer keeps its defaults.
								int filletIndex = Framework.ToInt(XML.GetXMLValue(nodeFilletIndex)) - 1;
                                FrameLayer matLayer = this.project.MatLayers.GetLayer(filletIndex) as FrameLayer;

								if (matLayer != null)
								{
									layer.Texture = matLayer.Texture;
									layer.ProductID = matLayer.ProductID;
									layer.FrameWidth = matLayer.FrameWidth;
								}

								// Replaces the opening's own layer at this position with the
								// fillet copy.
								newElement.Layers.UpdateLayer(layerNum, layer);
							}
							layerNum++;
						}
					}

					// Updates are switched off on every leaf opening while BuildElement runs, and
					// switched back on afterwards.
					SetDoUpdates(newElement, false);
					newElement.BuildElement();
					SetDoUpdates(newElement, true);
				}
			}

			return;
		}

		/// <summary>
		/// For a group the call recurses into each child opening, at any depth, and sets DoUpdates
		/// only on the leaves.
		/// </summary>
		private void SetDoUpdates(OpeningElement element, bool doUpdates)
		{
			if (element is GroupedOpening)
			{
				GroupedOpening group = element as GroupedOpening;
				foreach (OpeningElement sub in group.Openings) SetDoUpdates(sub, doUpdates);
			}
			else
			{
				element.DoUpdates = doUpdates;
			}
		}

		/// <summary>
		/// Every child of Selections is read as a selection regardless of its name; each Item
		/// contributes the integer in its first child node.
		/// </summary>
		private void ParseSelections(XmlElement xRoot)
		{
			XmlNode nodeSelections = xRoot.SelectSingleNode("Project/Selections");
			if (nodeSelections == null) return;

			foreach (XmlNode node in nodeSelections.ChildNodes)
			{
				NamedSelection sel = new NamedSelection("");
				foreach (XmlNode child in node.ChildNodes)
				{
					if (child.Name == "Name")
						sel.Name = XML.GetXMLValue(child);
					else if (child.Name == "Items")
					{
						foreach (XmlNode item in child.ChildNodes)
						{
							// ChildNodes[0] is the ID element NamedSelectionsToXml writes inside
							// each Item.
							sel.IDs.Add(Framework.ToInt(XML.GetXMLValue(item.ChildNodes[0])));
						}
					}
				}

				this.project.NamedSelections.Add(sel);
			}
		}

		/// <summary>
		/// Creates the opening type named by the first child of Style, fills its style data, then
		/// reads the shared properties and layers. Returns null for an unknown style name or a
		/// group with no usable children. uomAdjust scales lengths and is 1 for top-level openings.
		/// </summary>
		private OpeningElement OpeningElementFromXML(XmlNode nodeOpening, float uomAdjust)
		{
			if (nodeOpening == null) throw new ArgumentNullException("nodeOpening");

			// start with the opening style
			XmlNode nodeStyle = nodeOpening.SelectSingleNode("Style");
			// An opening without a Style element aborts the load.
			if (nodeStyle == null) throw new Exception("Was not able to select the style node from the opening xml");

			XmlNode nodeDetails = nodeStyle.FirstChild;
			if (nodeDetails == null)
			{
				// An empty Style is rewritten in the source document as WizReserved, so it loads
				// as a reserved template; OpeningElementToXML writes such an empty Style for
				// opening types it has no style writer for.
				nodeStyle.InnerXml = "<WizReserved />";
				nodeDetails = nodeStyle.FirstChild;
			}

			OpeningElement newElement = null;
			switch (nodeDetails.Name)
			{
				case "WizTemplate":
					string templateID = XML.GetXMLValue(nodeDetails.SelectSingleNode("TemplateID"));

					Guid templateGuid;
					// TemplateID may be a GUID or a numeric template number mapped through
					// WizTemplates.IDToGuid; anything else gives Guid.Empty.
					if (Util.IsGuid(templateID))
						templateGuid = Framework.ToGuid(templateID);
					else if (Util.IsNumeric(templateID))
						templateGuid = WizTemplates.IDToGuid(int.Parse(templateID));
					else templateGuid = Guid.Empty;

					newElement = new TemplateOpening(
						templateGuid,
						TemplateStyle.Normal);
                    // Default reveals for the project's unit are set before the style data, so the
                    // Reveal values read from OpeningLayer elements later override them.
                    SaveFormatUtil.InitElementReveals(this.project.UnitOfMeasureID, newElement);
                    this.TemplateOpeningFromXml(nodeDetails, newElement as TemplateOpening, uomAdjust);
					break;

                // Reserved, mixed, quad and v-groove openings use fixed template numbers; their
                // own settings come from the style data.
                case "WizReserved":
                    newElement = new TemplateOpening(
                        WizTemplates.IDToGuid(108),
                        TemplateStyle.Reserved);
                    this.TemplateOpeningFromXml(nodeDetails, newElement as TemplateOpening, uomAdjust);
                    break;

				case "WizMixed":
					newElement = new TemplateOpening(
						WizTemplates.IDToGuid(106),
						TemplateStyle.Mixed);
                    SaveFormatUtil.InitElementReveals(this.project.UnitOfMeasureID, newElement);
                    this.MixedOpeningFromXml(nodeDetails, newElement as TemplateOpening, uomAdjust);
					break;

				case "WizQuad":
					newElement = new TemplateOpening(
						WizTemplates.IDToGuid(111),
						TemplateStyle.Quad);
                    SaveFormatUtil.InitElementReveals(this.project.UnitOfMeasureID, newElement);
                    this.QuadOpeningFromXml(nodeDetails, newElement as TemplateOpening, uomAdjust);
					break;

				case "WizVGroove":
					newElement = new TemplateOpening(
						WizTemplates.IDToGuid(802),
						TemplateStyle.VGroove);
					this.VGrooveOpeningFromXml(nodeDetails, newElement as TemplateOpening, uomAdjust);
					break;

				case "WizBreakers":
					// Ornament openings take their template from the Id child of WizBreakers.
					newElement = new TemplateOpening(Framework.ToGuid(XML.GetXMLValue(nodeDetails.SelectSingleNode("Id"))), TemplateStyle.Ornaments);
					this.OrnamentsOpeningFromXml(nodeDetails, newElement as TemplateOpening, uomAdjust);
					break;

				case "WizCutArt":
					newElement = new CutArtOpening();
					this.CutArtOpeningStyleFromXml(nodeDetails, newElement as CutArtOpening);
					break;

				case "WizGrouped":
					newElement = new GroupedOpening();
					this.GroupedOpeningStyleFromXml(nodeDetails, newElement as GroupedOpening, uomAdjust);
					// A group whose children all failed to load is dropped, so ParseObjects skips
					// it.
					if ((newElement as GroupedOpening).Openings.Count == 0)
						newElement = null;
					break;

				case "WizTTF":
					newElement = new TTFOpening();
          TTFOpening ttfOpening = newElement as TTFOpening;
					XmlNode ttfFontNode = nodeDetails.SelectSingleNode("TTFFont");
          this.TTFOpeningStyleFromXml(ttfFontNode, ttfOpening, uomAdjust);
          // Letter rectangles are built right after the font settings, before size and position
          // are read below.
          ttfOpening.BuildLetterRects();
					break;

				case "WizLetterMat":
					newElement = new LetterMatOpening();
					XmlNode lmFontNode = nodeDetails.SelectSingleNode("LMFont");
					this.LetterMatOpeningStyleFromXml(lmFontNode, newElement as LetterMatOpening, uomAdjust);
					break;

				case "WizPlugin":
				{
					newElement = new TemplateOpening(
						Framework.ToGuid(XML.GetXMLValue(nodeDetails.SelectSingleNode("TemplateID"))),
						TemplateStyle.Plugin);
                    SaveFormatUtil.InitElementReveals(this.project.UnitOfMeasureID, newElement);
					this.TemplateOpeningFromXml(nodeDetails, newElement as TemplateOpening, uomAdjust);
				}
					break;
			}

			if (newElement == null) return null;

			int layerIndex = 0;
			// Updates stay off while properties and layers are assigned one by one, and are turned
			// back on just before returning.
			newElement.DoUpdates = false;
			// parse the remaining nodes of the opening
			foreach (XmlNode child in nodeOpening.ChildNodes)
			{
				switch (child.Name)
				{
					case "ObjectProperties":
						this.ObjectPropertiesFromXml(child, newElement, uomAdjust);
						break;

					case "NumLayers":
						// TotalLayers is set here before the OpeningLayer children are read, as
						// long as NumLayers comes first in the document, which is the order
						// OpeningElementToXML writes.
						newElement.TotalLayers = Framework.ToInt(XML.GetXMLValue(child));
						break;

					case "RegionID":
						// Without a picture list the region link is ignored.
						if (this.pictureList == null) break;
						Guid regionID = Framework.ToGuid(child.InnerXml);
						newElement.Region = this.pictureList.FindRegion(regionID);
						break;

					case "OpeningLayer":
						// OpeningLayer elements are numbered in document order from 0; a seventh
						// one throws in OpeningLayerFromXml.
						this.OpeningLayerFromXml(child, newElement, layerIndex);
						layerIndex++;
						break;
				}
			}

			// Mixed openings with more layers than the project has mat layers get fillet frame
			// layers inserted where their templates need them.
			if (nodeDetails.Name == "WizMixed" && newElement.TotalLayers > this.project.MatLayers.Count)
				this.AddMissingFilletLayers(newElement);

            newElement.DoUpdates = true;
			// The project's UpdateMatLayers is subscribed to the opening's layersChanged event.
			newElement.layersChanged += new EventHandler(this.project.UpdateMatLayers);
			return newElement;
		}

		/// <summary>
		/// Reads one opening layer's reveal, bevel, cut type and fillet data; layerNum must be 0 to
		/// 5.
		/// </summary>
		private void OpeningLayerFromXml(XmlNode nodeLayer, OpeningElement element, int layerNum)
		{
			if (nodeLayer == null) throw new ArgumentNullException("nodeLayer");
			if (layerNum < 0 || layerNum > 5) throw new ArgumentOutOfRangeException("layerNum");

			foreach (XmlNode child in nodeLayer.ChildNodes)
			{
				switch (child.Name)
				{		
					case "Reveal":
						// Layer 0 has no reveal entry, so its Reveal is skipped; layer 1 fills
						// Reveals[0], layer 2 Reveals[1], and so on.
						if (layerNum == 0) continue;
						element.Reveals[layerNum - 1] = Framework.ToFloat(XML.GetXMLValue(child));
						break;

					case "Bevel":
						element.Bevels[layerNum] = (BevelType)Framework.ToInt(XML.GetXMLValue(child));
						break;

					case "CutType": 
						TemplateOpening templateOpening = element as TemplateOpening;
						if (templateOpening == null) break;
						templateOpening.CutTypes[layerNum] = Framework.ToInt(XML.GetXMLValue(child));
						break;

					case "FilletIdx":
						// A FilletIdx makes sure a fillet frame exists at this position in
						// MatLayers even before, or without, a nested Frame.
						GetFilletLayer(layerNum);
						break;

					case "Frame":
						ParseFillet(child, layerNum);
						break;
				}
			}
		}

		/// <summary>
		/// Fills template parameters from Parameter children in document order; extras beyond Count
		/// are ignored and missing ones keep their defaults. Float parameters are multiplied by
		/// uomAdjust when it is not 1: with 2.54, a stored 1.5 becomes 3.81, while integer
		/// parameters stay as read.
		/// </summary>
		private void TemplateParamsFromXml(XmlNode nodeParams, ref TemplateParameters templateParameters, Guid templateID, float uomAdjust)
		{
			if (nodeParams == null) throw new ArgumentNullException("nodeParams");
			if (templateParameters == null)
				templateParameters = new TemplateParameters();

			int paramNum = 0;

			foreach (XmlNode child in nodeParams.ChildNodes)
			{
				if (child.Name == "Parameter" && paramNum < templateParameters.Count)
				{
					templateParameters[paramNum] = Framework.ToFloat(XML.GetXMLValue(child));

					// check uom
					if (uomAdjust != 1.0f && templateParameters.IsFloat(paramNum))
						templateParameters[paramNum] *= uomAdjust;

					paramNum++;
				}
			}
		}

		/// <summary>
		/// Copies KeyReveal children into keyReveals from index 0 in document order; a null array
		/// is replaced with a new five-element one, and entries with no matching element keep their
		/// previous values.
		/// </summary>
		private void TemplateKeyRevealsFromXml(XmlNode nodeParams, ref float[] keyReveals)
		{
			if (nodeParams == null) throw new ArgumentNullException("nodeParams");
			if (keyReveals == null)
				keyReveals = new float[5];

			int keyRevealCount = 0;
			foreach (XmlNode child in nodeParams.ChildNodes)
			{
				if (child.Name == "KeyReveal")
				{
					keyReveals[keyRevealCount] = Framework.ToFloat(XML.GetXMLValue(child));
					keyRevealCount++;
				}
			}

		}

		/// <summary>
		/// Replaces the project's borders with a new BordersElement; sides absent from the document
		/// keep that element's defaults.
		/// </summary>
		private void BordersFromXml(XmlElement xRoot)
		{
			XmlNode nodeBorders = xRoot.SelectSingleNode("Project/DesignObjects/Borders");
			if (nodeBorders == null) return;

			BordersElement borders = new BordersElement();
			foreach (XmlNode child in nodeBorders.ChildNodes)
			{
				switch (child.Name)
				{
					case "Left":
					case "BordersLeft": 
                        borders.Left = Framework.ToFloat(XML.GetXMLValue(child));
						break;

					case "Top":
					case "BordersTop":
                        borders.Top = Framework.ToFloat(XML.GetXMLValue(child));
						break;

					case "Right":
					case "BordersRight":
                        borders.Right = Framework.ToFloat(XML.GetXMLValue(child));
						break;

					case "Bottom":
					case "BordersBottom":
                        borders.Bottom = Framework.ToFloat(XML.GetXMLValue(child));
						break;
				}
			}

			this.project.Borders = borders;
		}

		/// <summary>
		/// Disposes every existing picture's source image and clears the list, then rebuilds it
		/// from Picture elements; even with no Pictures node the list ends up empty.
		/// </summary>
		private void ParsePictures(XmlNode xRoot, string nodeName)
		{
			// clear the old pictures out of the current picture list
			for (int i = 0; i < this.pictureList.Count; i++)
			{
				this.pictureList[i].Source?.Dispose();
			}
			this.pictureList.Clear();

			XmlNode nodePictures = xRoot.SelectSingleNode(nodeName);
			if (nodePictures == null) return;

			foreach (XmlNode node in nodePictures.ChildNodes)
			{
				if (node.Name == "Picture")
				{
					IFVPicture newPic = new IFVPicture(Guid.Empty);

					foreach (XmlNode child in node.ChildNodes)
					{
						switch (child.Name)
						{
							case "ImageID":
								newPic.ID = Framework.ToGuid(child.InnerXml);
								break;

							case "ImageName":
								newPic.Name = child.InnerXml;
								break;

							case "Scale":
								newPic.Scale = Framework.ToFloat(child.InnerXml);
								break;

							case "Regions":
								this.PictureRegionsFromXML(child, newPic);
                                break;
						}
					}
                    // The adjustment is computed by CoreGlobals between the current unit of
                    // measure and the project's unit.
                    var uomAdjust = CoreGlobals.GetUnitOfMeasureAdjustment(CoreGlobals.CurrentUnitOfMeasure, Core.Types.TypeFromID(project.UnitOfMeasureID));
                    ImageRec imageRec = ImageRec.Load(newPic.ID);
                    var sourceImage = imageRec?.GetImageData();
				    // When image data is found, the image is size-limited, wrapped in an
				    // EditableBitmap and the scale is divided by the unit adjustment, so 1.0 with
				    // an adjustment of 2.54 becomes about 0.394; without image data neither the
				    // source nor the scale changes.
				    if (sourceImage != null)
					{
						using (var limitedSizeImage = ImageUtil.GetLimitedSizeImage(sourceImage))
						{
							newPic.Source = new EditableBitmap(limitedSizeImage);
							newPic.Scale /= uomAdjust;
						}
					}
					// Pictures are added even when their image could not be loaded.
					this.pictureList.Add(newPic);
				}
			}
		}

		/// <summary>
		/// Reads each Region under a picture and links it to that picture, replacing any parent
		/// placeholder created from ParentID.
		/// </summary>
		private void PictureRegionsFromXML(XmlNode nodeRegions, IFVPicture picture)
		{
			foreach (XmlNode node in nodeRegions.ChildNodes)
			{
				if (node.Name == "Region")
				{
					IFVRegion region = this.RegionFromXml(node);
					region.Parent = picture;
					picture.Regions.Add(region);
				}
			}

		}

		/// <summary>
		/// Frame and mat regions both go into the same textureRegions list; each region keeps the
		/// layer stored with it.
		/// </summary>
		private void ParseTextures(XmlNode xRoot, string nodeName)
		{
			XmlNode nodeTextures = xRoot.SelectSingleNode(nodeName);
			if (nodeTextures == null) return;

			foreach (XmlNode child in nodeTextures.ChildNodes)
			{
				switch (child.Name)
				{
					case "FrameRegions":
						this.MaterialRegionsFromXml(child, this.textureRegions);
						break;

					case "MatRegions":
						this.MaterialRegionsFromXml(child, this.textureRegions);
						break;
				}
			}
		}

		/// <summary>
		/// Reads each region, attaches it to every loaded picture whose ID equals its ParentID, and
		/// adds it to regions when that list is given. A region whose parent matches no picture
		/// keeps its placeholder parent.
		/// </summary>
		private void MaterialRegionsFromXml(XmlNode nodeRegions, List<IFVRegion> regions)
		{
			foreach (XmlNode node in nodeRegions.ChildNodes)
			{
				if (node.Name == "Region")
				{	
					IFVRegion region = this.RegionFromXml(node);					

					foreach (IFVPicture pic in this.pictureList)
					{
						if (region.Parent != null && region.Parent.ID == pic.ID)
						{
							region.Parent = pic;
							pic.Regions.Add(region);
						}
					}

					if (regions != null) regions.Add(region);
				}
			}

		}

		/// <summary>
		/// Builds a region from its child elements; absent elements leave the region's defaults,
		/// and a Location with missing fields uses 0 for them.
		/// </summary>
		private IFVRegion RegionFromXml(XmlNode nodeRegion)
		{
			IFVRegion region = new IFVRegion();

			foreach (XmlNode node in nodeRegion.ChildNodes)
			{
				switch (node.Name)
				{
					case "RegionID":
						region.ID = Framework.ToGuid(node.InnerXml);
						break;

					case "Location":
						float x = 0;
						float y = 0;
						float width = 0;
						float height = 0;

						foreach (XmlNode child in node.ChildNodes)
						{
							switch (child.Name)
							{
								case "X":
									x = Framework.ToFloat(child.InnerXml);
									break;
								case "Y":
									y = Framework.ToFloat(child.InnerXml);
									break;
								case "Width":
									width = Framework.ToFloat(child.InnerXml);
									break;
								case "Height":
									height = Framework.ToFloat(child.InnerXml);
									break;
							}
						}

						region.Location = new RectangleF(x, y, width, height);
						break;

					case "Layer":
						region.Layer = Framework.ToInt(node.InnerXml);
						break;

					case "Rotation":
						region.Rotation = Framework.ToFloat(node.InnerXml);
						break;

					case "RegionType":
						region.RegionType = (IFVRegionType)Framework.ToInt(node.InnerXml);
						break;

					case "SolidColor":
						region.SolidColor = Color.FromArgb(Framework.ToInt(node.InnerXml));
						break;

					case "ParentID":
						// Only the ID is known here, so the parent is a new IFVPicture carrying
						// just that ID until a caller links the real picture.
						region.Parent = new IFVPicture(Framework.ToGuid(node.InnerXml));
						break;
				}
			}

			return region;
		}

		/// <summary>
		/// Adds one guide per Guide element under DesignObjects; both the GuideMode, PosX and PosY
		/// names and the shorter Direction, X and Y names are accepted.
		/// </summary>
		private void GuidesFromXml(XmlElement xRoot)
		{
			XmlNodeList nodesGuide = xRoot.SelectNodes("Project/DesignObjects/Guide");
			if (nodesGuide == null) return;

			GuideDirection direction = GuideDirection.Horizontal;
			float posX = 0;
			float posY = 0;
			foreach (XmlNode node in nodesGuide)
			{
				foreach (XmlNode child in node.ChildNodes)
				{
					switch (child.Name)
					{
						case "Direction":           
						case "GuideMode":
							direction = (GuideDirection)Framework.ToInt(XML.GetXMLValue(child));
							break;

						case "X":
						case "PosX":
							posX = Framework.ToFloat(XML.GetXMLValue(child));
							break;

						case "Y":
						case "PosY":
							posY = Framework.ToFloat(XML.GetXMLValue(child));
							break;
					}
				}

				this.project.AddGuide(direction,new PointF(posX, posY));
			}
		}

		/// <summary>
		/// Adds one tape measure per TapeMeasure element, reading the end points from either the
		/// Pos1X-style or the X1-style names.
		/// </summary>
		private void TapeMeasuresFromXml(XmlElement xRoot)
		{
			XmlNodeList nodesMeasures = xRoot.SelectNodes("Project/DesignObjects/TapeMeasure");
			if (nodesMeasures == null) return;

			float x1 = 0.0f;
			float y1 = 0.0f;
			float x2 = 0.0f;
			float y2 = 0.0f;
			foreach (XmlNode node in nodesMeasures)
			{
				foreach (XmlNode child in node.ChildNodes)
				{
					switch (child.Name)
					{
						case "X1":
						case "Pos1X":
							x1 = Framework.ToFloat(XML.GetXMLValue(child));
							break;

						case "Y1":
						case "Pos1Y":
							y1 = Framework.ToFloat(XML.GetXMLValue(child));
							break;

						case "X2":
						case "Pos2X":
							x2 = Framework.ToFloat(XML.GetXMLValue(child));
							break;

						case "Y2":
						case "Pos2Y":
							y2 = Framework.ToFloat(XML.GetXMLValue(child));
							break;
					}
				}

				this.project.AddTapeMeasure(new PointF(x1, y1), new PointF(x2, y2));
			}
		}

		/// <summary>
		/// Sets size and position multiplied by uomAdjust, while rotation and label are taken as
		/// stored; with uomAdjust 1 the values are unchanged.
		/// </summary>
		private void ObjectPropertiesFromXml(XmlNode nodeProperties, MatElement element, float uomAdjust)
		{
			if (nodeProperties == null) throw new ArgumentNullException("nodeProperties");

			foreach (XmlNode child in nodeProperties.ChildNodes)
			{
				switch (child.Name)
				{
					case "Width":
                        element.Width = Framework.ToFloat(XML.GetXMLValue(child)) * uomAdjust;
						break;

					case "Height":
                        element.Height = Framework.ToFloat(XML.GetXMLValue(child)) * uomAdjust;
						break;

					case "X":
                        element.X = Framework.ToFloat(XML.GetXMLValue(child)) * uomAdjust;
						break;

					case "Y":
                        element.Y = Framework.ToFloat(XML.GetXMLValue(child)) * uomAdjust;
						break;

					case "Rotation":
                        element.Rotation = Framework.ToFloat(XML.GetXMLValue(child));
						break;

					case "Label":
                        element.Label = XML.GetXMLValue(child);
						break;
				}
			}
		}


        /// <summary>
        /// Loads parameters built for the opening's template ID and style, then exactly five key
        /// reveals; key reveals missing from the document stay 0.
        /// </summary>
        private void TemplateOpeningFromXml(XmlNode nodeStyle, TemplateOpening templateOpening, float uomAdjust)
		{
          TemplateParameters templateParams = new TemplateParameters(templateOpening.ID, templateOpening.Style);
          TemplateParamsFromXml(nodeStyle, ref templateParams, templateOpening.ID, uomAdjust);
          templateOpening.Parameters = templateParams;

          float[] keyReveals = new float[5];
          TemplateKeyRevealsFromXml(nodeStyle, ref keyReveals);
          templateOpening.KeyReveals = keyReveals;
		}

		/// <summary>
		/// Each MixedID sets the next extended ID and a fresh parameter set for it; each
		/// MixedParams fills the next parameter set in order. The two counters advance separately,
		/// so the writer's all-IDs-first order lines them up.
		/// </summary>
		private void MixedOpeningFromXml(XmlNode nodeStyle, TemplateOpening mixedOpening, float uomAdjust)
		{
			int parameterIndex = 0;
			int mixedParamsIndex = 0;

			foreach (XmlNode child in nodeStyle.ChildNodes)
			{
				switch (child.Name)
				{
					case "MixedID":
                        mixedOpening.ExtendedIDs[parameterIndex] = WizTemplates.IDToGuid(XML.GetXMLValue(child));
						mixedOpening.ExtendedParams[parameterIndex] = new TemplateParameters(mixedOpening.ExtendedIDs[parameterIndex]);
						parameterIndex++;
						break;

					case "MixedParams":
						// The array slot is passed by ref so TemplateParamsFromXml can create a
						// parameter set when the slot is still null.
						this.TemplateParamsFromXml(child, ref mixedOpening.ExtendedParams[mixedParamsIndex], mixedOpening.ExtendedIDs[mixedParamsIndex], uomAdjust);
						mixedParamsIndex++;
						break;
				}
			}

		}

		/// <summary>
		/// Same two-counter scheme as MixedOpeningFromXml, using QuadID and QuadParams.
		/// </summary>
		private void QuadOpeningFromXml(XmlNode nodeStyle, TemplateOpening quadOpening, float uomAdjust)
		{
			int parameterIndex = 0;
			int quadParamsIndex = 0;

			foreach (XmlNode child in nodeStyle.ChildNodes)
			{
				switch (child.Name)
				{
					case "QuadID":
                        quadOpening.ExtendedIDs[parameterIndex] = WizTemplates.IDToGuid(XML.GetXMLValue(child));
						quadOpening.ExtendedParams[parameterIndex] = new TemplateParameters(quadOpening.ExtendedIDs[parameterIndex]);
						parameterIndex++;
						break;

					case "QuadParams":
						this.TemplateParamsFromXml(child, ref quadOpening.ExtendedParams[quadParamsIndex], quadOpening.ExtendedIDs[quadParamsIndex], uomAdjust);
						quadParamsIndex++;
						break;
				}
			}
		}

		/// <summary>
		/// Rebuilds a v-groove: main parameters come from the Parameter children under the groove
		/// template named by VGrooveID, or Guid.Empty when absent, and the extended slots are reset
		/// and then filled from the named elements.
		/// </summary>
		private void VGrooveOpeningFromXml(XmlNode nodeStyle, TemplateOpening vgroove, float uomAdjust)
		{
			XmlNode nodeID = nodeStyle.SelectSingleNode("VGrooveID");
            Guid templateID = nodeID != null ? WizTemplates.IDToGuid(XML.GetXMLValue(nodeID)) : Guid.Empty;
            TemplateParameters templateParams = new TemplateParameters(templateID);
            TemplateParamsFromXml(nodeStyle, ref templateParams, templateID, uomAdjust);
            vgroove.ExtendedIDs[0] = templateID;
            vgroove.Parameters = templateParams;

			vgroove.ExtendedParams[0] = new TemplateParameters(WizTemplates.IDToGuid(802));

			foreach (XmlNode child in nodeStyle.ChildNodes)
			{
				switch (child.Name)
				{
					case "AttachTo":
                        vgroove.ExtendedParams[0][0] = Framework.ToInt(XML.GetXMLValue(child));
						break;

					case "AttachDist":
                        // Distance and width are lengths and get the unit adjustment; the attach
                        // target, cut mode and pen values do not.
                        vgroove.ExtendedParams[0][1] = Framework.ToFloat(XML.GetXMLValue(child)) * uomAdjust;
						break;

					case "VGWidth":
                        vgroove.ExtendedParams[0][2] = Framework.ToFloat(XML.GetXMLValue(child)) * uomAdjust;
						break;

					case "CutAs":
                        vgroove.ExtendedParams[0][4] = Framework.ToFloat(XML.GetXMLValue(child));
						break;

                    case "Pen":
                        vgroove.ExtendedParams[0][5] = Framework.ToFloat(XML.GetXMLValue(child));
                        break;

                    case "PenColor":
                        vgroove.ExtendedParams[0][6] = Framework.ToFloat(XML.GetXMLValue(child));
                        break;
				}
			}
		}

		/// <summary>
		/// Keeps the whole style element as the ornament data and lets the opening rebuild its
		/// template from it; uomAdjust is not applied.
		/// </summary>
		private void OrnamentsOpeningFromXml(XmlNode nodeStyle, TemplateOpening opening, float uomAdjust)
		{
			opening.Ornaments.DataXML = nodeStyle.OuterXml;
			opening.UpdateTemplateFromOrnaments();
		}

		/// <summary>
		/// Copies the TrueType font settings; kerning and tracking are scaled by uomAdjust, other
		/// values are taken as stored.
		/// </summary>
		private void TTFOpeningStyleFromXml(XmlNode nodeFont, TTFOpening ttfOpening, float uomAdjust)
		{
			foreach (XmlNode child in nodeFont.ChildNodes)
			{
				switch (child.Name)
				{
					case "FontName":   
						ttfOpening.FontName = XML.GetXMLValue(child);
						break;

					case "Text":       
						ttfOpening.Text = XML.GetXMLValue(child);
						break;

					case "Kerning":     
                        ttfOpening.Kerning = Framework.ToFloat(XML.GetXMLValue(child)) * uomAdjust;
						break;

					case "Tracking":    
                        ttfOpening.Tracking = Framework.ToFloat(XML.GetXMLValue(child)) * uomAdjust;
						break;

					case "CutAs":         
                        ttfOpening.CutAs = (CutAsBevel)Framework.ToInt(XML.GetXMLValue(child));
						break;

					case "Pen":
                        ttfOpening.PenNumber = Framework.ToInt(XML.GetXMLValue(child));
						break;

					case "PenColor":
                        ttfOpening.PenColor = Color.FromArgb(Framework.ToInt(XML.GetXMLValue(child)));
						break;
				}
			}

        }

        /// <summary>
        /// Reads letter mat font settings with updates switched off, then switches them back on
        /// once every value is set.
        /// </summary>
        private void LetterMatOpeningStyleFromXml(XmlNode nodeFont, LetterMatOpening letterMatOpening, float uomAdjust)
		{
			letterMatOpening.DoUpdates = false;
			foreach (XmlNode child in nodeFont.ChildNodes)
			{
				switch (child.Name)
				{
					case "FontName":
						letterMatOpening.FontName = XML.GetXMLValue(child);
						break;

					case "Guid":
                        letterMatOpening.ContentID = Framework.ToGuid(XML.GetXMLValue(child));
						break;

					case "Text":
                        letterMatOpening.Text = XML.UnEscapeXml(XML.GetXMLValue(child));
                        break;

					case "Justify":
                        letterMatOpening.Alignment = (FontAlignment)Framework.ToInt(XML.GetXMLValue(child));						
						break;

					case "Direction":
						letterMatOpening.Direction = (FontDirection)Framework.ToInt(XML.GetXMLValue(child));
						break;

					case "Kerning":
                        letterMatOpening.Kerning = Framework.ToFloat(XML.GetXMLValue(child)) * uomAdjust;
						break;

					case "Tracking":
						letterMatOpening.Tracking = Framework.ToFloat(XML.GetXMLValue(child)) * uomAdjust;
						break;

					case "CutAs":
                        letterMatOpening.CutAs = (CutAsBevel)Framework.ToInt(XML.GetXMLValue(child));
						break;

					case "KAR":
						// Keep-ratio is true for the text 1 or for any text whose first letter is
						// Y in either case, so both numeric and yes/no values load.
						letterMatOpening.MaintainRatio = child.InnerText == "1" || child.InnerText.ToUpper()[0] == 'Y';
						break;

					case "Pen":
                        letterMatOpening.PenNumber = Framework.ToInt(XML.GetXMLValue(child));
						break;

					case "PenColor":
                        letterMatOpening.PenColor = Color.FromArgb(Framework.ToInt(XML.GetXMLValue(child)));
						break;
				}
			}
			letterMatOpening.DoUpdates = true;
        }

        /// <summary>
        /// Reads the merge flag, where any nonzero integer is true, and each nested OpeningObject
        /// through OpeningElementFromXML with the same uomAdjust; children that load as null are
        /// skipped.
        /// </summary>
        private void GroupedOpeningStyleFromXml(XmlNode nodeStyle, GroupedOpening groupedOpening, float uomAdjust)
		{
			foreach (XmlNode child in nodeStyle.ChildNodes)
			{
				switch (child.Name)
				{
					case "Merged":
                        groupedOpening.Merged = Convert.ToBoolean(Framework.ToInt(XML.GetXMLValue(child)));
						break;

					case "OpeningObject":
						OpeningElement newOpening = this.OpeningElementFromXML(child, uomAdjust);
						if (newOpening != null)
							groupedOpening.Openings.Add(newOpening);
						break;
				}
			}
		}

		/// <summary>
		/// Reads cut-art settings, accepting Name or FileName for the file and ContentID or Guid
		/// for the content; only a value of exactly 1 turns Mirror or KAR on.
		/// </summary>
		private void CutArtOpeningStyleFromXml(XmlNode nodeDetails, CutArtOpening cutArtOpening)
		{
			if (nodeDetails == null) throw new ArgumentNullException("nodeDetails");
			foreach (XmlNode child in nodeDetails.ChildNodes)
			{
				switch (child.Name)
				{
					case "Mirror":                       
                        cutArtOpening.Mirror = (Framework.ToInt(XML.GetXMLValue(child)) == 1 ? true : false);
						break;

					case "KAR":                          
                        cutArtOpening.ForceKAR = (Framework.ToInt(XML.GetXMLValue(child)) == 1 ? true : false);
						break;

					case "CutAs":                        
                        cutArtOpening.CutAs = (CutAsBevel)Framework.ToInt(XML.GetXMLValue(child));
						break;

					case "Pen":
                        cutArtOpening.PenNumber = Framework.ToInt(XML.GetXMLValue(child));
						break;

					case "PenColor":
                        cutArtOpening.PenColor = Color.FromArgb(Framework.ToInt(XML.GetXMLValue(child)));
						break;

					case "Name":
					case "FileName":
                        cutArtOpening.FileName = XML.GetXMLValue(child);
						break;

					case "ContentID":
					case "Guid":
                        // The Guid constructor throws on malformed text, aborting the load.
                        cutArtOpening.ContentID = new Guid(XML.GetXMLValue(child));
						break;
				}
            }

            // A pen cut with pen number 0 is given pen 1.
            if (cutArtOpening.CutAs == CutAsBevel.Pen && cutArtOpening.PenNumber == 0)
            {
                cutArtOpening.PenNumber = 1;
            }
		}

		/// <summary>
		/// For each layer of a mixed opening whose extended template is template number 107,
		/// ensures MatLayers has a FrameLayer at that position, inserting one sized from the
		/// opening's reveal when the slot is missing or holds another layer type.
		/// </summary>
		private void AddMissingFilletLayers(OpeningElement element)		
		{
			TemplateOpening templateOpening = element as TemplateOpening;
			if (templateOpening == null) return;

			for (int i = 0; i < templateOpening.TotalLayers; i++)
			{
				if (templateOpening.ExtendedIDs[i] == WizTemplates.IDToGuid(107))
				{
					if (this.project.MatLayers.Count <= i || !(this.project.MatLayers[i] is FrameLayer))
					{				
						this.project.MatLayers.Insert(i, new FrameLayer(i));
						(this.project.MatLayers[i] as FrameLayer).FrameWidth = templateOpening.Reveals[i - 1];
					}
				}
			}
		}
	}
}
