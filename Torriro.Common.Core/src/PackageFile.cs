// A file in a package: its name, where it sits in the zip (SourcePath), where it installs
// (DestinationPath, e.g. @WIZFONTS), the category it belongs to, its own properties and its data.
using System;
using System.Collections.Generic;
using System.Xml;

namespace Torriro.Common.Core
{
    /// <summary>
    /// Holds the install data of one packaged file and maps it to XML through the GetXML and SetXML
    /// overrides; the raw Data bytes are never written to the XML.
    /// </summary>
    public class PackageFile : PackageItem
    {
        private string name;
        private string sourcePath = string.Empty;
        private string destinationPath = string.Empty;
        /// <summary>
        /// Null when the file has no parent; only then is the ParentID element left out of the XML.
        /// </summary>
        private Guid? parentID;
        /// <summary>
        /// Pairs with propVals by position: key i goes with value i.
        /// </summary>
        private List<string> propKeys = new List<string>();
        private List<string> propVals = new List<string>();
        private byte[] data;

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public string SourcePath
        {
            get { return this.sourcePath; }
            set { this.sourcePath = value; }
        }

        public string DestinationPath
        {
            get { return this.destinationPath; }
            set { this.destinationPath = value; }
        }

        public Guid? ParentID
        {
            get { return this.parentID; }
            set { this.parentID = value; }
        }

        /// <summary>
        /// Has no setter; callers add to the list itself, and the two lists must be kept in step.
        /// </summary>
        public List<string> PropKeys
        {
            get { return this.propKeys; }
        }

        public List<string> PropVals
        {
            get { return this.propVals; }
        }

        public byte[] Data
        {
            get { return this.data; }
            set { this.data = value; }
        }

        /// <summary>
        /// The key and value arrays are copied into the lists, and a null array leaves its list
        /// empty; the data array is stored as the same reference, not copied.
        /// </summary>
        public PackageFile(string key, string name, string destinationPath, string sourcePath, Guid? parentID, string[] propKeys, string[] propVals, byte[] data)
            : base(PackageItemType.File, key)
        {
            this.name = name;
            this.destinationPath = destinationPath;
            this.sourcePath = sourcePath;
            this.parentID = parentID;
            if (propKeys != null)
                this.propKeys.AddRange(propKeys);
            if (propVals != null)
                this.propVals.AddRange(propVals);
            this.data = data;
        }

        /// <summary>
        /// Leaves the fields at their initial values: empty source and destination paths, null
        /// name, parent and data, and empty property lists until SetXML assigns them.
        /// </summary>
        public PackageFile(string key, XmlNode xmlNode)
            : base(PackageItemType.File, key, xmlNode)
        {
        }

        /// <summary>
        /// The file's properties go in a Properties element, one child element each, which
        /// Package.ReadManifest reads back.
        /// </summary>
        protected override void GetXML(XmlWriter writer)
        {
            writer.WriteElementString("Name", this.name);
            writer.WriteElementString("SourcePath", this.sourcePath);
            writer.WriteElementString("DestinationPath", this.destinationPath);
            // The Guid is written in its default string form, which Framework.ToGuid parses back
            // in SetXML.
            if (this.parentID.HasValue)
                writer.WriteElementString("ParentID", this.parentID.Value.ToString());

            // The Properties element appears only when there is at least one key; values without a
            // matching key are never written.
            if (this.propKeys.Count > 0)
            {
                writer.WriteStartElement("Properties");
                for (int i = 0; i < this.propKeys.Count; i++)
                    writer.WriteElementString(this.propKeys[i], i < this.propVals.Count ? this.propVals[i] : string.Empty);
                writer.WriteEndElement();
            }
        }

        protected override void SetXML(XmlNode node)
        {
            // There is no Properties case here, so this method never fills the property lists.
            switch (node.Name)
            {
                case "Name":
                    this.name = Xml.GetXMLValue(node);
                    break;
                case "SourcePath":
                    this.sourcePath = Xml.GetXMLValue(node);
                    break;
                case "DestinationPath":
                    this.destinationPath = Xml.GetXMLValue(node);
                    break;
                case "ParentID":
                    this.parentID = Framework.ToGuid(Xml.GetXMLValue(node));
                    break;
            }
        }
    }
}
