/*
 * Converts a list of ornament layers to and from a MixedLayers XML string. The getter writes a
 * Layer element for each layer with a non-empty template, holding its fields and a Parameters list
 * of Value elements; the setter clears the list and adds one OrnamentLayer per root child, in
 * document order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Text;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public class OrnamentLayers : List<OrnamentLayer>
	{
		public string DataXml
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				float parameterValue;

				using (XmlWriter writer = XmlWriter.Create(sb, Xml.GetCommonSettings()))
				{
					writer.WriteStartElement("MixedLayers");

					for (int i = 0; i < Count; i++)
					{
						// Layers with an empty template are left out entirely, so a round trip
						// drops them.
						if (this[i].TemplateID == Guid.Empty)
							continue;

						writer.WriteStartElement("Layer");
						// LayerNum is the one-based list position, not the layer's own LayerNum;
						// skipped layers leave gaps, e.g. an empty layer at index 0 makes index 1
						// written as 2.
						writer.WriteElementString("LayerNum", (i + 1).ToString());
						writer.WriteElementString("TemplateID", this[i].TemplateID.ToString());
						writer.WriteElementString("BevelType", Enum.GetName(typeof(BevelType), this[i].Bevel));
						writer.WriteElementString("CutType", this[i].CutType.ToString());
						writer.WriteElementString("Reveal", this[i].Reveal.ToString());
						writer.WriteElementString("BreakersOnly", this[i].OrnamentsOnly.ToString());

						writer.WriteStartElement("Parameters");
						for (int j = 0; j < this[i].Parameters.Count; j++)
						{
							this[i].Parameters.Details(j);
							parameterValue = this[i].Parameters[j];
							writer.WriteElementString("Value", parameterValue.ToString());
						}
						writer.WriteEndElement();

						writer.WriteEndElement();
					}
					writer.WriteEndElement();
				}

				return sb.ToString();
			}
			set
			{
				// Null or empty input leaves the current contents untouched rather than clearing
				// them.
				if (string.IsNullOrEmpty(value))
					return;

				XmlDocument doc = new XmlDocument();
				doc.LoadXml(value);
				int layerPos = 0;

				// These values are kept across layers, so a Layer missing an element takes the
				// previous layer's value, or these defaults for the first; layers without
				// Parameters share one TemplateParameters instance.
				TemplateParameters parameters = new TemplateParameters();
				int layerNum = 0;
				int cutType = 0;
				Guid templateID = Guid.Empty;
				BevelType bevel = BevelType.Rectangle;
				float reveal = -1;
				bool ornamentsOnly = false;
				int k = 0;

				Clear();

				foreach (XmlNode layer in doc.DocumentElement.ChildNodes)
				{
					foreach (XmlNode node in layer.ChildNodes)
					{
						switch (node.Name)
						{
							case "LayerNum":
								// Undoes the getter's plus one, turning 2 back into 1.
								layerNum = int.Parse(node.InnerXml) - 1;
								break;
							case "TemplateID":
								templateID = WizTemplates.IDToGuid(node.InnerXml);
								break;
							case "BevelType":
								bevel = (BevelType)Enum.Parse(typeof(BevelType), node.InnerXml);
								break;
							case "CutType":
								cutType = int.Parse(node.InnerXml);
								break;
							case "Reveal":
								reveal = Framework.ToFloat(node.InnerXml);
								break;
							case "BreakersOnly":
								ornamentsOnly = bool.Parse(node.InnerXml);
								break;
							case "Parameters":
								parameters = new TemplateParameters();
								parameters.InitParameters(templateID);

								k = 0;
								foreach (XmlNode childNode in node.ChildNodes)
								{
									parameters[k] = Framework.ToFloat(childNode.InnerXml);
									parameters.Details(k);
									k++;
								}
								break;
						}
					}

					// The constructor's defaults are all overwritten from the parsed values.
					Add(new OrnamentLayer(layerNum));
					this[layerPos].LayerNum = layerNum;
					this[layerPos].TemplateID = templateID;
					this[layerPos].Bevel = bevel;
					this[layerPos].CutType = cutType;
					this[layerPos].Reveal = reveal;
					this[layerPos].OrnamentsOnly = ornamentsOnly;
					this[layerPos].Parameters = parameters;
					layerPos++;
				}
			}
		}
	}
}
