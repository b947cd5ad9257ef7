/*
 * Reads and writes the XML exchange file of a point-of-sale link, and the small status and batch
 * files that go with it. LoadXML walks the root element's children in document order. It builds a
 * project record from them and stores the schema name, design file name, status file path and
 * layer limit in DesignerGlobals. SaveXML reads those same globals back, so it relies on a prior
 * load to fill them. It rebuilds the root element from the project by string concatenation and
 * overwrites the target file. WriteStatus reports a numeric status to the stored status path, and
 * POSBatchUtil edits a plain text list of file paths kept at one static path.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Drawing;

using Torriro.Common;
using Torriro.Common.Core;
using static Torriro.Common.Core.Types.Ticket;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Products;

namespace Torriro.Designer.Business {
    /// <summary>
    /// Utility functions for POS interface.
    /// </summary>
    public class POSUtil {
        /// <summary>
        /// Load POS file, return it as a project.
        /// </summary>
        public static TProjectRec LoadXML(string fileName) {
            TProjectRec project;                // returned value

            // A missing file yields null rather than an exception, so callers must check the
            // result before use.
            if (!File.Exists(fileName))
               return null;

            String fileContents = File.ReadAllText(fileName);

            // load the contents into an XML document
            XmlDocument XMLDoc = new XmlDocument();
            // Malformed XML makes LoadXml throw; nothing in this method catches it.
            XMLDoc.LoadXml(fileContents);

            //get the root node MatInformation
            XmlElement MatInformation = XMLDoc.DocumentElement;
            string sElementValue = String.Empty;
            project = new TProjectRec();
            TicketMaterialList matList = new TicketMaterialList();
            // Starts as (0,0), so a zero width or height later means the file gave no usable size
            // and the fallbacks at the end of the method apply.
            SizeF mattedSize = SizeF.Empty;

            // grab the torriro xml schema name from the root nodes attributes
            foreach (XmlNode node in MatInformation.Attributes) {
                // The schema name is kept so SaveXML can write the same attribute back into the
                // file it produces.
                if (node.Name == "xsi:noNamespaceSchemaLocation")
                    DesignerGlobals.PosSchemaName = Xml.GetXMLValue(node);
            }

            // find the design file name
            foreach (XmlNode node in MatInformation.ChildNodes) {
                // Every child's text is read before the switch; element names not listed below are
                // ignored, and values are applied in the order they appear in the file.
                sElementValue = Xml.GetXMLValue(node);
                TTicketMaterialRec record;

                switch (node.Name) {
                    case "MatDesignFile":
                        DesignerGlobals.PosDesignFileName = sElementValue;
                        // Loading the design file fills the project from that file before the
                        // later size, notes and mat handling adjusts it.
                        project.LoadWZX(sElementValue);
                        project.FilePath = sElementValue;
                        break;
                    case "StatusFile":
                        // The stored path is rooted at the application base directory, while
                        // SaveXML writes back only the file name part, so a relative name survives
                        // a load and save.
                        DesignerGlobals.PosStatusFileName = AppDomain.CurrentDomain.BaseDirectory + "\\" + sElementValue;
                        break;
                    case "MaxLayers":
                        DesignerGlobals.PosMaxLayers = Framework.ToInt(sElementValue);
                        break;
                    case "OutsideWidth":
                        mattedSize.Width = Framework.ToFloat(sElementValue);
                        break;
                    case "OutsideHeight":
                        mattedSize.Height = Framework.ToFloat(sElementValue);
                        break;
                    case "TotalLayers":
                        Framework.ToInt(sElementValue);
                        break;
                    case "AdditionalInfo":
                        project.Notes = sElementValue;
                        break;
                    // Each child of MatLayers becomes one record whose index is the list count at
                    // creation, so the first layer is 0 and the second is 1. Only SKU children are
                    // read. An SKU with no matching mat gives Guid.Empty as the product, and every
                    // record is put in the matboard mat category.
                    case "MatLayers": {
                            foreach (XmlNode layerNode in node.ChildNodes) {
                                record = new TTicketMaterialRec(matList.Count);

                                foreach (XmlNode matNode in layerNode) {
                                    sElementValue = Xml.GetXMLValue(matNode);

                                    if (matNode.Name == "SKU") {
                                        TProductRec mat = ProductGlobals.Mats.GetMatRecBySKU(sElementValue);
                                        record.ProductID = mat != null ? mat.ID : Guid.Empty;
                                        record.MaterialCategoryID = MaterialCategory.Matboard.Mat.guid;
                                    }
                                }

                                matList.Add(record);
                            }
                        }
                        break;
                }
            }

            // Each size falls back in three steps. For example, a file width of 0 with a design
            // width of 16 gives 16, and both at 0 give the default start width. The result is
            // copied into the design so the project and the design agree.
            project.OutsideWidth = mattedSize.Width > 0 ? mattedSize.Width : (project.OutsideWidth > 0 ? project.OutsideWidth : DesignerGlobals.Defaults.StartMatWidth);
            project.OutsideHeight = mattedSize.Height > 0 ? mattedSize.Height : (project.OutsideHeight > 0 ? project.OutsideHeight : DesignerGlobals.Defaults.StartMatHeight);
            project.Design.OutsideWidth = project.OutsideWidth;
            project.Design.OutsideHeight = project.OutsideHeight;
            project.Design.Notes = project.Notes;

            // Mats listed in the file replace the project's mats. When the file lists none and the
            // project has none, the design gets PosMaxLayers empty layers (none if that value is
            // 0), and the project layers are then rebuilt from the design.
            if (matList.Count > 0)
                project.Mats = matList;
            else if (project.Mats.Count == 0) {
                for (int i = 0; i < DesignerGlobals.PosMaxLayers; i++)
                    project.Design.MatLayers.Add(new MatLayer(i));

                TicketDesign.UpdateProjectLayersFromDesign(project, project.Design);
            }

            // Guarantees the returned project has a non-empty ID even when neither the design file
            // nor the POS file supplied one.
            if (!project.ID.HasValue || project.ID.Value == Guid.Empty)
                project.ID = Guid.NewGuid();

            return project;
        }

        /// <summary>
        /// Saves the project to the selected file.  Overwrites any existing file.
        /// </summary>
        public static void SaveXML(string fileName, TProjectRec project) {
            // The output is built as text in a fixed element order, mirroring the names LoadXML
            // reads: MatDesignFile, StatusFile, MaxLayers, OutsideWidth, OutsideHeight,
            // AdditionalInfo and MatLayers.
            var xml = new StringBuilder();

            xml.Append(@"<?xml version=""1.0"" encoding=""UTF-8""?>");
            // Company names, SKUs, file names and AdditionalInfo are escaped; font names and the
            // schema name are joined as raw strings.
            xml.Append(@"<MatInformation xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xsi:noNamespaceSchemaLocation=""" + DesignerGlobals.PosSchemaName);
            xml.Append(@""" Version=""1.0"" Copyright=""Copyright 2006 Northwind Framing Co., all rights reserved. Proprietary and confidential to Northwind Framing Co."">");

            // The design file name comes from the global set during load, not from the project's
            // own file path.
            xml.Append("<MatDesignFile>" + Xml.EscapeXml(DesignerGlobals.PosDesignFileName) + "</MatDesignFile>");
            xml.Append("<StatusFile>" + Xml.EscapeXml(Path.GetFileName(DesignerGlobals.PosStatusFileName)) + "</StatusFile>");
            xml.Append("<MaxLayers>" + DesignerGlobals.PosMaxLayers + "</MaxLayers>");

            TProductRec prod;

            // A blank product record stands in for mats and fillets whose product cannot be found,
            // so their Manufacturer and SKU elements are still written.
            TProductRec noneProduct = new TProductRec();

            // if a frame is defined spit it out.
            if (project.Frames.Count > 0) {
                xml.Append("<Frames>");
                foreach (TTicketMaterialRec rec in project.Frames) {
                    prod = ProductGlobals.GetProduct(rec.ProductID.Value);

                    // Frames whose product is not found are left out entirely, while mats and
                    // fillets fall back to the blank record.
                    if(prod != null) {
                        xml.Append("<Frame>");

                        xml.Append("<Manufacturer>" + Xml.EscapeXml(prod.vendorRec.CompanyName) + "</Manufacturer>");
                        string sku = prod.PrimarySKU;

                        xml.Append("<SKU>" + Xml.EscapeXml(sku) + "</SKU>");

                        xml.Append("</Frame>");
                    }
                }
                xml.Append("</Frames>");
            }

            // output XML for mats.
            xml.Append("<MatLayers>");

            // Only matboard records are written here. A record with no product ID or an unknown
            // product still produces a MatLayer with an empty manufacturer.
            foreach (TTicketMaterialRec matRec in project.Mats) {
                if (matRec.IsMatboard) {
                    prod = matRec.ProductID.HasValue ? ProductGlobals.GetProduct(matRec.ProductID.Value) : noneProduct;

                    if (prod == null)
                        prod = noneProduct;

                    string company = prod.vendorRec != null ? prod.vendorRec.CompanyName : String.Empty;

                    xml.Append("<MatLayer>");
                    xml.Append("<Manufacturer>" + Xml.EscapeXml(company) + "</Manufacturer>");
                    string sku = prod.PrimarySKU;

                    xml.Append("<SKU>" + Xml.EscapeXml(sku) + "</SKU>");
                    xml.Append("</MatLayer>");
                }
            }

            xml.Append("</MatLayers>");

            xml.Append("<Fillets>");
            // save fillets just on the opening in xml file
            foreach (MatElement element in project.Design.Elements) {
                if (element is TemplateOpening) {
                    TemplateOpening opening = element as TemplateOpening;

                    foreach (TTicketMaterialRec rec in project.Mats) {
                        if (rec.IsMatFillet)
                        {
                            // Unlike the mat loop, this has no fallback for a missing ID; an
                            // unknown product uses the blank record.
                            prod = ProductGlobals.GetProduct(rec.ProductID.Value);

                            if (prod == null)
                                prod = noneProduct;
                            string company = prod.vendorRec != null ? prod.vendorRec.CompanyName : String.Empty;

                            xml.Append("<Fillet>");
                            xml.Append("<Manufacturer>" + Xml.EscapeXml(company) + "</Manufacturer>");
                            xml.Append("<SKU>" + Xml.EscapeXml(prod.PrimarySKU) + "</SKU>");
                            xml.Append("<ExposureWidth>" + prod.Width + "</ExposureWidth>");
                            xml.Append("<UnitedInches>" + GetUnitedInches(opening, rec.Layer) + "</UnitedInches>");
                            xml.Append("</Fillet>");
                        }
                    }
                }
            }

            xml.Append("</Fillets>");

            xml.Append("<Openings>");

            int template;
            int layers;

            // output xml for openings.
            foreach (MatElement element in project.Design.Elements) {
                // Elements that are not OpeningElement instances report a single layer.
                layers = 1;

                if (element is OpeningElement)
                    layers = (element as OpeningElement).TotalLayers;

                // The first matching branch wins, so the order of these checks decides the code.
                // Design templates use their numeric template ID; the other kinds get fixed codes
                // that match the detail sections written below; anything unmatched gets 0.
                if (element is TemplateOpening && (element as TemplateOpening).Style == TemplateStyle.Design)
                    template = WizTemplates.IDToInt((element as TemplateOpening).ID);
                else if (element is LetterMatOpening)
                    template = 999;
                else if (element is CutArtOpening)
                    template = 998;
                else if (element is TemplateOpening && ((element as TemplateOpening).Style == TemplateStyle.TempmateName || (element as TemplateOpening).Style == TemplateStyle.TemplateDescription))
                    template = 997;
                else if (element is TemplateOpening && (element as TemplateOpening).Style == TemplateStyle.RibbonOpening)
                    template = 996;
                else if (element is TTFOpening)
                    template = 995;
                else if (element is TemplateOpening && (element as TemplateOpening).Style == TemplateStyle.VGroove)
                    template = 994;
                else if (element is GroupedOpening)
                    template = 990;
                else if (element is TemplateOpening && (element as TemplateOpening).Style == TemplateStyle.CutArtTemplateOverlay)
                    template = 108;
                else
                    template = 0;

                xml.Append("<Opening><Width>" + element.Width + "</Width><Height>" + element.Height + "</Height><PosX>" + element.X + "</PosX><PosY>" + element.Y + "</PosY><Template>" + template + "</Template><Layers>" + layers + "</Layers></Opening>");
            }

            xml.Append("</Openings>");

            xml.Append("<Details>");
            xml.Append("<CutterElements>");

            // output xml for VGrooves
            int deboss = 0;
            int cutAs;

            xml.Append("<VGrooves>");
            foreach (MatElement element in project.Design.Elements) {
                if (element is TemplateOpening && (element as TemplateOpening).Style == TemplateStyle.VGroove) {
                    TemplateOpening opening = element as TemplateOpening;
                    // The first extended parameter set holds the cut-as value at index 4 and the
                    // groove width at index 2, the latter written below.
                    cutAs = (int)opening.ExtendedParams[0][4];

                    switch ((CutAsBevel)cutAs) {
                        case CutAsBevel.BEVEL_OUT:
                            deboss = 1;
                            break;
                        case CutAsBevel.BEVEL_UP:
                            deboss = 2;
                            break;
                        case CutAsBevel.BEVEL_DOWN:
                            deboss = 3;
                            break;
                    }

                    xml.Append("<VGroove><Width>" + element.Width + "</Width><Height>" + element.Height + "</Height><GrooveWidth>" + opening.ExtendedParams[0][2] + "</GrooveWidth><Deboss>" + deboss + "</Deboss></VGroove>");
                }
            }
            xml.Append("</VGrooves>");

            // output xml for cutarts.
            xml.Append("<CutArts>");
            foreach (MatElement element in project.Design.Elements) {
                if (element is CutArtOpening)
                    xml.Append("<CutArt><Width>" + element.Width + "</Width><Height>" + element.Height + "</Height><FileName>" + Xml.EscapeXml((element as CutArtOpening).FileName) + "</FileName><CutAs>" + (int)(element as CutArtOpening).CutAs + "</CutAs><Layers>" + (element as CutArtOpening).TotalLayers + "</Layers></CutArt>");
            }
            xml.Append("</CutArts>");

            // output xml for LMFonts.
            xml.Append("<LMFonts>");
            foreach (MatElement element in project.Design.Elements) {
                // LetterCount counts the characters without spaces, so the text "AB C" gives 3.
                if (element is LetterMatOpening)
                    xml.Append("<LMFont><Width>" + element.Width + "</Width><Height>" + element.Height + "</Height><FontName>" + (element as LetterMatOpening).FontName + "</FontName><CutAs>" + (int)(element as LetterMatOpening).CutAs + "</CutAs><Pen>" + (element as LetterMatOpening).PenNumber + "</Pen><LetterCount>" + (element as LetterMatOpening).Text.Replace(" ", string.Empty).Length + "</LetterCount><Layers>" + (element as LetterMatOpening).TotalLayers + "</Layers></LMFont>");
            }
            xml.Append("</LMFonts>");

            // output xml for TTFonts.
            xml.Append("<TTFonts>");
            foreach (MatElement element in project.Design.Elements) {
                if (element is TTFOpening)
                    xml.Append("<TTFont><Width>" + element.Width + "</Width><Height>" + element.Height + "</Height><FontName>" + (element as TTFOpening).FontName + "</FontName><CutAs>" + (int)(element as TTFOpening).CutAs + "</CutAs><Pen>" + (element as TTFOpening).PenNumber + "</Pen><LetterCount>" + (element as TTFOpening).Text.Replace(" ", string.Empty).Length + "</LetterCount><Layers>" + (element as TTFOpening).TotalLayers + "</Layers></TTFont>");
            }
            xml.Append("</TTFonts>");

            // output xml for MixedOpenings.
            xml.Append("<MixedOpenings>");
            foreach (MatElement element in project.Design.Elements) {
                if (element is TemplateOpening) {
                    // Template-name and template-description styles both go in this section,
                    // matching the shared code 997 used in Openings.
                    if ((element as TemplateOpening).Style == TemplateStyle.TempmateName || (element as TemplateOpening).Style == TemplateStyle.TemplateDescription)
                        xml.Append("<MixedOpening><Width>" + element.Width + "</Width><Height>" + element.Height + "</Height><Layers>" + (element as TemplateOpening).TotalLayers + "</Layers></MixedOpening>");
                }
            }
            xml.Append("</MixedOpenings>");

            // output xml for QuadOpenings.
            xml.Append("<QuadOpenings>");
            foreach (MatElement element in project.Design.Elements) {
                if (element is TemplateOpening && (element as TemplateOpening).Style == TemplateStyle.RibbonOpening)
                    xml.Append("<QuadOpening><Width>" + element.Width + "</Width><Height>" + element.Height + "</Height><Layers>" + (element as TemplateOpening).TotalLayers + "</Layers></QuadOpening>");
            }
            xml.Append("</QuadOpenings>");

            // output xml for MergedOpenings.
            xml.Append("<MergedOpenings>");
            foreach (MatElement element in project.Design.Elements) {
                if (element is GroupedOpening)
                    xml.Append("<MergedOpening><Width>" + element.Width + "</Width><Height>" + element.Height + "</Height><Layers>" + (element as GroupedOpening).TotalLayers + "</Layers><ChildOpeningCount>" + (element as GroupedOpening).Openings.Count + "</ChildOpeningCount></MergedOpening>");
            }
            xml.Append("</MergedOpenings>");

            xml.Append("</CutterElements>");

            xml.Append("<PrinterElements>");
            xml.Append("</PrinterElements>");

            xml.Append("</Details>");

            // TotalLayers counts every mat record, fillets included, while MatLayers above lists
            // only the matboard ones. UnitOfMeasure is written as an index, not a unit name.
            xml.Append("<OutsideWidth>" + project.OutsideWidth + "</OutsideWidth><OutsideHeight>" + project.OutsideHeight + "</OutsideHeight><CornerCount>" + project.Design.GetCornerCount() + "</CornerCount><TotalLayers>" + project.Mats.Count + "</TotalLayers><TotalOpenings>" + project.Design.Elements.Count + "</TotalOpenings><UnitOfMeasure>" + CoreGlobals.CurrentUnitOfMeasureIndex + "</UnitOfMeasure>");

            // AdditionalInfo is written only when the notes are non-empty, so an empty note adds
            // no element and LoadXML then leaves the project's notes as the design file set them.
            if (project.Design.Notes != string.Empty && project.Design.Notes != null) {
                xml.Append("<AdditionalInfo>");
                xml.Append(Xml.EscapeXml(project.Design.Notes));
                xml.Append("</AdditionalInfo>");
            }

            xml.Append("</MatInformation>");

            // File.WriteAllText writes UTF-8 without a byte order mark, matching the declared
            // encoding, and replaces any existing file.
            File.WriteAllText(fileName, xml.ToString());
        }

        /// <summary>
        /// Reads the whole status file and parses the text after the first '=', so "STATUS=3" gives
        /// status 3. A missing path, a missing '=' or any exception while reading yields None.
        /// </summary>
        private static POSStatus GetStatus() {
            if (string.IsNullOrEmpty(DesignerGlobals.PosStatusFileName))
                return POSStatus.None;

            try {
                string

                    line = File.ReadAllText(DesignerGlobals.PosStatusFileName);
                int pos = line.IndexOf('=');

                return pos != -1 ? (POSStatus)Framework.ToInt(line.Substring(pos + 1)) : POSStatus.None;
            } catch {
                return POSStatus.None;
            }
        }

        /// <summary>
        /// Write status out to POS status file.
        /// </summary>
        public static void WriteStatus(POSStatus status) {
            // With no status path set from a loaded POS file there is nowhere to report, so the
            // call does nothing. The value GetStatus returns is discarded.
            if (DesignerGlobals.PosStatusFileName == null || DesignerGlobals.PosStatusFileName == String.Empty)
                return;
            else
                GetStatus(); // Read from POS CS

            try {
                // Overwrites the file with a single STATUS=n line in the format GetStatus parses.
                // Write failures are swallowed so reporting status never throws to the caller.
                File.WriteAllText(DesignerGlobals.PosStatusFileName, "STATUS=" + ((int)status));
            } catch (System.Exception) {
                // Not much that we can do.
            }
        }

        /// <summary>
        /// Adds the reveals of all layers below the given one, doubles them, and adds width, height
        /// and a fixed allowance. An 8 by 10 opening on layer 2 with reveals 0.25 and 0.5 gives 8 +
        /// 10 + 1.5 plus the allowance; layer 0 adds no reveals.
        /// </summary>
        private static float GetUnitedInches(TemplateOpening opening, int layer) {
            float reveals = 0f;

            for (int i = 0; i < layer; i++)
                reveals += (opening.Reveals[i]);

            return opening.Width + opening.Height + (reveals * 2f) + DesignerGlobals.Defaults.FilletOverageAllowance;
        }
    }

    /// <summary>
    /// Keeps a list of file paths, one per line, in a single text file whose location is shared by
    /// all instances.
    /// </summary>
    public class POSBatchUtil {
        /// <summary>
        /// The location is static: setting Path on any instance changes it for every instance and
        /// for BatchExists.
        /// </summary>
        private static string path = Torriro.Common.Core.Localization.GetWizPath() + "\\POSBatch.INI";

        public string Path {
            get { return POSBatchUtil.path; }
            set { POSBatchUtil.path = value; }
        }

        public static bool BatchExists {
            get { return File.Exists(POSBatchUtil.path); }
        }

        /// <summary>
        /// Returns null when the batch file does not exist. Listed paths whose file is missing are
        /// still returned, prefixed with "(?) " so they can be shown as missing.
        /// </summary>
        public string[] GetList() {
            if (!File.Exists(path))
                return null;

            string[] list = File.ReadAllLines(path);
            List<string> entries = new List<string>();

            for (int x = 0; x < list.Length; x++) {
                if (File.Exists(list[x]))
                    entries.Add(list[x]);
                else
                    entries.Add("(?) " + list[x]);
            }

            return entries.ToArray();
        }

        public void RemoveItem(string item) {
            if (!File.Exists(path))
                return;

            // Both sides are upper-cased, so the match ignores case. Every line equal to the item
            // is removed, duplicates included.
            item = item.ToUpper();
            string[] list = File.ReadAllLines(path);
            List<string> keptLines = new List<string>();

            for (int x = 0; x < list.Length; x++) {
                if (list[x].ToUpper() != item)
                    keptLines.Add(list[x]);
            }

            // The file is rewritten even when nothing matched; removing the last entry leaves an
            // empty file, which BatchExists still reports as present.
            File.WriteAllLines(path, keptLines);
        }
    }
}
