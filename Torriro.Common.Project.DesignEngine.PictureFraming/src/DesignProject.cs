/*
 * Holds one mat-and-frame design: the mat and frame layer lists, the openings placed on the mat,
 * guides, tape measures, outside size, borders and an undo stack. The XML loaders unwrap or
 * decrypt a stored design and normalise its root element. They then hand it to a save-format
 * object that fills this instance, after which LoadContent pulls in cut-art and letter-mat data
 * and each top-level element is rebuilt. Openings created here get UpdateMatLayers as their
 * layersChanged handler, so DoUpdateMatLayers resizes matLayers and raises LayersChanged. Queries
 * report on completeness, sizing, licensing, tools, bevels, pens and corners, and editing helpers
 * push clones onto the undo stack before changing sizes or positions.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

using Torriro;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Core;
using static Torriro.Common.Core.Types;
using Torriro.Common.Products;

namespace Torriro.Common.Project.DesignEngine.PictureFraming {
    #region Project

    //=========================================================================
    //
    // Project: main container class for the design
    //
    //=========================================================================
    public class DesignProject {
        /// <summary>
        /// History of edits. NeedSave is true whenever it holds any entry, and Clear empties it.
        /// </summary>
        private UndoStack undoStack;

        /// <summary>
        /// Starts null; Clone passes the current value to the copy through the SelectionState
        /// property.
        /// </summary>
        private SelectionState selectionState;

        /// <summary>
        /// Mat layers in cutting order. Fillets are stored here as FrameLayer entries.
        /// DoUpdateMatLayers keeps the count in step with what the openings need, and the Borders
        /// getter reports zero borders while this list is empty.
        /// </summary>
        private ProjectLayers matLayers;
        /// <summary>
        /// Frame layers, resized by SetFrameLayers, appended by AddFrame and summed by
        /// CalcTotalFrameWidth.
        /// </summary>
        private ProjectLayers frameLayers;
        private List<Guide> guides;
        private List<TapeMeasure> tapeMeasures;

        private string notes;

        private BordersElement borders;

        /// <summary>
        /// Default outside size, replaced by the sized constructors and by loaders.
        /// </summary>
        private float outsideWidth = 16;
        private float outsideHeight = 20;
        private int outsideTemplateID = 101;
        /// <summary>
        /// When true, GetCornerCount adds four corners for each mat layer.
        /// </summary>
        private bool cutOutside = true;
        /// <summary>
        /// Width given to each FrameLayer that DoUpdateMatLayers creates for a fillet layer.
        /// </summary>
        private float defaultFilletWidth = 0.5f;

        /// <summary>
        /// When set, matLayers holds one layer more than the openings need. DoUpdateMatLayers adds
        /// it, and DoUpdateElementLayers and AddTemplateOpening subtract it again.
        /// </summary>
        private bool hasFloatLayer = false;
        /// <summary>
        /// Mat layer count that DoUpdateMatLayers uses while the design has no elements.
        /// </summary>
        private int defaultNumMatLayers = 0;

        private Elements elements;

        private Guid unitOfMeasureID;

        private NamedSelections namedSelections;

        private List<DesignSnapshot> snapshots;

        /// <summary>
        /// When true, DynamicOutsidesCheck may resize the outside even though mat layers exist.
        /// </summary>
        private bool dynamicOutsides;

        /// <summary>
        /// Builds an empty design in the current unit of measure with a 16 by 20 outside.
        /// </summary>
        public DesignProject() {
            this.undoStack = new UndoStack();

            this.selectionState = null;

            this.matLayers = new ProjectLayers();
            this.frameLayers = new ProjectLayers();
            this.elements = new Elements();
            this.namedSelections = new NamedSelections();
            this.snapshots = new List<DesignSnapshot>();
            this.guides = new List<Guide>();
            this.tapeMeasures = new List<TapeMeasure>();

            // Two inches converted into the current unit. With an adjustment factor of 2.54, each
            // border would be 5.08.
            float borderVal = 2 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;

            borders = new BordersElement(borderVal, borderVal, borderVal, borderVal);
            this.unitOfMeasureID = CoreGlobals.CurrentUnitOfMeasure.Guid;
        }

        /// <summary>
        /// Replaces the default outside size. The unit is set again here, but it is the same
        /// current unit that this() already set.
        /// </summary>
        public DesignProject(float width, float height) : this() {
            this.outsideWidth = width;
            this.outsideHeight = height;
            this.unitOfMeasureID = CoreGlobals.CurrentUnitOfMeasure.Guid;
        }

        /// <summary>
        /// Records the supplied unit without converting width or height, so the caller must pass
        /// sizes already in that unit.
        /// </summary>
        public DesignProject(float width, float height, Guid unitOfMeasure) : this(width, height) {
            this.unitOfMeasureID = unitOfMeasure;
        }

        public UndoStack UndoStack {
            get { return undoStack; }
        }

        public SelectionState SelectionState {
            get { return selectionState; }
            set { selectionState = value; }
        }

        public ProjectLayers MatLayers {
            get { return matLayers; }
            set { matLayers = value; }
        }

        public ProjectLayers FrameLayers {
            get { return frameLayers; }
            set { frameLayers = value; }
        }

        public List<Guide> Guides {
            get { return guides; }
            set { guides = value; }
        }

        public List<TapeMeasure> TapeMeasures {
            get { return tapeMeasures; }
            set { tapeMeasures = value; }
        }

        public float OutsideWidth {
            get { return outsideWidth; }
            set { outsideWidth = value; }
        }

        public float OutsideHeight {
            get { return outsideHeight; }
            set { outsideHeight = value; }
        }

        public int OutsideTemplateID {
            get { return outsideTemplateID; }
            set { outsideTemplateID = value; }
        }

        public bool CutOutside {
            get { return cutOutside; }
            set { cutOutside = value; }
        }

        public string Notes {
            get { return notes; }
            set { notes = value; }
        }

        /// <summary>
        /// While there are no mat layers, the getter returns a new zero-sized BordersElement, so
        /// edits made to that instance are not stored. The stored borders stay in place and come
        /// back once a layer exists. Code inside this class reads the borders field directly and so
        /// always uses the stored values.
        /// </summary>
        public BordersElement Borders {
            get {
                if (matLayers.Count == 0) {
                    return new BordersElement(0, 0, 0, 0);
                }

                return borders;
            }
            set { borders = value; }
        }

        public bool HasFloatLayer {
            get { return hasFloatLayer; }
            set { hasFloatLayer = value; }
        }

        public int DefaultNumMatLayers {
            get { return defaultNumMatLayers; }
            set { defaultNumMatLayers = value; }
        }

        public float DefaultFilletWidth {
            get { return defaultFilletWidth; }
            set { defaultFilletWidth = value; }
        }

        public Elements Elements {
            get { return elements; }
        }

        public Guid UnitOfMeasureID {
            get { return unitOfMeasureID; }
            set { unitOfMeasureID = value; }
        }

        public NamedSelections NamedSelections {
            get { return namedSelections; }
        }

        public event EventHandler LayersChanged;

        /// <summary>
        /// Raises LayersChanged only when a handler is attached. Callers include DoUpdateMatLayers,
        /// SetFrameLayers and AddOpening.
        /// </summary>
        public void OnLayersChanged() {
            if (LayersChanged != null) {
                LayersChanged(this, EventArgs.Empty);
            }
        }

        public List<DesignSnapshot> Snapshots {
            get { return snapshots; }
            set { snapshots = value; }
        }

        public bool DynamicOutsides {
            get { return dynamicOutsides; }
            set { dynamicOutsides = value; }
        }

        /// <summary>
        /// Empties layers, elements, guides, tape measures, named selections and undo history.
        /// Outside size, borders, notes, snapshots and the flags keep their values.
        /// </summary>
        public void Clear() {
            matLayers.Clear();
            frameLayers.Clear();
            elements.Clear();
            guides.Clear();
            tapeMeasures.Clear();
            namedSelections.Clear();
            undoStack.Clear();
        }

        #region File Operations

        /// <summary>
        /// Loads unencrypted design XML. The text is parsed first, so malformed input throws
        /// XmlException before any rewrapping happens.
        /// </summary>
        public Guid LoadWZXData(string data, IFVPictureList pictureList, List<IFVRegion> textureRegions) {
            if (string.IsNullOrEmpty(data)) {
                throw new ArgumentException("data is empty");
            }

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(data);
            // Text that does not begin with the root tag handled by FrameshopSaveFormat has its
            // root replaced by MatDesigner/Project, so Load picks WZXSaveFormat. The old root's
            // name and attributes are dropped; only its inner XML is kept.
            if (!data.StartsWith("<Frameshop>")) {
                data = "<MatDesigner><Project>" + doc.DocumentElement.InnerXml + "</Project></MatDesigner>";
            }

            return Load(data, pictureList, textureRegions);
        }

        /// <summary>
        /// Reads the file as lines and defers to the array overload, which decrypts only the first
        /// line.
        /// </summary>
        public Guid LoadWZX(string designFile, IFVPictureList pictureList, List<IFVRegion> textureRegions) {
            if (!File.Exists(designFile)) {
                throw new ArgumentException("file does not exist");
            }
            string[] lines = File.ReadAllLines(designFile);
            if (lines == null || lines.Length == 0) {
                throw new ReadFileException();
            }
            return LoadWZX(lines, pictureList, textureRegions);
        }

        /// <summary>
        /// Unzips an archive into a temp folder under the lower-cased wiz path and loads design.xml
        /// from it if present. If design.xml is absent, nothing is loaded and project.ID keeps its
        /// value. Every extracted path is returned so the caller can use the other attachments.
        /// </summary>
        public List<string> LoadWFX(AssetRec project, string fileName, IFVPictureList pictureList, List<IFVRegion> textureRegions) {
            if (!File.Exists(fileName)) {
                throw new ArgumentException("file does not exist");
            }

            string tempPath = Localization.GetWizPath().ToLower() + @"\temp";

            List<string> attachments = Util.ExtractZipFile(fileName, tempPath, true);

            // Exact string lookup, so the path that ExtractZipFile returns must match tempPath
            // plus the file name character for character.
            int designFileIdx = attachments.IndexOf(tempPath + @"\design.xml");
            if (designFileIdx != -1) {
                string designData = File.ReadAllText(attachments[designFileIdx]);

                if (designData == null || designData.Length < 3) {
                    throw new ReadFileException("File is empty");
                }

                FileEncryption encryptor = new FileEncryption();

                // The first three characters are removed before decryption. The length check above
                // guarantees Substring cannot run past the end.
                designData = designData.Substring(3, designData.Length - 3);

                // This key type differs from the ProjectFile key that the array overload of
                // LoadWZX uses, so each file kind decrypts only with its own key.
                string decrypted = encryptor.Decrypt(new EncryptionKey(EncryptionKey.KeyType.TorriroFrameshop), designData);
                if (string.IsNullOrEmpty(decrypted)) {
                    throw new ReadFileException("Error decrypting file");
                }

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(decrypted);
                if (!decrypted.StartsWith("<Frameshop>")) {
                    decrypted = "<MatDesigner><Project>" + doc.DocumentElement.InnerXml + "</Project></MatDesigner>";
                }

                // The design Guid that Load returns is written into the caller's asset record.
                project.ID = Load(decrypted, pictureList, textureRegions);
            }

            return attachments;
        }

        /// <summary>
        /// Only data[0] is used and any further lines are ignored. An empty array throws
        /// ArgumentNullException, the same as a null one.
        /// </summary>
        public Guid LoadWZX(string[] data, IFVPictureList pictureList, List<IFVRegion> textureRegions) {
            if (data == null || data.Length == 0) {
                throw new ArgumentNullException("data");
            }

            string content = data[0];
            if (string.IsNullOrEmpty(content) || content.Length < 3) {
                throw new ReadFileException("File is empty");
            }

            // The first three characters are removed before decryption; a line of exactly three
            // characters leaves an empty string, which Decrypt receives.
            content = content.Substring(3, content.Length - 3);

            content = new FileEncryption().Decrypt(new EncryptionKey(EncryptionKey.KeyType.ProjectFile), content);
            if (string.IsNullOrEmpty(content)) {
                throw new ReadFileException("Error decrypting file");
            }

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(content);
            if (!content.StartsWith("<Frameshop>")) {
                content = "<MatDesigner><Project>" + doc.DocumentElement.InnerXml + "</Project></MatDesigner>";
            }

            return Load(content, pictureList, textureRegions);
        }

        /// <summary>
        /// Unzips an archive and, if design.wzx is present, loads it into this instance first,
        /// discarding its returned Guid. It then decrypts ifsave.xml with the Ticket key and runs
        /// Load again on this same instance. Nothing here clears the result of the first load
        /// before the second one.
        /// </summary>
        public Guid LoadIFX(string fileName, IFVPictureList pictureList, List<IFVRegion> textureRegions) {
            if (!File.Exists(fileName)) {
                throw new ArgumentException("file does not exist");
            }

            string workingPath = Localization.GetWizPath().ToLower() + @"\temp";

            List<string> attachments = Util.ExtractZipFile(fileName, workingPath, true);

            int designFileIdx = attachments.IndexOf(workingPath + @"\design.wzx");
            if (designFileIdx != -1) {
                LoadWZX(attachments[designFileIdx], pictureList, textureRegions);
            }

            // File.ReadAllText throws FileNotFoundException if the archive did not supply
            // ifsave.xml.
            string designData = File.ReadAllText(workingPath + @"\ifsave.xml");

            FileEncryption encryptor = new FileEncryption();
            // Drops three leading and two trailing characters. Input shorter than five characters
            // makes Substring throw ArgumentOutOfRangeException.
            designData = designData.Substring(3, designData.Length - 5);
            string decrypted = encryptor.Decrypt(new EncryptionKey(EncryptionKey.KeyType.Ticket), designData);
            if (string.IsNullOrEmpty(decrypted)) {
                throw new ReadFileException("Error decrypting file");
            }

            // The decrypted text may begin with the IFDesigner_Ticket root, which Load rewrites
            // before choosing a format.
            return Load(decrypted, pictureList, textureRegions);
        }

        /// <summary>
        /// Reads a line-based WZ2 file through WZ2SaveFormat, loads cut-art and letter-mat data,
        /// and builds each top-level element. Unlike Load, it does not call SetVGrooveAttachement.
        /// An empty design id is replaced by a new Guid, so the caller always receives a non-empty
        /// id.
        /// </summary>
        public Guid LoadWZ2(string fileName) {
            if (!File.Exists(fileName)) {
                throw new ArgumentException("file does not exist");
            }

            string[] data = File.ReadAllLines(fileName);
            if (data == null || data.Length == 0) {
                throw new ReadFileException("file does not contain any data");
            }

            WZ2SaveFormat format = new WZ2SaveFormat();
            Guid designId = format.ProjectFromWZ2(data, this);

            LoadContent(this.elements);

            foreach (MatElement e in this.elements) {
                e.BuildElement();
            }

            if (designId == Guid.Empty)
                designId = Guid.NewGuid();

            return designId;
        }

        /// <summary>
        /// Imports a cut-art file as a new opening appended to the existing elements, and returns
        /// its ContentID.
        /// </summary>
        public Guid LoadMW3(string fileName) {
            if (!File.Exists(fileName))
                throw new ArgumentException("file does not exist");

            CutArtOpening cao = new CutArtOpening();
            // The handler is attached before import and build, so any layersChanged raised during
            // those calls reaches UpdateMatLayers.
            cao.layersChanged += new EventHandler(UpdateMatLayers);
            cao.ImportCutArtFile(fileName);
            cao.BuildElement();
            this.elements.Add(cao);

            return cao.ContentID;
        }

        public Guid Load(string xml, IFVPictureList pictureList) {
            return Load(xml, pictureList, null);
        }

        /// <summary>
        /// Parses the design XML, picks a save format from the root name, lets it fill this
        /// instance, then loads external content and builds every top-level element.
        /// </summary>
        public Guid Load(string xml, IFVPictureList pictureList, List<IFVRegion> textureRegions) {
            if (string.IsNullOrEmpty(xml)) {
                throw new ArgumentException("xml");
            }

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            // Every occurrence of the ticket tags is replaced by string substitution, and the
            // result is parsed again so the root becomes MatDesigner.
            if (xml.StartsWith("<IFDesigner_Ticket>")) {
                xml = xml.Replace("<IFDesigner_Ticket>", "<MatDesigner><Project>");
                xml = xml.Replace("</IFDesigner_Ticket>", "</Project></MatDesigner>");

                doc.LoadXml(xml);
            }
            XmlElement root = doc.DocumentElement;
            if (root == null) {
                throw new XmlException("xml missing root element");
            }

            // A missing picture list is replaced by an empty one, so save formats never receive
            // null.
            if (pictureList == null) {
                pictureList = new IFVPictureList();
            }

            IProjectSaveFormat format = null;

            // Only MatDesigner and Frameshop roots are accepted; any other root name throws
            // XmlException.
            switch (root.Name) {
                case "MatDesigner":
                    format = new WZXSaveFormat();
                    break;
                case "Frameshop":
                    format = new FrameshopSaveFormat();
                    break;
            }

            if (format == null) {
                throw new XmlException("Unsupported design format: " + root.Name);
            }

            Guid designId = format.ProjectFromXML(root, this, pictureList, textureRegions);

            LoadContent(this.elements);

            foreach (MatElement e in this.elements) {
                // Each V-groove template is attached before it is built, so its geometry can
                // follow the opening it surrounds.
                if (e is TemplateOpening && (e as TemplateOpening).Style == TemplateStyle.VGroove) {
                    SetVGrooveAttachement(e as TemplateOpening);
                }

                e.BuildElement();
            }

            return designId;
        }

        /// <summary>
        /// Fills DataXML for cut-art and letter-mat openings, descending into grouped openings
        /// recursively. Other element types are left untouched.
        /// </summary>
        private void LoadContent(Elements openings) {
            foreach (MatElement element in openings) {
                if (element is CutArtOpening) {
                    CutArtOpening cutArt = element as CutArtOpening;
                    Guid contentId = cutArt.ContentID;
                    // A .wca file is re-imported from disk into a temporary opening. If the import
                    // fails, DataXML becomes empty. The continue skips the repository lookup, the
                    // package licence and the BuildElement call for that element.
                    if (Path.GetExtension(cutArt.FileName).ToLower() == ".wca") {
                        try {
                            CutArtOpening tempCutArt = new CutArtOpening();
                            tempCutArt.ImportCutArtFile(cutArt.FileName);
                            cutArt.DataXML = tempCutArt.DataXML;
                        } catch {
                            cutArt.DataXML = string.Empty;
                        }
                        continue;
                    }
                    // Other cut art is read from the asset repository by content id. DataXML is
                    // only replaced when the returned text is non-empty.
                    string path = DesignUtil.ResolveRepositoryPath(cutArt.FileName);
                    string data = AssetUtil.GetDecryptedAssetData(contentId, path);
                    if (!string.IsNullOrEmpty(data)) {
                        cutArt.DataXML = data;
                    }

                    // When no package number is stored, a GUID parsed from the file name is used
                    // to look up the licence package. Only a positive result is kept.
                    if (cutArt.PackageNum == 0) {
                        string mastCASID = Util.ParseGUID(cutArt.FileName);
                        int packageNum = mastCASID != string.Empty ? AssetUtil.GetPackageLicense(new Guid(mastCASID)) : 0;

                        if (packageNum > 0) {
                            cutArt.PackageNum = packageNum;
                        }
                    }

                    cutArt.BuildElement();
                }
                else if (element is LetterMatOpening) {
                    LetterMatOpening letterMat = element as LetterMatOpening;
                    Guid contentId = letterMat.ContentID;
                    string data = string.Empty;

                    // The installed font list is searched first, matching by content id or by font
                    // name without regard to case; the first match wins.
                    LetterMatOpening foundFont = FontManager.GetHelper().FontList.Find(delegate (LetterMatOpening f) {
                        return f.ContentID == contentId || f.FontName.ToLower() == letterMat.FontName.ToLower();
                    });
                    if (foundFont != null) {
                        data = foundFont.DataXML;
                    }
                    else {
                        if (contentId != Guid.Empty) {
                            data = AssetUtil.GetDecryptedAssetData(contentId, letterMat.FontName);
                        }
                        else {
                            // With no content id, the font is fetched from the letter-mat content
                            // source using the font name with an .lmx extension.
                            data = AssetUtil.GetDecryptedAssetData(CutContent.LetterMat.instance, Path.ChangeExtension(letterMat.FontName, ".lmx"));
                        }
                    }
                    if (!string.IsNullOrEmpty(data)) {
                        // CutAs is read before DataXML is assigned and written back afterwards, so
                        // the opening keeps the cut-as value it had before the data was applied.
                        CutAsBevel cab = letterMat.CutAs;
                        letterMat.DataXML = data;
                        letterMat.CutAs = cab;
                    }

                    letterMat.BuildElement();
                }
                else if (element is GroupedOpening) {
                    LoadContent((element as GroupedOpening).Openings);
                }
            }
        }

        /// <summary>
        /// Imports a cut-art file into a temporary opening to learn its ContentID. It then copies
        /// only the outline path into the first top-level CutArtOpening with that id and rebuilds
        /// it. The type test is exact, so subclasses and openings inside groups are not matched.
        /// Returns Guid.Empty when nothing matches.
        /// </summary>
        public Guid LoadCutArtFromFile(string fileName) {
            CutArtOpening cutArt = new CutArtOpening();
            cutArt.ImportCutArtFile(fileName);
            CutArtOpening foundOpening = (CutArtOpening)this.elements.Find(delegate (MatElement e) {
                return e.GetType() == typeof(CutArtOpening) && (e as CutArtOpening).ContentID == cutArt.ContentID;
            });
            if (foundOpening == null) {
                return Guid.Empty;
            }

            foundOpening.PathStr = cutArt.PathStr;
            foundOpening.BuildElement();

            return cutArt.ContentID;
        }

        /// <summary>
        /// Sets FileName on a temporary letter mat, then reads its ContentID and DataXML. Those
        /// values drive the match and the copy into the first top-level LetterMatOpening with the
        /// same id. Returns Guid.Empty when none is found.
        /// </summary>
        public Guid LoadLetterMatFromFile(string fileName) {
            LetterMatOpening letterMat = new LetterMatOpening();
            letterMat.FileName = fileName;
            LetterMatOpening foundOpening = (LetterMatOpening)this.elements.Find(delegate (MatElement e) {
                return e.GetType() == typeof(LetterMatOpening) && (e as LetterMatOpening).ContentID == letterMat.ContentID;
            });
            if (foundOpening == null) {
                return Guid.Empty;
            }

            foundOpening.DataXML = letterMat.DataXML;
            foundOpening.BuildElement();

            return letterMat.ContentID;
        }

        /// <summary>
        /// Multiplies outside size and all four stored borders by the factor between the record's
        /// unit and the current unit, then has elements, guides and tape measures convert
        /// themselves. With a factor of 2, a 16 by 20 outside becomes 32 by 40. unitOfMeasureID is
        /// not consulted, so a second call scales again.
        /// </summary>
        public void ConvertToCurrentUOM(MasterType recordUOM) {
            float adjustment = CoreGlobals.GetUnitOfMeasureAdjustment(CoreGlobals.CurrentUnitOfMeasure, recordUOM);
            this.outsideWidth *= adjustment;
            this.outsideHeight *= adjustment;
            borders.Left *= adjustment;
            borders.Right *= adjustment;
            borders.Top *= adjustment;
            borders.Bottom *= adjustment;
            unitOfMeasureID = CoreGlobals.CurrentUnitOfMeasure.Guid;

            foreach (MatElement element in elements) {
                element.ConvertToCurrentUOM(recordUOM);
            }

            foreach (Guide guide in guides) {
                guide.ConvertToCurrentUOM(recordUOM);
            }

            foreach (TapeMeasure tape in tapeMeasures) {
                tape.ConvertToCurrentUOM(recordUOM);
            }
        }

        #endregion File Operations

        #region Extended Properties

        public bool IsContentComplete() {
            return IsContentComplete(this.elements);
        }

        /// <summary>
        /// Returns false at the first incomplete opening. That is a template whose ornaments are
        /// not complete, an empty letter mat or TrueType opening, cut art whose path string is
        /// empty, or a group whose own openings fail this same check. An empty list counts as
        /// complete.
        /// </summary>
        public bool IsContentComplete(Elements openings) {
            foreach (MatElement element in openings) {
                TemplateOpening template = element as TemplateOpening;
                LetterMatOpening letterMat = element as LetterMatOpening;
                TTFOpening ttf = element as TTFOpening;
                CutArtOpening cutArt = element as CutArtOpening;
                GroupedOpening grouped = element as GroupedOpening;

                if (template != null && template.Ornaments != null && !template.Ornaments.IsOrnamentsComplete()) {
                    return false;
                }

                if (letterMat != null && letterMat.Empty) {
                    return false;
                }

                if (ttf != null && ttf.Empty) {
                    return false;
                }

                if (cutArt != null && cutArt.PathStr == string.Empty) {
                    return false;
                }

                // An incomplete group makes the content incomplete. The elements after it are
                // still checked.
                if (grouped != null && !IsContentComplete(grouped.Openings)) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reports cut art that is narrower or shorter than its minimum, or letter mats shorter
        /// than their minimum, by more than one unit increment. With an increment of 0.0625, a
        /// minimum width of 1 and a width of 0.95, the 0.05 shortfall is tolerated. Masker and
        /// vinyl tool types are exempt, and only top-level elements are checked.
        /// </summary>
        public bool ContainsContentBelowMinimumSize {
            get {
                float increment = CoreGlobals.CurrentUnitOfMeasureIncrement;

                foreach (MatElement element in elements) {
                    if (element is CutArtOpening) {
                        CutArtOpening cutArt = element as CutArtOpening;
                        ToolType toolType = ToolUtil.ToolTypeFromCutAsBevel(cutArt.CutAs);
                        if (toolType == ToolType.Masker || toolType == ToolType.VinylStandardDie || toolType == ToolType.VinylTorriroDie) {
                            continue;
                        }
                        if (cutArt.MinWidth - cutArt.Width > increment
                            || cutArt.MinHeight - cutArt.Height > increment
                            ) {
                            return true;
                        }
                    }
                    else if (element is LetterMatOpening) {
                        LetterMatOpening letterMat = element as LetterMatOpening;
                        ToolType toolType = ToolUtil.ToolTypeFromCutAsBevel(letterMat.CutAs);
                        if (toolType == ToolType.Masker || toolType == ToolType.VinylStandardDie || toolType == ToolType.VinylTorriroDie) {
                            continue;
                        }

                        if (letterMat.MinHeight - letterMat.Height > increment) {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// True when, for any top-level element, the X distance between the TopMost and BottomMost
        /// points of its top extents exceeds OutsideWidth, or their Y distance exceeds
        /// OutsideHeight.
        /// </summary>
        public bool ContainsOversizedOpenings {
            get {
                foreach (MatElement element in elements) {
                    if (element.TopExtents.TopMost.X - element.TopExtents.BottomMost.X > this.OutsideWidth
                        || element.TopExtents.TopMost.Y - element.TopExtents.BottomMost.Y > this.OutsideHeight
                        ) {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// True as soon as any top-level element that supplies content reports a missing licence
        /// for its ContentID.
        /// </summary>
        public bool ContainsUnlicensedContent {
            get {
                foreach (MatElement element in elements) {
                    if (element is IContentSource) {
                        if (AssetUtil.IsMissingLicense((element as IContentSource).ContentID)) {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Openings with no circuits are built on the spot, which changes them as a side effect,
        /// and are skipped if still empty. The first circuit cut with a deboss, pen, V-groove,
        /// vinyl or crease tool makes the result true.
        /// </summary>
        public bool ContainsCutFromFrontElements {
            get {
                foreach (MatElement element in elements) {
                    OpeningElement opening = element as OpeningElement;
                    if (opening == null) continue;
                    
                    if (opening.Circuits == null) {
                        opening.BuildElement();
                        if (opening.Circuits == null) continue;
                    }
                    foreach (Circuit circuit in opening.Circuits) {
                        if (ToolUtil.IsDeboss(circuit.Tool)
                            || ToolUtil.IsPen(circuit.Tool)
                            || ToolUtil.IsVGroove(circuit.Tool)
                            || ToolUtil.IsVinyl(circuit.Tool)
                            || ToolUtil.IsCrease(circuit.Tool)
                            ) {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Raises undersized cut art and letter mats to their minimums. A cut art of 2 by 3 with a
        /// minimum of 2.5 by 2 becomes 2.5 by 3. Letter mats only have their height checked. Each
        /// changed element gets its own undo step, taken before the change.
        /// </summary>
        public void SetContentToMinimumSize() {
            foreach (MatElement element in elements) {
                if (element is CutArtOpening) {
                    CutArtOpening cutArt = element as CutArtOpening;
                    if (cutArt.Width < cutArt.MinWidth
                        || cutArt.Height < cutArt.MinHeight
                        ) {
                        AddElementToUndo(element, UndoType.ElementChange);

                        cutArt.Width = Math.Max(cutArt.Width, cutArt.MinWidth);
                        cutArt.Height = Math.Max(cutArt.Height, cutArt.MinHeight);
                    }
                }
                else if (element is LetterMatOpening) {
                    LetterMatOpening letterMat = element as LetterMatOpening;
                    if (letterMat.Height < letterMat.MinHeight) {
                        AddElementToUndo(element, UndoType.ElementChange);

                        letterMat.Height = Math.Max(letterMat.Height, letterMat.MinHeight);
                    }
                }
            }
        }

        /// <summary>
        /// Pushes a clone of the element as one entry and closes the group, so every call becomes a
        /// separate undo step.
        /// </summary>
        private void AddElementToUndo(MatElement element, UndoType undoType) {
            undoStack.Push(new UndoElements(undoType) { Elements = { element.Clone() }});
            undoStack.CloseGroup();
        }

        public void CalcNewOutsideSize() {
        }

        /// <summary>
        /// Largest adjusted layer total among the top-level openings: openings needing 2 and 3
        /// layers give 3. Returns 0 when there are none.
        /// </summary>
        public int GetTotalElementLayers() {
            int layers = 0;
            foreach (MatElement element in elements) {
                if (element is OpeningElement) {
                    layers = Math.Max((element as OpeningElement).GetAdjustedLayerTotal(), layers);
                }
            }

            return layers;
        }

        /// <summary>
        /// Fits the outside around the elements plus borders. The bounding box uses top extents for
        /// the front layer and bottom extents otherwise. V-grooves sized from the outside (attach
        /// value 0) are ignored. Returns false when there are no elements, or when mat layers exist
        /// and dynamicOutsides is off.
        /// </summary>
        public bool DynamicOutsidesCheck(PositioningLayer applyBordersTo) {
            if ((!dynamicOutsides && matLayers.Count > 0) || elements.Count == 0) return false;

            PointF elementOffset = new PointF(float.MaxValue, float.MaxValue);
            PointF elementLimit = new PointF(float.MinValue, float.MinValue);

            LayerExtents extents;
            int qualifiedCount = 0;
            foreach (MatElement element in elements) {
                if (element == null || element is TemplateOpening && (element as TemplateOpening).Style == TemplateStyle.VGroove && (element as TemplateOpening).ExtendedParams[0][0] == 0) continue;

                extents = (applyBordersTo == PositioningLayer.Front ? element.TopExtents : element.BottomExtents);
                if (element.X - extents.Left < elementOffset.X) {
                    elementOffset.X = element.X - extents.Left;
                }
                if (element.Y - extents.Bottom < elementOffset.Y) {
                    elementOffset.Y = element.Y - extents.Bottom;
                }

                if (element.X + element.Width + extents.Right > elementLimit.X) {
                    elementLimit.X = element.X + element.Width + extents.Right;
                }

                if (element.Y + element.Height + extents.Top > elementLimit.Y) {
                    elementLimit.Y = element.Y + element.Height + extents.Top;
                }

                qualifiedCount++;
            }

            if (qualifiedCount == 0) return false;

            // Box from (1,1) to (11,9) with borders of 2 gives 14 by 12, and the move below shifts
            // by (+1,+1) so the box sits at (2,2) to (12,10).
            float calcWidth = (elementLimit.X - elementOffset.X + borders.Left + borders.Right);
            float calcHeight = (elementLimit.Y - elementOffset.Y + borders.Bottom + borders.Top);
            bool moveElements = false;
            // On a size change, clones of elements, guides and tape measures and the old size are
            // pushed, then closed as one undo group. This happens before anything is changed, so
            // one undo restores the whole resize.
            if (calcWidth != OutsideWidth || calcHeight != OutsideHeight) {
                BaseElement[] objectsToClone;
                if (elements.Count > 0) {
                    objectsToClone = elements.ToArray();
                    AddElementsToUndo(this.CloneElementList(objectsToClone), UndoType.ElementChange);
                }

                if (guides.Count > 0) {
                    objectsToClone = guides.ToArray();
                    AddElementsToUndo(this.CloneElementList(objectsToClone), UndoType.ElementChange);
                }

                if (tapeMeasures.Count > 0) {
                    objectsToClone = tapeMeasures.ToArray();
                    AddElementsToUndo(this.CloneElementList(objectsToClone), UndoType.ElementChange);
                }

                AddDesignChangeToUndo(UndoDesignChangeType.Size, OutsideWidth, OutsideHeight, string.Empty);
                undoStack.CloseGroup();

                OutsideWidth = calcWidth;
                OutsideHeight = calcHeight;

                // Guides and tape measures get the same shift as the elements below, so they keep
                // their place relative to the openings.
                foreach (Guide g in guides) {
                    g.Location = new PointF(g.Location.X + borders.Left - elementOffset.X, g.Location.Y + borders.Bottom - elementOffset.Y);
                }

                foreach (TapeMeasure t in tapeMeasures) {
                    t.Location1 = new PointF(t.Location1.X + borders.Left - elementOffset.X, t.Location1.Y + borders.Bottom - elementOffset.Y);
                    t.Location2 = new PointF(t.Location2.X + borders.Left - elementOffset.X, t.Location2.Y + borders.Bottom - elementOffset.Y);
                }
                moveElements = true;
            }
            else {
                // When the size already matches, elements are moved only if the box pokes into a
                // border on any side.
                if ((elementOffset.X < borders.Left) || (elementOffset.Y < borders.Bottom)
                    || (elementLimit.X > OutsideWidth - borders.Right) || (elementLimit.Y > OutsideHeight - borders.Top)) {
                    moveElements = true;
                }
            }

            // Shifts each qualifying element so the box's lower-left corner lands at
            // (borders.Left, borders.Bottom). The return value reports whether this happened.
            if (moveElements) {
                foreach (MatElement element in elements) {
                    if (element == null || element is TemplateOpening && (element as TemplateOpening).Style == TemplateStyle.VGroove && (element as TemplateOpening).ExtendedParams[0][0] == 0) continue;
                    element.X += borders.Left - elementOffset.X;
                    element.Y += borders.Bottom - elementOffset.Y;
                }
            }

            return moveElements;
        }

        /// <summary>
        /// Records the Index of each selected element; a null list records an empty selection. The
        /// entry is pushed without closing the undo group.
        /// </summary>
        public void AddSelectionToUndo(List<BaseElement> elements, int controlLayerStyle) {
            UndoSelection undo = new UndoSelection(UndoType.Selection, controlLayerStyle);
            if (elements != null) {
                foreach (BaseElement element in elements) {
                    undo.SelectedElementIDs.Add(element.Index);
                }
            }
            undoStack.Push(undo);
        }

        public void AddElementsToUndo(List<BaseElement> elements, UndoType undoType) {
            AddElementsToUndo(elements, null, null, undoType);
        }

        /// <summary>
        /// Null elements throw, even though the later null test would allow them. Indices are
        /// appended. The attachments dictionary is stored as given, and only when non-null. The
        /// group is left open for the caller to close.
        /// </summary>
        public void AddElementsToUndo(List<BaseElement> elements, List<int> indices, SortedDictionary<int, Guid> attachments, UndoType undoType) {
            if (elements  == null) {
                throw new ArgumentNullException("elements");
            }
            UndoElements undo = new UndoElements(undoType);
            if (elements != null) {
                undo.Elements.AddRange(elements);
            }
            if (indices != null) {
                undo.Indices.AddRange(indices);
            }
            if (attachments != null) {
                undo.Attachments = attachments;
            }
            undoStack.Push(undo);
        }

        public void AddDesignChangeToUndo(UndoDesignChangeType type, float value1, float value2, string value3) {
            UndoDesignChange undo = new UndoDesignChange(UndoType.DesignChange, type);
            undo.Value1 = value1;
            undo.Value2 = value2;
            undo.Value3 = value3;
            undoStack.Push(undo);
        }

        /// <summary>
        /// Clones each element in order into a new list, so undo entries do not share objects with
        /// the live design.
        /// </summary>
        private List<BaseElement> CloneElementList(BaseElement[] elements) {
            List<BaseElement> clonedElements = new List<BaseElement>();
            for (int i = 0; i < elements.Length; i++) {
                clonedElements.Add(elements[i].Clone());
            }

            return clonedElements;
        }

        /// <summary>
        /// Works out how many mat layers the openings need and adds or frees layers to match,
        /// raising LayersChanged only when the count changes. With no elements, defaultNumMatLayers
        /// is used.
        /// </summary>
        public void DoUpdateMatLayers() {
            if (this.elements == null) {
                return;
            }

            int newCount = elements.Count > 0 ? GetTotalElementLayers() : defaultNumMatLayers;
            // With a float layer, the target is one more than the openings need. If openings need
            // 3 and 3 layers exist, a fourth is added. When the openings need 6 or more, the
            // method returns without change, whatever the current count.
            if (hasFloatLayer) {
                if (matLayers.Count == newCount + 1 || newCount >= 6) {
                    return;
                }

                newCount++;
            }

            if (newCount == matLayers.Count) {
                return;
            }

            if (newCount > matLayers.Count) {
                // New layers are numbered from the current count. An index where a fillet template
                // exists becomes a FrameLayer with the default fillet width; any other index
                // becomes a MatLayer.
                for (int i = matLayers.Count; i < newCount; i++) {
                    if (FilletOpeningLayerExists(i)) {
                        this.matLayers.Add(new FrameLayer(i));
                        (this.matLayers[this.matLayers.Count - 1] as FrameLayer).FrameWidth = DefaultFilletWidth;
                    }
                    else {
                        this.matLayers.Add(new MatLayer(i));
                    }
                }

                OnLayersChanged();
            }
            else if (newCount < matLayers.Count) {
                // Layers are freed from the top down to the target count.
                for (int i = matLayers.Count - 1; i >= newCount; i--) {
                    this.matLayers.FreeLayer(i);
                }

                OnLayersChanged();
            }
        }

        /// <summary>
        /// True if any template uses the Fillet style at all, or uses the Mixed style with the
        /// fillet template id stored at this layer index.
        /// </summary>
        private bool FilletOpeningLayerExists(int layerIndex) {
            TemplateOpening to = null;
            foreach (MatElement e in this.elements) {
                to = e as TemplateOpening;
                if (to != null) {
                    if (to.Style == TemplateStyle.Fillet || to.Style == TemplateStyle.Mixed && to.ExtendedIDs[layerIndex] == WizTemplates.IDToGuid(107)) {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Sums the footage for every template that has more layers than layerIndex. Each side is
        /// widened by the reveal. With reveals summing to 0.25, an 8 by 10 template is measured as
        /// 8.5 by 10.5.
        /// </summary>
        public float GetFootageForFillet(int layerIndex) {
            float footage = 0;
            TemplateOpening to = null;
            foreach (MatElement e in this.elements) {
                to = e as TemplateOpening;
                if (to != null && layerIndex < to.Layers.Count) {
                    float revealTotal = GetRevealWidthFromLayer(to, layerIndex) * 2;
                    footage += ProductGlobals.CalcFootageNeeded(to.Width + revealTotal, to.Height + revealTotal, revealTotal, 0);
                }
            }

            return footage;
        }

        /// <summary>
        /// Adds the reveals from the second-highest layer down to layerIndex. With 4 layers and
        /// index 1, the result is Reveals[2] + Reveals[1]. It is zero when layerIndex is at or
        /// above the top layer.
        /// </summary>
        private float GetRevealWidthFromLayer(TemplateOpening template, int layerIndex) {
            float revealTotal = 0;
            for (int i = template.Layers.Count - 2; i >= layerIndex && i > -1; i--) {
                revealTotal += template.Reveals[i];
            }

            return revealTotal;
        }

        /// <summary>
        /// Moves the layer totals of openings after the mat layer count changes. With a float layer
        /// and a changed count, newCount is reduced by one first, but oldCount is not.
        /// </summary>
        public void DoUpdateElementLayers(int oldCount, int newCount) {
            if (oldCount != newCount && hasFloatLayer) {
                newCount--;
            }

            this.elements.SuspendUpdates();
            try {
                // On shrinking, openings deeper than the new count are clamped. On growing, only
                // openings that used exactly the old count follow it. For example, with old 3 and
                // new 4, openings at 3 become 4 and openings at 2 stay.
                if (newCount < oldCount) {
                    foreach (MatElement element in this.elements) {
                        if (element is OpeningElement && (element as OpeningElement).TotalLayers > newCount) {
                            (element as OpeningElement).TotalLayers = newCount;
                        }
                    }
                }
                else if (newCount > oldCount) {
                    foreach (MatElement element in this.elements) {
                        if (element is OpeningElement && (element as OpeningElement).TotalLayers == oldCount) {
                            (element as OpeningElement).TotalLayers = newCount;
                        }
                    }
                }
            }
            finally {
                // Updates are resumed in finally, so an exception during the loop does not leave
                // the element list suspended.
                this.elements.ResumeUpdates();
            }
        }

        /// <summary>
        /// Grows frameLayers with new FrameLayers numbered by position, or frees layers from the
        /// top down, to reach frameLayerTotal. LayersChanged is raised only when the count changes.
        /// </summary>
        public void SetFrameLayers(int frameLayerTotal) {
            if (this.elements == null) {
                return;
            }

            if (frameLayerTotal == this.frameLayers.Count) {
                return;
            }

            if (frameLayerTotal > this.frameLayers.Count) {
                for (int i = this.frameLayers.Count; i < frameLayerTotal; i++) {
                    this.frameLayers.Add(new FrameLayer(i));
                }

                OnLayersChanged();
            }
            else if (frameLayerTotal < this.frameLayers.Count) {
                for (int i = frameLayers.Count - 1; i >= frameLayerTotal; i--) {
                    this.frameLayers.FreeLayer(i);
                }

                OnLayersChanged();
            }
        }

        /// <summary>
        /// Rebuilds top-level elements only; grouped openings rely on their own build.
        /// </summary>
        public void BuildElements() {
            foreach (MatElement element in elements) {
                element.BuildElement();
            }
        }

        #endregion Extended Properties

        #region Extended Methods

        internal void UpdateMatLayers(object sender, EventArgs e) {
            this.DoUpdateMatLayers();
        }

        /// <summary>
        /// Sums the widths of all frame layers; a null or empty list gives 0.
        /// </summary>
        [Browsable(false)]
        public float CalcTotalFrameWidth() {
            if (this.frameLayers == null || this.frameLayers.Count == 0) {
                return 0;
            }

            float total = 0;
            foreach (FrameLayer frame in frameLayers) {
                total += frame.FrameWidth;
            }

            return total;
        }

        /// <summary>
        /// The attach value in ExtendedParams[0][0] is the opening's position in the size-sorted
        /// attachable list plus 2. Values below 2 do not name an opening. A value of 3 attaches to
        /// attachable[1]. The list includes V-groove templates themselves.
        /// </summary>
        public void SetVGrooveAttachement(TemplateOpening vgroove) {
            int attachIndex = Framework.ToInt(vgroove.ExtendedParams[0][0]);
            if (attachIndex < 2) {
                return;
            }

            Elements attachable = GetAttachableElements();
            attachable.Sort(new ElementSizeComparer());

            if (attachIndex - 2 < attachable.Count) {
                vgroove.AttachedTo = attachable[attachIndex - 2] as OpeningElement;
                return;
            }

            // When the stored value is out of range, the first attachable opening that the groove
            // contains is used and its position is written back. If none is found, the groove is
            // left unchanged.
            for (int i = 0; i < attachable.Count; i++) {
                if (vgroove.Contains(attachable[i] as OpeningElement)) {
                    vgroove.AttachedTo = attachable[i] as OpeningElement;
                    vgroove.ExtendedParams[0][0] = i + 2;
                    return;
                }
            }
        }

        /// <summary>
        /// Collects the top-level opening elements; grouped children are not included.
        /// </summary>
        public Elements GetAttachableElements() {
            Elements attachable = new Elements();

            foreach (MatElement element in this.elements) {
                if (element is OpeningElement) {
                    attachable.Add(element);
                }
            }

            return attachable;
        }

        /// <summary>
        /// Numbers the size-sorted attachable openings from 1 in their Tag, overwriting any earlier
        /// Tag. Each attached V-groove then stores tag + 1. An opening third in size order gets tag
        /// 3 and stored value 4, which SetVGrooveAttachement reads back as attachable[2].
        /// </summary>
        public void UpdateVGrooveAttachedToIndexes() {
            Elements attachable = GetAttachableElements();
            attachable.Sort(new ElementSizeComparer());

            int i = 1;
            foreach (MatElement element in attachable) {
                element.Tag = i++;
            }

            foreach (MatElement element in this.elements) {
                if (element is TemplateOpening && ((element as TemplateOpening).AttachedTo != null)) {
                    (element as TemplateOpening).ExtendedParams[0][0] = (Framework.ToInt((element as TemplateOpening).AttachedTo.Tag) + 1);
                }
            }
        }

        /// <summary>
        /// Sizes a V-groove from its attach value and the offset in ExtendedParams[0][1]. Any other
        /// value with no attached opening leaves the groove unchanged.
        /// </summary>
        public void UpdateVGrooveAttachment(TemplateOpening vgroove) {
            if (vgroove == null) {
                return;
            }

            int attached = Framework.ToInt(vgroove.ExtendedParams[0][0]);
            float offset = vgroove.ExtendedParams[0][1];

            // Value 0 insets the groove from the outside edge: a 16 by 20 outside with offset 0.5
            // gives position 0.5 and size 15 by 19.
            if (attached == 0) {
                vgroove.Rotation = 0;
                vgroove.X = offset;
                vgroove.Y = offset;
                vgroove.Width = OutsideWidth - (2 * offset);
                vgroove.Height = OutsideHeight - (2 * offset);
            }
            else if (attached == -2) {
                vgroove.Rotation = 0;
                vgroove.X = borders.Left - offset;
                vgroove.Y = borders.Bottom - offset;
                vgroove.Width = OutsideWidth - borders.Right - vgroove.X + offset;
                vgroove.Height = OutsideHeight - borders.Top - vgroove.Y + offset;
            }
            else if (vgroove.AttachedTo != null) {
                vgroove.Rotation = vgroove.AttachedTo.Rotation;
                vgroove.X = vgroove.AttachedTo.X - offset;
                vgroove.Y = vgroove.AttachedTo.Y - offset;
                vgroove.Width = vgroove.AttachedTo.Width + (2 * offset);
                vgroove.Height = vgroove.AttachedTo.Height + (2 * offset);
            }
        }

        public void AddOpening(OpeningElement opening) {
            this.AddOpening(opening, -1);
        }

        /// <summary>
        /// An index from 0 to Count inserts there, and any other value appends. LayersChanged is
        /// raised even when DoUpdateMatLayers left the count unchanged.
        /// </summary>
        public void AddOpening(OpeningElement opening, int index) {
            if (index >= 0 && index <= elements.Count) {
                this.elements.Insert(index, opening);
            }
            else {
                this.elements.Add(opening);
            }
            this.DoUpdateMatLayers();
            OnLayersChanged();
        }

        /// <summary>
        /// Replaces any existing layersChanged handler and sizes the ornaments to match the
        /// opening. Unlike AddOpening, it does not update mat layers.
        /// </summary>
        public TemplateOpening AddTemplateOpening(Guid id, float width, float height) {
            TemplateOpening opening = new TemplateOpening(id);
            opening.layersChanged = new EventHandler(UpdateMatLayers);
            opening.Width = width;
            opening.Height = height;
            if (opening.Ornaments != null) {
                opening.Ornaments.Size = new SizeF(width, height);
            }

            elements.Add(opening);

            return opening;
        }

        public TemplateOpening AddTemplateOpening(IFVRegion region, float[] reveals) {
            if (region == null) {
                throw new ArgumentNullException("region");
            }
            if (region.Parent == null) {
                throw new ArgumentException("region.Parent is null");
            }

            // The scale is floored at 0.01 so the division stays finite; a 400-pixel region at
            // scale 50 becomes 8 units wide.
            float scale = Math.Max(region.Parent.Scale, 0.01f);
            TemplateOpening opening = this.AddTemplateOpening(WizTemplates.IDToGuid(101), region.Location.Width / scale, region.Location.Height / scale);
            // The opening uses every mat layer except the float layer.
            opening.TotalLayers = (hasFloatLayer ? matLayers.Count - 1 : matLayers.Count);
            opening.Region = region;
            if (reveals != null) {
                for (int i = 0; i < reveals.Length; i++) {
                    opening.Reveals[i] = reveals[i];
                }
            }

            return opening;
        }

        public GroupedOpening AddGroupedOpening(float width, float height) {
            GroupedOpening grouped = new GroupedOpening();
            grouped.layersChanged = new EventHandler(UpdateMatLayers);
            grouped.Width = width;
            grouped.Height = height;
            elements.Add(grouped);

            return grouped;
        }

        /// <summary>
        /// Resizes the opening linked to a region from the region's pixel size. Unless that opening
        /// was edited by the user, it also centres it and the other unedited openings of the same
        /// parent inside the outside.
        /// </summary>
        public void UpdateOpeningFromRegion(IFVRegion region) {
            if (region == null) {
                return;
            }

            OpeningElement foundElement = this.OpeningByRegion(region);
            if (foundElement == null) {
                return;
            }

            region.Location = Imaging.GetAdjustedRegionLocation(region.Location);
            float scale = Math.Max(region.Parent.Scale, 0.01f);

            // Set the opening from region width and height
            foundElement.Width = region.Location.Width / scale;
            foundElement.Height = region.Location.Height / scale;

            // don't do any outsides adjustments if user modified the opening
            if (foundElement.UserModified || region.Parent == null) {
                return;
            }

            // get the openings list
            List<OpeningElement> openings = new List<OpeningElement>();
            openings.Add(foundElement);

            // look for openings to be aligned
            foreach (IFVRegion r in region.Parent.Regions) {
                if (r != region) {
                    OpeningElement openingElement = this.OpeningByRegion(r);
                    if (openingElement != null && !openingElement.UserModified) {
                        openings.Add(openingElement);
                    }
                }
            }

            float left = float.MaxValue;
            float right = float.MinValue;
            float top = float.MaxValue;
            float bottom = float.MinValue;
            foreach (OpeningElement o in openings) {
                if (o.Region.Location.X < left) left = o.Region.Location.X;
                if (o.Region.Location.Y < top) top = o.Region.Location.Y;
                if (o.Region.Location.Right > right) right = o.Region.Location.Right;
                if (o.Region.Location.Bottom > bottom) bottom = o.Region.Location.Bottom;
            }
            // Centres the group's pixel bounding box. With an outside 16 wide and regions spanning
            // 600 pixels at scale 50 (12 units), offsetX is 2. A region starting at 300 pixels
            // then lands at X 8.
            float offsetX = (outsideWidth - ((right - left) / scale)) / 2;
            float offsetY = (outsideHeight - ((bottom - top) / scale)) / 2;

            foreach (OpeningElement o in openings) {
                o.X = ((o.Region.Location.X - left) / scale) + offsetX;
                // Region Y grows downward while opening Y is measured up from the bottom, so the
                // distance from the box's bottom edge is used.
                o.Y = ((bottom - o.Region.Location.Bottom) / scale) + offsetY;
            }
        }

        /// <summary>
        /// Matches by reference among top-level openings; null is returned when nothing matches.
        /// </summary>
        public OpeningElement OpeningByRegion(IFVRegion region) {
            if (region == null) {
                return null;
            }

            foreach (OpeningElement opening in elements.OfType<OpeningElement>()) {
                if (opening != null && opening.Region != null && opening.Region == region) {
                    return opening;
                }
            }

            return null;
        }

        /// <summary>
        /// MinHeight is read after the font and text are set. With useMinHeight, a 0.5 request
        /// against a 0.75 minimum yields 0.75.
        /// </summary>
        public LetterMatOpening AddLetterMat(string text, string fontName, float width, float height, bool useMinHeight) {
            LetterMatOpening opening = new LetterMatOpening();
            opening.layersChanged = new EventHandler(UpdateMatLayers);
            opening.FontName = fontName;
            opening.Text = text;
            opening.Width = width;
            opening.Height = useMinHeight ? Math.Max(height, opening.MinHeight) : height;

            elements.Add(opening);
            this.DoUpdateMatLayers();

            return opening;
        }

        /// <summary>
        /// Like AddLetterMat, but it takes a prepared opening, sets ForceKAR and returns nothing.
        /// </summary>
        public void AddLetterMatOpening(LetterMatOpening opening, float width, float height, bool useMinHeight) {
            opening.layersChanged = new EventHandler(UpdateMatLayers);
            opening.Width = width;
            opening.Height = useMinHeight ? Math.Max(height, opening.MinHeight) : height;
            opening.ForceKAR = true;

            elements.Add(opening);
            this.DoUpdateMatLayers();
        }

        public LetterMatOpening AddLetterMatOpening(AssetRec asset, string text, float width, float height, bool useMinHeight) {
            LetterMatOpening opening = new LetterMatOpening(asset);
            opening.Text = text;
            opening.layersChanged = new EventHandler(UpdateMatLayers);
            opening.Width = width;
            opening.Height = useMinHeight ? Math.Max(height, opening.MinHeight) : height;
            opening.ForceKAR = true;

            elements.Add(opening);
            this.DoUpdateMatLayers();

            return opening;
        }

        /// <summary>
        /// setLetterSize applies the size to each letter instead of the whole opening. This method
        /// does not update mat layers.
        /// </summary>
        public TTFOpening AddTTF(string text, string fontName, float width, float height, bool setLetterSize) {
            TTFOpening opening = new TTFOpening();
            opening.layersChanged = new EventHandler(UpdateMatLayers);
            opening.FontName = fontName;
            opening.Text = text;
            if (setLetterSize) {
                opening.LetterWidth = width;
                opening.LetterHeight = height;
            }
            else {
                opening.Width = width;
                opening.Height = height;
            }

            elements.Add(opening);

            return opening;
        }

        /// <summary>
        /// When the outside is smaller than the art's base size, the outside is set to the base
        /// plus both borders. With an outside of 16, a base of 18 and borders of 2, it becomes 22.
        /// The requested width and height do not affect this.
        /// </summary>
        public void AddCutArtOpening(CutArtOpening opening, float width, float height) {
            if (this.outsideWidth < opening.BaseWidth) {
                this.outsideWidth = opening.BaseWidth + borders.Right + borders.Left;
            }
            if (this.outsideHeight < opening.BaseHeight) {
                this.outsideHeight = opening.BaseHeight + borders.Top + borders.Bottom;
            }

            opening.layersChanged = new EventHandler(UpdateMatLayers);
            opening.Width = width;
            opening.Height = height;
            opening.ForceKAR = true;
            elements.Add(opening);
            this.DoUpdateMatLayers();
        }

        /// <summary>
        /// The new frame takes the next index. No LayersChanged is raised here.
        /// </summary>
        public FrameLayer AddFrame(float width, Texture texture) {
            FrameLayer frame = new FrameLayer(frameLayers.Count);
            frame.Texture = texture;
            frame.FrameWidth = width;
            frameLayers.Add(frame);

            return frame;
        }

        /// <summary>
        /// Fillets are stored in matLayers, numbered by the current mat layer count.
        /// </summary>
        public FrameLayer AddFillet(float width, Texture texture) {
            FrameLayer fillet = new FrameLayer(matLayers.Count);
            fillet.Texture = texture;
            fillet.FrameWidth = width;
            matLayers.Add(fillet);

            return fillet;
        }

        public MatLayer AddMat(Color color, Texture texture) {
            return AddMat(color, ThemeSupport.DefaultCoreColor, texture);
        }

        public MatLayer AddMat(Color color, Color coreColor, Texture texture) {
            MatLayer mat = new MatLayer(matLayers.Count);
            mat.Texture = texture;
            mat.LayerColor = color;
            mat.CoreColor = coreColor;
            matLayers.Add(mat);

            return mat;
        }
        
        public List<string> LayerPathStrings() {
            return LayerPathStrings(true);
        }

        /// <summary>
        /// Generates one path string for each mat layer position. FrameLayer fillets are skipped by
        /// default, but the skipped positions still advance the index passed to the generator.
        /// </summary>
        public List<string> LayerPathStrings(bool removeFrameLayers) {
            List<string> layerPaths = new List<string>();

            for (int i = 0; i < matLayers.Count; i++) {
                if (removeFrameLayers && matLayers[i] is FrameLayer) continue;
                layerPaths.Add(PathStringUtil.Generate(this.elements, i, this.outsideWidth, this.outsideHeight));
            }

            return layerPaths;
        }

        public string OutsidePathString() {
            return PathStringUtil.OutsidePath(outsideWidth, outsideHeight, outsideTemplateID);
        }

        /// <summary>
        /// Adds one tool bevel per top-level opening. V-grooves use the cut-as value in
        /// ExtendedParams[0][4] converted directly; text and cut art map their CutAs through
        /// GetToolFromBevel; other openings use their bevel on the given layer.
        /// </summary>
        public BevelTypes GetToolTypes(int layerIdx) {
            BevelTypes bevels = new BevelTypes();

            foreach (MatElement e in elements) {
                if (e is OpeningElement) {
                    OpeningElement oe = e as OpeningElement;
                    if (oe is TemplateOpening && (oe as TemplateOpening).Style == TemplateStyle.VGroove) {
                        CutAsBevel cab = (CutAsBevel)(int)(oe as TemplateOpening).ExtendedParams[0][4];
                        bevels.Add(CMCTool.BevelFromCutAs(cab));
                    } else if (oe is CutArtOpening) {
                        bevels.Add(CMCBevelTool.GetToolFromBevel(CMCTool.BevelFromCutAs((oe as CutArtOpening).CutAs)));
                    } else if (oe is LetterMatOpening) {
                        bevels.Add(CMCBevelTool.GetToolFromBevel(CMCTool.BevelFromCutAs((oe as LetterMatOpening).CutAs)));
                    } else if (oe is TTFOpening) {
                        bevels.Add(CMCBevelTool.GetToolFromBevel(CMCTool.BevelFromCutAs((oe as TTFOpening).CutAs)));
                    } else {
                        bevels.Add(CMCBevelTool.GetToolFromBevel(oe.Bevels[layerIdx]));
                    }
                }
            }

            return bevels;
        }

        /// <summary>
        /// Adds the bevel each opening cuts on the given layer. Grouped or other opening kinds that
        /// are not template, cut art, letter mat or TrueType contribute nothing.
        /// </summary>
        public BevelTypes GetBevelTypes(int layerIdx) {
            BevelTypes bevels = new BevelTypes();
            foreach (MatElement e in elements) {
                if (e is OpeningElement) {
                    OpeningElement oe = e as OpeningElement;
                    if (oe is TemplateOpening) {
                        TemplateOpening to = oe as TemplateOpening;
                        if (to.Style == TemplateStyle.VGroove) {
                            CutAsBevel cab = (CutAsBevel)(int)to.ExtendedParams[0][4];
                            CMCTool tool = CMCTool.ToolFromCutAs(cab, new CMCBevelTool(BevelToolType.Normal));
                            // V-grooves cut with deboss, pen, vinyl or crease tools report the
                            // cut-as bevel itself.
                            if (ToolUtil.IsDeboss(tool) || ToolUtil.IsPen(tool) || ToolUtil.IsVinyl(tool) || ToolUtil.IsCrease(tool)) {
                                bevels.Add(CMCTool.BevelFromCutAs(cab));
                            } else {
                                // With ExtendedParams[0][2] above zero, vertical bevels also
                                // report a picture bevel alongside; otherwise they are reported as
                                // V-groove bevels.
                                if (to.ExtendedParams[0][2] > 0) {
                                    switch (to.Bevels[layerIdx]) {
                                        case BevelType.Vertical:
                                            bevels.Add(BevelType.Vertical);
                                            bevels.Add(BevelType.NonReversePicture);
                                            break;
                                        case BevelType.VerticalReverseShadow:
                                            bevels.Add(BevelType.VerticalReverseShadow);
                                            bevels.Add(BevelType.RevNonReversePicture);
                                            break;
                                        default:
                                            bevels.Add(oe.Bevels[layerIdx]);
                                            break;
                                    }
                                } else {
                                    switch(to.Bevels[layerIdx]) {
                                        case BevelType.Vertical:
                                            bevels.Add(BevelType.VGroove);
                                            break;
                                        case BevelType.VerticalReverseShadow:
                                            bevels.Add(BevelType.RevVGroove);
                                            break;
                                        default:
                                            bevels.Add(oe.Bevels[layerIdx]);
                                            break;
                                    }
                                }
                            }
                        }
                        else {
                            bevels.Add(oe.Bevels[layerIdx]);
                        }
                    }
                    else if (oe is CutArtOpening) {
                        bevels.Add(CMCTool.BevelFromCutAs((oe as CutArtOpening).CutAs));
                    }
                    else if (oe is LetterMatOpening) {
                        bevels.Add(CMCTool.BevelFromCutAs((oe as LetterMatOpening).CutAs));
                    }
                    else if (oe is TTFOpening) {
                        bevels.Add(CMCTool.BevelFromCutAs((oe as TTFOpening).CutAs));
                    }
                }
            }

            return bevels;
        }

        /// <summary>
        /// Collects distinct circuit entity types on one layer from openings cut with the given
        /// tool. Letter mats and other non-cut-art openings take their tool from the layer bevel.
        /// </summary>
        private List<CircuitEntityType> GetEntityTypes(BevelType bevel, int layerIdx) {
            List<CircuitEntityType> types = new List<CircuitEntityType>();
            foreach (MatElement e in elements) {
                OpeningElement oe = e as OpeningElement;
                if (oe != null) {
                    BevelType tool;
                    CutArtOpening cao = oe as CutArtOpening;
                    if (cao != null) {
                        tool = CMCBevelTool.GetToolFromCutAs(cao.CutAs);
                    } else {
                        tool = CMCBevelTool.GetToolFromBevel(oe.Bevels[layerIdx]);
                    }

                    // A requested deboss, pen, vinyl or crease tool admits every opening
                    // regardless of its own tool.
                    if (tool != bevel) {
                        CMCTool cmcTool = CMCTool.ToolFromBevelType(bevel);
                        if (!ToolUtil.IsDeboss(cmcTool) && !ToolUtil.IsPen(cmcTool) && !ToolUtil.IsVinyl(cmcTool) && !ToolUtil.IsCrease(cmcTool)) {
                            continue;
                        }
                    }
                    foreach (Circuit c in oe.Circuits) {
                        if (c.Layer == layerIdx) {
                            foreach (CircuitEntity entity in c.Entities) {
                                if (!types.Contains(entity.EntityType)) {
                                    types.Add(entity.EntityType);
                                }
                            }
                        }
                    }
                }
            }

            return types;
        }

        /// <summary>
        /// Matches on LayerIndex rather than list position, and returns null when no layer matches.
        /// </summary>
        public ProjectLayer GetMatLayer(int layerIdx) {
            for (int i = 0; i < this.matLayers.Count; i++) {
                if (this.matLayers[i].LayerIndex == layerIdx) {
                    return this.matLayers[i];
                }
            }

            return null;
        }

        /// <summary>
        /// True when any of the listed entity types occurs on the layer under any tool used there.
        /// </summary>
        public bool ContainsEntities(int layerIdx, CircuitEntityType[] types) {
            foreach (BevelType bevel in GetToolTypes(layerIdx).List) {
                List<CircuitEntityType> entityTypes = this.GetEntityTypes(bevel, layerIdx);
                foreach (CircuitEntityType entityType in types) {
                    if (entityTypes.Contains(entityType)) {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Openings with no cut-as value keep the Vertical default and never match. Only the three
        /// deboss bevels are collected.
        /// </summary>
        public BevelTypes GetDebossTypes() {
            BevelTypes bevels = new BevelTypes();

            foreach (MatElement e in this.elements) {
                if (e is OpeningElement) {
                    OpeningElement oe = e as OpeningElement;
                    BevelType type = BevelType.Vertical;
                    if (oe is TemplateOpening && (oe as TemplateOpening).Style == TemplateStyle.VGroove) {
                        type = CMCTool.BevelFromCutAs((CutAsBevel)(int)(oe as TemplateOpening).ExtendedParams[0][4]);
                    } else if (oe is LetterMatOpening) {
                        type = CMCTool.BevelFromCutAs((oe as LetterMatOpening).CutAs);
                    } else if (oe is TTFOpening) {
                        type = CMCTool.BevelFromCutAs((oe as TTFOpening).CutAs);
                    } else if (oe is CutArtOpening) {
                        type = CMCTool.BevelFromCutAs((oe as CutArtOpening).CutAs);
                    }
                    switch (type) {
                        case BevelType.DebossText:
                        case BevelType.DebossArtGraphics:
                        case BevelType.DebossReverse:
                            bevels.Add(type);
                            break;
                    }
                }
            }

            return bevels;
        }

        /// <summary>
        /// Uses the same cut-as resolution as GetDebossTypes, but collects only the two vinyl die
        /// bevels.
        /// </summary>
        public BevelTypes GetVinylTypes() {
            BevelTypes bevels = new BevelTypes();

            foreach (MatElement e in this.elements) {
                if (e is OpeningElement) {
                    OpeningElement oe = e as OpeningElement;
                    BevelType type = BevelType.Vertical;
                    if (oe is TemplateOpening && (oe as TemplateOpening).Style == TemplateStyle.VGroove) {
                        type = CMCTool.BevelFromCutAs((CutAsBevel)(int)(oe as TemplateOpening).ExtendedParams[0][4]);
                    } else if (oe is LetterMatOpening) {
                        type = CMCTool.BevelFromCutAs((oe as LetterMatOpening).CutAs);
                    } else if (oe is TTFOpening) {
                        type = CMCTool.BevelFromCutAs((oe as TTFOpening).CutAs);
                    } else if (oe is CutArtOpening) {
                        type = CMCTool.BevelFromCutAs((oe as CutArtOpening).CutAs);
                    }
                    switch (type) {
                        case BevelType.VinylTorriroDie:
                        case BevelType.VinylStandardDie:
                            bevels.Add(type);
                            break;
                    }
                }
            }

            return bevels;
        }

        /// <summary>
        /// Collects one pen number per element that has one, leaving out the -1 of elements without
        /// a pen.
        /// </summary>
        public PenNumbers GetPenNumbers() {
            PenNumbers pens = new PenNumbers();

            foreach (MatElement e in this.elements) {
                int penNumber = this.GetElementPenNumber(e);
                if (penNumber != -1) {
                    pens.Add(penNumber);
                }
            }

            return pens;
        }

        /// <summary>
        /// V-grooves read the pen from ExtendedParams[0][5]; letter mats, TrueType and cut art use
        /// their PenNumber. Anything else returns -1.
        /// </summary>
        public int GetElementPenNumber(MatElement element) {
            int penNumber = -1;
            if (element is OpeningElement) {
                OpeningElement oe = element as OpeningElement;
                if (oe is TemplateOpening && (oe as TemplateOpening).Style == TemplateStyle.VGroove) {
                    penNumber = Framework.ToInt((oe as TemplateOpening).ExtendedParams[0][5]);
                }
                if (oe is LetterMatOpening) {
                    penNumber = (oe as LetterMatOpening).PenNumber;
                } else if (oe is TTFOpening) {
                    penNumber = (oe as TTFOpening).PenNumber;
                } else if (oe is CutArtOpening) {
                    penNumber = (oe as CutArtOpening).PenNumber;
                }
            }

            return penNumber;
        }

        /// <summary>
        /// Counts corners as circuit entities, excluding a leading Start, so a Start plus four
        /// edges counts 4. V-grooves count twice. With cutOutside, each mat layer adds 4, so 3
        /// layers add 12.
        /// </summary>
        public int GetCornerCount() {
            OpeningElement oe;
            int count = 0;
            int totalCount = 0;

            foreach (MatElement e in this.elements) {
                if (e is OpeningElement) {
                    oe = e as OpeningElement;
                    if (oe != null && oe.Circuits != null) {
                        foreach (Circuit c in oe.Circuits) {
                            count = (c.Entities[0] is Start) ? c.Entities.Count - 1 : c.Entities.Count; // Don't count the starts as corners
                            totalCount += count;
                            if (oe is TemplateOpening && (oe as TemplateOpening).Style == TemplateStyle.VGroove) {
                                totalCount += count;
                            }
                        }
                    }
                }
            }

            if (cutOutside) {
                totalCount += (4 * matLayers.Count);
            }

            return totalCount;
        }

        /// <summary>
        /// Duplicates are not rejected; callers use GuideExists to check first.
        /// </summary>
        public Guide AddGuide(GuideDirection direction, PointF location) {
            Guide guide = new Guide(direction, location);
            this.guides.Add(guide);

            return guide;
        }

        public TapeMeasure AddTapeMeasure(PointF location1, PointF location2) {
            TapeMeasure tape = new TapeMeasure(location1, location2);
            this.tapeMeasures.Add(tape);

            return tape;
        }
        #endregion Extended Methods

        #region Computed properties/methods

        /// <summary>
        /// Any undo entry counts, including selection-only entries.
        /// </summary>
        public bool NeedSave {
            get {
                return this.undoStack.Count > 0;
            }
        }

        /// <summary>
        /// Layers, elements, borders, guides and tape measures are cloned. Named selections,
        /// snapshots, undo history and dynamicOutsides start fresh in the copy. Borders come from
        /// the field, so they are carried over even when there are no mat layers.
        /// </summary>
        public DesignProject Clone() {
            DesignProject project = new DesignProject();
            project.matLayers = this.matLayers.Clone();
            project.frameLayers = this.frameLayers.Clone();
            project.elements = this.elements.Clone();
            // Cloned V-grooves with no attachment are pointed back at openings in the cloned list.
            project.ReattachVGrooves();

            project.borders = this.borders.Clone() as BordersElement;

            foreach (Guide g in this.guides) {
                project.guides.Add(g.Clone() as Guide);
            }

            foreach (TapeMeasure t in this.tapeMeasures) {
                project.tapeMeasures.Add(t.Clone() as TapeMeasure);
            }
            
            project.OutsideWidth = this.OutsideWidth;
            project.OutsideHeight = this.OutsideHeight;

            project.SelectionState = this.SelectionState;

            project.UnitOfMeasureID = this.UnitOfMeasureID;
            project.OutsideTemplateID = this.OutsideTemplateID;
            project.CutOutside = this.CutOutside;
            project.notes = this.notes;

            project.HasFloatLayer = this.HasFloatLayer;
            project.DefaultNumMatLayers = this.DefaultNumMatLayers;

            project.DefaultFilletWidth = this.DefaultFilletWidth;

            return project;
        }

        /// <summary>
        /// For V-grooves without an attachment, the stored attach value minus 2 is used as a
        /// position in this.elements in list order. Values below 2 or past the end are skipped.
        /// </summary>
        public void ReattachVGrooves() {
            foreach (MatElement element in this.elements) {
                TemplateOpening template = element as TemplateOpening;
                if (template == null) {
                    continue;
                }

                if (template.Style == TemplateStyle.VGroove && template.AttachedTo == null) {
                    if (template.ExtendedParams[0] == null) continue;

                    if (template.ExtendedParams[0][0] - 2 < 0) continue;
                    if (template.ExtendedParams[0][0] - 2 >= this.elements.Count) continue;

                    template.AttachedTo = this.elements[(int)template.ExtendedParams[0][0] - 2] as OpeningElement;
                }
            }
        }

        /// <summary>
        /// Only art regions are handled. The loop runs backwards so RemoveAt does not skip the
        /// element that follows a removed one. Matching openings are removed or just detached from
        /// the region, and mat layers are not updated.
        /// </summary>
        public void RemoveRegion(IFVRegion region, bool removeOpening) {
            if (region.RegionType != IFVRegionType.Art && region.RegionType != IFVRegionType.ArtFull) {
                return;
            }

            for (int i = elements.Count - 1; i >= 0; i--) {
                OpeningElement opening = elements[i] as OpeningElement;
                if (opening != null && opening.Region != null && opening.Region.ID == region.ID) {
                    if (removeOpening) {
                        elements.RemoveAt(i);
                    }
                    else {
                        opening.Region = null;
                    }
                }
            }
        }

        /// <summary>
        /// Puts the new region object on every opening linked to a region with the same ID.
        /// </summary>
        public void ReplaceRegion(IFVRegion region) {
            for (int i = elements.Count - 1; i >= 0; i--) {
                OpeningElement opening = elements[i] as OpeningElement;
                if (opening != null && opening.Region != null && opening.Region.ID == region.ID) {
                    opening.Region = region;
                }
            }
        }

        /// <summary>
        /// Uses exact float equality on both coordinates and the direction.
        /// </summary>
        public bool GuideExists(GuideDirection direction, PointF location) {
            foreach (Guide guide in guides) {
                if (direction == guide.Direction && location.X == guide.Location.X && location.Y == guide.Location.Y) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Copies reveals from the template's top layer index upward. With TotalLayers 3 and five
        /// reveals, indices 2, 3 and 4 are set. A template with no layers starts at 0.
        /// </summary>
        public void SetTemplateDefaultReveals(float[] reveals) {
            foreach (MatElement element in this.elements) {
                TemplateOpening template = element as TemplateOpening;
                if (template == null) continue;

                for (int i = template.TotalLayers > 0 ? template.TotalLayers - 1 : 0; i < reveals.Length; i++) {
                    template.Reveals[i] = reveals[i];
                }
            }
        }

        /// <summary>
        /// Empties the circuit list of every Reserved-style template; other templates keep their
        /// circuits.
        /// </summary>
        public void RemoveReservedCircuits() {
            foreach (MatElement element in this.elements) {
                TemplateOpening template = element as TemplateOpening;
                if (template != null && template.Style == TemplateStyle.Reserved) {
                    template.Circuits.Clear();
                }
            }
        }

        #endregion Computed properties/methods
    }

    #endregion Project
}
