/*
 * Represents a folder item holding one folder path, which it writes into the manifest as a Path
 * child and reads back from one; PackageItem supplies the surrounding Folder element and Key
 * attribute.
 */
using System;
using System.Xml;

namespace Torriro.Common.Core
{
    public class PackageFolder : PackageItem
    {
        #region Member Variables

        private string folderPath;

        #endregion

        #region Properties

        public string FolderPath
        {
            get
            {
                return this.folderPath;
            }
            set
            {
                this.folderPath = value;
            }
        }

        #endregion

        #region Constructors

        public PackageFolder(string key, string folderPath)
            : base(PackageItemType.Folder, key)
        {
            // No further validations
            this.folderPath = folderPath;
        }

        /// <summary>
        /// The base constructor calls SetXML for each child before this body runs, so assigning
        /// folderPath here would overwrite the value read from the Path element.
        /// </summary>
        public PackageFolder(string key, XmlNode xmlNode)
            : base(PackageItemType.Folder, key, xmlNode)
        {
        }

        #endregion

        #region Methods

        protected override void GetXML(XmlWriter writer)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // Write the path to the folder.
            writer.WriteElementString("Path", this.folderPath);

        }

        /// <summary>
        /// Children other than Path are ignored; a second Path overwrites the first.
        /// </summary>
        protected override void SetXML(XmlNode node)
        {
            if (node.Name == "Path")
            {
                this.folderPath = Xml.GetXMLValue(node);
            }

        }
        #endregion

    }
}
