/*
 * Converts a box setup to and from an XML string, with the project ID it belongs to carried
 * alongside. BoxToXML writes one Box element holding a child per setting and a Parameters list;
 * BoxFromXML reads any such element back by matching child names, so field order does not matter.
 * The two methods share no state and can be called in any order. A setting missing from the XML
 * keeps whatever value a new BoxSetupInfo starts with.
 */
using System;
using System.Text;
using System.Xml;

using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Project;
using Torriro.Common.Project.DesignEngine;
using Torriro.Plugins.Boxes;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    public class BoxSaveFormat
    {

        /// <summary>
        /// Builds the XML in memory and returns it as a string. Parameters are written in list
        /// order, one Parameter element each, so BoxFromXML rebuilds the list in the same order.
        /// </summary>
        public string BoxToXML(BoxSetupInfo info, Guid projectID)
        {
            StringBuilder sb = new StringBuilder();
            // Disposing the writer at the end of the using block flushes its buffered output into
            // sb; reading sb before then could return incomplete XML.
            using (XmlWriter writer = XmlWriter.Create(sb, Xml.GetCommonSettings()))
            {
                writer.WriteStartElement("Box");
                writer.WriteElementString("BoxID", info.BoxID.ToString());
                writer.WriteElementString("ProjectID", projectID.ToString());
                writer.WriteElementString("UnitOfMeasure", info.UnitOfMeasure.ToString());
                // When DisplayType is Unknown, no DisplayType element is written, so on reload the
                // field keeps its BoxSetupInfo default.
                if (info.DisplayType != BoxDisplayType.Unknown)
                {
                    writer.WriteElementString("DisplayType", Enum.GetName(typeof(BoxDisplayType), info.DisplayType));
                }
                writer.WriteElementString("CreaseTool", Enum.GetName(typeof(BoxCreaseToolType), info.CreaseTool));
                writer.WriteElementString("ShowLabels", info.ShowLabels.ToString());
                writer.WriteElementString("Overwrite", info.Overwrite.ToString());
                writer.WriteElementString("Width", info.Width.ToString());
                writer.WriteElementString("Height", info.Height.ToString());
                writer.WriteElementString("Depth", info.Depth.ToString());
                writer.WriteElementString("Thickness", info.Thickness.ToString());
                writer.WriteStartElement("Parameters");
                for (int i = 0; i < info.Parameters.Count; i++)
                {
                    writer.WriteElementString("Parameter", info.Parameters[i].ToString());
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            return sb.ToString();
        }
        
        /// <summary>
        /// Returns the parsed setup together with the project ID. ProjectID stays Guid.Empty when
        /// the XML has no ProjectID element.
        /// </summary>
        public (BoxSetupInfo info, Guid ProjectID) BoxFromXML(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlElement root = doc.DocumentElement;
            // DocumentElement is null when the document has no root element, so this is reported
            // as an XmlException rather than failing later on root.ChildNodes.
            if (root == null)
            {
                throw new XmlException("xml missing root element");
            }

            BoxSetupInfo info = new BoxSetupInfo();
            Guid ProjectID = Guid.Empty;

            // Each child is matched by name, and children with unknown names are ignored. If a
            // name appears twice, the later value overwrites the earlier one.
            foreach (XmlNode node in root.ChildNodes)
            {
                string nodeName = node.Name;
                switch (nodeName)
                {
                    case "BoxID":
                        info.BoxID = Framework.ToGuid(Xml.GetXMLValue(node));
                        break;
                    case "ProjectID":
                        // ProjectID goes through the Guid constructor, which throws
                        // FormatException on malformed text, while BoxID and UnitOfMeasure go
                        // through Framework.ToGuid.
                        ProjectID = new Guid(Xml.GetXMLValue(node));
                        break;
                    case "UnitOfMeasure":
                        info.UnitOfMeasure = Framework.ToGuid(Xml.GetXMLValue(node));
                        break;
                    case "DisplayType":
                        // Enum.Parse expects the member name that BoxToXML wrote with
                        // Enum.GetName, and throws ArgumentException for a name the enum does not
                        // define.
                        info.DisplayType = (BoxDisplayType)Enum.Parse(typeof(BoxDisplayType), Xml.GetXMLValue(node));
                        break;
                    case "CreaseTool":
                        info.CreaseTool = (BoxCreaseToolType)Enum.Parse(typeof(BoxCreaseToolType), Xml.GetXMLValue(node));
                        break;
                    case "ShowLabels":
                        info.ShowLabels = Framework.ToBoolean(Xml.GetXMLValue(node));
                        break;
                    case "Overwrite":
                        info.Overwrite = Framework.ToBoolean(Xml.GetXMLValue(node));
                        break;
                    case "Width":
                        info.Width = Framework.ToFloat(Xml.GetXMLValue(node));
                        break;
                    case "Height":
                        info.Height = Framework.ToFloat(Xml.GetXMLValue(node));
                        break;
                    case "Depth":
                        info.Depth = Framework.ToFloat(Xml.GetXMLValue(node));
                        break;
                    case "Thickness":
                        info.Thickness = Framework.ToFloat(Xml.GetXMLValue(node));
                        break;
                    case "Parameters":
                        // The list is cleared first so that loaded values replace any existing
                        // entries instead of being added to them; child nodes not named Parameter
                        // are skipped.
                        info.Parameters.Clear();
                        foreach (XmlNode pNode in node.ChildNodes)
                        {
                            if (pNode.Name == "Parameter")
                            {
                                info.Parameters.Add(Framework.ToFloat(Xml.GetXMLValue(pNode)));
                            }
                        }
                        break;
                }
            }

            return (info, ProjectID);
        }
    }
}
