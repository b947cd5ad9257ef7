using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Collections.Generic;
using System.IO.Compression;
using LiteDB;
using Torriro.Common.Core;
using static Torriro.Common.Core.Types;
using Image = System.Drawing.Image;

namespace Torriro.Common.Business
{
  /// <summary>
  /// Asset record stored in the database.
  /// </summary>
  public class AssetRec
  {
    /// <summary>
    /// ID is exposed as a nullable Guid, but the field itself never holds null; setting null leaves
    /// the current id unchanged.
    /// </summary>
    private Guid id = Guid.Empty;
    private string filePath = string.Empty;
    private Guid assetTypeID = Guid.Empty;
    private Guid repositoryID = Guid.Empty;

    protected DateTime? insertDT = null;
    protected DateTime? updateDT = null;
    protected Guid? customerID = null;
    protected Boolean renderCorrect = false;

    /// <summary>
    /// Flag, image and copy count are runtime-only and are not stored in the database.
    /// </summary>
    [BsonIgnore]
    private bool flag = false;

    [BsonIgnore]
    private Image image = null;

    [BsonIgnore]
    private int copyCount = 0;
    /// <summary>
    /// Property for asset ID
    /// </summary>
    public Guid? ID
    {
      get { return id; }
      set { if(value.HasValue) id = value.Value; }
    }

    /// <summary>
    /// Property for file path
    /// </summary>
    public String FilePath
    {
      get { return filePath; }
      set { filePath = value; }
    }

    /// <summary>
    /// Property for asset type ID
    /// </summary>
    public Guid AssetTypeID
    {
      get { return assetTypeID; }
      set { assetTypeID = value; }
    }
    /// <summary>
    /// Property for repository ID
    /// </summary>
    public Guid RepositoryID
    {
      get { return repositoryID; }
      set { repositoryID = value; }
    }
    /// <summary>
    /// Property for insert date time
    /// </summary>
    public DateTime? InsertDT
    {
      get { return insertDT; }
      set { insertDT = value; }
    }
    /// <summary>
    /// Property for update date time
    /// </summary>
    public DateTime? UpdateDT
    {
      get { return updateDT; }
      set { updateDT = value; }
    }
    /// <summary>
    /// Property for customer ID
    /// </summary>
    public Guid? CustomerID
    {
      get { return customerID; }
      set {customerID = value; }
    }
    /// <summary>
    /// Property for render flag
    /// </summary>
    public Boolean RenderCorrect
    {
      get { return renderCorrect; }
      set {renderCorrect = value; }
    }

    /// <summary>
    /// Property for flag indicator
    /// </summary>
    public Boolean Flag
    {
      get { return flag; }
      set {flag = value; }
    }

    /// <summary>
    /// Property for image
    /// </summary>
    public Image Image
    {
      get { return image; }
      set { image = value; }
    }
    /// <summary>
    /// Property for copy count
    /// </summary>
    public int CopyCount
    {
      get { return copyCount; }
      set { copyCount = value; }
    }

    /// <summary>
    /// Update from another asset
    /// </summary>
    public void UpdateFromAsset(AssetRec rec)
    {
      if(rec.ID.HasValue)
        id = rec.ID.Value;

      filePath = rec.FilePath;
      assetTypeID = rec.AssetTypeID;
      repositoryID = rec.RepositoryID;
      insertDT = rec.InsertDT;
      updateDT = rec.UpdateDT;
      // The image reference is shared, not copied, so disposing it through one record affects the
      // other.
      image = rec.image;
      customerID = rec.CustomerID;
      renderCorrect = rec.RenderCorrect;
    }

    /// <summary>
    /// Method to retrieve the collection for assets
    /// </summary>
    internal static ILiteCollection<AssetRec> GetCollection()
    {
      try
      {
        return CommonGlobals.DB?.GetCollection<AssetRec>("Assets", BsonAutoId.ObjectId);
      }
      catch
      {
        return null;
      }
    }
    /// <summary>
    /// Get the full asset path.
    /// </summary>
    /// <returns></returns>    
    public string GetFullFilePath()
    {
      if (repositoryID == Guid.Empty)
        return filePath;

      // Get the repository rec
      RepositoryRec repRec = RepositoryRec.Load(repositoryID);
      // A path that already starts with the repository folder is returned as is, so the folder
      // prefix is never added twice.
      if (repRec == null || filePath.StartsWith(repRec.DirectoryPath))
        return filePath;

      return repRec.DirectoryPath + filePath;      
    }
    /// <summary>
    /// Checks if the file is package file
    /// </summary>
    /// <returns></returns>
    public bool IsPackageFile()
    {
      if (repositoryID == Guid.Empty)
        return false;

      // Get the repository rec
      RepositoryRec repRec = RepositoryRec.Load(repositoryID);
      if(repRec == null)
        return false;
      return repRec.Type == RepositoryType.Package.instance;
    }

    /// <summary>
    /// Gets the File Name
    /// </summary>
    /// <returns></returns>
    public string GetPackageFileName()
    {
      if (repositoryID == Guid.Empty)
        return string.Empty;

      // Get the repository rec
      RepositoryRec repRec = RepositoryRec.Load(repositoryID);
      if (repRec == null || repRec.Type != RepositoryType.Package.instance)
        return string.Empty;
      return repRec.DirectoryPath;
    }

    /// <summary>
    /// Gets the Thumbnail for the Images
    /// </summary>
    /// <returns></returns>
    public virtual ImageRec GetThumbnailImageRec()
    {
      Guid imageTypeID = AssetUtil.ImageTypeFromAsset(assetTypeID);
      if (imageTypeID == Guid.Empty)
        return null;

      return ImageRec.Load(id, imageTypeID);
    }

    /// <summary>
    /// Clears the Thumbnail for the Images
    /// </summary>
    /// <returns></returns>
    public void ClearThumbnail()
    {
      ImageRec imageRec = GetThumbnailImageRec();
      if (imageRec == null)
        return;

      // Remove the thumbnail path
      string imagePath = Localization.GetWizPath() + @"\Images\" + imageRec.Id + ".png";
      if (File.Exists(imagePath))
        File.Delete(imagePath);
    }

    /// <summary>
    /// Load the record from the database
    /// </summary>
    public virtual Boolean Load(Guid id)
    {
      var assets = GetCollection();
      if (assets == null) return false;

      AssetRec asset = assets.FindOne(x => x.ID == id);

      if (asset != null)
      {
        UpdateFromAsset(asset);
        return true;
      }

      return false;
    }

    /// <summary>
    /// Load an asset by ID.
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static AssetRec LoadAsset(Guid id)
    {
      var assets = GetCollection();
      if (assets == null) return null;

      return assets.FindOne(x => x.ID == id);
    }

    /// <summary>
    /// Load an asset by file name.
    /// </summary>
    /// <param name="fileName"></param>
    public static AssetRec LoadAssetByFileName(String fileName)
    {
      var assets = GetCollection();
      if (assets == null) return null;

      // Load all records whose path contains the file name
      var allAssets = assets.Find(x => x.FilePath.Contains(Path.GetFileName(fileName)), 0, int.MaxValue);
      if (allAssets == null) return null;

      AssetList selRecs = new AssetList();
      selRecs.AddRange(allAssets);

      foreach (AssetRec asset in selRecs)
      {
        RepositoryRec repRec = RepositoryRec.Load(asset.RepositoryID);
        if (repRec != null && String.Compare(Path.Combine(repRec.DirectoryPath, asset.FilePath), fileName, true) == 0)
          return asset;
      }

      return null;
    }

    /// <summary>
    /// Gets the file information.
    /// </summary>
    /// <returns></returns>
    public virtual FileInfo GetFileInfo()
    {
      string fileName = GetFullFilePath();
      if (fileName != string.Empty)
        return new FileInfo(fileName);

      return null;
    }

    /// <summary>
    /// Save rec to the database
    /// </summary>
    public Boolean SaveAsset()
    {
      return SaveAsset(true);
    }

    /// <summary>
    /// Save rec to database
    /// </summary>
    public Boolean SaveAsset(Boolean setUpdateDate)
    {
      try
      {
        var assets = GetCollection();
        if (assets == null) return false;

        // Make sure we have a valid ID
        if (id == Guid.Empty)
          ID = Guid.NewGuid();

        // If the asset type should be loaded
        if (assetTypeID == Guid.Empty)
        {
          // Get the parameters based on the extension
          String ext = Path.GetExtension(filePath).ToLower();
          if (AssetUtil.AssetFileExtensions.ContainsKey(ext))
              assetTypeID = AssetUtil.AssetFileExtensions[ext];
        }

        if (!ValidateAsset(this))
          return false;

        AssetRec asset = new AssetRec();
        asset.ID = ID;
        asset.FilePath = filePath;
        asset.AssetTypeID = assetTypeID;
        asset.RepositoryID = repositoryID;
        asset.CustomerID = customerID;
        asset.RenderCorrect = renderCorrect;
        asset.InsertDT = insertDT;
        asset.UpdateDT = updateDT;

        var all = assets.Find(x => x.ID == asset.ID, 0, int.MaxValue);
        var existingAsset = all != null && all.Count() > 0 ? all.ToList()[0] : null;

        if (existingAsset != null)
        {
          // Records that come from a package repository are never overwritten here, and the save
          // reports failure.
          if (existingAsset.IsPackageFile())
            return false;

          // On update, an insert time that was never set is taken from the stored record, so the
          // original insert time is kept.
          if (!insertDT.HasValue)
          {
            insertDT = existingAsset.insertDT;
            asset.insertDT = insertDT;
          }
          if (setUpdateDate)
          {
            updateDT = DateTime.Now;
            asset.updateDT = updateDT;
          }
          assets.Update(asset);
        }
        else
        {
          // Only new records get an insert time here; the update time is left as it was given.
          if (!insertDT.HasValue)
            insertDT = DateTime.Now;

          asset.insertDT = insertDT;
          assets.Insert(asset);
        }
      }
      catch (Exception e)
      {
        EventLogger.LogException(e);
        return false;
      }

      return true;
    }

    /// <summary>
    /// Validate asset information and correct if possible
    /// </summary>
    public static Boolean ValidateAsset(AssetRec rec)
    {
      // Make sure the repository exists.  If not try and find a suitable one.
      RepositoryRec repRec = RepositoryRec.Load(rec.repositoryID);
      // When the stored repository cannot be loaded, a repository found from the full path is used
      // only for the checks below, and the record's repository id is not changed.
      if (repRec == null)
      {
        repRec = RepositoryRec.FindRepositoryByPath(rec.GetFullFilePath());
        if (repRec == null)
          return false;
      }

      // If this is a package repository, check if the package file exists, and check if the asset is in the package
      if (repRec.Type == RepositoryType.Package.instance)
      {
        // Checks if the path exists
        var fi = new FileInfo(repRec.DirectoryPath);
        if (!fi.Exists)
          return false;
        using (ZipArchive archive = ZipFile.OpenRead(repRec.DirectoryPath))
        {
          if (!archive.Entries.Any(x => (x.FullName.ToLower() == rec.filePath.Replace("\\", "/").ToLower())))
            return false;
        }
      }

      // If is located in a file system repository, make sure the directory exists
      else
      {
        var dir = new DirectoryInfo(repRec.DirectoryPath);
        if (!dir.Exists)
          return false;
      }

      return true;
    }

    /// <summary>
    /// Delete an item
    /// </summary>
    public virtual void Delete()
    {
      // Note that we don't do any reference integrety checks here.  Need to see
      // if that we need to be done, and if so, who should do it.
      try
      {
        var assets = GetCollection();
        if (assets != null)
        {
          // Errors during delete are swallowed, so a failure leaves the record in place without
          // any report.
          if (assets.Exists(x => x.ID == this.ID))
            assets.Delete(this.ID.Value);
        }
      }
      catch (Exception)
      {

      }
    }

    /// <summary>
    /// Zero out field values of the object
    /// </summary>
    public virtual void ClearRec()
    {
      id = Guid.Empty;
      FilePath = String.Empty;
      assetTypeID = Guid.Empty;
      repositoryID = Guid.Empty;
      insertDT = null;
      updateDT = null;
    }

    /// <summary>
    /// Equality Methodology
    /// </summary>
    public override Boolean Equals(Object rec)
    {
      // If parameter cannot be cast to ObjectType return false.
      if (!(rec is AssetRec))
        return false;

      AssetRec recordInfo = rec as AssetRec;

      // Equality is by id only, so two records with different paths but the same id are equal; use
      // IsEqual to compare the path as well.
      if (id == recordInfo.id)
        return true;

      return false;
    }

    /// <summary>
    /// Method used to object to Object equality
    /// </summary>
    public Boolean IsEqual(AssetRec rec)
    {
      return ((rec.id == id) && (rec.filePath == filePath));
    }

    /// <summary>
    /// Hash Code for Asset
    /// </summary>
    public override int GetHashCode()
    {
      // The hash comes from the id, matching Equals, so records that Equals calls equal land in the
      // same hash bucket.
      return id.GetHashCode();
    }

  }
}
