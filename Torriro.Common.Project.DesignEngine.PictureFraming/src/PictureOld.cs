/*
 * Holds a source image with its scale, image index, save name and list of PictureRegionOld. It
 * writes an Image XML element carrying the save name, the scale as ImagePPI, and the index.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Collections.Generic;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public class PictureOld
	{
		private Image source;
		private float scale = 25.0f;
		private int imageIdx;
		private string saveName;
		private List<PictureRegionOld> regions;
		
		public PictureOld()
		{
			this.source = null;
			
			regions = new List<PictureRegionOld>();
		}
		
		public Image Source
		{
			get { return source; }
			set { source = value; }
		}
		
		public float Scale
		{
			get { return scale; }
			set { scale = value; }
		}
		
		public int ImageIdx
		{
			get { return imageIdx; }
			set { imageIdx = value; }
		}
		
		public string SaveName
		{
			get { return saveName; }
			set { saveName = value; }
		}
		
		public List<PictureRegionOld> Regions
		{
			get { return regions; }
			set { regions = value; }
		}
		
		public void GetPictureXML(XmlWriter writer)
		{
			if (writer == null)
				throw new ArgumentNullException("writer");
				
			writer.WriteStartElement("Image");
				
			// The name is written in braces: abc becomes {abc}, a name already starting with '{'
			// is kept as is, and a null or empty name gives {}.
			if (!string.IsNullOrEmpty(saveName) && saveName[0] == '{') 
				writer.WriteElementString("ImageName", this.saveName);
			else
				writer.WriteElementString("ImageName", "{" + this.saveName + "}");
			
			// Scale and index are formatted with the current culture, unlike the invariant-culture
			// layout format.
			writer.WriteElementString("ImagePPI", this.scale.ToString());
			writer.WriteElementString("ImageIdx", this.imageIdx.ToString());
			
			writer.WriteEndElement();
		}
	}
}
