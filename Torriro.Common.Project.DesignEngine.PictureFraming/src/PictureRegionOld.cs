/*
 * Stores a picture region's rectangle, rotation, region index and parent PictureOld. It reads and
 * writes these as XML, where the rectangle appears as left, top, right and bottom edges and the
 * rotation sits inside the Location element.
 */
using System;
using System.Drawing;
using System.Xml;
using Torriro.Common;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public class PictureRegionOld
	{
		RectangleF location;
		float rotation;
		/// <summary>
		/// Stays -1 until set directly or read from a RegionIdx element.
		/// </summary>
		int regionIdx = -1;
		PictureOld parent;
		/// <summary>
		/// Starts true and is neither read nor written by the XML methods.
		/// </summary>
		bool unassigned = true;

		public PictureRegionOld(PictureOld parent)
		{
			this.parent = parent;
		}

		/// <summary>
		/// Copies every field, so the copy shares the same parent object.
		/// </summary>
		public PictureRegionOld(PictureRegionOld region)
		{
			this.location = region.location;
			this.rotation = region.rotation;
			this.regionIdx = region.regionIdx;
			this.parent = region.parent;
			this.unassigned = region.unassigned;
		}

		public RectangleF Location
		{
			get { return location; }
			set { location = value; }
		}

		public float Rotation
		{
			get { return rotation; }
			set { rotation = value; }
		}

		public int RegionIdx
		{
			get { return regionIdx; }
			set { regionIdx = value; }
		}

		public PictureOld Parent
		{
			get { return parent; }
			set { parent = value; }
		}

		public bool Unassigned
		{
			get { return unassigned; }
			set { unassigned = value; }
		}

		/// <summary>
		/// Only Location and RegionIdx children are read and other elements are ignored; a Location
		/// without Rotation leaves the current rotation unchanged.
		/// </summary>
		public void ParseRegionXML(XmlNode nodeRegion)
		{
			if (nodeRegion == null)
				throw new ArgumentNullException("nodeRegion");

			foreach (XmlNode node in nodeRegion.ChildNodes)
			{
				float locL, locT, locR, locB;
				switch (node.Name)
				{
					case "Location":
						// Edges reset for each Location element, so a missing edge counts as 0.
						locL = locT = locR = locB = 0.0f;

						foreach (XmlNode nodeLoc in node.ChildNodes)
							switch (nodeLoc.Name)
							{
								case "LocLeft": locL = Xml.GetXMLValue(nodeLoc).ToFloat(); break;
								case "LocRight": locR = Xml.GetXMLValue(nodeLoc).ToFloat(); break;
								case "LocTop": locT = Xml.GetXMLValue(nodeLoc).ToFloat(); break;
								case "LocBottom": locB = Xml.GetXMLValue(nodeLoc).ToFloat(); break;
								case "Rotation": rotation = Xml.GetXMLValue(nodeLoc).ToFloat(); break;
							}

						// Edges become a rectangle: left 10, top 5, right 30 and bottom 20 give X
						// 10, Y 5, width 20, height 15.
						location = new RectangleF(locL, locT, locR - locL, locB - locT);
						break;

					case "RegionIdx":
						this.regionIdx = Xml.GetXMLValue(node).ToInt();
						break;
				}
			}
		}

		/// <summary>
		/// Writes Right and Bottom as Left plus Width and Top plus Height, the inverse of the
		/// parse, and needs a non-null parent to supply ImageIdx.
		/// </summary>
		public void GetRegionXML(XmlWriter writer)
		{
			if (writer == null)
				throw new ArgumentNullException("writer");

			writer.WriteStartElement("Region");

			writer.WriteStartElement("Location");
			writer.WriteElementString("LocLeft", location.Left.ToString());
			writer.WriteElementString("LocTop", location.Top.ToString());
			writer.WriteElementString("LocRight", location.Right.ToString());
			writer.WriteElementString("LocBottom", location.Bottom.ToString());
			writer.WriteElementString("Rotation", rotation.ToString());
			writer.WriteEndElement();

			writer.WriteElementString("ImageIdx", this.parent.ImageIdx.ToString());
			writer.WriteElementString("RegionIdx", this.regionIdx.ToString());

			writer.WriteEndElement();
		}
	}
}
