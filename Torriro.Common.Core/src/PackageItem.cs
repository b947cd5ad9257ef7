/*
 * Base for every item listed in a package manifest, holding the item kind and key and framing its
 * XML. GetPackageXML opens an element named after the kind, adds the Key attribute, lets the
 * subclass write its children through GetXML and closes the element; reading runs the other way,
 * passing each child node to the subclass's SetXML.
 */
using System;
using System.Xml;

namespace Torriro.Common.Core
{
    public class PackageItem
    {
        private PackageItemType type;
        protected string key;

        public PackageItemType Type
        {
            get
            {
                return this.type;
            }
        }
        public string Key
        {
            get
            {
                return this.key;
            }
            set
            {
                this.key = value;
            }
        }

        internal PackageItem(PackageItemType type, string key)
        {
            this.type = type;
            this.key = key;
        }

        /// <summary>
        /// SetXML is virtual and called from this constructor, so a subclass override runs before
        /// the subclass constructor body; a null node leaves only type and key set.
        /// </summary>
        internal PackageItem(PackageItemType type, string key, XmlNode xmlNode)
            : this(type, key)
        {
            if (xmlNode == null)
            {
                return;
            }

            // Loop through all of the child nodes to get the values.
            foreach (XmlNode childNode in xmlNode.ChildNodes)
            {
                this.SetXML(childNode);
            }
        }

        public void GetPackageXML(XmlWriter writer)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // Write out the appropriate type of element.
            switch (this.type)
            {
                case PackageItemType.Property:
                    writer.WriteStartElement(Package.ITEM_Property);
                    break;
                case PackageItemType.File:
                    writer.WriteStartElement(Package.ITEM_File);
                    break;
                case PackageItemType.Folder:
                    writer.WriteStartElement(Package.ITEM_Folder);
                    break;
                case PackageItemType.Category:
                    writer.WriteStartElement(Package.ITEM_Category);
                    break;

            }

            // Write out the key.
            writer.WriteAttributeString("Key", this.key);

            // Write out all of additional information for the specific item type.
            this.GetXML(writer);

            // Close the item off.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Parses an XML string and feeds each child of its root element to SetXML; the key is not
        /// read from it, and null or empty text changes nothing.
        /// </summary>
        public void SetPackageXML(string xml)
        {
            if (String.IsNullOrEmpty(xml))
            {
                return;
            }

            XmlDocument document = new XmlDocument();

            document.LoadXml(xml);

            // Loop through all of the child nodes to get the values.
            foreach (XmlNode childNode in document.DocumentElement.ChildNodes)
            {
                this.SetXML(childNode);
            }
        }

        /// <summary>
        /// The base hooks do nothing, so a plain PackageItem writes an element carrying only its
        /// Key.
        /// </summary>
        protected virtual void GetXML(XmlWriter writer)
        {
        }

        protected virtual void SetXML(XmlNode node)
        {
        }

    }
}
