// A store category in a package: its number, its parent's number, its name and path.
using System.Xml;

namespace Torriro.Common.Core
{
    /// <summary>
    /// Keeps its data in four properties and maps them to and from XML child elements through the
    /// two overrides; the key and the Category item type go to the base.
    /// </summary>
    public class PackageCategory : PackageItem
    {
        public int ID { get; set; }
        public int ParentID { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }

        public PackageCategory(string key, int id, int parentID, string name, string path)
            : base(PackageItemType.Category, key)
        {
            ID = id;
            ParentID = parentID;
            Name = name;
            Path = path;
        }

        /// <summary>
        /// Does not fill ID, ParentID, Name or Path itself; only SetXML assigns them, one child
        /// node at a time.
        /// </summary>
        public PackageCategory(string key, XmlNode xmlNode)
            : base(PackageItemType.Category, key, xmlNode)
        {
        }

        /// <summary>
        /// The element names written here are the ones SetXML matches, so renaming one on either
        /// side stops that value from reading back.
        /// </summary>
        protected override void GetXML(XmlWriter writer)
        {
            writer.WriteElementString("ID", ID.ToString());
            writer.WriteElementString("ParentID", ParentID.ToString());
            writer.WriteElementString("Name", Name);
            writer.WriteElementString("Path", Path);
        }

        protected override void SetXML(XmlNode node)
        {
            // A name with no case is ignored, and a missing element leaves its property at the
            // default, 0 for the IDs and null for the strings.
            switch (node.Name)
            {
                case "ID":
                    ID = Framework.ToInt(Xml.GetXMLValue(node));
                    break;
                case "ParentID":
                    ParentID = Framework.ToInt(Xml.GetXMLValue(node));
                    break;
                case "Name":
                    Name = Xml.GetXMLValue(node);
                    break;
                case "Path":
                    Path = Xml.GetXMLValue(node);
                    break;
            }
        }
    }
}
