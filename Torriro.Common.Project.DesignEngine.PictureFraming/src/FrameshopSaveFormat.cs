using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;

using Torriro.Common.Products;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Core;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public class FrameshopSaveFormat : IProjectSaveFormat
	{
		public string ProjectToXML(DesignProject project, IFVPictureList pictureList, TicketMaterialList frames, TicketMaterialList mats, System.Guid projectID)
		{
			WZXSaveFormat saveFormat = new WZXSaveFormat();

			System.Text.StringBuilder str = new System.Text.StringBuilder();

				using (XmlWriter xmlWriter = XmlWriter.Create(str, Xml.GetCommonSettings()))
				{
					//Create our root element.
					xmlWriter.WriteStartElement("Frameshop");
					// The WZX output is inserted unescaped as a child of Frameshop; the loader
					// finds it again under MatDesigner.
					xmlWriter.WriteRaw(saveFormat.ProjectToXML(project, pictureList, frames, mats, projectID));
					//Write width
					xmlWriter.WriteElementString("OutsideWidth", project.OutsideWidth.ToString());
					//Write height
					xmlWriter.WriteElementString("OutsideHeight", project.OutsideHeight.ToString());

					//Write all the Snapshots.
					xmlWriter.WriteStartElement("ProjectSnapshots");
					// Each snapshot writes its XML and then its four fields as siblings; the
					// loader pairs them by order, so this order must not change.
					foreach (DesignSnapshot ds in project.Snapshots)
					{
						//Write a snapshot.
						xmlWriter.WriteRaw(ds.Xml);
						//Write the description
						xmlWriter.WriteElementString("Description", ds.Description);
						//Write the unit of measure
						xmlWriter.WriteElementString("UnitOfMeasureID", ds.UomID.ToString());
						//Write the width
						xmlWriter.WriteElementString("OutsideWidth", ds.OutsideWidth.ToString());
						//Write the height
						xmlWriter.WriteElementString("OutsideHeight", ds.OutsideHeight.ToString());
					}
					xmlWriter.WriteEndElement();

					//Write our frames.
					TicketMaterialXMLHelper.GetTicketMaterialXML(xmlWriter, frames, "Frames");

					//Write our mats.
					TicketMaterialXMLHelper.GetTicketMaterialXML(xmlWriter, mats, "Mats");

					//Close our item.
					xmlWriter.WriteEndElement();
				}

			return str.ToString();
		}

		public System.Guid ProjectFromXML(XmlElement xmlRoot, DesignProject project, IFVPictureList pictureList, List<IFVRegion> textureRegions)
		{
			WZXSaveFormat saveFormat = new WZXSaveFormat();
			List<string> snapDescriptions = new List<string>();
			List<System.Guid> snapUnitsOfMeasure = new List<System.Guid>();
			TicketMaterialList frames = new TicketMaterialList();
			TicketMaterialList mats = new TicketMaterialList();
			List<float> snapWidths = new List<float>();
			List<float> snapHeights = new List<float>();
			System.Guid projectID = System.Guid.Empty;

			foreach (System.Xml.XmlNode node in xmlRoot.ChildNodes)
			{
				switch (node.Name)
				{
					case "IFDesigner_Ticket":
					case "MatDesigner":

						// Wraps the design (a ticket fragment, or the WZX design ProjectToXML
						// writes) as MatDesigner/Project so the shared WZX loader can read it as a
						// full project document.
						string projectXml = "<MatDesigner><Project>" + node.InnerXml + "</Project></MatDesigner>";
						//This is a fake document but we need the Document for the project to initialization.
						XmlDocument doc = new XmlDocument();
						doc.LoadXml(projectXml);
						projectID = saveFormat.ProjectFromXML(doc.DocumentElement, project, pictureList, textureRegions);
						break;
					case "ProjectSnapshots":
						foreach (XmlNode ssNode in node.ChildNodes)
						{
							switch (ssNode.Name)
							{
								case "ProjectSnapshot":
									// Only the snapshot XML is known here; the remaining fields
									// are filled in after all children of the section are read.
									project.Snapshots.Add(new DesignSnapshot(ssNode.OuterXml, string.Empty, System.Guid.Empty, 0, 0));
									break;
								case "Description":
									snapDescriptions.Add(ssNode.InnerXml);
									break;
								case "UnitOfMeasureID":
									snapUnitsOfMeasure.Add(ssNode.InnerXml.ToGuid());
									break;
								case "OutsideWidth":
									snapWidths.Add(ssNode.InnerXml.ToFloat());
									break;
								case "OutsideHeight":
									snapHeights.Add(ssNode.InnerXml.ToFloat());
									break;
							}
						}

						// Snapshot fields are matched by position, so each ProjectSnapshot must be
						// followed by one Description, UnitOfMeasureID, OutsideWidth and
						// OutsideHeight; if any list is shorter than Snapshots, indexing throws.
						for (int i = 0; i < project.Snapshots.Count; i++)
						{
							project.Snapshots[i].Description = snapDescriptions[i];
							project.Snapshots[i].UomID = snapUnitsOfMeasure[i];
							project.Snapshots[i].OutsideWidth = snapWidths[i];
							project.Snapshots[i].OutsideHeight = snapHeights[i];
						}
						continue;
					case "Frames":
						TicketMaterialXMLHelper.ParseTicketMaterialListXML(node, frames);
						continue;
					case "Mats":
						TicketMaterialXMLHelper.ParseTicketMaterialListXML(node, mats);
						continue;
					case "OutsideWidth":
						project.OutsideWidth = node.InnerXml.ToFloat();
						continue;
					case "OutsideHeight":
						project.OutsideHeight = node.InnerXml.ToFloat();
						continue;
				}
			}

			// Pictures are read after the loop, so they are restored whatever order the child
			// elements appear in.
			XmlNode pictures = xmlRoot.SelectSingleNode("IFDesigner_Ticket/Pictures|MatDesigner/Pictures");
			if (pictures != null)
			{
				//Get our pictures set up correctly
				PicturesFromXML(pictures, pictureList, project.UnitOfMeasureID);
			}

			//Set up our mat region colors.
			SetMatRegionColors(textureRegions);

			// Mats are rebuilt before frames; each call clears its layer list first, so only the
			// saved materials remain.
			AddLayersFromMaterials(mats, project.MatLayers, textureRegions);
			AddLayersFromMaterials(frames, project.FrameLayers, textureRegions);

			return projectID;
		}

		private void PicturesFromXML(XmlNode nodePictures, IFVPictureList pictureList, System.Guid unitOfMeasureID)
		{

			//Convert the unit of measure			
			float unitOfMeasureRate = CoreGlobals.GetUnitOfMeasureAdjustment(CoreGlobals.CurrentUnitOfMeasure, Types.TypeFromID(unitOfMeasureID));

			//Get the temp path for pictures.
			string tempPath = Localization.GetWizPath() + "\\Temp\\";

			//Loop through our pictures.
			foreach (XmlNode nodePicture in nodePictures.ChildNodes)
			{
				if (nodePicture.Name == "Picture")
				{
					foreach (XmlNode nodeItem in nodePicture.ChildNodes)
					{
						//Pull the picture from the temp directory.
						switch (nodeItem.Name)
						{
							case "ImageName":
								for (int i = 0; i < pictureList.Count; i++)
								{
									if (pictureList[i].Name == nodeItem.InnerXml)
									{
										// Loads from the temp folder by the picture's stored name,
										// so the file must already have been extracted there.
										Bitmap bmp = (Bitmap)Image.FromFile(tempPath + pictureList[i].Name);
										if (bmp == null)
										{
											break;
										}
										//Use the ARGB.
										pictureList[i].Source = new EditableBitmap(bmp);
										//Need to scale the picture is necessary.
										pictureList[i].Scale = pictureList[i].Scale / unitOfMeasureRate;
										//Have to save it now, otherwise the picture list proceeds to delete it immediately after this function.
										pictureList[i].Save(pictureList[i].Name);

										// The bitmap is disposed only once the EditableBitmap has
										// been built and saved from it.
										bmp.Dispose();
										break;
									}
								}
								break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Mat regions that are not fillets add mat layers, and fillet regions add frame layers to
		/// the mat list, each numbered by the current count.
		/// </summary>
		private void AddLayersFromRegions(DesignProject project, List<IFVRegion> regions)
		{
			foreach (IFVRegion region in regions)
			{
				if (region.IsMat && region.RegionType != IFVRegionType.Fillet)
				{
					//Mat inners.
					project.MatLayers.Add(new MatLayer(project.MatLayers.Count));
				}
				else if (region.RegionType == IFVRegionType.Fillet)
				{
					project.MatLayers.Add(new FrameLayer(project.MatLayers.Count));
				}
				else if (region.IsFrame)
				{
					project.FrameLayers.Add(new FrameLayer(project.FrameLayers.Count));
				}
			}
		}

		private void SetMatRegionColors(List<IFVRegion> regions)
		{
			foreach (IFVRegion region in regions)
			{
				if (region.RegionType == IFVRegionType.MatColor)
				{
					if (region.Parent != null)
					{
						// The colour is the average sampled from the parent picture at the
						// region's location.
						region.SolidColor = Imaging.AverageColorFromTarget(region.Parent.Source.Bitmap, region.Location.Location);
					}
				}
			}
		}

		private void AddLayersFromMaterials(TicketMaterialList list, ProjectLayers layers, List<IFVRegion> regions)
		{
			layers.Clear();
			foreach (TTicketMaterialRec rec in list)
			{
				//We will reset our layer order while we load.
				if (layers.GetLayer(rec.Layer) == null)
				{
					if (rec.IsFrame || rec.IsMatFillet)
					{
						// Mat fillets are built as frame layers, the same way Fillet regions are
						// handled below.
						layers.Insert(rec.Layer, new FrameLayer(rec.Layer));
					}
					else
					{
						layers.Insert(rec.Layer, new MatLayer(rec.Layer));
					}

					// An empty product ID leaves the layer's product unset.
					if(rec.ProductID != System.Guid.Empty)
					{
						layers[rec.Layer].ProductID = rec.ProductID;
					}

					// When a record points to a MatColor region, the layer takes that region's
					// averaged colour.
					if (rec.RegionID != null)
					{
						for (int i = 0; i < regions.Count; i++)
						{
							if (regions[i].ID == rec.RegionID)
							{
								if (regions[i].RegionType == IFVRegionType.MatColor)
								{
									(layers[rec.Layer] as MatLayer).LayerColor = regions[i].SolidColor.Value;
								}
								break;
							}
						}
					}
				}
			}
		}

	}
}
