/*
 * Builds and holds one snapshot of a design. The full constructor wraps the design XML and the
 * frame and mat lists in a ProjectSnapshot element, then parses the design and renders its
 * thumbnail at once. A record filled only through SnapshotXML parses the design and renders the
 * thumbnail the first time they are used. Setting SnapshotXML drops both cached objects, so they
 * are rebuilt from the new text. Cloning a record gives the copy its own thumbnail image and
 * leaves its design to be parsed again on demand.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Xml;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Products;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;

namespace Torriro.Designer.Business
{
	/// <summary>
	/// One snapshot of a design project: a ProjectSnapshot element holding the design and its frame
	/// and mat materials, the sizes it was taken at, and its thumbnail.
	/// </summary>
	public class TProjectSnapshotRec : TRMSBaseRec
	{
		/// <summary>
		/// Starts empty, so Design returns null and TotalFrameWidth returns 0 until XML is given.
		/// </summary>
		private string snapshotXML = string.Empty;
		private string description = string.Empty;
		private Guid unitOfMeasureID;
		private float outsideWidth;
		private float outsideHeight;
		/// <summary>
		/// Only the full constructor sets the pens; any other record renders with whatever this
		/// field holds, which is null unless that constructor ran.
		/// </summary>
		private List<PenData> pens;
		private DesignProject design;
		private Image thumbnail;

		public TProjectSnapshotRec()
		{
		}

		public TProjectSnapshotRec(string xml, TicketMaterialList frames, TicketMaterialList mats, string description, Guid unitOfMeasureID,
			float outsideWidth, float outsideHeight, IFVPictureList pictureList, List<PenData> pens)
		{
			StringBuilder sb = new StringBuilder();
			// Omitting the declaration and allowing a fragment leaves the text as a single bare
			// element, ready to be nested or reparsed.
			using (XmlWriter writer = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true, ConformanceLevel = ConformanceLevel.Fragment }))
			{
				writer.WriteStartElement("ProjectSnapshot");
				// WriteRaw copies the design XML unchanged and unchecked, so it must be
				// well-formed for Design's later LoadXml to succeed.
				writer.WriteRaw(xml);
				TicketMaterialXMLHelper.GetTicketMaterialXML(writer, frames, "Frames");
				TicketMaterialXMLHelper.GetTicketMaterialXML(writer, mats, "Mats");
				writer.WriteEndElement();
			}

			this.snapshotXML = sb.ToString();
			this.description = description;
			this.unitOfMeasureID = unitOfMeasureID;
			this.outsideWidth = outsideWidth;
			this.outsideHeight = outsideHeight;
			this.pens = pens;

			design = new DesignProject();
			// Loads with the caller's picture list; a design parsed lazily through Design gets
			// null instead.
			design.Load(xml, pictureList);
			thumbnail = ProjectRender.RenderProject(design, description, Guid.Empty, pens, Color.White, false);
		}

		public string SnapshotXML
		{
			get { return snapshotXML; }
			set
			{
				snapshotXML = value;
				// Drops the cached design and thumbnail so the next read parses and renders the
				// new XML rather than showing the old design.
				design = null;
				thumbnail = null;
			}
		}

		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		public Guid UnitOfMeasureID
		{
			get { return unitOfMeasureID; }
			set { unitOfMeasureID = value; }
		}

		public float OutsideWidth
		{
			get { return outsideWidth; }
			set { outsideWidth = value; }
		}

		public float OutsideHeight
		{
			get { return outsideHeight; }
			set { outsideHeight = value; }
		}

		/// <summary>
		/// The width of all frame layers of the snapshot's design, on one side.
		/// </summary>
		public float TotalFrameWidth
		{
			// Returns 0 when no design node can be found.
			get { return Design != null ? Design.CalcTotalFrameWidth() : 0f; }
		}

		public Image Thumbnail
		{
			get
			{
				if (thumbnail == null && Design != null)
					thumbnail = ProjectRender.RenderProject(Design, description, Guid.Empty, pens, Color.White, false);
				return thumbnail;
			}
		}

		/// <summary>
		/// The design node of the snapshot (MatDesigner or IFDesigner_Ticket), loaded on first use;
		/// null when the snapshot holds none.
		/// </summary>
		private DesignProject Design
		{
			get
			{
				// Returns the cached design if there is one, or null when there is no XML to
				// parse.
				if (design != null || string.IsNullOrEmpty(snapshotXML))
					return design;

				XmlDocument doc = new XmlDocument();
				doc.LoadXml(snapshotXML);
				// Under a ProjectSnapshot root the first MatDesigner or IFDesigner_Ticket child is
				// the design; any other root element is itself treated as the design.
				XmlNode node = doc.DocumentElement.Name == "ProjectSnapshot"
					? doc.DocumentElement.SelectSingleNode("MatDesigner|IFDesigner_Ticket")
					: doc.DocumentElement;
				if (node == null)
					return null;

				design = new DesignProject();
				design.Load(node.OuterXml, null);
				return design;
			}
		}

		public TProjectSnapshotRec Clone()
		{
			// MemberwiseClone shares the strings and the pens list with the original. Resetting
			// design makes the copy parse its own, and cloning the Image means that disposing one
			// thumbnail leaves the other usable.
			TProjectSnapshotRec rec = (TProjectSnapshotRec)MemberwiseClone();
			rec.design = null;
			rec.thumbnail = thumbnail != null ? (Image)thumbnail.Clone() : null;
			return rec;
		}
	}

	public class TProjectSnapshotList : List<TProjectSnapshotRec>
	{
		public TProjectSnapshotList Clone()
		{
			TProjectSnapshotList list = new TProjectSnapshotList();
			// Clones each record in turn, so the two lists share no design or thumbnail object.
			ForEach(snapshot => list.Add(snapshot.Clone()));
			return list;
		}
	}
}
