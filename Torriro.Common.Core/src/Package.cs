/*
 * Keeps a zip package in memory: metadata plus file items grouped by a name derived from key and
 * source path, and folder, property and category items, all listed in a UTF-16 XML manifest entry
 * in the archive. Load parses that manifest into the collections and extracts file bytes chosen by
 * the load type and the include and exclude prefixes. Modification methods change the file, folder
 * and category collections at once but only queue the archive edits; property values and sorts
 * wait in the same queue. Save drains the queue against the archive in call order, then rebuilds
 * the manifest from the collections and writes the zip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Ionic.Zip;
using System.IO;
using System.Xml;

namespace Torriro.Common.Core
{
    /// <summary>
    /// Load clears the item collections but not the change queue, so commands queued before a Load
    /// are still replayed by the next Save, against whatever archive that Save names.
    /// </summary>
    public class Package
    {
        #region Class Constants

        /// <summary>
        /// Root element name of the manifest written by GenerateManifest; ReadManifest does not
        /// check it and walks whatever root element it is given.
        /// </summary>
        public const string MANIFEST_Label = "Manifest";

        /// <summary>
        /// Archive entry name of the manifest; ExtractTextFileContents looks it up with a
        /// case-sensitive comparison, and Save removes and re-adds it on every save.
        /// </summary>
        public const string MANIFEST_FileName = "MANIFEST.XML";

        public const string SCRIPTS_Label = "Scripts";

        /// <summary>
        /// Manifest element names for items: PackageItem.GetPackageXML writes one of these per item
        /// type, and ReadManifest switches on them to choose PackageProperty, PackageFile,
        /// PackageFolder or PackageCategory.
        /// </summary>
        public const string ITEM_Property = "Property";
        public const string ITEM_SQL = "SQL";
        public const string ITEM_File = "File";
        public const string ITEM_Folder = "Folder";
        public const string ITEM_Category = "Category";

        /// <summary>
        /// Starting value of the version field; a Version element in a loaded manifest replaces it,
        /// and the field is written back as is.
        /// </summary>
        public const string VERSION = "1.0";

        public const string PATH_Fonts = "@WIZFONTS";
        public const string PATH_Files = "@WIZFILES";
        public const string PATH_Ornaments = "@ORNAMENTS";
        public const string PATH_Document = "@DOCUMENT";
        public const string PATH_RMSImages = "@WIZRMSIMAGES";
        public const string PATH_ADImages = "@WIZADIMAGES";
        public const string PATH_Locales = "@LOCALES";
        public const string PATH_Project = "@PROJECT";
        public const string PATH_Template = "@TEMPLATE";
        public const string PATH_Box = "@BOX";
        public const string PATH_CutArt = "@CUTART";

        /// <summary>
        /// Both extraction helpers pass this constant to ExtractWithPassword for every entry they
        /// read, independent of the password argument given to Load.
        /// </summary>
        private const string EntryPassword = "<zip-password>";

        #endregion

        #region Member Variables

        /// <summary>
        /// This member holds the dictionary object containing the source file names with properties of the current package.
        /// </summary>
        protected Dictionary<string, PackageItems> files;

        /// <summary>
        /// This member holds the collection of folders of the current package.
        /// </summary>
        protected PackageItems folders;

        /// <summary>
        /// This member holds the collection of properties of the current package.
        /// </summary>
        protected PackageItems properties;

        /// <summary>
        /// Category items in insertion order; they are written last inside the manifest's Items
        /// element.
        /// </summary>
        protected PackageItems categories;

        #endregion

        #region Member Variables - New

        /// <summary>
        /// Pending archive edits in call order: the modification methods enqueue, Save dequeues,
        /// and Load leaves the queue untouched.
        /// </summary>
        protected ChangeQueue changeQueue;

        protected string name;

        protected Guid packageType;

        protected Guid id;

        protected string version;

        protected DateTime publishedDate;

        /// <summary>
        /// Root element of the last parsed manifest. GetManifestRoot sets it and ReadManifest walks
        /// it, so they must run in that order; empty manifest text leaves the previous value in
        /// place.
        /// </summary>
        private XmlNode manifestRoot = null;

        #endregion

        #region Properties
        /// <summary>
        /// This property allows access to the dictionary object containing the source file names with properties of the current package.
        /// </summary>
        public Dictionary<string, PackageItems> Files
        {
            // The dictionary itself is returned, so callers can change groups directly; such
            // changes bypass the change queue and reach the archive only as manifest entries at
            // the next Save, without any entry data.
            get
            {
                return this.files;
            }
        }

        /// <summary>
        /// This property allows access to the collection of folders of the current package.
        /// </summary>
        public PackageItems Folders
        {
            get
            {
                return this.folders;
            }
        }

        /// <summary>
        /// This property allows access to the collection of properties of the current package.
        /// </summary>
        public PackageItems Properties
        {
            get
            {
                return this.properties;
            }
        }

        public PackageItems Categories
        {
            get
            {
                return this.categories;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public Guid PackageType
        {
            get
            {
                return this.packageType;
            }

            set
            {
                this.packageType = value;
            }
        }

        public Guid ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        public string Version
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
            }
        }

        public DateTime PublishedDate
        {
            get
            {
                return this.publishedDate;
            }
            set
            {
                this.publishedDate = value;
            }
        }

        /// <summary>
        /// Rebuilt from the collections on every read, so property values and sorts still waiting
        /// in the queue are not reflected until Save applies them.
        /// </summary>
        public string Manifest
        {
            get
            {
                return this.GenerateManifest();
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// This contructor initializes the specified instance of the Package class with empty collections.
        /// </summary>
        public Package()
        {
            // Every collection starts empty and non-null, so GenerateManifest and Save work on a
            // package that was never loaded.
            this.files = new Dictionary<string, PackageItems>();

            this.folders = new PackageItems();

            this.categories = new PackageItems();

            this.properties = new PackageItems();

            this.changeQueue = new ChangeQueue();

            this.version = Package.VERSION;

            this.manifestRoot = null;

        }
        #endregion

        #region Methods - Manifest

        /// <summary>
        /// Writes a MetaData element, then an Items element holding the file groups in dictionary
        /// enumeration order followed by folders, properties and categories, each item framed by
        /// PackageItem.GetPackageXML. ReadManifest dispatches on each element name, so this
        /// grouping is not needed when reading back.
        /// </summary>
        private string GenerateManifest()
        {
            var sb = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(sb, Xml.GetCommonSettings()))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement(Package.MANIFEST_Label);
                writer.WriteStartElement("MetaData");
                writer.WriteElementString("PackageName", this.name);
                writer.WriteElementString("PackageType", this.packageType.ToString());
                writer.WriteElementString("Version", this.version);
                writer.WriteElementString("ID", this.id.ToString());
                // Converted to UTC and then formatted with the current culture's default pattern,
                // which carries no time-zone marker.
                writer.WriteElementString("PublishedDate", this.publishedDate.ToUniversalTime().ToString());
                writer.WriteEndElement();
                writer.WriteStartElement("Items");

                // ReadManifest regroups these file items by recomputing the group name from each
                // Key and SourcePath, so the loop order here does not decide the grouping on
                // reload.
                foreach (string type in this.files.Keys)
                {
                    foreach (PackageItem item in this.files[type])
                    {
                        item.GetPackageXML(writer);
                    }
                }

                foreach (PackageItem item in this.folders)
                {
                    item.GetPackageXML(writer);
                }

                foreach (PackageItem item in this.properties)
                {
                    item.GetPackageXML(writer);
                }

                foreach (PackageItem item in this.categories)
                {
                    item.GetPackageXML(writer);
                }

                writer.WriteEndElement(); // Items
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }

            return sb.ToString();
        }

        /// <summary>
        /// Walks manifestRoot, which GetManifestRoot must have set, and fills the collections;
        /// unknown element names are skipped at every level. MetaData children overwrite only the
        /// fields they name. Property, Folder and Category nodes go through KeyedCollection.Add,
        /// which throws ArgumentException on a repeated key, while a File node whose key already
        /// sits in its group is dropped, keeping the first.
        /// </summary>
        private void ReadManifest(ZipFile packageZipFile, PackageLoadType loadType, string folderName, string[] includeFileTypes, string[] excludeFileTypes)
        {
            string key;
            string itemType;

            // Loop through each of the nodes in the manifest document.
            foreach (XmlNode childNode in this.manifestRoot.ChildNodes)
            {
                switch (childNode.Name)
                {
                    case "MetaData": // This contains metadata for the package.
                        foreach (XmlNode metaDataNode in childNode.ChildNodes)
                        {
                            switch (metaDataNode.Name)
                            {
                                case "PackageName":
                                    this.name = Xml.GetXMLValue(metaDataNode);
                                    break;
                                case "PackageType":
                                    this.packageType = Framework.ToGuid(Xml.GetXMLValue(metaDataNode));
                                    break;
                                case "Version":
                                    this.version = Xml.GetXMLValue(metaDataNode);
                                    break;
                                case "ID":
                                    this.id = Framework.ToGuid(Xml.GetXMLValue(metaDataNode));
                                    break;
                                case "PublishedDate":
                                    this.publishedDate = Framework.ToDateTime(Xml.GetXMLValue(metaDataNode));
                                    break;
                            }
                        }
                        break;
                    case "Items": // This section contains all of the child nodes representing the items in a package.
                        foreach (XmlNode fileNode in childNode.ChildNodes)
                        {
                            // Get the key of the file.
                            key = Xml.GetAttribute(fileNode, "Key");

                            // The Key attribute becomes the item's key and, for files, the basis
                            // of the group name.
                            switch (fileNode.Name)
                            {
                                case Package.ITEM_Property: // This should be specific property node.
                                    this.properties.Add(new PackageProperty(key, fileNode));
                                    break;
                                case Package.ITEM_File: // This should be specific file node.
                                    PackageFile file = new PackageFile(key, fileNode);

                                    // && binds tighter than ||, so bytes are extracted when the
                                    // load type is Full, or when it is not None and the key starts
                                    // with no exclude prefix, or when it starts with an include
                                    // prefix whatever the load type. Example: None with include
                                    // prefix "AB_" loads "AB_x" but not "CD_y"; a type other than
                                    // Full or None with no exclude list loads every file. Null
                                    // prefix arrays match nothing.
                                    if (loadType == PackageLoadType.Full || (loadType != PackageLoadType.None && !this.FileTypeMatch(key, excludeFileTypes) || this.FileTypeMatch(key, includeFileTypes)))
                                    {
                                        //	Load file data
                                        string sourcePath = !string.IsNullOrEmpty(file.SourcePath) ? file.SourcePath + "/" + file.Name : file.Name;
                                        // The entry path is SourcePath/Name, or Name alone when
                                        // SourcePath is empty, the same rule Save uses for entry
                                        // names; a missing or unreadable entry leaves Data null.
                                        file.Data = Package.ExtractFileContents(packageZipFile, sourcePath);
                                    }

                                    //	Load properties
                                    foreach (XmlNode propNode in fileNode.ChildNodes)
                                    {
                                        switch (propNode.Name)
                                        {
                                            case "Properties":
                                                int p;
                                                foreach (XmlNode gvaNode in propNode.ChildNodes)
                                                {
                                                    // PropKeys and PropVals are parallel lists: a new
                                                    // name appends to both, a repeated name overwrites
                                                    // the value at the same index, so the last duplicate
                                                    // wins.
                                                    p = file.PropKeys.IndexOf(gvaNode.Name);
                                                    if (p == -1)
                                                    {
                                                        file.PropKeys.Add(gvaNode.Name);
                                                        file.PropVals.Add(Xml.GetXMLValue(gvaNode));
                                                    }
                                                    else
                                                    {
                                                        file.PropVals[p] = Xml.GetXMLValue(gvaNode);
                                                    }
                                                }
                                                break;
                                        }
                                    }

                                    //	Since we're currently on a file node type we have to do this to get the true node type.  Such as Font, GVA, etc..
                                    itemType = this.GetItemTypeFromKey(key);

                                    //	If this file has a sourcepath, then append the directory to it
                                    if (file.SourcePath.Contains("/"))
                                    {
                                        // The group name is the key prefix from GetItemTypeFromKey
                                        // plus the source path after its first slash. Example: key
                                        // "AB_CD_x" with SourcePath "root/sub" goes to group
                                        // "AB_CD_sub"; with SourcePath "root" it stays "AB_CD_".
                                        // AddFile and RemoveFile use the same rule, so all three
                                        // must change together.
                                        itemType += file.SourcePath.Substring(file.SourcePath.IndexOf("/") + 1);
                                    }

                                    // Add the file node's information to the dictionary.
                                    if (!this.files.ContainsKey(itemType))
                                    {
                                        this.files.Add(itemType, new PackageItems());
                                    }

                                    // Contains looks up the item key, so a repeated File node in
                                    // the same group is skipped instead of throwing as Add would.
                                    if (!this.files[itemType].Contains(file.Key))
                                    {
                                        this.files[itemType].Add(file);
                                    }

                                    break;
                                case Package.ITEM_Folder: // This should be the node for a folder.
                                    // Folder and category nodes are appended in document order;
                                    // each item reads its own fields from the node's children.
                                    PackageFolder folder = new PackageFolder(key, fileNode);
                                    this.folders.Add(folder);

                                    break;
                                case Package.ITEM_Category: // This should be the node for a category.
                                    PackageCategory category = new PackageCategory(key, fileNode);
                                    this.categories.Add(category);

                                    break;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Null or empty text returns without touching manifestRoot. Malformed XML makes LoadXml
        /// throw XmlException, which is neither of the exception types Load catches, so it reaches
        /// Load's caller.
        /// </summary>
        private void GetManifestRoot(string manifestXML)
        {
            if (string.IsNullOrEmpty(manifestXML))
            {
                return;
            }

            XmlDocument document = new XmlDocument();

            document.LoadXml(manifestXML);

            this.manifestRoot = document.DocumentElement; // This should be the <Manifest> node.
        }

        /// <summary>
        /// True when key starts with any listed string, using StartsWith(string), which is
        /// case-sensitive and culture-sensitive; a null list never matches. The first matching
        /// prefix ends the search.
        /// </summary>
        private bool FileTypeMatch(string key, string[] fileTypes)
        {
            if (fileTypes == null)
            {
                return false;
            }

            foreach (string item in fileTypes)
            {
                if (key.StartsWith(item))
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region Methods - Load

        /// <summary>
        /// This method loads the specified package file into memory.
        /// </summary>
        /// <param name="fileName">A string containing the fully qualified package fileName of the package to open.</param>
        /// <param name="loadType">A PackageLoadType value specifying the package load level.</param>
        /// <param name="folderName">A string containing the folder name.</param>
        /// <param name="includeFileTypes">A string array containing the file types to be included.</param>
        /// <param name="excludeFileTypes">A string array containing the file types to be excluded.</param>
        /// <param name="password">A string containing the password of the package.</param>
        /// <returns>True if the method was successfully executed, otherwise false.</returns>
        public bool Load(string fileName, PackageLoadType loadType)
        {
            // Loads with no folder name, no include or exclude prefixes and a null password.
            return this.Load(fileName, loadType, string.Empty, null, null, null);
        }

        /// <summary>
        /// Returns false, leaving every collection as it was, when the file is missing or zero
        /// bytes long. Past that point files, folders, categories and properties are cleared first,
        /// so a later failure leaves them empty or partly filled; metadata fields keep earlier
        /// values unless the new manifest sets them. Zip read and IO errors print their message to
        /// the console and return false; any other exception reaches the caller.
        /// </summary>
        public bool Load(string fileName, PackageLoadType loadType, string folderName, string[] includeFileTypes, string[] excludeFileTypes, string password)
        {
            if (!File.Exists(fileName))
            {
                return false;
            }

            var info = new FileInfo(fileName);
            if (info.Length == 0)
            {
                return false;
            }

            //	Clear out the package
            this.files.Clear();
            this.folders.Clear();
            this.categories.Clear();
            this.properties.Clear();

            try
            {
                //	Unpack SPK zip
                using (ZipFile package = Ionic.Zip.ZipFile.Read(fileName))
                {
                    package.Password = password;

                    //	Read manifest
                    string manifestXML = this.ExtractTextFileContents(package, Package.MANIFEST_FileName);

                    // Empty here covers an absent manifest entry, one that failed to extract or
                    // decode, and one with no text.
                    if (manifestXML != string.Empty)
                    {
                        this.GetManifestRoot(manifestXML);
                        this.ReadManifest(package, loadType, folderName, includeFileTypes, excludeFileTypes);
                    }
                    else
                    {
                        // InvalidDataException derives from SystemException rather than
                        // IOException, so it passes both catch clauses and reaches the caller
                        // instead of making Load return false.
                        throw new InvalidDataException("missing manifest");
                    }
                }

                return true;
            }
            catch (Ionic.Zip.BadReadException error)
            {
                Console.WriteLine(error.Message);
                return false;
            }
            catch (IOException error)
            {
                Console.WriteLine(error.Message);
                return false;
            }
        }

        /// <summary>
        /// Opens the archive without reading the manifest or changing this instance; the caller
        /// owns the returned ZipFile and must dispose it.
        /// </summary>
        public ZipFile Open(string fileName)
        {
            return ZipFile.Read(fileName);
        }

        /// <summary>
        /// Scans every file group and collects the Name of each item whose extension equals the
        /// argument, ignoring case. Path.GetExtension keeps the leading dot, so "a.TXT" matches
        /// ".txt" but not "txt"; an empty argument matches names with no extension.
        /// </summary>
        public List<string> GetFileNames(string extension)
        {
            List<string> fileNames = new List<string>();

            PackageFile file;
            foreach (string type in this.files.Keys)
            {
                foreach (PackageItem item in this.files[type])
                {
                    file = item as PackageFile;
                    if (string.Compare(Path.GetExtension(file.Name), extension, true) == 0)
                    {
                        fileNames.Add(file.Name);
                    }
                }
            }

            return fileNames;
        }

        /// <summary>
        /// Works on any archive path and ignores this instance's state. Any exception, including a
        /// missing file, is printed to the console and the list gathered so far is returned, which
        /// is empty when opening fails.
        /// </summary>
        public List<string> GetFileList(string fileName)
        {
            List<string> fileNames = new List<string>();

            try
            {
                //	Unpack Zip
                using (ZipFile zipFile = Ionic.Zip.ZipFile.Read(fileName))
                {

                    // Directory entries are filtered out, so only entries holding data are listed,
                    // each by its full archive path.
                    IEnumerable<string> fileQuery = from file in zipFile.Entries
                                                    where !file.IsDirectory
                                                    select file.FileName;

                    foreach (string s in fileQuery)
                    {
                        fileNames.Add(s);
                    }

                }

            }
            catch (Exception error)
            {
                Console.WriteLine(error.Message);
            }

            return fileNames;
        }

        /// <summary>
        /// Finds the entry by exact, case-sensitive name, unlike the byte extractor, and decodes it
        /// as UTF-16 little-endian, the encoding Save uses for the manifest; StreamReader still
        /// follows a byte-order mark if one is present. A missing entry or any failure while
        /// extracting or reading gives an empty string.
        /// </summary>
        private string ExtractTextFileContents(ZipFile packageZipFile, string fileName)
        {
            //	Try to find the file
            IEnumerable<ZipEntry> entries = from candidate in packageZipFile.Entries where candidate.FileName == fileName select candidate;
            // Count before Single turns a missing name into null instead of an exception.
            ZipEntry entry = (entries.Count() > 0) ? entries.Single() : null;

            //	If the file exists, read it
            if (entry == null)
            {
                return string.Empty;
            }
            else
            {
                try
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        entry.ExtractWithPassword(stream, Package.EntryPassword);
                        // Extraction leaves the position at the end of the written data; rewinding
                        // lets the reader start from the first byte.
                        stream.Position = 0;

                        Encoding encoding = Encoding.Unicode;
                        using (StreamReader reader = new StreamReader(stream, encoding))
                        {
                            return reader.ReadToEnd();
                        }
                    }
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }


        /// <summary>
        /// This method reads the contents of the specified file from the specified zip package.
        /// </summary>
        /// <param name="packageZipFile">A ZipFile object for the zip package.</param>
        /// <param name="fileName">A string containing the fileName to be read.</param>
        /// <returns>A byte array containing the file contents if the method was successfully executed, otherwise null.</returns>
        private static byte[] ExtractFileContents(ZipFile packageZipFile, string fileName)
        {
            // Looks up an entry case-insensitively after turning backslashes into the forward
            // slashes zip entry names use, and returns its bytes, or null when it is absent or
            // extraction fails. Example: "Dir\A.TXT" becomes "Dir/A.TXT" and then matches an entry
            // named "dir/a.txt".
            fileName = fileName.Replace("\\", "/");

            //	Try to find the file
            IEnumerable<ZipEntry> entries = from candidate in packageZipFile.Entries where candidate.FileName.ToLower() == fileName.ToLower() select candidate;  //this must be case insensitive; ex. tag.SUP vs. tag.sup
            ZipEntry entry = (entries.Count() > 0) ? entries.Single() : null;

            //	If the file exists, read it
            if (entry == null)
            {
                return null;
            }
            else
            {
                try
                {
                    byte[] buffer = null;
                    using (MemoryStream stream = new MemoryStream())
                    {
                        entry.ExtractWithPassword(stream, Package.EntryPassword);
                        // Rewinding is needed because extraction leaves the position at the end,
                        // where a read would copy nothing.
                        stream.Position = 0;

                        // Sized from the length of the extracted data, so the array holds exactly
                        // the entry's bytes.
                        buffer = new byte[stream.Length]; //file size
                        stream.Read(buffer, 0, (int)stream.Length);
                    }

                    return buffer;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// This method loads the contents of the specified package file and file into memory and returns
        /// the bytes of the file.
        /// </summary>
        /// <param name="packageFileName">A string containing the fully qualified package fileName of the package to open.</param>
        /// <param name="fileName">A string containing the file to be read.</param>
        /// <returns>A byte array containing the file contents if the method was successfully executed, otherwise null.</returns>
        public static byte[] ExtractFileContents(string packageFileName, string fileName)
        {
            // Opens the package, reads one entry through the case-insensitive lookup and closes
            // the package again, so each call reopens the file. A missing or zero-length package
            // returns null without opening it, and zip read or IO errors print to the console and
            // return null.
            if (!File.Exists(packageFileName))
            {
                return null;
            }

            var info = new FileInfo(packageFileName);
            if (info.Length == 0)
            {
                return null;
            }

            try
            {
                using (ZipFile package = Ionic.Zip.ZipFile.Read(packageFileName))
                {
                    //	Unpack file
                    return Package.ExtractFileContents(package, fileName);
                }
            }
            catch (IOException error)
            {
                Console.WriteLine(error.Message);
                return null;
            }
            catch (Ionic.Zip.BadReadException error)
            {
                Console.WriteLine(error.Message);
                return null;
            }
        }

        #endregion

        #region Methods - Save

        /// <summary>
        /// This method saves the current information to the specified file.
        /// </summary>
        /// <param name="fileName">A string containing the file to save to.</param>
        public string Save(string fileName, string password, WriteLog writeLog)
        {
            // Returns an empty string on success or the message of any exception. new
            // ZipFile(fileName) reads an existing archive at that path, so entries not touched by
            // the queue are kept; a failure before package.Save leaves the file on disk as it was,
            // but commands dequeued up to that point are gone. writeLog is invoked for folder,
            // file, property and sort commands, never for category ones, so it must be non-null
            // whenever those are queued.
            try
            {
                //	Bundle package zip
                using (ZipFile package = new ZipFile(fileName))
                {
                    package.Password = password;

                    // Loop through the items in the queue.
                    ChangeQueueItem queueItem = null;
                    // The count is taken once and each pass dequeues exactly one command, so the
                    // loop ends with the queue empty; no case enqueues anything.
                    int count = this.changeQueue.Count;
                    for (int c = 0; c < count; c++)
                    {
                        queueItem = this.changeQueue.Dequeue();

                        switch (queueItem.Command)
                        {
                            case ChangeQueueCommand.AddFolder:
                                ChangeQueueFolderItem folderItem = queueItem as ChangeQueueFolderItem;

                                // Directory entries carry a trailing slash, so existence is tested
                                // on "name/" while AddDirectoryByName takes the bare name; an
                                // existing directory is left as is but still logged.
                                string directoryKey = folderItem.Name + "/";
                                if (!package.ContainsEntry(directoryKey))
                                {
                                    package.AddDirectoryByName(folderItem.Name);
                                }

                                writeLog(queueItem.Command, this.Name, folderItem.Name);
                                break;
                            case ChangeQueueCommand.RemoveFolder:
                                folderItem = queueItem as ChangeQueueFolderItem;

                                directoryKey = folderItem.Name + "/";
                                if (package.ContainsEntry(directoryKey))
                                {
                                    package.RemoveEntry(directoryKey);
                                }

                                writeLog(queueItem.Command, this.Name, folderItem.Name);
                                break;
                            case ChangeQueueCommand.SortFolders:
                                // Sorts the folder list in place: Folder items before any other
                                // kind, folders among themselves by FolderPath with
                                // culture-sensitive string.Compare, other pairs equal. List.Sort
                                // is not stable, so equal items may trade places.
                                this.folders.GetList().Sort(delegate(PackageItem p1, PackageItem p2)
                                {
                                    return p1.Type == PackageItemType.Folder && p2.Type != PackageItemType.Folder ? -1 :
                                        p1.Type != PackageItemType.Folder && p2.Type == PackageItemType.Folder ? 1 :
                                        p1.Type == PackageItemType.Folder && p2.Type == PackageItemType.Folder ?
                                            string.Compare(((PackageFolder)p1).FolderPath, ((PackageFolder)p2).FolderPath) :
                                            0;
                                });
                                writeLog(queueItem.Command, this.Name, string.Empty);
                                break;
                            case ChangeQueueCommand.SortItems:
                                folderItem = queueItem as ChangeQueueFolderItem;

                                // folderItem.Name is used as a group key in files; a name with no
                                // group throws KeyNotFoundException and ends the whole save with
                                // that message. Items are ordered by Name through a PackageFile
                                // cast, so every item in the group must be a PackageFile.
                                this.files[folderItem.Name].GetList().Sort(delegate(PackageItem p1, PackageItem p2)
                                {
                                    return string.Compare(((PackageFile)p1).Name, ((PackageFile)p2).Name);
                                });

                                writeLog(queueItem.Command, this.Name, folderItem.Name);
                                break;

                            case ChangeQueueCommand.AddFile:
                                ChangeQueueFileItem fileItem = queueItem as ChangeQueueFileItem;

                                // Same path rule as ReadManifest, so a later Load finds the data;
                                // an existing entry is replaced through UpdateEntry rather than
                                // added twice.
                                string entryName = fileItem.File.SourcePath != string.Empty ? fileItem.File.SourcePath + "/" + fileItem.File.Name : fileItem.File.Name;

                                if (!package.ContainsEntry(entryName))
                                {
                                    package.AddEntry(entryName, fileItem.File.Data);
                                }
                                else
                                {
                                    package.UpdateEntry(entryName, fileItem.File.Data);
                                }

                                writeLog(queueItem.Command, this.Name, entryName);
                                break;
                            case ChangeQueueCommand.RemoveFile:
                                fileItem = queueItem as ChangeQueueFileItem;

                                entryName = fileItem.File.SourcePath != string.Empty ? fileItem.File.SourcePath + "/" + fileItem.File.Name : fileItem.File.Name;

                                // The entry name is rebuilt from the stub PackageFile that
                                // RemoveFile queued; a name not in the archive is skipped but
                                // still logged.
                                if (package.ContainsEntry(entryName))
                                {
                                    package.RemoveEntry(entryName);
                                }

                                writeLog(queueItem.Command, this.Name, entryName);
                                break;
                            case ChangeQueueCommand.AddCategory:
                                ChangeQueueCategoryItem catItem = queueItem as ChangeQueueCategoryItem;

                                // AddCategory already put the category in the collection, so this
                                // adds it only if it was removed again after being queued.
                                if (!categories.Contains(catItem.Category.Key))
                                {
                                    this.categories.Add(catItem.Category);
                                }

                                break;
                            case ChangeQueueCommand.RemoveCategory:
                                catItem = queueItem as ChangeQueueCategoryItem;

                                // RemoveCategory has already removed by its key argument; this
                                // removes by the category's own Key if that is still present.
                                if (this.categories.Contains(catItem.Category.Key))
                                {
                                    this.categories.Remove(catItem.Category.Key);
                                }

                                break;
                            case ChangeQueueCommand.SetValue:
                                ChangeQueuePropertyItem propertyItem = queueItem as ChangeQueuePropertyItem;

                                // Property values enter the collection only here, so
                                // GetPackageProperty and the Manifest property show old values
                                // until Save runs. Unknown keys are added, known ones overwritten
                                // in place.
                                if (!this.properties.Contains(propertyItem.PropName))
                                {
                                    this.properties.Add(new PackageProperty(propertyItem.PropName, propertyItem.PropValue));
                                }
                                else
                                {
                                    (this.properties[propertyItem.PropName] as PackageProperty).Value = propertyItem.PropValue;
                                }

                                writeLog(queueItem.Command, this.Name, propertyItem.PropName + " : " + propertyItem.PropValue);
                                break;

                            case ChangeQueueCommand.SetFileValue:
                                ChangeQueueFilePropertyItem filePropertyItem = queueItem as ChangeQueueFilePropertyItem;

                                // FileName is matched against item keys in every group, so each
                                // group holding that key gets the value and its own log line; no
                                // match changes and logs nothing.
                                foreach (string key in this.files.Keys)
                                {
                                    if (this.files[key].Contains(filePropertyItem.FileName))
                                    {
                                        int index;

                                        PackageFile file = this.files[key][filePropertyItem.FileName] as PackageFile;
                                        index = file.PropKeys.IndexOf(filePropertyItem.PropName);
                                        if (index == -1)
                                        {
                                            file.PropKeys.Add(filePropertyItem.PropName);
                                            file.PropVals.Add(filePropertyItem.PropValue);
                                        }
                                        else
                                        {
                                            file.PropVals[index] = filePropertyItem.PropValue;
                                        }

                                        writeLog(queueItem.Command, this.Name, filePropertyItem.FileName + " - " + filePropertyItem.PropName + " : " + filePropertyItem.PropValue);
                                    }
                                }
                                break;
                        }
                    }

                    // Built after the queue so it includes the property values and sort orders
                    // just applied. The old manifest entry is removed and a new one added as
                    // Encoding.Unicode bytes, which carry no byte-order mark;
                    // ExtractTextFileContents reads them with the same encoding.
                    string manifestXML = this.GenerateManifest();

                    if (package.ContainsEntry(Package.MANIFEST_FileName))
                    {
                        package.RemoveEntry(Package.MANIFEST_FileName);
                    }

                    package.AddEntry(Package.MANIFEST_FileName, Encoding.Unicode.GetBytes(manifestXML));

                    package.Save();

                    return string.Empty;
                }

            }
            catch (Exception error)
            {
                return error.Message;
            }

        }
        #endregion

        #region Methods - Modification

        /// <summary>
        /// Queues a change only when the key is absent or its stored value differs. The collection
        /// is updated only at Save, so repeated calls before saving each queue again. Example:
        /// SetProperty("k", "v") twice on a package without "k" queues two SetValue commands, and
        /// Save applies both to the same effect.
        /// </summary>
        public void SetProperty(string key, string value)
        {
            if (!this.properties.Contains(key) || (this.properties.Contains(key) && ((PackageProperty)this.properties[key]).Value != value))
            {
                changeQueue.Enqueue(new ChangeQueuePropertyItem(key, value));
            }
        }

        /// <summary>
        /// Queues unconditionally; fileName must equal the target file's key, since Save looks it
        /// up by key in every group.
        /// </summary>
        public void SetFileProperty(string fileName, string key, string value)
        {
            changeQueue.Enqueue(new ChangeQueueFilePropertyItem(fileName, key, value));
        }

        /// <summary>
        /// Adds with no parent ID and no file properties.
        /// </summary>
        public void AddFile(string key, string fileName, string sourcePath, string destinationPath, byte[] data)
        {
            AddFile(key, fileName, sourcePath, destinationPath, null, null, null, data);
        }

        /// <summary>
        /// Keeps only the file-name part of fileName, places the item in its group now and queues
        /// the archive write for Save. The group name follows the ReadManifest rule. Add runs
        /// before the enqueue, so a key already in that group throws ArgumentException and nothing
        /// is queued.
        /// </summary>
        public void AddFile(string key, string fileName, string sourcePath, string destinationPath, Guid? parentID, string[] propKeys, string[] propVals, byte[] data)
        {
            //	Create the file object
            PackageFile file = new PackageFile(key, Path.GetFileName(fileName), destinationPath, sourcePath, parentID, propKeys, propVals, data);

            // Add the file node's information to the dictionary.
            string itemType = this.GetItemTypeFromKey(key);
            if (sourcePath.Contains("/"))
            {
                itemType += sourcePath.Substring(sourcePath.IndexOf("/") + 1);
            }

            if (!this.files.ContainsKey(itemType))
            {
                this.files.Add(itemType, new PackageItems());
            }

            this.files[itemType].Add(file);

            changeQueue.Enqueue(new ChangeQueueFileItem(ChangeQueueCommand.AddFile, file));
        }

        /// <summary>
        /// Matches by key over the backing list rather than through the keyed lookup.
        /// </summary>
        public bool FolderExists(string key)
        {
            return folders.GetList().FindIndex(item => item.Key == key) != -1;
        }

        /// <summary>
        /// The folder enters the in-memory list now; the archive directory entry named by
        /// folderPath is created when Save reaches the queued command.
        /// </summary>
        public void AddFolder(string key, string folderPath)
        {
            this.folders.GetList().Add(new PackageFolder(key, folderPath));
            changeQueue.Enqueue(new ChangeQueueFolderItem(ChangeQueueCommand.AddFolder, folderPath));
        }

        /// <summary>
        /// Removes the item from its group at once and queues deletion of the archive entry built
        /// from sourcePath and the file-name part of fileName. If the group does not exist nothing
        /// is queued; a key missing from an existing group is ignored by Remove, but the deletion
        /// is still queued.
        /// </summary>
        public void RemoveFile(string key, string fileName, string sourcePath)
        {
            //	Look for the item
            string itemType = this.GetItemTypeFromKey(key);
            if (sourcePath.Contains("/"))
            {
                itemType += sourcePath.Substring(sourcePath.IndexOf("/") + 1);
            }

            if (!this.files.ContainsKey(itemType))
            {
                return;
            }

            this.files[itemType].Remove(key);

            this.changeQueue.Enqueue(new ChangeQueueFileItem(ChangeQueueCommand.RemoveFile, new PackageFile(key, Path.GetFileName(fileName), string.Empty, sourcePath, null, null, null, null)));
        }


        public void RemoveFolder(string key, string folderPath)
        {
            //	Look for the item
            this.folders.Remove(key);

            // All file items from every group are gathered, then those whose SourcePath equals
            // folderPath are chosen, or, if none, those equal to the text after its first slash.
            // Example: "root/sub" gives shortPath "sub", so files stored under "sub" are found
            // when none sit under "root/sub".
            List<PackageItem> folderList = new List<PackageItem>();
            foreach (PackageItems group in this.files.Values)
            {
                folderList.AddRange(group);
            }

            int startIndex = folderPath.IndexOf("/");
            string shortPath = startIndex != -1 ? folderPath.Substring(startIndex + 1) : folderPath;

            List<PackageItem> files = folderList.FindAll(item => item.Type == PackageItemType.File && (item as PackageFile).SourcePath == folderPath);
            if (files.Count == 0)
            {
                files = folderList.FindAll(item => item.Type == PackageItemType.File && (item as PackageFile).SourcePath == shortPath);
            }

            PackageFile packageFile = null;

            // The loop runs over a separate list, so RemoveFile changing the groups does not
            // disturb it; each call queues one entry deletion.
            for (int i = files.Count - 1; i >= 0; i--)
            {
                packageFile = files[i] as PackageFile;
                RemoveFile(packageFile.Key, packageFile.Name, packageFile.SourcePath);
            }

            // Folder removals are queued after the file deletions, for both path forms when they
            // differ.
            changeQueue.Enqueue(new ChangeQueueFolderItem(ChangeQueueCommand.RemoveFolder, folderPath));
            if (shortPath != folderPath)
            {
                changeQueue.Enqueue(new ChangeQueueFolderItem(ChangeQueueCommand.RemoveFolder, shortPath));
            }

        }

        /// <summary>
        /// Only queues; the folder list is reordered when Save reaches the command, before the
        /// manifest is rebuilt.
        /// </summary>
        public void SortFolders()
        {
            changeQueue.Enqueue(new ChangeQueueItem(ChangeQueueCommand.SortFolders));
        }

        /// <summary>
        /// itemType must name an existing group in files when Save runs, such as "AB_" or "AB_sub"
        /// from the ReadManifest grouping rule; otherwise that Save fails.
        /// </summary>
        public void SortItems(string itemType)
        {
            changeQueue.Enqueue(new ChangeQueueFolderItem(ChangeQueueCommand.SortItems, itemType));
        }

        /// <summary>
        /// Adds by the category's own Key at once, throwing on a key already present; the queued
        /// command then finds it in place at Save.
        /// </summary>
        public void AddCategory(string key, PackageCategory category)
        {
            this.categories.Add(category);

            this.changeQueue.Enqueue(new ChangeQueueCategoryItem(ChangeQueueCommand.AddCategory, category));
        }

        /// <summary>
        /// Removes by the key argument at once; Remove returns false without throwing when the key
        /// is absent.
        /// </summary>
        public void RemoveCategory(string key, PackageCategory category)
        {
            this.categories.Remove(key);

            this.changeQueue.Enqueue(new ChangeQueueCategoryItem(ChangeQueueCommand.RemoveCategory, category));
        }

        /// <summary>
        /// Swaps with the preceding item through MoveItem, which places the moved item at the other
        /// item's index.
        /// </summary>
        public void MoveItemUp(string key, string prevKey)
        {
            this.MoveItem(key, prevKey);
        }

        /// <summary>
        /// With the next item as target, MoveItem likewise swaps the two adjacent items.
        /// </summary>
        public void MoveItemDown(string key, string nextKey)
        {
            this.MoveItem(key, nextKey);
        }

        #endregion

        #region Methods - Helpers

        /// <summary>
        /// Returns null for an unknown key; values set through SetProperty appear only after Save.
        /// </summary>
        public PackageProperty GetPackageProperty(string key)
        {
            if (!this.properties.Contains(key))
            {
                return null;
            }

            return this.properties[key] as PackageProperty;
        }

        /// <summary>
        /// Searches item keys in every file group only; folders, properties and categories are not
        /// checked.
        /// </summary>
        public bool ContainsItem(string key)
        {
            foreach (var dict in this.Files.Values)
            {
                if (dict.Contains(key))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reorders one file group in memory and queues nothing; the new order reaches the archive
        /// through the manifest at the next Save. Trace with [A, B, C], moving C to A: fileIndex 2,
        /// itemIndex 0, removal gives [A, B], insert at 0 gives [C, A, B]. Moving A to C gives [B,
        /// C, A], landing after C because the removal shifts C down.
        /// </summary>
        private void MoveItem(string key, string newKey)
        {
            // The group comes from the key prefix alone, without a SourcePath suffix, and both
            // keys must be in it, or the method returns without change.
            string itemType = this.GetItemTypeFromKey(key);

            if (!this.files.ContainsKey(itemType))
            {
                return;
            }

            PackageItems items = this.files[itemType];

            if (!items.Contains(key) || !items.Contains(newKey))
            {
                return;
            }

            // Get the items.
            PackageItem file = items[key];

            //	Find the index of the first item; the one to be moved
            int fileIndex = items.IndexOf(file);

            //	Find the index of the second item; the one where we will insert before
            int itemIndex = items.IndexOf(items[newKey]);

            //	Remove the item; the one to be moved
            items.RemoveAt(fileIndex);

            //	Insert the removed item at the original location of second item
            items.Insert(itemIndex, file);
        }

        /// <summary>
        /// Splits on underscores, dropping empty pieces, and keeps the first piece plus each
        /// following piece while it equals its own upper-case form, each followed by "_". Example:
        /// "AB_CD_name" gives "AB_" then "AB_CD_", and "name" stops the scan, giving "AB_CD_";
        /// "AB__CD" gives "AB_CD_". Digit-only pieces count as upper case. An empty key or one of
        /// only underscores throws IndexOutOfRangeException.
        /// </summary>
        private string GetItemTypeFromKey(string key)
        {
            string[] keyPieces = key.Split("_".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

            string itemType = keyPieces[0] + "_";

            for (int i = 1; i < keyPieces.Length; i++)
            {
                if (keyPieces[i] != keyPieces[i].ToUpper())
                {
                    break;
                }

                itemType += keyPieces[i] + "_";
            }

            return itemType;
        }

        #endregion

    }
}
