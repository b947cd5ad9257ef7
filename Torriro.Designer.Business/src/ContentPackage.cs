/*
 * Loads one content package file into typed, in-memory lists: projects, templates, boxes, fonts,
 * ornaments, cut art grouped by category, loose files, documents and images. It can also rebuild
 * the package's file manifest from the archive itself. Load clears the lists, has the owned
 * Package read the file, then turns its folders, properties, store categories and keyed files into
 * ContentPackageObject entries. In full mode each asset is decrypted and built at once. In Details
 * mode only the id, name and package file path are kept, so the Get*Item methods extract and
 * decrypt an asset on first request and cache it in the entry's Data. LoadDesignContent fills
 * empty cut-art and letter-mat openings of a project from those caches. RebuildPackageManifest
 * regenerates the Package's Files and Folders from the archive contents and then calls Load
 * without re-reading the file.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Collections.Generic;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Plugins.Boxes;
using Torriro.Plugins.Templates;
using Torriro.Common.Business;

namespace Torriro.Designer.Business
{
  /// <summary>
  /// Owns a single Package instance, created in the constructor and never replaced, so every Load
  /// and rebuild works on the same object that the Package property returns.
  /// </summary>
  public class ContentPackage : IDisposable
  {
    /// <summary>
    /// Keys of package properties. Load matches each property key against these with exact,
    /// case-sensitive switch cases, and ignores any key it does not list.
    /// </summary>
    public const string Property_LicenseID = "PROP_LicenseID";
    public const string Property_ContentLayout = "PROP_ContentLayout";
    public const string Property_LocaleCode = "PROP_LocaleCode";
    public const string Property_ShortDescription = "PROP_ShortDescription";
    public const string Property_LongDescription = "PROP_LongDescription";
    public const string Property_ToolTypes = "PROP_ToolTypes";
    public const string Property_Tags = "PROP_Tags";
    public const string Property_PartNumber = "PROP_PartNumber";
    public const string Property_Price = "PROP_Price";
    public const string Property_SVNLink = "PROP_SVNLink";
    public const string Property_FrameshopVersion = "PROP_FrameshopVersion";
    public const string Property_OverridePkgID = "PROP_OverridePkgID";
    public const string Property_PublishToStore = "PROP_PublishToStore";

    //Item tag/key consts
    public const string ItemTag_Folder = "FOLDER_";
    public const string ItemTag_Project = "PROJECT_";
    public const string ItemTag_Template = "TEMPLATE_";
    public const string ItemTag_Box = "BOX_";
    public const string ItemTag_Category = "CATEGORY_";
    public const string ItemTag_CutArt = "CUTART_";
    public const string ItemTag_Font = "FONT_";
    public const string ItemTag_Ornament = "ORNAMENT_";
    public const string ItemTag_File = "FILE_";
    public const string ItemTag_SQL = "SQL_";
    public const string ItemTag_Document = "DOCUMENT_";
    public const string ItemTag_StoreCategory = "STORE_CATEGORY_";
    public const string ItemTag_PackageImage = "PACKAGE_IMAGE_";
    public const string ItemTag_ContentImage = "CONTENT_IMAGE_";

    /// <summary>
    /// Extensions that AddFileExtension puts in place of an item's own extension. Load compares
    /// template extensions against FileExt_PluginTemplate and FileExt_OrnamentsTemplate with
    /// case-sensitive equality.
    /// </summary>
    public const string FileExt_Project = ".WZX";
    public const string FileExt_PluginTemplate = ".WPT";
    public const string FileExt_OrnamentsTemplate = ".WPO";
    public const string FileExt_Ornament = ".ORN";
    public const string FileExt_Box = ".WPB";
    public const string FileExt_CutArt = ".WCX";
    public const string FileExt_Font = ".LMX";
    public const string FileExt_Image = ".JPG";


    string name, shortDescription, longDescription;
    Guid id;
    string localeCode;
    int licenseId;
    string version, tags;
    /// <summary>
    /// Both lists start as null. toolTypes is created or refilled only by ParseToolTypesCSV during
    /// Load, and cutTypes is only set through its property.
    /// </summary>
    List<string> cutTypes, toolTypes;
    /// <summary>
    /// Holds raw byte arrays from PACKAGE_IMAGE_ entries; GetImageItem builds an Image from them on
    /// each request.
    /// </summary>
    List<ContentPackageObject> packageImages;
    DateTime? savedDate, publishedDate;
    string svnLink, partNumber;
    float price;
    bool overridePackageID, publishToStore;
    string frameshopVersion;
    /// <summary>
    /// Filled by Load from the package file; RebuildPackageManifest rewrites its Files and Folders
    /// in place.
    /// </summary>
    Package package;

    /// <summary>
    /// Each entry's Data holds the decoded asset once it is loaded. In Details mode Data stays null
    /// until a Get*Item call fills it from the entry's SourcePath.
    /// </summary>
    List<ContentPackageObject> projects;
    List<ContentPackageObject> templates;
    List<ContentPackageObject> boxes;
    /// <summary>
    /// Cut art is not kept in a flat list; each category built from a CATEGORY_ folder owns its own
    /// Content list of cut-art entries.
    /// </summary>
    List<ContentPackageCategory> categories;
    List<ContentPackageObject> fonts;
    List<ContentPackageObject> ornaments;
    List<ContentPackageObject> files;
    /// <summary>
    /// Dispose casts each non-null Data in this list to System.Drawing.Image, so only images are
    /// expected here.
    /// </summary>
    List<ContentPackageObject> images;
    /// <summary>
    /// Store categories read from package.Categories, with one entry per category ID.
    /// </summary>
    List<StoreCategory> storeCategories;


    #region Constructor and Destructor

    /// <summary>
    /// Every asset list starts empty and both flags start false, while cutTypes and toolTypes
    /// remain null until Load or a setter fills them.
    /// </summary>
    public ContentPackage()
    {
      projects = new List<ContentPackageObject>();
      templates = new List<ContentPackageObject>();
      boxes = new List<ContentPackageObject>();
      categories = new List<ContentPackageCategory>();
      fonts = new List<ContentPackageObject>();
      ornaments = new List<ContentPackageObject>();
      files = new List<ContentPackageObject>();
      images = new List<ContentPackageObject>();
      packageImages = new List<ContentPackageObject>();
      storeCategories = new List<StoreCategory>();

      overridePackageID = false;
      publishToStore = false;

      package = new Package();
      package.PackageType = Torriro.Common.Core.Types.PackageType.Content.guid;
    }

    #endregion

    /// <summary>
    /// Releases only the Image objects held in Images. Package images are byte arrays, and assets
    /// in the other lists are not disposed here.
    /// </summary>
    public void Dispose()
    {
      foreach (ContentPackageObject img in images)
      {
        if (img.Data != null)
        {
          (img.Data as System.Drawing.Image).Dispose();
        }
      }
    }

    #region Properties

    public string Name
    {
      get { return name; }
      set { name = value; }
    }

    public string ShortDescription
    {
      get { return shortDescription; }
      set { shortDescription = value; }
    }

    public string LongDescription
    {
      get { return longDescription; }
      set { longDescription = value; }
    }

    public Guid ID
    {
      get { return id; }
      set { id = value; }
    }

    public string LocaleCode
    {
      get { return localeCode; }
      set { localeCode = value; }
    }

    public int LicenseId
    {
      get { return licenseId; }
      set { licenseId = value; }
    }

    public string Version
    {
      get { return version; }
      set { version = value; }
    }

    public string Tags
    {
      get { return tags; }
      set { tags = value; }
    }

    public List<string> CutTypes
    {
      get { return cutTypes; }
      set { cutTypes = value; }
    }

    public List<string> ToolTypes
    {
      get { return toolTypes; }
      set { toolTypes = value; }
    }

    public List<ContentPackageObject> PackageImages
    {
      get { return packageImages; }
      set { packageImages = value; }
    }

    public DateTime? SavedDate
    {
      get { return savedDate; }
      set { savedDate = value; }
    }

    public DateTime? PublishedDate
    {
      get { return publishedDate; }
      set { publishedDate = value; }
    }

    public string SVNLink
    {
      get { return svnLink; }
      set { svnLink = value; }
    }

    public string PartNumber
    {
      get { return partNumber; }
      set { partNumber = value; }
    }

    public float Price
    {
      get { return price; }
      set { price = value; }
    }

    public bool OverridePackageID
    {
      get { return overridePackageID; }
      set { overridePackageID = value; }
    }

    public bool PublishToStore
    {
      get { return publishToStore; }
      set { publishToStore = value; }
    }

    public string FrameshopVersion
    {
      get { return frameshopVersion; }
      set { frameshopVersion = value; }
    }

    /// <summary>
    /// Read-only: callers can change the Package's contents but cannot swap the instance.
    /// </summary>
    public Package Package
    {
      get { return package; }
    }

    #endregion

    #region Objects

    public List<ContentPackageObject> Projects
    {
      get { return projects; }
    }
    public List<ContentPackageObject> Templates
    {
      get { return templates; }
    }
    public List<ContentPackageObject> Boxes
    {
      get { return boxes; }
    }
    public List<ContentPackageCategory> Categories
    {
      get { return categories; }
    }
    public List<ContentPackageObject> Fonts
    {
      get { return fonts; }
    }
    public List<ContentPackageObject> Ornaments
    {
      get { return ornaments; }
    }
    public List<ContentPackageObject> Files
    {
      get { return files; }
    }
    public List<ContentPackageObject> Images
    {
      get { return images; }
    }
    public List<StoreCategory> StoreCategories
    {
      get { return storeCategories; }
    }

    /// <summary>
    /// Document entries sit in files with DOCUMENT_ put in front of their name (see Load). The
    /// first such entry is returned without the prefix, so "DOCUMENT_Guide.pdf" gives "Guide.pdf".
    /// An empty string means there is no document.
    /// </summary>
    public string GetDocumentName()
    {
      ContentPackageObject fileObj = files.Find(f => f.Name.StartsWith(ItemTag_Document));
      if (fileObj == null)
        return string.Empty;

      return fileObj.Name.Substring(ItemTag_Document.Length);

    }


    /// <summary>
    /// Reads the document bytes again from the package file under the wiz path's Packages folder,
    /// named after package.Name, instead of using the bytes kept in the entry. Returns null when no
    /// document entry exists.
    /// </summary>
    public byte[] GetDocumentFile()
    {
      ContentPackageObject fileObj = files.Find(f => f.Name.StartsWith(ItemTag_Document));
      if (fileObj != null)
      {
        return Torriro.Common.Core.Package.ExtractFileContents(Localization.GetWizPath() + @"\Packages\" + package.Name + ".wizpkg", fileObj.Name.Substring(ItemTag_Document.Length));
      }

      return null;
    }
    /// <summary>
    /// Deletes the database record by id first. When that fails, the package file is left alone and
    /// false is returned. When the record is removed but the file named after the name field is
    /// missing, the result is still false.
    /// </summary>
    public bool Remove()
    {
      bool result = CommonGlobals.DB.GetCollection<PackagePoco>("Package").Delete(id);

      if (!result)
        return false;

      string fileName = Localization.GetWizPath() + "\\Packages\\" + name + ".wizpkg";
      if (File.Exists(fileName))
      {
        File.Delete(fileName);
      }
      else
        result = false;

      return result;
    }


    #endregion

    #region Methods

    /// <summary>
    /// Resets the identity, descriptions, version (to "1"), tags and all asset lists. Price, part
    /// number, SVNLink, the two flags, the tool and cut types, the dates and the Package are left
    /// unchanged. A later Load therefore keeps old values for any of these properties that the new
    /// package lacks.
    /// </summary>
    public void Clear()
    {
      name = string.Empty;
      id = Guid.Empty;
      shortDescription = string.Empty;
      longDescription = string.Empty;
      localeCode = string.Empty;
      licenseId = 0;
      version = "1";
      tags = string.Empty;
      projects.Clear();
      categories.Clear();
      fonts.Clear();
      templates.Clear();
      ornaments.Clear();
      boxes.Clear();
      files.Clear();
      images.Clear();
      packageImages.Clear();
      storeCategories.Clear();
    }

    /// <summary>
    /// Load saved design content with NO xml data.
    /// </summary>
    private bool LoadDesignContent(Elements elements)
    {
      GroupedOpening groupedOpening;
      CutArtOpening cutArtOpening;
      LetterMatOpening fontOpening;

      // Starts true, so a list with no empty openings, or no elements at all, reports success.
      bool found = true;
      foreach (MatElement o in elements)
      {
        groupedOpening = o as GroupedOpening;
        cutArtOpening = o as CutArtOpening;
        fontOpening = o as LetterMatOpening;
        if (groupedOpening != null)
          LoadDesignContent(groupedOpening.Openings);
        else if ((cutArtOpening != null) && cutArtOpening.IsEmpty)
        { //Check for empty opening being the structure version
          // Name lookup comes first. GetCutArtItem(string) returns null for an empty file name, so
          // the ContentID lookup is the fallback.
          CutArtOpening op = GetCutArtItem(cutArtOpening.FileName);
          if (op == null)
            op = GetCutArtItem(cutArtOpening.ContentID);

          if (op != null)
          {
            // Copying the asset XML and id into the design's own opening makes the opening carry
            // the full content instead of just its name.
            cutArtOpening.DataXML = op.DataXML;
            cutArtOpening.ContentID = op.ContentID;
          }
          else
            found = false; //Couldn't find the asset
        }
        else if ((fontOpening != null) && fontOpening.IsEmpty)
        {
          LetterMatOpening lettermat = GetLetterMatItem(fontOpening.FontName);
          if (lettermat == null)
            lettermat = GetLetterMatItem(fontOpening.ContentID);

          if (lettermat != null)
          {
            fontOpening.DataXML = lettermat.DataXML;
            fontOpening.ContentID = lettermat.ContentID;
          }
          else
            found = false; //Couldn't find the asset
        }
      }

      return found;
    }

    /// <summary>
    /// Matches the name case-insensitively. On first access it extracts "Projects/" plus the
    /// caller's name from the entry's SourcePath, decrypts it with the normal key, and rewraps it
    /// as project XML. It then fills the design's empty openings from the caches and stores the
    /// result in item.Data. Later calls return the same TProjectRec.
    /// </summary>
    public TProjectRec GetProjectItem(string name)
    {
      ContentPackageObject item = projects.Find(delegate (ContentPackageObject o) { return string.Compare(o.Name, name, true) == 0; });
      if ((item != null) && (item.Data == null))
      {

        TProjectRec proj = new TProjectRec();
        string encryptedData;
        byte[] bytes = Package.ExtractFileContents(item.SourcePath, "Projects/" + name);
        // A missing or empty archive entry yields null and leaves the item unloaded, so the next
        // call tries again.
        if ((bytes == null) || (bytes.Length == 0))
          return null;

        string xml = Encoding.ASCII.GetString(bytes);
        // Only the first three characters are dropped here; nothing is cut from the end, unlike
        // GetContentSourceData.
        xml = xml.Substring(3, xml.Length - 3); //Remove key header
        FileEncryption sc = new FileEncryption();

        encryptedData = sc.Decrypt(new EncryptionKey(EncryptionKey.KeyType.NormalKey), xml);
        XmlDocument d = new XmlDocument();
        d.LoadXml(encryptedData);
        // Only the children of the decrypted root are kept. For example, "<X><A/></X>" becomes
        // "<MatDesigner><Project><A/></Project></MatDesigner>", and the root element's own name is
        // discarded.
        encryptedData = "<MatDesigner><Project>" + d.DocumentElement.InnerXml + "</Project></MatDesigner>";
        proj.ProjectXML = encryptedData;

        //By default we only save the design content names so we don't need to load and decrypt everything at once
        LoadDesignContent(proj.Design.Elements);

        item.Data = proj;
      }


      if ((item == null) || (item.Data == null))
        return null;

      return item.Data as TProjectRec;
    }

    /// <summary>
    /// Gets a cached copy of CutArtOpening asset. It will load it if it hasn't been loaded before. This means CutArtOpening.XML will be filled in.
    /// </summary>
    public CutArtOpening GetCutArtItem(string path)
    {
      // An empty path returns null before any lookup.
      if (path.Length == 0)
        return null;

      string[] tokens = path.Split("\\/".ToCharArray());
      string cutartName = tokens[tokens.Length - 1];
      // A bare name with no separator gives an empty category. That usually matches no category,
      // so the search over all categories below runs.
      string categoryName = tokens.Length > 1 ? tokens[tokens.Length - 2] : string.Empty;
      if (Path.GetExtension(cutartName) == string.Empty)
        cutartName += ".wcx";

      ContentPackageCategory cat = categories.Find(delegate (ContentPackageCategory c) { return string.Compare(c.Name, categoryName, true) == 0; });
      ContentPackageObject item = null;
      if (cat == null)
      {  //Category new found, try searching everywhere.
        // The first category whose content holds the name is taken, and its name replaces
        // categoryName so the archive path points at the folder where the item was actually found.
        foreach (ContentPackageCategory cp in categories)
        {
          item = cp.Content.Find(delegate (ContentPackageObject o) { return string.Compare(o.Name, cutartName, true) == 0; });
          if (item != null)
          {
            categoryName = cp.Name;
            break;
          }
        }
      }
      else
        item = cat.Content.Find(delegate (ContentPackageObject o) { return string.Compare(o.Name, cutartName, true) == 0; });

      if ((item != null) && (item.Data == null))
      {
        CutArtOpening opening = new CutArtOpening();
        opening.FileName = item.Name;
        // Cut art is decrypted with the project key and wrapped in a Content element by
        // GetContentSourceData.
        opening.DataXML = GetContentSourceData(item.SourcePath, "CutArt/" + categoryName + "/" + cutartName, EncryptionKey.KeyType.ProjectKey, true);
        // If ContentID is still empty after DataXML is set, the entry's Id is used. Cut-art
        // entries always get a Guid Id in Load, so Value is set for them.
        if (opening.ContentID == Guid.Empty)
          opening.ContentID = item.Id.Value;
        item.Data = opening;
      }

      if ((item == null) || (item.Data == null))
        return null;

      return item.Data as CutArtOpening;
    }

    /// <summary>
    /// Only entries that already hold a CutArtOpening with this ContentID can match. Cut art never
    /// loaded by name or by a full Load is not found here. Categories are searched in list order
    /// and the first match wins.
    /// </summary>
    public CutArtOpening GetCutArtItem(Guid id)
    {
      ContentPackageObject item = null;
      foreach (ContentPackageCategory cp in categories)
      {
        item = cp.Content.Find(delegate (ContentPackageObject o) { return (o.Data != null) && ((o.Data as CutArtOpening).ContentID == id); });
        if (item != null)
        {
          if (item.Data != null)
            return item.Data as CutArtOpening;

          //If asset not in cache, we load asset.
          CutArtOpening opening = new CutArtOpening();
          opening.FileName = item.Name;
          opening.DataXML = GetContentSourceData(item.SourcePath, "CutArt/" + cp.Name + "/" + item.Name, EncryptionKey.KeyType.ProjectKey, true);
          if (opening.ContentID == Guid.Empty)
            opening.ContentID = item.Id.Value;
          item.Data = opening;

          return opening;
        }
      }

      return null;
    }

    /// <summary>
    /// Extracts itemPath from packageFile, reads the bytes as ASCII, and drops the first three and
    /// the last two characters before decrypting with the given key. For example, a 10-character
    /// string keeps characters 3 to 7. Input shorter than five characters makes Substring throw,
    /// and null bytes make GetString throw.
    /// </summary>
    private string GetContentSourceData(string packageFile, string itemPath, EncryptionKey.KeyType key, bool addContentTag)
    {
      byte[] bytes = Package.ExtractFileContents(packageFile, itemPath);
      string xml = Encoding.ASCII.GetString(bytes);
      xml = xml.Substring(3, xml.Length - 5); //Remove key header and null terminator
      FileEncryption sc = new FileEncryption();
      string encryptedData = sc.Decrypt(new EncryptionKey(key), xml);
      // Only cut art asks for the Content wrapper; fonts and ornaments templates get the bare
      // decrypted XML.
      return addContentTag ? "<Content>" + encryptedData + "</Content>" : encryptedData;
    }

    /// <summary>
    /// Gets a cached copy of LetterMatOpening asset. It will load it if it hasn't been loaded before. This means LetterMatOpening.XML will be filled in.
    /// </summary>
    public LetterMatOpening GetLetterMatItem(string fontName)
    {
      ContentPackageObject item = fonts.Find(delegate (ContentPackageObject o) { return string.Compare(o.Name, fontName, true) == 0; });
      if ((item != null) && (item.Data == null))
      {
        LetterMatOpening opening = new LetterMatOpening();
        opening.FontName = item.Name;
        opening.DataXML = GetContentSourceData(item.SourcePath, "Fonts/" + fontName, EncryptionKey.KeyType.FontKey, false);
        // The entry's Id is the fallback when the decrypted data leaves ContentID empty; fonts
        // created in Load always carry a Guid Id.
        if (opening.ContentID == Guid.Empty)
          opening.ContentID = item.Id.Value;
        item.Data = opening;
      }

      if ((item == null) || (item.Data == null))
        return null;

      return item.Data as LetterMatOpening;
    }

    /// <summary>
    /// Only entries already holding a LetterMatOpening with this ContentID can match, so the cached
    /// instance is returned. Fonts not yet loaded are not found by id.
    /// </summary>
    public LetterMatOpening GetLetterMatItem(Guid id)
    {
      ContentPackageObject item = fonts.Find(delegate (ContentPackageObject o) { return (o.Data != null) && ((o.Data as LetterMatOpening).ContentID == id); });
      if ((item != null) && (item.Data == null))
      {
        LetterMatOpening opening = new LetterMatOpening();
        opening.FontName = item.Name;
        opening.DataXML = GetContentSourceData(item.SourcePath, "Fonts/" + item.Name, EncryptionKey.KeyType.FontKey, false);
        if (opening.ContentID == Guid.Empty)
          opening.ContentID = item.Id.Value;
        item.Data = opening;
      }

      if ((item == null) || (item.Data == null))
        return null;

      return item.Data as LetterMatOpening;
    }

    /// <summary>
    /// Plugin templates are loaded from "Templates/" plus the entry name through
    /// PluginManager.LoadTemplate. If that returns null the entry stays unloaded and the next call
    /// retries. Because ornaments templates share this list, an entry holding one makes the as-cast
    /// return null.
    /// </summary>
    public TemplatePluginBase GetTemplateItem(string name)
    {
      ContentPackageObject item = templates.Find(delegate (ContentPackageObject o) { return string.Compare(o.Name, name, true) == 0; });
      if ((item != null) && (item.Data == null))
        item.Data = PluginManager.LoadTemplate(Package.ExtractFileContents(item.SourcePath, "Templates/" + item.Name));

      if ((item == null) || (item.Data == null))
        return null;

      return item.Data as TemplatePluginBase;
    }

    /// <summary>
    /// Loads a box plugin on first access through PluginManager.LoadBox and caches it; it otherwise
    /// behaves like GetTemplateItem.
    /// </summary>
    public BoxPluginBase GetBoxItem(string name)
    {
      ContentPackageObject item = boxes.Find(delegate (ContentPackageObject o) { return string.Compare(o.Name, name, true) == 0; });
      if ((item != null) && (item.Data == null))
        item.Data = PluginManager.LoadBox(Package.ExtractFileContents(item.SourcePath, "Boxes/" + item.Name));

      if ((item == null) || (item.Data == null))
        return null;

      return item.Data as BoxPluginBase;

    }

    /// <summary>
    /// Searches the same templates list as GetTemplateItem. An unloaded entry becomes an
    /// OrnamentsTemplate decrypted with the box key. An entry already holding a plugin template
    /// gives null, because the as-cast fails.
    /// </summary>
    public OrnamentsTemplate GetOrnamentsItem(string name)
    {
      ContentPackageObject item = templates.Find(delegate (ContentPackageObject o) { return string.Compare(o.Name, name, true) == 0; });
      if ((item != null) && (item.Data == null))
      {
        OrnamentsTemplate orn = new OrnamentsTemplate();
        orn.DataXML = GetContentSourceData(item.SourcePath, "Templates/" + item.Name, EncryptionKey.KeyType.BoxKey, false);
        item.Data = orn;

      }

      if ((item == null) || (item.Data == null))
        return null;

      return item.Data as OrnamentsTemplate;

    }

    /// <summary>
    /// Builds a new Image on every call and caches nothing, so the caller owns the result. The
    /// stream is not closed here, because System.Drawing needs it open for the Image's lifetime.
    /// When Data is set it must be the byte array that Load stores.
    /// </summary>
    public System.Drawing.Image GetImageItem(string name)
    {
      ContentPackageObject item = packageImages.Find(delegate (ContentPackageObject o) { return string.Compare(o.Name, name, true) == 0; });
      if (item != null)
      {
        if (item.Data == null)
        {
          byte[] bytes = Package.ExtractFileContents(item.SourcePath, "Images/" + item.Name);
          if (bytes == null)
            return null;

          return System.Drawing.Image.FromStream(new System.IO.MemoryStream(bytes));
        }

        return System.Drawing.Image.FromStream(new System.IO.MemoryStream((byte[])item.Data));

      }

      return null;
    }

    /// <summary>
    /// Convenience overload with no category and no include or exclude filters.
    /// </summary>
    public void Load(string fileName, PackageLoadType loadType, string password, bool loadFile = true)
    {
      Load(fileName, loadType, string.Empty, null, null, password, loadFile);
    }

    /// <summary>
    /// Resets state and has the Package read the file, unless loadFile is false.
    /// RebuildPackageManifest uses loadFile false because the Package already holds the rebuilt
    /// manifest. It then builds categories from folders before any file is processed, because
    /// cut-art files attach to those categories. A failed package.Load returns early, leaving the
    /// cleared state.
    /// </summary>
    public void Load(string fileName, PackageLoadType loadType, string categoryName, string[] includeFileTypes, string[] excludeFileTypes, string password, bool loadFile)
    {
      if (string.IsNullOrEmpty(fileName))
        throw new ArgumentNullException("fileName");

      // Clearing first keeps entries from an earlier load out of the lists; fields that Clear does
      // not reset keep their values.
      Clear();
      if (loadFile && !package.Load(fileName, loadType, categoryName, includeFileTypes, excludeFileTypes, password))
        return;

      id = package.ID;
      name = package.Name;
      version = package.Version;

      WZXSaveFormat save = new WZXSaveFormat();
      // One XmlDocument is reused for every project item, and each LoadXml replaces its content.
      XmlDocument doc = new XmlDocument();


      foreach (PackageItem p in package.Folders)
      {
        // Category folders have keys like CATEGORY_ plus a Guid, and their name is the folder path
        // after the first slash. For example, "CutArt/Floral/Leaves" becomes "Floral/Leaves",
        // while a path with no slash is used whole. A second folder with the same id is skipped.
        if (p.Key.StartsWith(ItemTag_Category)) //category folder
        {
          PackageFolder folder = p as PackageFolder;

          Guid catId = Framework.ToGuid(p.Key.Substring(ItemTag_Category.Length, p.Key.Length - ItemTag_Category.Length));

          int i = folder.FolderPath.IndexOf("/");
          string path = (i != -1) ? folder.FolderPath.Substring(i + 1) : folder.FolderPath;
          ContentPackageCategory cat = new ContentPackageCategory(catId, path);

          if (categories.Find(delegate (ContentPackageCategory c) { return c.ID == catId; }) == null)
            categories.Add(cat);
        }
      }

      string val;
      // A ToolTypes property replaces the tool list through ParseToolTypesCSV. Properties with
      // keys not listed here change nothing.
      foreach (PackageItem i in package.Properties)
      {
        val = (i as PackageProperty).Value;
        switch (i.Key)
        {
          case Property_LicenseID:
            licenseId = Framework.ToInt(val);
            break;
          case Property_LocaleCode:
            localeCode = val;
            break;
          case Property_ShortDescription:
            shortDescription = val;
            break;
          case Property_LongDescription:
            longDescription = val;
            break;
          case Property_ToolTypes:
            ParseToolTypesCSV(val);
            break;
          case Property_Tags:
            tags = val;
            break;
          case Property_PartNumber:
            partNumber = val;
            break;
          case Property_Price:
            price = Framework.ToFloat(val);
            break;
          case Property_SVNLink:
            svnLink = val;
            break;
          case Property_FrameshopVersion:
            frameshopVersion = val;
            break;
          case Property_OverridePkgID:
            overridePackageID = Framework.ToBoolean(val);
            break;
          case Property_PublishToStore:
            publishToStore = Framework.ToBoolean(val);
            break;
        }
      }


      foreach (PackageItem p in package.Categories)
      {
        PackageCategory catItem = p as PackageCategory;
        // Deduplicated by ID; the fourth constructor argument is always empty here.
        if (storeCategories.Find(delegate (StoreCategory cat) { return cat.ID == catItem.ID; }) == null)
        {
          StoreCategory category = new StoreCategory(catItem.ID, catItem.ParentID, catItem.Name, string.Empty);
          storeCategories.Add(category);
        }
      }

      // Each file is processed inside its own try, so an item that fails to parse or decrypt is
      // written to the console and skipped while the rest still load.
      foreach (string key in package.Files.Keys)
      {
        foreach (PackageItem pi in package.Files[key])
        {

          try
          {
            PackageFile fileItem = pi as PackageFile;

            // In full mode the font is decrypted now. In Details mode only the id from the key,
            // the name and the package path are kept, and GetLetterMatItem reads the data later.
            if (pi.Key.StartsWith(ItemTag_Font))
            {
              if (loadType != PackageLoadType.Details)
              {
                LetterMatOpening letterMat = new LetterMatOpening();
                letterMat.ContentID = Framework.ToGuid(pi.Key.Substring(ItemTag_Font.Length, pi.Key.Length - ItemTag_Font.Length));
                letterMat.FontName = fileItem.Name;
                string xml = Encoding.ASCII.GetString(fileItem.Data);
                xml = xml.Substring(3, xml.Length - 5); //Remove key header and null terminator
                FileEncryption s = new FileEncryption();
                letterMat.DataXML = s.Decrypt(new EncryptionKey(EncryptionKey.KeyType.FontKey), xml);

                //Update GUID if missing from old content packages
                if (letterMat.ContentID == Guid.Empty)
                {
                  // Older packages may lack the Guid in the key, so the DRM/GUID node of the
                  // decrypted XML supplies it when present.
                  string id;
                  id = Xml.FindNodeXml("descendant::DRM/GUID", letterMat.DataXML);
                  if (id != string.Empty)
                    letterMat.ContentID = new Guid(id);
                }

                // The name's extension is replaced with FileExt_Font, so "Script.lmx" becomes
                // "Script.LMX". An entry with the same ContentID is replaced, so the last
                // occurrence wins. SourcePath is empty because Data is already set.
                ContentPackageObject fontItem = new ContentPackageObject(letterMat.ContentID, AddFileExtension(letterMat.FontName, FileExt_Font), letterMat, string.Empty);
                int i = fonts.FindIndex(f => f.Id == letterMat.ContentID);
                if (i != -1)
                  fonts[i] = fontItem;
                else
                  fonts.Add(fontItem);

              }
              else
              {
                // new Guid throws FormatException for a key suffix that is not a Guid; the catch
                // then skips the item.
                ContentPackageObject font = new ContentPackageObject(new Guid(fileItem.Key.Substring(ItemTag_Font.Length, fileItem.Key.Length - ItemTag_Font.Length)), fileItem.Name, null, fileName);
                fonts.Add(font);
              }
            }
            else if (pi.Key.StartsWith(ItemTag_CutArt))
            {
              if (loadType != PackageLoadType.Details)
              {
                CutArtOpening cutArt = new CutArtOpening();
                cutArt.ContentID = Framework.ToGuid(pi.Key.Substring(ItemTag_CutArt.Length, pi.Key.Length - ItemTag_CutArt.Length));
                cutArt.FileName = fileItem.Name;
                string xml = Encoding.ASCII.GetString(fileItem.Data);
                xml = xml.Substring(3, xml.Length - 5); //Remove key header and null terminator
                FileEncryption s = new FileEncryption();
                cutArt.DataXML = s.Decrypt(new EncryptionKey(EncryptionKey.KeyType.ProjectKey), xml);


                ContentPackageObject cutartItem = new ContentPackageObject(cutArt.ContentID, AddFileExtension(cutArt.FileName, FileExt_CutArt), cutArt, string.Empty);
                // The category is found by exact, case-sensitive comparison with the last segment
                // of the item's SourcePath. Cut art with no matching category is not stored at
                // all.
                ContentPackageCategory cat = categories.Find(delegate (ContentPackageCategory item) { return item.Name == Path.GetFileNameWithoutExtension(fileItem.SourcePath); });
                if (cat != null)
                {
                  int i = cat.Content.FindIndex(delegate (ContentPackageObject c) { return c.Id == cutArt.ContentID; });
                  if (i != -1)
                    cat.Content[i] = cutartItem;
                  else
                    cat.Content.Add(cutartItem);
                }
              }
              else
              {
                ContentPackageObject cutart = new ContentPackageObject(new Guid(fileItem.Key.Substring(ItemTag_CutArt.Length, fileItem.Key.Length - ItemTag_CutArt.Length)), fileItem.Name, null, fileName);
                // Details mode matches the category by the file's ParentID instead of its path and
                // likewise drops cut art with no matching category.
                ContentPackageCategory cat = categories.Find(delegate (ContentPackageCategory item) { return item.ID == fileItem.ParentID; });
                if (cat != null)
                  cat.Content.Add(cutart);
              }
            }
            else if (pi.Key.StartsWith(ItemTag_Ornament))
            {
              if (loadType != PackageLoadType.Details)
              {
                string xml = Encoding.ASCII.GetString(fileItem.Data);
                xml = xml.Substring(3, xml.Length - 5); //Remove key header and null terminator
                FileEncryption s = new FileEncryption();
                // The Ornament is built from the XML decrypted with the ornament key, and its
                // ContentID becomes the entry id used for replacing duplicates.
                Ornament ornament = new Ornament(s.Decrypt(new EncryptionKey(EncryptionKey.KeyType.OrnamentKey), xml), Path.GetFileNameWithoutExtension(fileItem.Name));

                // In full mode the last argument holds the directory of the item name rather than
                // the package file, so later lookups never extract from it.
                ContentPackageObject orn = new ContentPackageObject(ornament.ContentID, AddFileExtension(ornament.Name, FileExt_Ornament), ornament, Path.GetDirectoryName(fileItem.Name));
                if (orn != null)
                {
                  int i = ornaments.FindIndex(delegate (ContentPackageObject t) { return t.Id == ornament.ContentID; });
                  if (i != -1)
                    ornaments[i] = orn;
                  else
                    ornaments.Add(orn);
                }
              }
              else
              {
                ContentPackageObject tmp = new ContentPackageObject(new Guid(fileItem.Key.Substring(ItemTag_Ornament.Length, fileItem.Key.Length - ItemTag_Ornament.Length)), fileItem.Name, null, fileName);
                ornaments.Add(tmp);

              }
            }
            else if (pi.Key.StartsWith(ItemTag_Template))
            {
              // Full mode compares the extension case-sensitively with ".WPT" and ".WPO" and
              // ignores any other spelling. Plugin templates are also registered with the plugin
              // helper. Ornaments templates are kept only if they contain at least one entry.
              if (loadType != PackageLoadType.Details)
              {
                string ext = Path.GetExtension(fileItem.Name);
                if (ext == FileExt_PluginTemplate)
                {
                  TemplatePluginBase temp = PluginManager.LoadTemplate(fileItem.Data);
                  if (temp != null)
                  {
                    PluginManager.GetPluginsHelper().AddTemplate(temp);
                    ContentPackageObject t = new ContentPackageObject(temp.ID, AddFileExtension(temp.Name, ext), temp, Path.GetDirectoryName(fileItem.Name));
                    if (t != null)
                    {
                      int i = templates.FindIndex(delegate (ContentPackageObject o) { return o.Id == temp.ID; });
                      if (i != -1)
                        templates[i] = t;
                      else
                        templates.Add(t);
                    }
                  }
                }
                else if (ext == FileExt_OrnamentsTemplate)
                {
                  OrnamentsTemplate t = new OrnamentsTemplate();
                  t.Load(fileItem.Data);
                  if (t.Count > 0)
                  {
                    ContentPackageObject p = new ContentPackageObject(t.Id, AddFileExtension(t.Name, ext), t, Path.GetDirectoryName(fileItem.Name));
                    if (p != null)
                    {
                      int i = templates.FindIndex(delegate (ContentPackageObject o) { return o.Id == t.Id; });
                      if (i != -1)
                        templates[i] = p;
                      else
                        templates.Add(p);

                    }

                  }

                }
              }
              else
              {
                ContentPackageObject tmp = new ContentPackageObject(new Guid(fileItem.Key.Substring(ItemTag_Template.Length, fileItem.Key.Length - ItemTag_Template.Length)), fileItem.Name, null, fileName);
                templates.Add(tmp);

              }

            }
            else if (pi.Key.StartsWith(ItemTag_Box))
            {
              if (loadType != PackageLoadType.Details)
              {
                BoxPluginBase temp = PluginManager.LoadBox(fileItem.Data);
                if (temp != null)
                {
                  // A loaded box is registered with the plugin helper before it is cached. Its
                  // name is stored as given, without extension normalization.
                  PluginManager.GetPluginsHelper().AddBox(temp);
                  ContentPackageObject b = new ContentPackageObject(temp.ID, fileItem.Name, temp, Path.GetDirectoryName(fileItem.Name));
                  if (b != null)
                  {
                    int i = boxes.FindIndex(delegate (ContentPackageObject o) { return o.Id == temp.ID; });
                    if (i != -1)
                      boxes[i] = b;
                    else
                      boxes.Add(b);
                  }
                }
              }
              else
              {
                ContentPackageObject tmp = new ContentPackageObject(new Guid(fileItem.Key.Substring(ItemTag_Box.Length, fileItem.Key.Length - ItemTag_Box.Length)), fileItem.Name, null, fileName);
                boxes.Add(tmp);
              }
            }
            else if (pi.Key.StartsWith(ItemTag_Project))
            {
              if (loadType != PackageLoadType.Details)
              {
                TProjectRec project = new TProjectRec();
                string decryptedData;
                string encryptedData;
                // Projects drop only the three leading characters before decrypting with the
                // normal key, matching GetProjectItem, and are rewrapped in the same
                // MatDesigner/Project form.
                string xml = Encoding.ASCII.GetString(fileItem.Data);
                xml = xml.Substring(3, xml.Length - 3);
                FileEncryption sc = new FileEncryption();
                encryptedData = sc.Decrypt(new EncryptionKey(EncryptionKey.KeyType.NormalKey), xml);
                doc.LoadXml(encryptedData);
                XmlElement elem = doc.DocumentElement;
                decryptedData = "<MatDesigner><Project>" + elem.InnerXml + "</Project></MatDesigner>";
                project.Design.Load(decryptedData, project.PictureList);

                // Project details and layers are derived from the loaded design, so they must be
                // updated after Design.Load.
                TicketDesign.UpdateProjectDetailsFromDesign(project, project.Design);
                TicketDesign.UpdateProjectLayersFromDesign(project, project.Design);

                // Set after the design is loaded, so the Guid from the item key wins over any id
                // the design data carries.
                project.ID = Framework.ToGuid(pi.Key.Substring(ItemTag_Project.Length, pi.Key.Length - ItemTag_Project.Length));
                // An empty FilePath falls back to the item's file name. For example,
                // "Projects/Kitchen.wzx" becomes "Kitchen.wzx", and AddFileExtension then turns it
                // into "Kitchen.WZX".
                project.FilePath = (project.FilePath != string.Empty) ? project.FilePath : Path.GetFileName(fileItem.Name);
                ContentPackageObject temp = new ContentPackageObject(project.ID, AddFileExtension(project.FilePath, FileExt_Project), project, Path.GetDirectoryName(fileName));
                int i = projects.FindIndex(delegate (ContentPackageObject p) { return p.Id == project.ID; });
                if (i != -1)
                  projects[i] = temp;
                else
                  projects.Add(temp);
              }
              else
              {
                ContentPackageObject tmp = new ContentPackageObject(new Guid(fileItem.Key.Substring(ItemTag_Project.Length, fileItem.Key.Length - ItemTag_Project.Length)), fileItem.Name, null, fileName);
                projects.Add(tmp);

              }
            }
            else
              if (pi.Key.StartsWith(ItemTag_File) && (loadType != PackageLoadType.Details || Path.GetExtension(pi.Key).ToLower() == ".dat"))
            {
              // Loose files are kept in full mode, while Details mode keeps only keys ending in
              // ".dat" (any case). They carry no id, hold raw bytes, and repeats are not merged.
              files.Add(new ContentPackageObject(null, fileItem.Name, fileItem.Data, string.Empty));
            }
            else if (pi.Key.StartsWith(ItemTag_PackageImage))
            {
              // Package images keep their raw bytes; GetImageItem decodes them.
              packageImages.Add(new ContentPackageObject(null, fileItem.Name, fileItem.Data, string.Empty));
            }
            else if (pi.Key.StartsWith(ItemTag_Document))
            {
              // The DOCUMENT_ prefix on the name marks the entry for GetDocumentName and
              // GetDocumentFile.
              files.Add(new ContentPackageObject(null, ItemTag_Document + fileItem.Name, fileItem.Data, string.Empty));
            }
          }
          catch (Exception ex) { System.Console.WriteLine(ex.Message); }
        }
      }
    }


    /// <summary>
    /// Discards the current Files and Folders, then classifies every archive entry by directory
    /// depth and extension. Keys are built from ids read out of each item's decrypted XML. Returns
    /// an empty string on success or the exception message on failure, in which case Files and
    /// Folders may be only partly rebuilt. Properties and Categories are kept.
    /// </summary>
    public string RebuildPackageManifest(string fileName)
    {
      package.Files.Clear();
      package.Folders.Clear();

      try
      {
        string path;

        foreach (string item in package.GetFileList(fileName))
        {
          byte[] data = Package.ExtractFileContents(fileName, item);
          string ext = Path.GetExtension(item).ToLower();
          string[] tmpTokens;

          // Splits the directory part into segments. "CutArt/Borders/Leaf.wcx" gives path
          // "CutArt/Borders" and two tokens. "Fonts/Script.lmx" gives path "Fonts" and one token.
          // "Guide.pdf" gives an empty path and no tokens.
          if (item.Contains("/"))
          {
            path = item.Substring(0, item.LastIndexOf('/'));
            tmpTokens = path.Split('/');
          }
          else
          {
            path = string.Empty;
            tmpTokens = new string[0];
          }

          // Any item at least two directories deep is treated as cut art, whatever its extension.
          // It is grouped under CUTART_ plus the second segment, so "CutArt/A/B/x.wcx" goes under
          // CUTART_A with path "CutArt/A/B".
          if (tmpTokens.Length > 1)
          {
            string key = ItemTag_Folder + "CutArt";
            if (!package.Folders.Contains(key))
              package.Folders.Add(new PackageFolder(key, "CutArt"));

            //Map parent category
            PackageItem folder = package.Folders.GetList().Find(delegate (PackageItem f) { return (f as PackageFolder).FolderPath == path; });
            Guid catId;
            if (folder != null)
            {
              // Category folder keys end in "_" plus the Guid, and Guid strings contain no
              // underscore, so the text after the last underscore parses back to the id.
              catId = new Guid(folder.Key.Substring(folder.Key.LastIndexOf("_") + 1));
            }
            else
            {
              // The first item in a new directory creates its category folder, and later items in
              // that directory reuse it through the Find above.
              catId = Guid.NewGuid();
              package.Folders.Add(new PackageFolder(ItemTag_Category + catId.ToString(), path));
            }

            //Create key for new package structure
            key = ItemTag_CutArt + tmpTokens[1];
            AddFilesKeyIfMissing(key);
            string xml = GetItemXML(data, EncryptionKey.KeyType.ProjectKey);
            // A missing DRM/GUID node comes back as Guid.Empty's string and is replaced by a new
            // random Guid, so such items get a different id on each rebuild.
            string id = GetIDFromXML(xml, "DRM/GUID");
            if (id == Guid.Empty.ToString())
              id = Guid.NewGuid().ToString(); //New GUID

            package.Files[key].Add(new PackageFile(ItemTag_CutArt + id, Path.GetFileName(item), "@CUTART", path, catId, new string[0], new string[0], data));
          }
          else
          {
            // Items one directory deep also register a folder for that directory and are
            // classified by their lowercased extension.
            if (tmpTokens.Length == 1)
            {
              if (!package.Folders.Contains(ItemTag_Folder + tmpTokens[0]))
                package.Folders.Add(new PackageFolder(ItemTag_Folder + tmpTokens[0], tmpTokens[0]));

              switch (ext)
              {
                case ".lmx":   //LMX
                  {
                    string xml = GetItemXML(data, EncryptionKey.KeyType.FontKey);
                    string id = GetIDFromXML(xml, "DRM/GUID");
                    if (id == Guid.Empty.ToString())
                      id = Guid.NewGuid().ToString(); //New GUID
                    AddFilesKeyIfMissing(ItemTag_Font);

                    package.Files[ItemTag_Font].Add(new PackageFile(ItemTag_Font + id, Path.GetFileName(item), "@WIZFONTS", path, null, new string[0], new string[0], data));
                  }
                  break;

                case ".orn":    //ORN
                  {
                    string xml = GetItemXML(data, EncryptionKey.KeyType.OrnamentKey);
                    // Ornaments read their id from the Id node with no fallback, so a missing node
                    // leaves Guid.Empty's string in the key.
                    string id = GetIDFromXML(xml, "Id");
                    AddFilesKeyIfMissing(ItemTag_Ornament);

                    package.Files[ItemTag_Ornament].Add(new PackageFile(ItemTag_Ornament + id, Path.GetFileName(item), "@ORNAMENTS", path, null, new string[0], new string[0], data));
                  }
                  break;

                case ".wpo":    //WPO
                  {
                    string xml = GetItemXML(data, EncryptionKey.KeyType.BoxKey);
                    string id = GetIDFromXML(xml, "Id");
                    AddFilesKeyIfMissing(ItemTag_Template);

                    package.Files[ItemTag_Template].Add(new PackageFile(ItemTag_Template + id, Path.GetFileName(item), "@TEMPLATE", path, null, new string[0], new string[0], data));
                  }
                  break;

                case ".wpt":    //WPT
                  {
                    // A .wpt or .wpb item is parsed by the plugin manager just to get its ID. If
                    // that returns null, reading ID throws and the outer catch ends the whole
                    // rebuild.
                    TemplatePluginBase temp = PluginManager.LoadTemplate(data);
                    AddFilesKeyIfMissing(ItemTag_Template);

                    package.Files[ItemTag_Template].Add(new PackageFile(ItemTag_Template + temp.ID.ToString(), Path.GetFileName(item), "@TEMPLATE", path, null, new string[0], new string[0], data));
                  }
                  break;

                case ".wpb":   //WPB
                  {
                    BoxPluginBase temp = PluginManager.LoadBox(data);
                    AddFilesKeyIfMissing(ItemTag_Box);

                    package.Files[ItemTag_Box].Add(new PackageFile(ItemTag_Box + temp.ID.ToString(), Path.GetFileName(item), "@BOX", path, null, new string[0], new string[0], data));
                  }
                  break;


                case ".wzx":   //WZX
                  {
                    string xml = GetItemXML(data, EncryptionKey.KeyType.NormalKey);
                    // Projects take their id from SaveProperties/Guid and fall back to a new Guid
                    // when the node is missing.
                    string id = GetIDFromXML(xml, "SaveProperties/Guid");
                    if (id == Guid.Empty.ToString())
                      id = Guid.NewGuid().ToString(); //New GUID
                    AddFilesKeyIfMissing(ItemTag_Project);

                    package.Files[ItemTag_Project].Add(new PackageFile(ItemTag_Project + id, Path.GetFileName(item), "@PROJECT", path, null, new string[0], new string[0], data));
                  }
                  break;

                case ".png": //PNG
                  {
                    // PNG files become package images keyed by file name without extension, so two
                    // PNGs with the same base name in different folders share a key text.
                    AddFilesKeyIfMissing(ItemTag_PackageImage);

                    package.Files[ItemTag_PackageImage].Add(new PackageFile(ItemTag_PackageImage + Path.GetFileNameWithoutExtension(item)
                        , Path.GetFileName(item), "@WIZRMSIMAGES", path, null, new string[0], new string[0], data));

                  }
                  break;

                default:
                  // Any other extension one level deep is stored as a loose file keyed by its base
                  // name.
                  AddFilesKeyIfMissing(ItemTag_File);
                  //unknow filetype so make it a file
                  package.Files[ItemTag_File].Add(new PackageFile(ItemTag_File + Path.GetFileNameWithoutExtension(item)
                      , Path.GetFileName(item), "@WIZFILES", path, null, new string[0], new string[0], data));

                  break;

              }
            }
            else if (ext == ".pdf")
            {
              // At the top level only PDF files are kept, as the package document. Other top-level
              // files are left out of the rebuilt manifest.
              AddFilesKeyIfMissing(ItemTag_Document);

              package.Files[ItemTag_Document].Add(new PackageFile(ItemTag_Document + Path.GetFileNameWithoutExtension(item)
                  , Path.GetFileName(item), string.Empty, path, null, new string[0], new string[0], data));

            }

          }
        }

        // Rebuilds the typed lists from the new in-memory manifest. With loadFile false,
        // package.Load is not called, so the password argument has no effect here.
        Load(fileName, PackageLoadType.Full, "PACKAGE_PASSWORD", false);

        return string.Empty;
      }
      catch (Exception e) { return e.Message; }

    }

    /// <summary>
    /// Drops the three leading characters and removes every CRLF pair before decrypting. Unlike
    /// GetContentSourceData, it does not cut two characters from the end.
    /// </summary>
    private string GetItemXML(byte[] data, EncryptionKey.KeyType keyType)
    {
      string xml = Encoding.ASCII.GetString(data);
      xml = xml.Substring(3, xml.Length - 3).Replace("\r\n", string.Empty); //Remove key header (3 chars) and line feeds
      FileEncryption s = new FileEncryption();
      return s.Decrypt(new EncryptionKey(keyType), xml);
    }

    /// <summary>
    /// The node path is resolved relative to the root element. The text is parsed with new Guid,
    /// which throws on malformed content. A missing node gives Guid.Empty's string, which callers
    /// compare against as text.
    /// </summary>
    private string GetIDFromXML(string xml, string nodeName)
    {
      XmlDocument d = new XmlDocument();
      d.LoadXml(xml);
      XmlNode n = d.DocumentElement.SelectSingleNode(nodeName);
      return ((n != null) ? new Guid(n.InnerText) : Guid.Empty).ToString();
    }

    /// <summary>
    /// Files must hold a PackageItems list under a key before items are added to it; an empty key
    /// is ignored.
    /// </summary>
    private void AddFilesKeyIfMissing(string key)
    {
      if ((key != string.Empty) && !package.Files.ContainsKey(key))
        package.Files.Add(key, new PackageItems());
    }

    /// <summary>
    /// Refills the existing list, or creates one. Values are split on commas without trimming or
    /// dropping empties, so "a, b" gives "a" and " b", and an empty string gives one empty entry.
    /// </summary>
    private void ParseToolTypesCSV(string input)
    {
      if (toolTypes != null)
        toolTypes.Clear();
      else
        toolTypes = new List<string>();

      foreach (string s in input.Split(",".ToCharArray()))
      {
        toolTypes.Add(s);
      }


    }

    /// <summary>
    /// Recursively removes the extension from every cut-art opening's file name, including those
    /// inside groups; letter-mat openings are left unchanged.
    /// </summary>
    private void TruncateProjectContentNames(Elements elements)
    {
      foreach (MatElement o in elements)
      {
        if (o is CutArtOpening)
          (o as CutArtOpening).FileName = Path.GetFileNameWithoutExtension((o as CutArtOpening).FileName);
        else if (o is GroupedOpening)
          TruncateProjectContentNames((o as GroupedOpening).Openings);
      }
    }

    /// <summary>
    /// Drops both the directory part and the old extension: "Fonts/Script.lmx" with ".LMX" becomes
    /// "Script.LMX".
    /// </summary>
    string AddFileExtension(string fileName, string fileExt)
    {
      return Path.GetFileNameWithoutExtension(fileName) + fileExt;
    }

    #endregion
  }
}
