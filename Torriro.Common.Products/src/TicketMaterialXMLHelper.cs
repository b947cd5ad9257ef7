/*
 * Writes ticket materials to XML through an XmlWriter and reads them back from an XmlNode into
 * TTicketMaterialRec objects. The list writer puts one TicketProduct element per record inside an
 * element named by the caller, and the list parser reads the children of such a node, keeping only
 * the TicketProduct ones. Writer and parser use the same element names, so a written record parses
 * back into the same properties; DefaultSKU, Region and ChangeTS are not carried in the XML. All
 * methods are static and share only the logger.
 */
using System.Xml;
using System.Drawing;
using System.Reflection;

using Torriro.Common.Core;

namespace Torriro.Common.Products
{
    public class TicketMaterialXMLHelper : ISelfTest
    {
        private static readonly Logger logger = new Logger(MethodBase.GetCurrentMethod().DeclaringType);

        #region Functions
        
        /// <summary>
        /// Writes nothing at all for a null writer, a null list or an empty list, so readers must
        /// cope with the wrapper element being absent rather than empty. A non-empty list yields
        /// one element named materialName holding one TicketProduct per record, in list order.
        /// </summary>
        public static void GetTicketMaterialXML(XmlWriter writer, TicketMaterialList materialList, string materialName)
        {
            if (materialList == null || writer == null || materialList.Count == 0) return;

            writer.WriteStartElement(materialName);

            foreach(TTicketMaterialRec materialRec in materialList)
            {
                GetTicketMaterialXML(writer, materialRec);
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes the TTicketMaterialRec to XML.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="material"></param>
        public static void GetTicketMaterialXML(XmlWriter writer, TTicketMaterialRec material)
        {
            logger.Debug("GetTicketMaterialXML(XmlWriter writer, TTicketMaterialRec material, PackagerVisibility visibility)");

            // Returning here writes nothing for a null record, so a list holding null entries
            // produces fewer TicketProduct children than it has items.
            if (material == null || writer == null) return;

            // The element name must stay "TicketProduct" because ParseTicketMaterialListXML skips
            // children with any other name.
            writer.WriteStartElement("TicketProduct");

            writer.WriteElementString("ID", material.TicketProductID.ToString());
            writer.WriteElementString("TicketID", material.TicketID.ToString());

            // ProductID is omitted when null, and the parser then leaves the new record's
            // ProductID null, so null survives a round trip.
            if (material.ProductID.HasValue)
                writer.WriteElementString("ProductID", material.ProductID.ToString());

            writer.WriteElementString("Description", material.Description);
            // Numbers are written with ToString in the current culture, so 1.5 becomes "1,5" under
            // a culture that uses a comma as the decimal separator.
            writer.WriteElementString("Quantity", material.Quantity.ToString());

            writer.WriteElementString("Reveal", material.Reveal.ToString());
            writer.WriteElementString("Bevel", material.Bevel.ToString());

            writer.WriteElementString("Layer", material.Layer.ToString());
            writer.WriteElementString("Width", material.Width.ToString());
            writer.WriteElementString("Height", material.Height.ToString());

            writer.WriteElementString("MaterialCategoryID", material.MaterialCategoryID.ToString());

            writer.WriteElementString("UsageQty", material.Usage.ToString());

            // The SKUs element is always written, even for an empty list, and each SKU becomes its
            // own SKU child in list order.
            writer.WriteStartElement("SKUs");
            foreach (string sku in material.SKUs)
            {
                writer.WriteElementString("SKU", sku);
            }
            writer.WriteEndElement();
            if (material.RegionID.HasValue)
                writer.WriteElementString("RegionID", material.RegionID.Value.ToString());

            // Colors are stored as the signed 32-bit ARGB integer, so opaque red, 0xFFFF0000, is
            // written as -65536. LayerColor goes out as "SolidColor" and LayerCoreColor as
            // "LayerColor", and the parser maps them back the same way, so renaming one side means
            // renaming the other.
            if (material.LayerColor.HasValue)
                writer.WriteElementString("SolidColor", material.LayerColor.Value.ToArgb().ToString());

            if (material.LayerCoreColor.HasValue)
                writer.WriteElementString("LayerColor", material.LayerCoreColor.Value.ToArgb().ToString());

            if (material.InsertByID.HasValue)
                writer.WriteElementString("InsertByID", material.InsertByID.Value.ToString());
            // Dates are shifted to UTC before formatting with "r", the RFC 1123 pattern ending in
            // GMT. ToUniversalTime treats a DateTime whose Kind is Unspecified as local time.
            if (material.InsertDT.HasValue)
                writer.WriteElementString("InsertDT", material.InsertDT.Value.ToUniversalTime().ToString("r"));

            if (material.UpdateByID.HasValue)
                writer.WriteElementString("UpdateByID", material.UpdateByID.Value.ToString());
            if (material.UpdateDT.HasValue)
                writer.WriteElementString("UpdateDT", material.UpdateDT.Value.ToUniversalTime().ToString("r"));

            if (material.DeleteByID.HasValue)
                writer.WriteElementString("DeleteByID", material.DeleteByID.Value.ToString());
            if (material.DeleteDT.HasValue)
                writer.WriteElementString("DeleteDT", material.DeleteDT.Value.ToUniversalTime().ToString("r"));

            writer.WriteEndElement();
        }

        /// <summary>
        /// Accepts an XmlNode that contains one or more TicketProduct nodes, parses those into TTicketMaterialRecs and adds the recs to the 
        /// materialList.
        /// </summary>
        /// <param name="dataNode">the node that holds the TicketProduct nodes</param>
        /// <param name="materialList"></param>
        public static void ParseTicketMaterialListXML(XmlNode dataNode, TicketMaterialList materialList)
        {
            // The target list is cleared first, so its earlier contents are replaced rather than
            // merged. A null dataNode or materialList throws NullReferenceException, and children
            // with other names, such as whitespace or comment nodes, are ignored.
            materialList.Clear();

            foreach (XmlNode node in dataNode.ChildNodes)
            {
                if (node.Name == "TicketProduct")
                {
                    materialList.Add(ParseTicketMaterialXML(node));
                }
            }
        }

        /// <summary>
        /// Accepts an XmlNode representing a material and returns a TTicketMaterialRec that represents the material.
        /// </summary>
        /// <param name="materialNode"></param>
        /// <returns></returns>
        public static TTicketMaterialRec ParseTicketMaterialXML(XmlNode materialNode)
        {
            logger.Debug("ParseTicketMaterialXML(XmlNode materialNode)");

            // Starting from a fresh record means any element missing from the XML keeps the
            // constructor default, for example Quantity 1 and an empty TicketID. Unknown element
            // names fall through the switch untouched, and if a name repeats, the last value wins.
            TTicketMaterialRec materialRec = new TTicketMaterialRec();

            #region Parse Nodes
            foreach (XmlNode node in materialNode.ChildNodes)
            {
                switch (node.Name)
                {
                    case "ID":
                        {
                            // The ID element fills TicketProductID, the same value that FindByID
                            // on TicketMaterialList searches.
                            materialRec.TicketProductID = Framework.ToGuid(Xml.GetXMLValue(node));

                            break;
                        }
                    case "TicketID":
                        {
                            materialRec.TicketID = Framework.ToGuid(Xml.GetXMLValue(node));

                            break;
                        }
                    case "ProductID":
                        {
                            materialRec.ProductID = Framework.ToGuid(Xml.GetXMLValue(node));

                            break;
                        }
                    case "Description":
                        {
                            materialRec.Description = Xml.GetXMLValue(node);

                            break;
                        }
                    case "Quantity":
                        {
                            materialRec.Quantity = Framework.ToFloat(Xml.GetXMLValue(node));

                            break;
                        }
                    case "Reveal":
                        {
                            materialRec.Reveal = Framework.ToFloat(Xml.GetXMLValue(node));

                            break;
                        }
                    case "Bevel":
                        {
                            materialRec.Bevel = Framework.ToInt(Xml.GetXMLValue(node));

                            break;
                        }
                    case "Layer":
                        {
                            materialRec.Layer = Framework.ToInt(Xml.GetXMLValue(node));

                            break;
                        }
                    case "Width":
                        {
                            materialRec.Width = Framework.ToFloat(Xml.GetXMLValue(node));

                            break;
                        }
                    case "Height":
                        {
                            materialRec.Height = Framework.ToFloat(Xml.GetXMLValue(node));

                            break;
                        }
                    case "MaterialCategoryID":
                        {
                            materialRec.MaterialCategoryID = Framework.ToGuid(Xml.GetXMLValue(node));

                            break;
                        }
                    case "UsageQty":
                        {
                            materialRec.Usage = Framework.ToFloat(Xml.GetXMLValue(node));

                            break;
                        }
                    case "SKUs":
                        {
                            foreach (XmlNode skuNode in node.ChildNodes)
                            {
                                if (skuNode.Name == "SKU")
                                {
                                    // SKU values are appended, so two SKUs elements in one
                                    // TicketProduct combine into one list; children not named SKU
                                    // are skipped.
                                    materialRec.SKUs.Add(Xml.GetXMLValue(skuNode));
                                }
                            }

                            break;
                        }
                    case "RegionID":
                        {
                            materialRec.RegionID = Framework.ToGuid(Xml.GetXMLValue(node));

                            break;
                        }
                    case "SolidColor":
                        {
                            // FromArgb takes alpha from the high byte, so -65536 comes back as A
                            // 255, R 255, G 0, B 0, matching what the writer produced.
                            materialRec.LayerColor = Color.FromArgb(Framework.ToInt(Xml.GetXMLValue(node)));

                            break;
                        }
                    case "LayerColor":
                        {
                            materialRec.LayerCoreColor = Color.FromArgb(Framework.ToInt(Xml.GetXMLValue(node)));

                            break;
                        }
                    case "InsertByID":
                        {
                            materialRec.InsertByID = Framework.ToGuid(Xml.GetXMLValue(node));

                            break;
                        }
                    case "UpdateByID":
                        {
                            materialRec.UpdateByID = Framework.ToGuid(Xml.GetXMLValue(node));

                            break;
                        }
                    case "DeleteByID":
                        {
                            materialRec.DeleteByID = Framework.ToGuid(Xml.GetXMLValue(node));

                            break;
                        }
                    case "InsertDT":
                        {
                            // The text read here is the UTC RFC 1123 form that
                            // GetTicketMaterialXML writes.
                            materialRec.InsertDT = Framework.ToDateTime(Xml.GetXMLValue(node));

                            break;
                        }
                    case "UpdateDT":
                        {
                            materialRec.UpdateDT = Framework.ToDateTime(Xml.GetXMLValue(node));

                            break;
                        }
                    case "DeleteDT":
                        {
                            materialRec.DeleteDT = Framework.ToDateTime(Xml.GetXMLValue(node));

                            break;
                        }
                }
            }
            #endregion
            
            return materialRec;
        }
        #endregion

        /// <summary>
        /// The three self-check members perform no checks and report success.
        /// </summary>
        public virtual bool SelfCheck()
        {
            return true;
        }

        public virtual bool SelfCheckQuick()
        {
            return true;
        }

        public virtual bool SelfCheckFull()
        {
            return true;
        }
    }
}
