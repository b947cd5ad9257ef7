/*
 * Holds a list of Ornament entries plus template settings (size, mixed layers, unit of measure)
 * and converts them to and from a WizBreakers XML string through DataXML. The Guid, file and
 * byte-array Load paths all end in the DataXML setter. That setter rebuilds the list, fills in a
 * missing size and reveals from the template's unit, then refreshes each ornament's path, minimum
 * width and baseline from its own asset. Save converts the template to the current unit, encrypts
 * the XML into a BRX-framed .wpo file in the root repository's Templates folder and registers an
 * asset record. GetTemplates reads every ornament asset back through the same loaders. The
 * remaining methods query the list by side, layer, corner and anchor, and build padding guide
 * lines from ornament sizes, paddings and offsets and from the corners' baselines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Xml;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Core;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    /// <summary>
    /// Data structure used for Legacy Torriro Breakers/Ornaments
    /// </summary>
    public class OrnamentsTemplate : List<Ornament>
    {
        /// <summary>
        /// Unique identifier for a Breaker
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Name of Breaker
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The initial Id for this ornaments set.
        /// Used for templates where all ornaments in the template are accessible.
        /// </summary>
        public Guid TemplateID { get; set; }

        /// <summary>
        /// Ornaments set size (1 standard or 3 heirloom)
        /// </summary>
        public SizeF Size { get; set; }

        /// <summary>
        /// Layer for the mixed data
        /// </summary>
        public OrnamentLayers MixedLayers { get; }

        /// <summary>
        /// Actual mixed data stored in an XML string.
        /// Legacy property
        /// </summary>
        public string MixedLayersXml
        {
            // Reads and writes pass straight through to MixedLayers, which every constructor
            // creates, so this property holds no state of its own.
            get => MixedLayers.DataXml;
            set => MixedLayers.DataXml = value;
        }

        /// <summary>
        /// UOM id (inches / mm)
        /// Files created before upgrade to AWS 8.4.1025, doesn't have one yet,
        /// the value will set by scaling the items, so don't set the UOM value here.
        /// </summary>
        public Guid UOM { get; set; }

        /// <summary>
        /// Is a torriro file or file on their system
        /// </summary>
        public bool IsTorriro { get; set; }

        /// <summary>
        /// Get/Set data XML string
        /// </summary>
        public string DataXML
        {
            get
            {
                // The writer fills this builder, and the text is read only after the using block
                // disposes the writer, so all pending output and closing tags are in it.
                var builder = new StringBuilder();
                using (XmlWriter writer = XmlWriter.Create(builder, Xml.GetCommonSettings()))
                {
                    writer.WriteStartElement("WizBreakers");
                    // Element names here match the names the setter switches on; Width and Height
                    // are written separately and rebuilt into Size on load.
                    writer.WriteElementString("Id", Id.ToString());
                    writer.WriteElementString("Name", Name);
                    writer.WriteElementString("TemplateID", TemplateID.ToString());
                    writer.WriteElementString("Width", Size.Width.ToString());
                    writer.WriteElementString("Height", Size.Height.ToString());

                    // Write breakers
                    writer.WriteStartElement("Breakers");
                    // Each ornament supplies its own XML fragment, written raw so it lands as
                    // child elements of Breakers; the setter hands each child element's OuterXml
                    // back to a new Ornament.
                    foreach (Ornament data in this)
                    {
                        writer.WriteRaw(data.DataXML);
                    }

                    writer.WriteEndElement(); // Breakers
                    // The mixed-layers XML is inserted raw after Breakers; the setter picks it
                    // back up only if its root element is named MixedLayers.
                    writer.WriteRaw(MixedLayersXml);
                    writer.WriteElementString("UOM", UOM.ToString());
                    writer.WriteEndElement(); // WizBreakers
                }

                return builder.ToString();
            }
            set
            {
                // Null or empty input leaves the template untouched, including its existing
                // ornaments, because Clear runs only after this check.
                if (string.IsNullOrEmpty(value))
                    return;

                // Ornaments already in the list are dropped so the result holds only those
                // described in the XML.
                Clear();

                // Malformed XML makes LoadXml throw before any property is changed, but after the
                // list has been cleared.
                var doc = new XmlDocument();
                doc.LoadXml(value);
                // -1 marks a dimension missing from the XML; SetDefaultSize below replaces the
                // whole Size when either one is still -1.
                float feltSampleWidth = -1, feltSampleHeight = -1;

                // Only direct children of the root are read, and names not listed here are
                // ignored. A repeated scalar element overwrites the earlier value, while a
                // repeated Breakers element adds more ornaments.
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    switch (node.Name)
                    {
                        case "Id":
                            // Both new Guid and Guid.Parse throw on text that is not a valid Guid,
                            // which stops the load part way through.
                            Id = new Guid(node.InnerXml);
                            break;
                        case "Name":
                            Name = node.InnerXml;
                            break;
                        case "TemplateID":
                            TemplateID = Guid.Parse(node.InnerXml);
                            break;
                        case "Width":
                            // Width and Height only fill the local values; they become Size after
                            // the loop, so their order in the XML does not matter.
                            feltSampleWidth = node.InnerXml.ToFloat();
                            break;
                        case "Height":
                            feltSampleHeight = node.InnerXml.ToFloat();
                            break;
                        case "Breakers":
                            foreach (XmlNode breaker in node.ChildNodes)
                            {
                                Ornament ornament = new Ornament();
                                // Each child of Breakers, whatever its name, becomes one Ornament
                                // built from its full element XML and is appended in document
                                // order.
                                ornament.DataXML = breaker.OuterXml;
                                Add(ornament);
                            }

                            break;
                        case "MixedLayers":
                            // OuterXml keeps the MixedLayers wrapper element, so the stored string
                            // includes its own root.
                            MixedLayersXml = node.OuterXml;
                            break;
                        case "UOM":
                            // If the XML has no UOM element, UOM keeps its prior value, which for
                            // a freshly constructed template is the current unit of measure.
                            UOM = node.InnerXml.ToGuid();
                            break;
                    }
                }

                // Size is assigned even when a dimension was missing, so the -1 markers reach
                // SetDefaultSize.
                Size = new SizeF(feltSampleWidth, feltSampleHeight);

                // These run after the loop because both read UOM, which the loop may just have
                // replaced; layer reveals still at -1 get their defaults here.
                SetDefaultSize();
                SetDefaultReveals();

                // Runs last so path scaling uses the final UOM and works on the ornaments just
                // added.
                LoadOrnamentData();
            }
        }

        /// <summary>
        /// Standard contructor
        /// </summary>
        public OrnamentsTemplate()
        {
            // Each new template gets a fresh Id; the loaders and the copy constructor overwrite it
            // afterwards.
            Id = Guid.NewGuid();
            MixedLayers = new OrnamentLayers();
            // UOM and Size start from the current unit, so a template built here is already in
            // current units and its size is that unit's default from the same table SetDefaultSize
            // reads.
            UOM = CoreGlobals.CurrentUnitOfMeasure.Guid;
            Size = CoreGlobals.GetUOMSize(CoreGlobals.CurrentUnitOfMeasureIndex);
        }

        /// <summary>
        /// List constructor
        /// </summary>
        public OrnamentsTemplate(List<Ornament> list) : this()
        {
            // The list's Ornament objects are added as they are rather than copied, so changes to
            // one of them show through in both lists.
            AddRange(list);
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="template">The OrnamentsTemplate to copy</param>
        public OrnamentsTemplate(OrnamentsTemplate template) : this()
        {
            // Every field is copied after this() has run, replacing the fresh Id and default Size
            // made there; IsTorriro is not copied and stays false.
            Id = template.Id;
            Name = template.Name;
            TemplateID = template.TemplateID;
            Size = new SizeF(template.Size.Width, template.Size.Height);
            // Layers and ornaments are copied through their own copy constructors, so the copy's
            // layer and ornament objects are distinct from the source's.
            foreach (OrnamentLayer layer in template.MixedLayers)
            {
                MixedLayers.Add(new OrnamentLayer(layer));
            }
            foreach (Ornament ornament in template)
            {
                Add(new Ornament(ornament));
            }
            UOM = template.UOM;
        }

        /// <summary>
        /// Loads the data from a decrypted location
        /// </summary>
        /// <param name="templateID">Id pointing to the decrypted data location</param>
        /// <returns>True if load is successful</returns>
        public bool Load(Guid templateID)
        {
            // Returns false, with the template unchanged, when no decrypted data exists for the
            // id; otherwise the DataXML setter rebuilds everything, and any exception it throws
            // passes to the caller.
            string data = AssetUtil.GetDecryptedAssetData(templateID, string.Empty);
            if (string.IsNullOrEmpty(data))
                return false;

            DataXML = data;
            return true;
        }

        /// <summary>
        /// Load the data from a file
        /// </summary>
        /// <param name="fileName"></param>
        public void Load(string fileName)
        {
            // A null, empty or nonexistent path returns silently and leaves the template as it
            // was; unlike Load(Guid), the caller gets no result to check.
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                return;

            var file = new FileInfo(fileName);

            // The whole file is read into one buffer sized from its length and then handed to
            // Load(byte[]) for unframing and decryption.
            byte[] fileBytes = new byte[file.Length];
            using (FileStream fs = file.OpenRead())
            {
                fs.Read(fileBytes, 0, fileBytes.Length);
            }

            Load(fileBytes);
        }

        /// <summary>
        /// Loads the data from a byte array
        /// </summary>
        /// <param name="fileBytes">The byte array data</param>
        public void Load(byte[] fileBytes)
        {
            // The bytes are decoded as ASCII text; an empty array gives an empty string and so the
            // 'File is empty' exception.
            string fileData = ASCIIEncoding.ASCII.GetString(fileBytes);
            if (fileData == null || fileData.Length == 0)
                throw new ReadFileException("File is empty");

            // remove File tag and end-line characters
            fileData = fileData.Substring(3, fileData.Length - 5);

            // DataXML property doesn't deal with encryption,
            // get the decrypted version of the file first
            string xmlData = new FileEncryption().Decrypt(new EncryptionKey(EncryptionKey.KeyType.Wpo), fileData);
            // The Substring above removes a three-character prefix and two trailing characters,
            // the BRX tag and CR LF that Save writes; for example, "BRXabc\r\n" of length 8
            // becomes Substring(3, 3) = "abc". A null or empty decrypt result is reported as
            // ReadFileException.
            if (string.IsNullOrEmpty(xmlData))
                throw new ReadFileException("Error decrypting file");

            // Only a successful decrypt reaches the setter, so an unreadable file leaves the
            // template unchanged.
            DataXML = xmlData;
        }

        /// <summary>
        /// Load ornament data (path string, scaling, baseline position)
        /// </summary>
        private void LoadOrnamentData()
        {
            // One scratch Ornament and one Circuits collection are reused for every entry: data is
            // overwritten by each asset's XML, and circuits is cleared before each parse.
            Ornament data = new Ornament();
            Circuits circuits = new Circuits();
            foreach (Ornament ornament in this)
            {
                // only when this template doesn't come from wposet
                string dataXML = AssetUtil.GetDecryptedAssetData(ornament.OrnamentId, string.Empty);
                // Ornaments whose OrnamentId has no asset data keep their existing path, minimum
                // width and baseline.
                if (!string.IsNullOrEmpty(dataXML))
                {
                    data.DataXML = dataXML;

                    // assign PathStr
                    ornament.PathStr = data.PathStr;

                    // adjust the UOM
                    float scale = CoreGlobals.GetUnitOfMeasureAdjustment(Types.TypeFromID(UOM), data.UOM);
                    // The path is rescaled from the asset's own unit (data.UOM) into the
                    // template's UOM, and the same factor is applied to the baseline below so both
                    // end up in one unit.
                    ornament.PathStr = PathStringUtil.ScalePathString(ornament.PathStr, 1.0f, scale);

                    // Set the PathStr SPI value to 1.0.
                    // It should be byte size now.
                    ornament.PathStr = PathStringUtil.SetPathSPI(ornament.PathStr, 1.0f);

                    // Clearing first matters because circuits is shared across iterations; without
                    // it the bounds would also include earlier ornaments' paths.
                    circuits.Clear();
                    PathStringUtil.Parse(ornament.PathStr, circuits);
                    // MinWidth is the width of the scaled path's bounding box, the value the
                    // padding-guide methods divide by when turning a baseline distance into a
                    // designed width.
                    RectangleF bounds = circuits.GetBoundsRec();

                    // assign min width
                    ornament.MinWidth = bounds.Width;
                    // The asset's baseline is scaled by the same factor; for example, a baseline
                    // of 0.5 with a factor of 2 stores 1.0.
                    ornament.Baseline = data.Baseline * scale;
                }
            }
        }

        /// <summary>
        /// Returns a flag indicating if the ornament template is complete
        /// i.e. it has all the ornaments assigned
        /// </summary>
        /// <returns>True if template is complete; Otherwise, false</returns>
        public bool IsOrnamentsComplete()
        {
            // An empty list counts as complete. Only a PathStr equal to string.Empty marks an
            // ornament as unassigned; a null PathStr does not.
            foreach (Ornament ornament in this)
            {
                if (ornament.PathStr == string.Empty)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Saves file to disk as an encrypted "wpo" file
        /// </summary>
        /// <param name="name">File Name of package (will append .wpo to name)</param>
        /// <param name="overwrite">true to overwrite an existing file</param>
        public void Save(string name, bool overwrite, bool newFile)
        {
            // Without overwrite, the template becomes a new asset with a fresh Id and TemplateID,
            // named either as given or with the next free copy name such as 'Frame (2)'.
            if (!overwrite)
            {
                Id = Guid.NewGuid();
                Name = newFile ? name : GetCopyName(name);
                TemplateID = Guid.NewGuid();
            }
            else
            {
                // With overwrite, an existing template of that name lends its Id and TemplateID,
                // so the save writes to that template's file name and reuses its asset record. If
                // no such template exists, Id and Name are left as they were.
                OrnamentsTemplate curTemplate = GetTemplate(name);
                if (curTemplate != null)
                {
                    Id = curTemplate.Id;
                    Name = name;
                    TemplateID = curTemplate.TemplateID;
                }
            }

            // Conversion changes this instance in place, so after saving, Size, reveals, distance
            // parameters and ornaments are in the current unit and UOM says so.
            ConvertToCurrentUOM();

            // Prepare data
            var strXml = DataXML;
            var encryption = new FileEncryption();
            
            // Files always go into the Templates folder of the repository returned by
            // FindOrCreateTorriroRoot, and that folder is created if missing.
            RepositoryRec repository = RepositoryRec.FindOrCreateTorriroRoot();
            string directory = repository.DirectoryPath + "Templates";
            if (!Directory.Exists(directory))
                Directory.CreateDirectory(directory);

            // Prepare file structure
            string data = "BRX" + encryption.Encrypt(new EncryptionKey(EncryptionKey.KeyType.Wpo), strXml) + "\r\n";

            // Write the file
            using (var outputFile = new StreamWriter(directory + "\\" + AssetUtil.SafeFileName(Name) + ".wpo"))
            {
                // The BRX prefix and trailing CR LF are the framing Load(byte[]) strips before
                // decrypting; StreamWriter replaces any existing file with the same name.
                outputFile.Write(data);
                outputFile.Flush();
            }

            // create AssetRec if one is not found
            if (AssetRec.LoadAsset(Id) == null)
            {
                // An asset record is added only when none exists for Id, so overwriting a template
                // found by name does not add a second record. FilePath is relative to the
                // repository and uses the same safe file name as the written file.
                AssetRec asset = new AssetRec
                {
                    ID = Id,
                    RepositoryID = repository.Id,
                    AssetTypeID = Types.CutContent.Ornaments.guid,
                    FilePath = $"Templates\\{AssetUtil.SafeFileName(Name)}.wpo"
                };
                // An existing record is left as it is; only a new record is saved here.
                asset.SaveAsset();
            }
        }

        /// <summary>
        /// Converts all inches to metric or vis-versa
        /// The wpo file is stored in inches.
        /// </summary>
        public void ConvertToCurrentUOM()
        {
            // scale converts from the template's UOM into the current unit. UOM is set to the
            // current unit last, so a later call starts from the new unit.
            float scale = CoreGlobals.GetUnitOfMeasureAdjustment(CoreGlobals.CurrentUnitOfMeasure, UOM);
            Size = new SizeF(Size.Width * scale, Size.Height * scale);
            foreach (OrnamentLayer layer in MixedLayers)
            {
                // Every layer's reveal is scaled, but among its parameters only those whose
                // details report the Distance type are; other parameter types keep their values.
                layer.Reveal = layer.Reveal * scale;
                if (layer.Parameters != null)
                {
                    for (int i = 0; i < layer.Parameters.Count; i++)
                    {
                        TemplateParam? param = layer.Parameters.Details(i);
                        if (param.Value.Type == Torriro.Plugins.Templates.TemplateParameterType.Distance)
                        {
                            layer.Parameters[i] = layer.Parameters[i] * scale;
                        }
                    }
                }
            }
            foreach (Ornament ornament in this)
            {
                // Each ornament converts itself with its own ConvertToCurrentUOM.
                ornament.ConvertToCurrentUOM();
            }

            UOM = CoreGlobals.CurrentUnitOfMeasure.Guid;
        }

        /// <summary>
        /// Calculate the distance, in current unit-of-measure,
        /// from the gap (baseline) of ornaments to the end of the file.
        /// It's a fixed value.
        /// </summary>
        public void SetOrnamentBaselines()
        {
            Circuits circuits = new Circuits();
            // Only ornaments whose Baseline is still -1 and that have a path get a value, so
            // running this again leaves computed baselines alone.
            foreach (Ornament ornament in this)
            {
                // skip the ornament positions (-1 for both width and height or empty path string)
                if (ornament.Baseline == -1 && ornament.PathStr != String.Empty)
                {
                    // The same Circuits instance is reused, so it is cleared before each parse to
                    // keep the end point from another ornament's path.
                    circuits.Clear();
                    PathStringUtil.Parse(ornament.PathStr, circuits);
                    // Baseline is Width minus the X of the path's end point; for example, Width 3
                    // and end point X 2.25 give 0.75.
                    ornament.Baseline = (ornament.Width - (float)ornament.FindEndPoint(circuits).X);
                }
            }
        }

        /// <summary>
        /// Set the Size from the current unit of measure 
        /// </summary>
        public void SetDefaultSize()
        {
            // If either dimension is -1, both are replaced with the default size for the
            // template's UOM, looked up by the unit type's ordinal; a size with both dimensions
            // set is kept.
            if (Size.Width == -1 || Size.Height == -1)
            {
                long uomIndex = Types.TypeFromID(UOM).Ordinal;
                Size = CoreGlobals.GetUOMSize(uomIndex);                
            }
        }

        /// <summary>
        /// Set the Reveal from the current unit of measure 
        /// </summary>
        public void SetDefaultReveals()
        {
            // The unit index comes from the template's UOM, not from the current unit, so defaults
            // match the unit the layer data is stored in.
            long uomIndex = Types.TypeFromID(UOM).Ordinal;
            foreach (OrnamentLayer layer in MixedLayers)
            {                
                if (layer.Reveal == -1)
                {
                    // Layer 0 gets a reveal of 0, and layer n gets the default reveal at index n -
                    // 1; for example, LayerNum 2 reads index 1. Reveals other than -1 are kept.
                    layer.Reveal = layer.LayerNum > 0 ? CoreGlobals.GetUOMReveal(uomIndex, layer.LayerNum - 1) : 0;
                }
            }
        }

        /// <summary>
        /// Retrieves the copy name
        /// </summary>
        /// <param name="name">file name</param>
        /// <returns>copy name</returns>
        private string GetCopyName(string name)
        {
            // count is the highest number already used in names of the form 'name (n)'. For
            // example, existing 'Frame (1)' and 'Frame (3)' give count 3 and the result 'Frame
            // (4)', while no copies gives 'Frame (1)'.
            int count = GetCopyCount(name);
            if (count <= 0)
                return name + " (1)";
            
            return name + " (" + (count + 1) + ")";
        }

        /// <summary>
        /// Gets the number of copies of the name
        /// </summary>
        /// <param name="name">original name</param>
        /// <returns>number of copies found</returns>
        private int GetCopyCount(string name)
        {
            // Every ornament template asset is loaded and decrypted just to read the names.
            var templates = GetTemplates();
            int copyCount = 0;

            for (int i = 0; i < templates.Count; i++)
            {
                // A name counts only when it is the base name, a space and a parenthesised tail.
                // For example, 'Frame (12)' is cut at the last '(' to '(12)', then its first and
                // last characters are removed to leave '12'.
                if (templates[i].Name.StartsWith(name + " (") && templates[i].Name.EndsWith(")"))
                {
                    int index = templates[i].Name.LastIndexOf("(");
                    string copyString = templates[i].Name.Substring(index);
                    // -1 is passed to ToInt; any -1 result stays below the starting count of 0 and
                    // so is ignored.
                    int curCopy = copyString.Substring(1, copyString.Length - 2).ToInt(-1);
                    if (curCopy > copyCount)
                        copyCount = curCopy;
                }
            }
            return copyCount;
        }

        /// <summary>
        /// Get the Ornaments Templates from the Repository
        /// </summary>
        /// <returns></returns>
        public static List<OrnamentsTemplate> GetTemplates()
        {
            List<OrnamentsTemplate> result = new List<OrnamentsTemplate>();
            // Templates come from asset records of the ornaments type; an asset that yields no
            // template, such as a non-package asset whose file is missing, is skipped.
            var assets = AssetList.LoadAssetsByAssetType(Types.CutContent.Ornaments.instance);
            foreach (AssetRec asset in assets)
            {
                OrnamentsTemplate template = LoadOrnamentTemplateFromAsset(asset);
                if (template != null)
                    result.Add(template);
            }
            return result;
        }

        /// <summary>
        /// Returns the simple list of news templates and the repositories they live in
        /// </summary>
        /// <returns></returns>
        public static List<ValueTuple<OrnamentsTemplate, RepositoryRec>> GetTemplatesWithRepositories()
        {
            List<ValueTuple<OrnamentsTemplate, RepositoryRec>> result = new List<ValueTuple<OrnamentsTemplate, RepositoryRec>>();
            // Loading works as in GetTemplates, in the order LoadAssetsSortedByRepository returns,
            // with each template paired with the repository found from its asset's RepositoryID.
            var assets = AssetList.LoadAssetsSortedByRepository(Types.CutContent.Ornaments.instance);
            foreach (AssetRec asset in assets)
            {
                OrnamentsTemplate template = LoadOrnamentTemplateFromAsset(asset);
                if (template != null)
                {
                    result.Add((template, RepositoryRec.FindRepositoryByID(asset.RepositoryID)));
                }
            }
            return result;
        }

        /// <summary>
        /// Gets an ornament template from its asset
        /// </summary>
        /// <param name="asset">Asset containing the data</param>
        /// <returns>Template</returns>
        private static OrnamentsTemplate LoadOrnamentTemplateFromAsset(AssetRec asset)
        {
            // Torriro files (WPO)
            OrnamentsTemplate template = null;
            // Package assets are decrypted by AssetUtil and read straight through DataXML; other
            // assets are read from their file through Load(string).
            if (asset.IsPackageFile())
            {
                string data = AssetUtil.GetDecryptedAssetData(asset);
                template = new OrnamentsTemplate();
                // Empty data makes the setter a no-op, so the template keeps its constructor
                // defaults but is still returned.
                template.DataXML = data;
                template.IsTorriro = true;
                // Conversion runs only on this path, so package templates come back in the current
                // unit while file-based ones keep the unit stored in their XML.
                template.ConvertToCurrentUOM();

            }

            // Custom files (WPOX)
            else
            {
                string path = asset.GetFullFilePath();
                if (File.Exists(path))
                {
                    template = new OrnamentsTemplate();
                    template.IsTorriro = false;
                    // Load(string) strips the BRX framing and decrypts before the DataXML setter
                    // runs, and a ReadFileException it throws propagates out of GetTemplates.
                    template.Load(path);
                }
            }

            // Null is returned only when a non-package asset's file does not exist.
            return template;
        }

        /// <summary>
        /// Retrieves a template by Id
        /// </summary>
        /// <param name="id">Template Id</param>
        /// <returns></returns>
        public static OrnamentsTemplate GetTemplate(Guid id)
        {
            // Loads every template and returns the first whose Id matches, or null when none does.
            return GetTemplates().Find(t => t.Id == id);
        }

        /// <summary>
        /// Retrieves a template by name
        /// </summary>
        /// <param name="name">Template name</param>
        /// <returns></returns>
        public static OrnamentsTemplate GetTemplate(string name)
        {
            // Loads every template and returns the first with an exact, case-sensitive Name match,
            // or null.
            return GetTemplates().Find(t => t.Name == name);
        }

        /// <summary>
        /// Sort the ornaments in each side and layer by the index
        /// </summary>
        public void SortOrnaments()
        {
            // Sorts this list in place with OrnamentSideLayerComparer; ReIndexOrnaments relies on
            // it to place ornaments of the same side and layer next to each other.
            Sort(new OrnamentSideLayerComparer());
        }

        /// <summary>
        /// Indexing puts the order of the ornaments in a given side & layer in order, starting with Index = 0.
        /// </summary>
        public void ReIndexOrnaments()
        {
            // The clone holds the same Ornament objects, so sorting it leaves this list's order
            // untouched while the Index values set below land on this template's ornaments.
            OrnamentsTemplate clone = new OrnamentsTemplate(new List<Ornament>(this));
            clone.SortOrnaments(); // sort the list so that the ornaments are in order by side and layer
            
            // Right and layer -1 are only the starting comparison values; idx starts at 0, so the
            // first ornament gets Index 0 whichever group it is in.
            OrnamentSide side = OrnamentSide.Right;
            int layer = -1;
            int idx = 0;
            for (int i = 0; i < clone.Count; i++)
            {
                // A new run begins whenever side or layer differs from the previous ornament; for
                // example, sorted Right/0, Right/0, Top/0 get Index 0, 1, 0.
                if (clone[i].Side != side || clone[i].Layer != layer)
                {
                    // new side and/or layer
                    side = clone[i].Side;
                    layer = clone[i].Layer;
                    idx = 0;
                }

                // reindex the ornament without having to override the sort comparer
                clone[i].Index = idx++;
            }
        }

        /// <summary>
        /// Returns the corner for the layer
        /// </summary>
        /// <param name="corner">Corner (TL, TR, BR, BL)</param>
        /// <param name="layer">Layer Id</param>
        /// <returns></returns>
        public Ornament GetByCornerLayer(OrnamentCorner corner, int layer)
        {
            // Returns the first corner ornament for that corner and layer, or null.
            return Find(b => b.Location == OrnamentLocation.Corner && b.Corner == corner && b.Layer == layer);
        }

        /// <summary>
        /// Returns the corners which touch the side for the layer
        /// </summary>
        /// <param name="side">Side</param>
        /// <param name="layer">Layer Id</param>
        /// <returns></returns>
        public List<Ornament> GetCornersBySideLayer(OrnamentSide side, int layer)
        {
            // Side ornaments are excluded by Location; the result has zero to two entries, with
            // the start corner first.
            List<Ornament> corners = FindAll(b => b.Location == OrnamentLocation.Corner && b.Layer == layer);
            List<Ornament> ls = new List<Ornament>();
            Ornament cornerStart = null, cornerEnd = null;
            // Each side names its two end corners: Top runs TopLeft to TopRight, Left BottomLeft
            // to TopLeft, Bottom BottomLeft to BottomRight, and Right TopRight to BottomRight. Any
            // other side returns an empty list.
            switch (side)
            {
                case OrnamentSide.Top:
                    cornerStart = corners.Find(o => o.Corner == OrnamentCorner.TopLeft);
                    cornerEnd = corners.Find(o => o.Corner == OrnamentCorner.TopRight);
                    break;
                case OrnamentSide.Left:
                    cornerStart = corners.Find(o => o.Corner == OrnamentCorner.BottomLeft);
                    cornerEnd = corners.Find(o => o.Corner == OrnamentCorner.TopLeft);
                    break;
                case OrnamentSide.Bottom:
                    cornerStart = corners.Find(o => o.Corner == OrnamentCorner.BottomLeft);
                    cornerEnd = corners.Find(o => o.Corner == OrnamentCorner.BottomRight);
                    break;
                case OrnamentSide.Right:
                    cornerStart = corners.Find(o => o.Corner == OrnamentCorner.TopRight);
                    cornerEnd = corners.Find(o => o.Corner == OrnamentCorner.BottomRight);
                    break;
            }
            if (cornerStart != null)
                ls.Add(cornerStart);
            if (cornerEnd != null)
                ls.Add(cornerEnd);
            return ls;
        }

        /// <summary>
        /// Returns all ornaments from the ornament corner and layer
        /// </summary>
        /// <param name="corner">The ornaments corner</param>
        /// <param name="layer">Layer of the template</param>
        /// <returns></returns>
        public List<Ornament> GetSidesByCornerLayer(OrnamentCorner corner, int layer)
        {
            // Each corner maps to one side: BottomLeft to Bottom, BottomRight to Right, TopRight
            // to Top and TopLeft to Left. Any other corner returns an empty list.
            switch (corner)
            {
                case OrnamentCorner.BottomLeft:
                    return FindAll(b => b.Location == OrnamentLocation.Side && b.Side == OrnamentSide.Bottom && b.Layer == layer);
                case OrnamentCorner.BottomRight:
                    return FindAll(b => b.Location == OrnamentLocation.Side && b.Side == OrnamentSide.Right && b.Layer == layer);
                case OrnamentCorner.TopRight:
                    return FindAll(b => b.Location == OrnamentLocation.Side && b.Side == OrnamentSide.Top && b.Layer == layer);
                case OrnamentCorner.TopLeft:
                    return FindAll(b => b.Location == OrnamentLocation.Side && b.Side == OrnamentSide.Left && b.Layer == layer);
            }
            return new List<Ornament>();
        }

        /// <summary>
        /// Returns the templates based upon the filter restrictions
        /// </summary>
        /// <param name="side">Side to filter</param>
        /// <param name="layer">Layer for filter</param>
        /// <param name="anchor">Anchor for filter</param>
        /// <returns></returns>
        public OrnamentsTemplate GetBySideLayerAnchor(OrnamentSide side, int layer, OrnamentAnchor anchor)
        {
            // Only side ornaments with exactly this side, layer and anchor are kept, in list
            // order.
            List<Ornament> ls = FindAll(b =>  b.Location == OrnamentLocation.Side &&
                                        b.Side == side && b.Layer == layer &&
                                        b.Anchor == anchor);

            // for top-left, top-center, left-bottom, bottom-right, right-top or right-center,
            //  return them in the reversed order
            if ((side == OrnamentSide.Top && (anchor == OrnamentAnchor.TopLeft || anchor == OrnamentAnchor.TopCenter)) ||
                (side == OrnamentSide.Left && anchor == OrnamentAnchor.BottomLeft) ||
                (side == OrnamentSide.Bottom && anchor == OrnamentAnchor.BottomRight) ||
                (side == OrnamentSide.Right && (anchor == OrnamentAnchor.TopRight || anchor == OrnamentAnchor.CenterRight)))
            {
                // Reversing changes only the filtered list, not this template.
                ls.Reverse();
            }

            // The result is a new template holding the same Ornament objects, but with its own
            // fresh Id, current-unit UOM and default Size rather than this template's settings.
            return new OrnamentsTemplate(ls);
        }

        /// <summary>
        /// Get Ornaments a given layer
        /// </summary>
        /// <param name="layer">the layer</param>
        /// <returns>the ornaments of a given layer</returns>
        public OrnamentsTemplate GetByLayer(int layer)
        {
            // Wraps the result like GetBySideLayerAnchor, sharing the ornaments but with new
            // template settings; the filter takes corners and sides alike.
            return new OrnamentsTemplate(FindAll(b => b.Layer == layer));
        }

        /// <summary>
        /// Get layer groups
        /// </summary>
        /// <param name="layer">the layer</param>
        /// <param name="groupType">the group type</param>
        /// <returns>the ornament group</returns>
        public OrnamentsGroup GetLayerGroup(int layer, OrnamentGroupType groupType)
        {
            // All later filters work on this layer's ornaments only.
            List<Ornament> layerOrnaments = FindAll(b => b.Layer == layer);

            List<Ornament> leftST = null;
            List<Ornament> rightST = null;

            // Side cases fill two lists that must both be non-empty below; corner cases return at
            // once when at least two matching corners exist.
            switch(groupType)
            {
                // left-right, topmost
                case OrnamentGroupType.LeftRightTops:
                    leftST = layerOrnaments.FindAll(b => b.Side == OrnamentSide.Left && b.Anchor == OrnamentAnchor.TopLeft);
                    rightST = layerOrnaments.FindAll(b => b.Side == OrnamentSide.Right && b.Anchor == OrnamentAnchor.TopRight);
                    break;

                // left-right, center
                case OrnamentGroupType.LeftRightCenters:
                    leftST = layerOrnaments.FindAll(b => b.Side == OrnamentSide.Left && b.Anchor == OrnamentAnchor.CenterLeft);
                    rightST = layerOrnaments.FindAll(b => b.Side == OrnamentSide.Right && b.Anchor == OrnamentAnchor.CenterRight);
                    break;

                // left-right, bottommost
                case OrnamentGroupType.LeftRightBottoms:
                    leftST = layerOrnaments.FindAll(b => b.Side == OrnamentSide.Left && b.Anchor == OrnamentAnchor.BottomLeft);
                    rightST = layerOrnaments.FindAll(b => b.Side == OrnamentSide.Right && b.Anchor == OrnamentAnchor.BottomRight);
                    break;

                // top-bottom, left
                case OrnamentGroupType.TopBottomLefts:
                    leftST = layerOrnaments.FindAll(b => b.Side == OrnamentSide.Top && b.Anchor == OrnamentAnchor.TopLeft);
                    rightST = layerOrnaments.FindAll(b => b.Side == OrnamentSide.Bottom &&
                                        (b.Anchor == OrnamentAnchor.BottomLeft));
                    break;

                // top-bottom, center
                case OrnamentGroupType.TopBottomCenters:
                    leftST = layerOrnaments.FindAll(b => b.Side == OrnamentSide.Top && b.Anchor == OrnamentAnchor.TopCenter);
                    rightST = layerOrnaments.FindAll(b => b.Side == OrnamentSide.Bottom &&
                                        (b.Anchor == OrnamentAnchor.BottomCenter));
                    break;

                // top-bottom, right
                case OrnamentGroupType.TopBottomRights:
                    leftST = layerOrnaments.FindAll(b => b.Side == OrnamentSide.Top && b.Anchor == OrnamentAnchor.TopRight);
                    rightST = layerOrnaments.FindAll(b => b.Side == OrnamentSide.Bottom &&
                                        (b.Anchor == OrnamentAnchor.BottomRight));
                    break;

                // top corners
                case OrnamentGroupType.TopCorners:
                    List<Ornament> topCorners = layerOrnaments.FindAll(b => b.Location == OrnamentLocation.Corner &&
                    (b.Corner == OrnamentCorner.TopLeft || b.Corner == OrnamentCorner.TopRight));
                    if (topCorners.Count > 1)
                    {
                        return new OrnamentsGroup(layer, groupType, topCorners);
                    }
                    break;

                // bottom corners
                case OrnamentGroupType.BottomCorners:
                    List<Ornament> bottomCorners = layerOrnaments.FindAll(b => b.Location == OrnamentLocation.Corner &&
                    (b.Corner == OrnamentCorner.BottomLeft || b.Corner == OrnamentCorner.BottomRight));
                    if (bottomCorners.Count > 1)
                    {
                        return new OrnamentsGroup(layer, groupType, bottomCorners);
                    }
                    break;
            }

            // Any case without a pair, including corner cases with fewer than two corners, ends in
            // an empty OrnamentsGroup rather than null.
            if (leftST != null && leftST.Count > 0 && rightST != null && rightST.Count > 0)
            {
                return new OrnamentsGroup(layer, groupType, leftST, rightST);
            }
            return new OrnamentsGroup();
        }

        /// <summary>
        /// Gets the highest index used for the side and layer
        /// </summary>
        /// <param name="side"></param>
        /// <param name="layer"></param>
        /// <returns></returns>
        public int GetMaxIndex(OrnamentSide side, int layer)
        {
            // Matches on Side and Layer only, whatever the Location; -1 means no ornament matched.
            List<Ornament> ornaments = FindAll(b => b.Side == side && b.Layer == layer);
            int index = -1;
            for (int i = 0; i < ornaments.Count; i++)
            {
                if (ornaments[i].Index > index)
                    index = ornaments[i].Index;
            }

            return index;
        }

        /// <summary>
        /// Returns the last ornament for a side and layer
        /// </summary>
        /// <param name="side"></param>
        /// <param name="layer"></param>
        /// <returns></returns>
        public Ornament GetLastSideOrnament(OrnamentSide side, int layer)
        {
            List<Ornament> ornaments = FindAll(b => b.Side == side && b.Layer == layer);
            if (ornaments.Count == 0)
                return null;

            Ornament maxOrnament = ornaments[0]; //  at least, it has one.
            for (int i = 1; i < ornaments.Count; i++)
            {
                // Strict greater-than keeps the earliest ornament when several share the highest
                // Index.
                if (ornaments[i].Index > maxOrnament.Index)
                    maxOrnament = ornaments[i];
            }

            return maxOrnament;
        }

        /// <summary>
        /// Returns a circuit used for padding guide when an ornament is only a single ornament in its anchor.
        /// </summary>
        /// <param name="ornament">The placed ornament at the anchor</param>
        /// <param name="corners">All the corners of this template</param>
        /// <param name="tool">Tool to draw the circuit</param>
        /// <param name="openingWidth">Width of the opening</param>
        /// <param name="openingHeight">Height of the opening</param>
        /// <param name="totalReveal">The total reveal (all layer reveals)</param>
        /// <returns>A circuit padding guide</returns>
        public Circuit GetPaddingLineForCornerAnchor(Ornament ornament, List<Ornament> corners, Tool tool, float openingWidth, float openingHeight, float totalReveal)
        {
            // ls holds every ornament in the template with this anchor, across all sides and
            // layers and in list order. index is the position of the first whose Index equals the
            // placed ornament's, so both list order and Index values shape the guide.
            List<Ornament> ls = FindAll(b => b.Anchor == ornament.Anchor);
            int index = ls.FindIndex(b => b.Index == ornament.Index);
            float height = ls[0].Size.Height;
            for (int i = 1; i < ls.Count; i++)
            {
                height += (ls[i].Padding + ls[i].Size.Height);
            }

            // Each case ends with sX as the line's Start and sY as the point passed to the Line
            // constructor, so the line spans the padding gap in front of the ornament.
            Circuit circuit = new Circuit(tool, ornament.Layer);
            Ornament cornerEnd = null;
            Ornament cornerStart = null;
            Line line = null;
            float disEnd;
            float disStart;
            float disEndDesigned;
            float disStartDesigned;
            float sX = 0;
            float sY = 0;
            switch (ornament.Side)
            {
                case OrnamentSide.Top:
                    if (ornament.Anchor == OrnamentAnchor.TopRight)
                    {
                        cornerEnd = corners.Find(o => o.Corner == OrnamentCorner.TopRight);
                        // disEnd is Width - Baseline when the corner was designed as TopRight or
                        // BottomRight, otherwise Baseline, and 0 with no corner; disEndDesigned
                        // rescales it by Width/MinWidth. For example, Baseline 0.5, Width 2,
                        // MinWidth 1 and designed TopLeft give 0.5, then 1.0.
                        disEnd = cornerEnd != null ?
                            (cornerEnd.DesignedCorner == OrnamentCorner.TopRight || cornerEnd.DesignedCorner == OrnamentCorner.BottomRight ? cornerEnd.Width - cornerEnd.Baseline : cornerEnd.Baseline) : 0;
                        disEndDesigned = cornerEnd != null ? disEnd / cornerEnd.MinWidth * cornerEnd.Width : 0;

                        // Starts at the reveal edge moved in by the corner's width less that
                        // designed distance, then adds padding and height for each earlier
                        // ornament. For example, totalReveal 0.25, no corner, index 1 and ls[0]
                        // with padding 0.5 and height 1 give sX 1.25; a padding of 0.5 then makes
                        // sY 1.75.
                        sX = cornerEnd != null ? -totalReveal + cornerEnd.Width - disEndDesigned : -totalReveal;
                        if (index > 0)
                        {
                            for (int i = 0; i < index; i++)
                                sX += ls[i].Padding + ls[i].Size.Height;
                        }
                        sY = sX + ornament.Padding;
                    }
                    else if (ornament.Anchor == OrnamentAnchor.TopLeft)
                    {
                        // For TopLeft, the walk starts at the far end, openingWidth + totalReveal
                        // pulled back by the TopLeft corner's width less its designed distance,
                        // and subtracts padding and height for this ornament and every later one.
                        cornerEnd = corners.Find(o => o.Corner == OrnamentCorner.TopRight);
                        cornerStart = corners.Find(o => o.Corner == OrnamentCorner.TopLeft);
                        disEnd = cornerEnd != null ?
                            (cornerEnd.DesignedCorner == OrnamentCorner.TopRight || cornerEnd.DesignedCorner == OrnamentCorner.BottomRight ? cornerEnd.Width - cornerEnd.Baseline : cornerEnd.Baseline) : 0;
                        disStart = cornerStart != null ?
                            (cornerStart.DesignedCorner == OrnamentCorner.TopRight || cornerStart.DesignedCorner == OrnamentCorner.BottomRight ? cornerStart.Width - cornerStart.Baseline : cornerStart.Baseline) : 0;

                        disEndDesigned = cornerEnd != null ? disEnd / cornerEnd.MinWidth * cornerEnd.Width : 0;
                        disStartDesigned = cornerStart != null ? disStart / cornerStart.MinWidth * cornerStart.Width : 0;

                        sY = cornerStart != null ? openingWidth + totalReveal - cornerStart.Width + disStartDesigned : openingWidth + totalReveal;
                        for (int i = index; i < ls.Count; i++)
                        {
                            sY -= (ls[i].Padding + ls[i].Size.Height);
                        }

                        // For the first ornament, the gap starts at the TopRight corner edge
                        // instead of just before its own padding.
                        sX = index > 0 ? sY - ornament.Padding : (cornerEnd != null ? -totalReveal + cornerEnd.Width - disEndDesigned : -totalReveal);
                    }
                    // TopOffset moves only the sY end; the line lies along y = openingHeight +
                    // totalReveal.
                    sY += ornament.TopOffset;
                    line = new Line(new PointD(sY, openingHeight + totalReveal)) { Start = new PointD(sX, openingHeight + totalReveal) };
                    break;

                // Right follows Top, using heights and BaselineH in place of widths and Baseline;
                // a corner counts as flipped when designed TopRight or TopLeft, and the line runs
                // along x = -totalReveal.
                case OrnamentSide.Right:
                    if (ornament.Anchor == OrnamentAnchor.BottomRight)
                    {
                        cornerEnd = corners.Find(o => o.Corner == OrnamentCorner.BottomRight);
                        disEnd = cornerEnd != null ?
                            (cornerEnd.DesignedCorner == OrnamentCorner.TopRight || cornerEnd.DesignedCorner == OrnamentCorner.TopLeft ? cornerEnd.Height - cornerEnd.BaselineH : cornerEnd.BaselineH) : 0;
                        disEndDesigned = cornerEnd != null ? disEnd / cornerEnd.MinHeight * cornerEnd.Height : 0;

                        sX = cornerEnd != null ? -totalReveal + cornerEnd.Height - disEndDesigned : -totalReveal;
                        if (index > 0)
                        {
                            for (int i = 0; i < index; i++)
                                sX += ls[i].Padding + ls[i].Size.Height;
                        }
                        sY = sX + ornament.Padding;
                    }
                    else if (ornament.Anchor == OrnamentAnchor.TopRight)
                    {
                        cornerEnd = corners.Find(o => o.Corner == OrnamentCorner.BottomRight);
                        cornerStart = corners.Find(o => o.Corner == OrnamentCorner.TopRight);
                        disEnd = cornerEnd != null ?
                            (cornerEnd.DesignedCorner == OrnamentCorner.TopRight || cornerEnd.DesignedCorner == OrnamentCorner.TopLeft ? cornerEnd.Height - cornerEnd.BaselineH : cornerEnd.BaselineH) : 0;
                        disStart = cornerStart != null ?
                            (cornerStart.DesignedCorner == OrnamentCorner.TopRight || cornerStart.DesignedCorner == OrnamentCorner.TopLeft ? cornerStart.Height - cornerStart.BaselineH : cornerStart.BaselineH) : 0;

                        disEndDesigned = cornerEnd != null ? disEnd / cornerEnd.MinHeight * cornerEnd.Height : 0;
                        disStartDesigned = cornerStart != null ? disStart / cornerStart.MinHeight * cornerStart.Height : 0;

                        sY = cornerStart != null ? openingHeight + totalReveal - cornerStart.Height + disStartDesigned : openingHeight + totalReveal;
                        for (int i = index; i < ls.Count; i++)
                        {
                            sY -= (ls[i].Padding + ls[i].Size.Height);
                        }

                        
                        sX = index > 0 ? sY - ornament.Padding : (cornerEnd != null ? -totalReveal + cornerEnd.Height - disEndDesigned : -totalReveal);
                    }
                    sY += ornament.TopOffset;
                    line = new Line(new PointD(-totalReveal, sY)) { Start = new PointD(-totalReveal, sX) };
                    break;

                // Bottom mirrors Top: it walks down from openingWidth + totalReveal for BottomLeft
                // and up from -totalReveal for BottomRight. BottomOffset is subtracted from sY,
                // and the line lies along y = -totalReveal.
                case OrnamentSide.Bottom:
                    if (ornament.Anchor == OrnamentAnchor.BottomLeft)
                    {
                        cornerEnd = corners.Find(o => o.Corner == OrnamentCorner.BottomLeft);
                        disEnd = cornerEnd != null ?
                            (cornerEnd.DesignedCorner == OrnamentCorner.TopRight || cornerEnd.DesignedCorner == OrnamentCorner.BottomRight ? cornerEnd.Width - cornerEnd.Baseline : cornerEnd.Baseline) : 0;
                        disEndDesigned = cornerEnd != null ? disEnd / cornerEnd.MinWidth * cornerEnd.Width : 0;

                        sX = cornerEnd != null ? openingWidth + totalReveal - cornerEnd.Width + disEndDesigned : openingWidth + totalReveal;
                        if (index > 0)
                        {
                            for (int i = 0; i < index; i++)
                                sX -= ls[i].Padding + ls[i].Size.Height;
                        }
                        sY = sX - ornament.Padding;
                    }
                    else if (ornament.Anchor == OrnamentAnchor.BottomRight)
                    {
                        cornerEnd = corners.Find(o => o.Corner == OrnamentCorner.BottomLeft);
                        cornerStart = corners.Find(o => o.Corner == OrnamentCorner.BottomRight);
                        disEnd = cornerEnd != null ?
                             (cornerEnd.DesignedCorner == OrnamentCorner.TopRight || cornerEnd.DesignedCorner == OrnamentCorner.BottomRight ? cornerEnd.Width - cornerEnd.Baseline : cornerEnd.Baseline) : 0;
                        disStart = cornerStart != null ?
                             (cornerStart.DesignedCorner == OrnamentCorner.TopRight || cornerStart.DesignedCorner == OrnamentCorner.BottomRight ? cornerStart.Width - cornerStart.Baseline : cornerStart.Baseline) : 0;

                        disEndDesigned = cornerEnd != null ? disEnd / cornerEnd.MinWidth * cornerEnd.Width : 0;
                        disStartDesigned = cornerStart != null ? disStart / cornerStart.MinWidth * cornerStart.Width : 0;

                        sY = cornerStart != null ? -totalReveal + cornerStart.Width - disStartDesigned : -totalReveal;
                        for (int i = index; i < ls.Count; i++)
                        {
                            sY += (ls[i].Padding + ls[i].Size.Height);
                        }

                        sX = index > 0 ? sY + ornament.Padding : (cornerEnd != null ? openingWidth + totalReveal - cornerEnd.Width + disEndDesigned : openingWidth + totalReveal);
                    }
                    sY -= ornament.BottomOffset;
                    line = new Line(new PointD(sY, -totalReveal)) { Start = new PointD(sX, -totalReveal) };
                    break;

                // Left mirrors Right along the height, walking down from openingHeight +
                // totalReveal for TopLeft and up for BottomLeft, and its line lies along x =
                // openingWidth + totalReveal.
                case OrnamentSide.Left:
                    if (ornament.Anchor == OrnamentAnchor.TopLeft)
                    {
                        cornerEnd = corners.Find(o => o.Corner == OrnamentCorner.TopLeft);
                        disEnd = cornerEnd != null ?
                            (cornerEnd.DesignedCorner == OrnamentCorner.TopRight || cornerEnd.DesignedCorner == OrnamentCorner.TopLeft ? cornerEnd.Height - cornerEnd.BaselineH : cornerEnd.BaselineH) : 0;
                        disEndDesigned = cornerEnd != null ? disEnd / cornerEnd.MinHeight * cornerEnd.Height : 0;

                        sX = cornerEnd != null ? openingHeight + totalReveal - cornerEnd.Height + disEndDesigned : openingHeight + totalReveal;
                        if (index > 0)
                        {
                            for (int i = 0; i < index; i++)
                                sX -= ls[i].Padding + ls[i].Size.Height;
                        }
                        sY = sX - ornament.Padding;
                    }
                    else if (ornament.Anchor == OrnamentAnchor.BottomLeft)
                    {
                        cornerEnd = corners.Find(o => o.Corner == OrnamentCorner.TopLeft);
                        cornerStart = corners.Find(o => o.Corner == OrnamentCorner.BottomLeft);
                        disEnd = cornerEnd != null ?
                             (cornerEnd.DesignedCorner == OrnamentCorner.TopRight || cornerEnd.DesignedCorner == OrnamentCorner.TopLeft ? cornerEnd.Height - cornerEnd.BaselineH : cornerEnd.BaselineH) : 0;
                        disStart = cornerStart != null ?
                             (cornerStart.DesignedCorner == OrnamentCorner.TopRight || cornerStart.DesignedCorner == OrnamentCorner.TopLeft ? cornerStart.Height - cornerStart.BaselineH : cornerStart.BaselineH) : 0;

                        disEndDesigned = cornerEnd != null ? disEnd / cornerEnd.MinHeight * cornerEnd.Height : 0;
                        disStartDesigned = cornerStart != null ? disStart / cornerStart.MinHeight * cornerStart.Height : 0;

                        sY = cornerStart != null ? -totalReveal + cornerStart.Height - disStartDesigned : -totalReveal;
                        for (int i = index; i < ls.Count; i++)
                        {
                            sY += (ls[i].Padding + ls[i].Size.Height);
                        }

                        sX = index > 0 ? sY + ornament.Padding : (cornerEnd != null ? openingHeight + totalReveal - cornerEnd.Height + disEndDesigned : openingHeight + totalReveal);
                    }
                    sY -= ornament.BottomOffset;
                    line = new Line(new PointD(openingWidth + totalReveal, sY)) { Start = new PointD(openingWidth + totalReveal, sX) };
                    break;
            }
            // An anchor matching neither branch of its side leaves sX and sY at 0, so only the
            // offset moves that end.
            circuit.Entities.Add(line);
            return circuit;
        }

        /// <summary>
        /// Returns a circuit used for padding guide when an ornament is only a single ornament in its anchor.
        /// </summary>
        /// <param name="ornament">The placed ornament at the anchor</param>
        /// <param name="corners">All the corners of this template</param>
        /// <param name="tool">Tool to draw the circuit</param>
        /// <param name="openingWidth">Width of the opening</param>
        /// <param name="openingHeight">Height of the opening</param>
        /// <param name="totalReveal">The total reveal (all layer reveals)</param>
        /// <returns>A circuit padding guide</returns>
        public Circuit GetPaddingLineForCenterAnchor(Ornament ornament, List<Ornament> corners, Tool tool, float openingWidth, float openingHeight, float totalReveal)
        {
            // Builds ls and index the same way as the corner-anchor method, from every ornament
            // sharing this anchor.
            List<Ornament> ls = FindAll(b => b.Anchor == ornament.Anchor);
            int index = ls.FindIndex(b => b.Index == ornament.Index);
            // height here is the whole run of the anchor's ornaments: padding plus height for
            // every entry, including the first one's padding.
            float height = 0;
            for (int i = 0; i < ls.Count; i++)
            {
                height += (ls[i].Padding + ls[i].Size.Height);
            }

            Circuit circuit = new Circuit(tool, ornament.Layer);
            Ornament cornerEnd = null;
            Line line = null;
            float disEnd;
            float disEndDesigned;
            float sY = 0;
            float sX = 0;
            switch (ornament.Side)
            {
                case OrnamentSide.Top:
                    cornerEnd = corners.Find(o => o.Corner == OrnamentCorner.TopRight);
                    disEnd = cornerEnd != null ?
                            (cornerEnd.DesignedCorner == OrnamentCorner.TopRight || cornerEnd.DesignedCorner == OrnamentCorner.BottomRight ? cornerEnd.Width - cornerEnd.Baseline : cornerEnd.Baseline) : 0;
                    disEndDesigned = cornerEnd != null ? disEnd / cornerEnd.MinWidth * cornerEnd.Width : 0;

                    // Centers the run in the span from -totalReveal to openingWidth + totalReveal
                    // by taking the far end less half the leftover space. For example, width 10,
                    // reveal 1 and height 4 give 11 - (12 - 4) / 2 = 7. With two entries of
                    // padding 0.5 and height 1.5 and index 1, the loop leaves 5 and sX becomes
                    // 4.5.
                    sY = (openingWidth + totalReveal) - (openingWidth + 2 * totalReveal - height) / 2;
                    for (int i = index; i < ls.Count; i++)
                    {
                        sY -= (ls[i].Padding + ls[i].Size.Height);
                    }
                    sY += ornament.TopOffset;

                    // Here the corner matters only for the first ornament, whose gap starts at the
                    // TopRight corner edge.
                    sX = index > 0 ? sY - ornament.Padding : (cornerEnd != null ? -totalReveal + cornerEnd.Width - disEndDesigned : -totalReveal);
                    line = new Line(new PointD(sY, openingHeight + totalReveal)) { Start = new PointD(sX, openingHeight + totalReveal) };
                    break;

                // Right uses the same centering over openingHeight and lies along x =
                // -totalReveal.
                case OrnamentSide.Right:
                    cornerEnd = corners.Find(o => o.Corner == OrnamentCorner.BottomRight);
                    disEnd = cornerEnd != null ?
                            (cornerEnd.DesignedCorner == OrnamentCorner.TopRight || cornerEnd.DesignedCorner == OrnamentCorner.TopLeft ? cornerEnd.Height - cornerEnd.BaselineH : cornerEnd.BaselineH) : 0;
                    disEndDesigned = cornerEnd != null ? disEnd / cornerEnd.MinHeight * cornerEnd.Height : 0;

                    sY = (openingHeight + totalReveal) - (openingHeight + 2 * totalReveal - height) / 2;
                    for (int i = index; i < ls.Count; i++)
                    {
                        sY -= (ls[i].Padding + ls[i].Size.Height);
                    }
                    sY += ornament.TopOffset;

                    sX = index > 0 ? sY - ornament.Padding : (cornerEnd != null ? -totalReveal + cornerEnd.Height - disEndDesigned : -totalReveal);
                    line = new Line(new PointD(-totalReveal, sY)) { Start = new PointD(-totalReveal, sX) };
                    break;

                case OrnamentSide.Bottom:
                    cornerEnd = corners.Find(o => o.Corner == OrnamentCorner.BottomLeft);
                    disEnd = cornerEnd != null ?
                             (cornerEnd.DesignedCorner == OrnamentCorner.TopRight || cornerEnd.DesignedCorner == OrnamentCorner.BottomRight ? cornerEnd.Width - cornerEnd.Baseline : cornerEnd.Baseline) : 0;
                    disEndDesigned = cornerEnd != null ? disEnd / cornerEnd.MinWidth * cornerEnd.Width : 0;

                    // Bottom starts at the far end, openingWidth + totalReveal pulled back by the
                    // BottomLeft corner, and walks down past half the leftover space and each
                    // earlier ornament.
                    sX = cornerEnd != null ? openingWidth + totalReveal - cornerEnd.Width + disEndDesigned : openingWidth + totalReveal;
                    if (index > 0)
                    {
                        sX -= ((openingWidth + 2 * totalReveal - height) / 2 + ls[0].Size.Height + ls[0].Padding);
                        for (int i = 1; i < index; i++)
                        {
                            sX -= (ls[i].Padding + ls[i].Size.Height);
                        }
                        sY = sX - ls[index].Padding;
                    }
                    else
                    {
                        // For the first ornament, the gap ends half the leftover space plus its
                        // padding below sX; for example, no corner, width 10, reveal 1, height 4
                        // and padding 0.5 give sX 11 and sY 6.5.
                        sY = sX - (openingWidth + 2 * totalReveal - height) / 2 - ls[0].Padding;
                    }

                    // With a corner, sY moves back by the corner's width less its designed
                    // baseline distance.
                    if(cornerEnd != null)
                        sY += cornerEnd.Width - disEndDesigned;
                    
                    sY -= ornament.BottomOffset;
                    line = new Line(new PointD(sY, -totalReveal)) { Start = new PointD(sX, -totalReveal) };
                    break;

                // Left repeats the Bottom steps along the height using BaselineH, and its line
                // lies along x = openingWidth + totalReveal.
                case OrnamentSide.Left:
                    cornerEnd = corners.Find(o => o.Corner == OrnamentCorner.TopLeft);
                    disEnd = cornerEnd != null ?
                            (cornerEnd.DesignedCorner == OrnamentCorner.TopRight || cornerEnd.DesignedCorner == OrnamentCorner.TopLeft ? cornerEnd.Height - cornerEnd.BaselineH : cornerEnd.BaselineH) : 0;
                    disEndDesigned = cornerEnd != null ? disEnd / cornerEnd.MinHeight * cornerEnd.Height : 0;

                    sX = cornerEnd != null ? openingHeight + totalReveal - cornerEnd.Height + disEndDesigned : openingHeight + totalReveal;
                    if (index > 0)
                    {
                        sX -= ((openingHeight + 2 * totalReveal - height) / 2 + ls[0].Size.Height + ls[0].Padding);
                        for (int i = 1; i < index; i++)
                        {
                            sX -= (ls[i].Padding + ls[i].Size.Height);
                        }
                        sY = sX - ls[index].Padding;
                    }
                    else
                    {
                        sY = sX - (openingHeight + 2 * totalReveal - height) / 2 - ls[0].Padding;
                    }

                    if (cornerEnd != null)
                        sY += cornerEnd.Height - disEndDesigned;
                    
                    sY -= ornament.BottomOffset;
                    line = new Line(new PointD(openingWidth + totalReveal, sY)) { Start = new PointD(openingWidth + totalReveal, sX) };
                    break;
            }
            circuit.Entities.Add(line);
            return circuit;
        }
    }
}
