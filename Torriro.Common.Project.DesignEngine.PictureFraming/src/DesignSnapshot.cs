/*
 * Holds one saved picture-framing design: its XML, a description, the UomID Guid and the outside
 * width and height, all passed to the constructor and readable or writable through the properties.
 */
using System;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    public class DesignSnapshot
    {
        private string xml;
        private string description;
        private Guid uomID;
        private float outsideWidth;
        private float outsideHeight;

        public string Xml { get => xml; set => xml = value; }
        public string Description { get => description; set => description = value; }
        public Guid UomID { get => uomID; set => uomID = value; }
        public float OutsideWidth { get => outsideWidth; set => outsideWidth = value; }
        public float OutsideHeight { get => outsideHeight; set => outsideHeight = value; }

        public DesignSnapshot(string xml, string description, Guid uomID, float outsideWidth, float outsideHeight)
        {
            this.xml = xml;
            this.description = description;
            this.uomID = uomID;
            this.outsideWidth = outsideWidth;
            this.outsideHeight = outsideHeight;
        }
    }
}
