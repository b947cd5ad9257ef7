/*
 * Converts between DesignProject openings and a WallCore JSON layout. ImportJson groups Opening
 * elements into parent-to-child chains, one per depth-1 element, extended by AddToShapes. Each
 * chain becomes either a cut-art opening built by ParseCutArtShape or a template opening whose
 * reveals come from the child offsets; mat SKUs are then mapped onto the design's mat layers.
 * ExportJson writes the JSON text by hand: a root element of the outside size, then one element
 * per opening layer from WriteTemplateJson or WriteNewShapeJson. Those two share running counters,
 * so element and shape ids stay unique across the output.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Xml;
using Newtonsoft.Json;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Products;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
   public class WallCoreProjectUtil
   {
      /// <summary>
      /// ExportJson writes this value as the version field; its major part, 1, passes the
      /// major-version check in ImportJson.
      /// </summary>
      const string version = "1.0";

      /// <summary>
      /// Creates a DesignProject from a WallCore JSON object. (only supports importing the openings)
      /// </summary>
      /// <param name="jsonProject"></param>
      /// <returns></returns>
      public static DesignProject ImportJson(WallCoreProject jsonProject)
      {
         // Null input returns null, whereas an unsupported version returns an empty DesignProject.
         if (jsonProject == null)
            return null;

         var design = new DesignProject();

         //Check the version
         var versionData = jsonProject.version?.Split('.');
         // For "1.0", Split gives ["1","0"], so majorVer is 1; a missing version leaves
         // versionData null and both numbers 0.
         int majorVer = versionData != null && versionData.Length > 0 ? versionData[0].ToInt() : 0;
         int minorVer = versionData != null && versionData.Length > 1 ? versionData[1].ToInt() : 0;
         //Each exported file has a version in the form "MAJOR.MINOR"
         //- A MAJOR version change implies that the exporter changed in a breaking way. In this case Horizon needs to be updated to support this export version.
         //- A MINOR version change implies no breaking changes. Our importer shouldn't need to change.
         //Files with a major version below 1 are not imported.
         if (majorVer < 1)
            return design;

         // Sizes are copied from the inch fields with no unit conversion.
         design.OutsideWidth = jsonProject.widthInches;
         design.OutsideHeight = jsonProject.heightInches;

         //Set notes from description
         design.Notes = jsonProject.description;

         //Parse and create an element list
         var shapes = new List<List<WallCoreElement>>();
         // Elements are handled in array order, so a child element must appear after its parent or
         // AddToShapes cannot attach it.
         foreach (var element in jsonProject.elements)
         {
            if (element.component != "Opening")
               continue;

            switch (element.depth)
            {
               case 0:
                  //Incoming mats and shape level 0 can be ignored in this version.
                  break;
               // Each depth-1 opening starts a new chain with itself as the first entry, so no
               // chain is ever empty.
               case 1:
                  var shape = new List<WallCoreElement>();
                  shapes.Add(shape);
                  shape.Add(element);
                  break;
               // Depth 2 and 3 elements join the chain whose last entry is their parent; if there
               // is none, the element is dropped.
               case 2:
               case 3:
                  //Serch for existing shape for this element
                  AddToShapes(element, shapes);
                  break;
               default:
                  //Ignore any other shapes, we don't support them
                  break;
            }
         }

         //Openings is a list of lists. We need to parse it back to a list of openings.
         foreach (var shapeList in shapes)
         {
            if (shapeList.Count == 0)
               continue;

            // The chain's first, depth-1 element supplies the template id, and 998 selects the
            // cut-art branch.
            var templateID = shapeList[0].TemplateID;
            OpeningElement newOpening = null;
            if (templateID == 998)
            {
               var cutArt = ParseCutArtShape(shapeList);
               design.AddCutArtOpening(cutArt, 1.0f, 1.0f);
               // The cut-art size comes from the outermost element and is set after the opening
               // has been added to the design.
               cutArt.Width = shapeList[0].width;
               cutArt.Height = shapeList[0].height;
               newOpening =  cutArt;
            }
            else
            {
               // The template opening is sized by the innermost element of the chain and gets one
               // layer per element.
               newOpening = design.AddTemplateOpening(WizTemplates.IDToGuid(templateID), shapeList[shapeList.Count-1].width, shapeList[shapeList.Count - 1].height);
               newOpening.TotalLayers = shapeList.Count;
               // Each child's x offset from its parent becomes a reveal. For a chain of three
               // where the depth-2 x is 0.25 and the depth-3 x is 0.5, Reveals[0] = 0.25 and
               // Reveals[1] = 0.5; y offsets are not read.
               for (int i = shapeList.Count - 1; i > 0; i--)
               {
                  newOpening.Reveals[i-1] = shapeList[i].x;
               }
            }

            // The outer element's position is moved inward by the opening's TotalReveal on both
            // axes.
            newOpening.X = shapeList[0].x + newOpening.TotalReveal;
            newOpening.Y = shapeList[0].y + newOpening.TotalReveal;
         }

         // This runs before ParseMatLayers, which writes into design.MatLayers by index.
         design.DoUpdateMatLayers();

         ParseMatLayers(jsonProject.mats, design);

         return design;
      }

      /// <summary>
      /// Matches the i-th incoming mat to the i-th design mat layer by SKU; a null list leaves
      /// every layer unchanged.
      /// </summary>
      private static void ParseMatLayers(List<WallCoreMat> mats, DesignProject design)
      {
         if (mats == null)
            return;

         for (int i = 0; i < mats.Count; i++)
         {
            // Replace removes every "MAT-" occurrence, not only a leading one; for example,
            // "MAT-A1" becomes "A1".
            var sku = mats[i].sku.Replace("MAT-", string.Empty);
            var record = ProductGlobals.Mats.GetProductRecBySKU(sku);
            // A SKU with no matching product leaves that layer's ProductID as it was.
            if (record != null)
               design.MatLayers[i].ProductID = record.ID;
         }
      }

      /// <summary>
      /// Merges a chain's SVG shapes into one multi-layer path string. Each depth's paths are
      /// shifted into the outermost element's coordinate space, reversed, and joined with "*" in
      /// depth order.
      /// </summary>
      private static CutArtOpening ParseCutArtShape(List<WallCoreElement> shapeList)
      {
         var cutArt = new CutArtOpening();

         // Starting at 1 ensures at least one builder exists even when no shape is deeper than
         // depth 1.
         int maxDepth = 1;
         foreach (var item in shapeList)
         {
            if (item.depth > maxDepth)
               maxDepth = item.depth;
         }

         //Remove the offset between each layer, so they all use the same coordinate space
         var sb = new System.Text.StringBuilder[maxDepth];
         for (int i = 0; i < maxDepth; i++)
         {
            sb[i] = new System.Text.StringBuilder();
         }

         var svgconverter = new SVG(1.0f);
         var doc = new XmlDocument();

         var offset = new PointF(0, 0);
         foreach (var item in shapeList)
         {
            var wcShape = item.FullShape;
            if (wcShape == null)
               continue;
            // ImportJson only passes depths 1 to 3, so the index is 0 to 2 and stays within the
            // builder array.
            var index = item.depth - 1;
            // The depth-1 element's x and y are its place in the design, so it adds no offset;
            // only deeper elements, whose x and y are relative to their parent, shift the path.
            var newOffset = new PointF(index > 0 ? item.x : 0, index > 0 ? item.y : 0);

            // The path data is wrapped in a minimal SVG document of the shape's size so the SVG
            // converter can read it (without a size Svg 3.4 measures a widened outline).
            doc.LoadXml("<svg width=\"" + wcShape.width.ToSafeString() + "\" height=\"" + wcShape.height.ToSafeString() + "\"> " + "<path d=\"" + wcShape.d + "\"/>" + "</svg>");
            var pathStr = svgconverter.ConvertSVGToPath(doc);
            sb[index].Append(PathStringUtil.OffsetPathString(pathStr, offset.X + newOffset.X, offset.Y + newOffset.Y));

            // Offsets accumulate along the chain, which is ordered parent to child. Example: a
            // depth-2 element at x 0.5 followed by a depth-3 element at x 0.25 are shifted by 0.5
            // and 0.75. Elements skipped for a null shape add nothing to the running offset.
            offset.X += newOffset.X;
            offset.Y += newOffset.Y;
         }

         //
         //Post-processing:
         // 1) reverse all path directions
         // 2) Create a single path with all shapes
         //
         var finalStr = new System.Text.StringBuilder();
         var circuits = new Circuits();
         // Each depth yields one segment, and the segments are joined by "*"; for two depths the
         // result is "first*second". A depth with no paths still emits a segment, so the
         // separators stay aligned with depth.
         for (int i = 0; i < maxDepth; i++)
         {
            // The shared collection is cleared per depth so circuits from one layer do not carry
            // into the next.
            circuits.Clear();
            // Each circuit is reversed before being regenerated.
            PathStringUtil.Parse(sb[i].ToString(), circuits, 0, true);
            foreach (var item in circuits)
            {
               item.Reverse();
            }

            finalStr.Append(PathStringUtil.Generate(circuits, 1.0f));
            if (i < maxDepth - 1)
               finalStr.Append("*");
         }

         cutArt.PathStr = finalStr.ToString();

         return cutArt;
      }

      /// <summary>
      /// Only each chain's last entry is compared with the element's parent, and the first match
      /// wins. So once one child is attached, a second child of the same parent no longer matches
      /// and is dropped.
      /// </summary>
      private static void AddToShapes(WallCoreElement element, List<List<WallCoreElement>> shapes)
      {
         foreach (var item in shapes)
         {
            if (item.Count == 0)
               continue;
            if (item[item.Count - 1].id == element.parent)
            {
               item.Add(element);
               return;
            }
         }

         //The source of this element to add is not found.
      }

      /// <summary>
      /// Creates a JSON string from a DesignProject. (only supports exporting the openings cutouts)
      /// </summary>
      /// <param name="design"></param>
      /// <param name="filePath"></param>
      /// <returns></returns>
      public static string ExportJson(DesignProject design, string filePath)
      {
         // The JSON is assembled line by line; every element block ends with "}," and a line
         // break, and the last one is trimmed before the array closes.
         var sb = new StringBuilder();

         sb.AppendLine("{");
         // Numbers are written with at most four decimal places through the "0.####" format.
         sb.AppendLine("  \"heightInches\": " + design.OutsideHeight.ToSafeString("0.####") + ",");
         sb.AppendLine("  \"widthInches\": " + design.OutsideWidth.ToSafeString("0.####") + ",");
         sb.AppendLine("  \"title\": \"" + (!string.IsNullOrEmpty(filePath) ? System.IO.Path.GetFileNameWithoutExtension(filePath) : "(new Horizon export)") + "\",");
         // JsonConvert.ToString returns the notes as a quoted, escaped JSON string literal; null
         // or empty notes become an empty literal.
         sb.AppendLine("  \"description\": " + JsonConvert.ToString(!string.IsNullOrEmpty(design.Notes) ? design.Notes : string.Empty) + ",");
         sb.AppendLine("  \"version\": \"" + version + "\",");

         sb.AppendLine("  \"elements\": [");

         // The root element, with id "source-opening", covers the whole outside size at depth 0.
         // It is the parent of each opening's first layer; ImportJson skips depth 0.
         sb.AppendLine("    {");
         sb.AppendLine("      \"id\": \"" + "source-opening" + "\",");
         sb.AppendLine("      \"editable\": true,");
         sb.AppendLine("      \"component\": \"Opening\",");
         sb.AppendLine("      \"shape\": \"rect\",");
         sb.AppendLine("      \"depth\": 0,");
         sb.AppendLine("      \"x\": 0,");
         sb.AppendLine("      \"y\": 0,");
         sb.AppendLine("      \"width\": " + design.OutsideWidth.ToSafeString("0.####") + ",");
         sb.AppendLine("      \"height\": " + design.OutsideHeight.ToSafeString("0.####"));
         sb.AppendLine("    },");

         // Both counters are passed by ref into each writer, so ids keep increasing across all
         // openings.
         int counterElements = 0;
         int counterShapes = 0;
         foreach (var opening in design.Elements)
         {
            if (opening == null)
               continue;

            // TemplateOpening is tested first, so an element matching both types is written as a
            // template; elements of neither type are skipped.
            if (opening is TemplateOpening)
            {
               var template = opening as TemplateOpening;
               WriteTemplateJson(sb, template, ref counterElements, ref counterShapes);
            }
            else if (opening is OpeningElement)
            {
               WriteNewShapeJson(sb, opening as OpeningElement, ref counterElements, ref counterShapes);
            }
         }

         //Remove last comma
         sb.Remove(sb.Length - Environment.NewLine.Length - 1, Environment.NewLine.Length + 1);
         // The trailing comma and line break were cut just before, so the array closes on the same
         // line as the last element's brace. The root element ensures there is always a comma to
         // cut.
         sb.AppendLine("]");
         sb.AppendLine("}");

         return sb.ToString();
      }

      /// <summary>
      /// Writes one non-editable element per layer, each a child of the previous one, with the
      /// layer's circuits as an SVG path normalised to start at 0,0.
      /// </summary>
      private static void WriteNewShapeJson(StringBuilder sb, OpeningElement opening, ref int counterElements, ref int counterShapes)
      {
         string parentID = "source-opening";
         string id = string.Empty;

         //Write target shapes
         var isFirst = true;
         for (int i=0; i<opening.TotalLayers; i++)
         {
            // Null Circuits gives an empty collection, and an empty layer falls back to bounds of
            // the opening's own width and height at the origin.
            var circuits = opening.Circuits != null ? opening.Circuits.ByLayer(i) : new Circuits();
            RectangleF bounds = circuits.Count > 0 ? circuits.GetBoundsRec() : new RectangleF(0,0,opening.Width, opening.Height);
            // newOffset moves the layer's bounds to the origin, so the written path starts at 0,0
            // and the removed offset is added back into the element's x and y.
            PointF newOffset = new PointF(-bounds.X, -bounds.Y);
            bounds.X = 0;
            bounds.Y = 0;

            foreach (var c in circuits)
                c.Translate(newOffset.X, newOffset.Y);

            counterElements++;
            // The element counter is incremented first, so the first id is "element-opening-0001",
            // while shape ids use post-increment and start at "shape-0000".
            id = "element-opening-" + counterElements.ToString("0000");

            sb.AppendLine("    {");
            sb.AppendLine("      \"id\": \"" + id + "\",");
            sb.AppendLine("      \"parent\": \"" + parentID + "\",");
            sb.AppendLine("      \"editable\": false,");
            sb.AppendLine("      \"component\": \"Opening\",");

            sb.AppendLine("      \"shape\": {");
            sb.AppendLine("        \"name\": \"" + id + "-shape" + "\",");
            sb.AppendLine("        \"id\": \"shape-" + (counterShapes++).ToString("0000") + "\",");
            sb.AppendLine("        \"width\": " + bounds.Width.ToSafeString("0.####") + ",");
            sb.AppendLine("        \"height\": " + bounds.Height.ToSafeString("0.####") + ",");
            sb.AppendLine("        \"d\": \"" + SVG.ConvertCircuitsToSVGPath(circuits, 1.0f, bounds) + "\"");
            sb.AppendLine("      },");

            sb.AppendLine("      \"depth\": " + (i+1) + ",");

            if (isFirst)
            {
               // Adding the bounds corner back places the layer in design space; with opening.X 2
               // and bounds.X 0.5, newOffset.X is -0.5 and x is 2.5.
               sb.AppendLine("      \"x\": " + (opening.X - newOffset.X).ToSafeString("0.####") + ",");
               sb.AppendLine("      \"y\": " + (opening.Y - newOffset.Y).ToSafeString("0.####") + ",");
            }
            else if (opening is CutArtOpening)
            {
               var cutart = opening as CutArtOpening;
               var orig = cutart.CutAs;

               // CutAs is switched to INTRICATEDROP only to read BottomExtents, then restored so
               // the opening keeps its own cut setting.
               cutart.CutAs = CutAsBevel.INTRICATEDROP;
               sb.AppendLine("      \"x\": " + (-cutart.BottomExtents.Left).ToSafeString("0.####") + ",");
               sb.AppendLine("      \"y\": " + (-cutart.BottomExtents.Bottom).ToSafeString("0.####") + ",");

               cutart.CutAs = orig;

            }
            else
            {
               // Other later layers sit at 0,0 relative to their parent element.
               sb.AppendLine("      \"x\": 0,");
               sb.AppendLine("      \"y\": 0,");
            }
            
            sb.AppendLine("      \"width\": " + bounds.Width.ToSafeString("0.####") + ",");
            sb.AppendLine("      \"height\": " + bounds.Height.ToSafeString("0.####"));

            sb.AppendLine("    },");

            // The next layer names this one as its parent, forming the chain that AddToShapes
            // rebuilds on import.
            parentID = id;
            isFirst = false;
         }
      }

      /// <summary>
      /// Writes one editable element per template layer, each a child of the previous layer.
      /// Unrotated template types 101 (Normal) and 102 are written as named "rect" or "oval"
      /// shapes; all others are written as an SVG path.
      /// </summary>
      private static void WriteTemplateJson(StringBuilder sb, TemplateOpening template, ref int counterElements, ref int counterShapes)
      {
         var reveal = template.TotalReveal;

         string parentID = "source-opening";
         string id = string.Empty;
         PointF prevOffset = new PointF(0, 0);

         //Write target shapes
         for (int i = 0; i < template.TotalLayers; i++)
         {
            counterElements++;
            id = "element-opening-" + counterElements.ToString("0000");

            sb.AppendLine("    {");
            sb.AppendLine("      \"id\": \"" + id + "\",");
            sb.AppendLine("      \"editable\": true,");
            sb.AppendLine("      \"component\": \"Opening\",");

            string path = string.Empty;
            var circuits = new Circuits();
            // New Circuit objects are built from the template's layer-i circuits, and the
            // translation below is applied to those objects.
            foreach (var c in template.Circuits)
            {
               if (c.Layer == i)
                  circuits.Add(new Circuit(c));
            }

            RectangleF bounds = circuits.GetBoundsRec();
            PointF newOffset = new PointF(-bounds.X, -bounds.Y);
            bounds.X = 0; bounds.Y = 0;

            foreach (var c in circuits)
               c.Translate(newOffset.X, newOffset.Y);

            var masterType = Types.TypeFromIDNoAssert(template.ID.ToString());
            int typeInt = masterType != null ? (int)masterType.Ordinal : -1;
            // Normal gives "rect" and 102 gives "oval", but only when the template is unrotated.
            // An unknown type id yields -1 and takes the custom-shape branch.
            if ((typeInt == (int)TemplateStyle.Normal || typeInt == 102) && template.Rotation == 0)
            {
               //Vector overmat template for normal templates
               sb.AppendLine("      \"shape\": \"" + (typeInt == (int)TemplateStyle.Normal ? "rect" : "oval") + "\",");
            }
            else
            {
               //Custom shape template
               sb.AppendLine("      \"shape\": {");
               sb.AppendLine("        \"name\": \"" + id + "-shape" + "\",");
               sb.AppendLine("        \"id\": \"shape-" + (counterShapes++).ToString("0000") + "\",");
               sb.AppendLine("        \"width\": " + bounds.Width.ToSafeString("0.####") + ",");
               sb.AppendLine("        \"height\": " + bounds.Height.ToSafeString("0.####") + ",");
               sb.AppendLine("        \"d\": \"" + SVG.ConvertCircuitsToSVGPath(circuits, 1.0f, bounds) + "\"");
               sb.AppendLine("      },");
            }

            sb.AppendLine("      \"depth\": " + (i + 1) + ",");

            if (i == 0)
            {
               //Since the element parent is an actual opening, the coordinates are referenced
               //at the top left corner of the opening, not the bounds of its shape.
               sb.AppendLine("      \"parent\": \"" + parentID + "\",");
               // With template.X 3 and the layer's bounds.X 0.5, x is 3.5, the layer's top-left in
               // design space.
               sb.AppendLine("      \"x\": " + (template.X - newOffset.X).ToSafeString("0.####") + ",");
               sb.AppendLine("      \"y\": " + (template.Y - newOffset.Y).ToSafeString("0.####") + ",");
               sb.AppendLine("      \"width\": " + bounds.Width.ToSafeString("0.####") + ",");
               sb.AppendLine("      \"height\": " + bounds.Height.ToSafeString("0.####"));
            }
            else
            {
               //The height and width of this element is the size of its shape
               sb.AppendLine("      \"parent\": \"" + parentID + "\",");
               // This is the layer's bounds corner relative to the previous layer's. With the
               // previous bounds.X at 1.0 and this one at 1.25, x = -1.0 - (-1.25) = 0.25, which
               // ImportJson reads back as the reveal.
               sb.AppendLine("      \"x\": " + (prevOffset.X - newOffset.X).ToSafeString("0.####") + ",");
               sb.AppendLine("      \"y\": " + (prevOffset.Y - newOffset.Y).ToSafeString("0.####") + ",");
               sb.AppendLine("      \"width\": " + bounds.Width.ToSafeString("0.####") + ",");
               sb.AppendLine("      \"height\": " + bounds.Height.ToSafeString("0.####"));
            }

            // Saved so the next layer can measure its position against this layer's bounds corner.
            prevOffset = new PointF(newOffset.X, newOffset.Y);
            parentID = id;
            sb.AppendLine("    },");
         }
      }
   }
}
