/*
 * A named string value in a package, stored in the manifest as a Property element with a Value
 * child; PackageItem writes the element and its Key attribute.
 */
using System.Xml;

namespace Torriro.Common.Core
{
    public class PackageProperty : PackageItem
    {
        private string value;

        public string Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }

        public PackageProperty(string key, string value)
            : base(PackageItemType.Property, key)
        {
            // No further validations
            this.value = value;
        }

        /// <summary>
        /// Value is filled by SetXML during the base constructor; assigning it in this body would
        /// overwrite what was read.
        /// </summary>
        public PackageProperty(string key, XmlNode xmlNode)
            : base(PackageItemType.Property, key, xmlNode)
        {
        }


        protected override void GetXML(XmlWriter writer)
        {
            // Write the text value of the property.
            writer.WriteElementString("Value", this.value);
        }

        protected override void SetXML(XmlNode node)
        {
            if (node.Name == "Value")
            {
                this.value = Xml.GetXMLValue(node);
            }
        }
    }
}
