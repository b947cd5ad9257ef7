using System;
using System.IO;
using System.Xml;
using System.Linq;
using System.Drawing;
using System.Diagnostics;
using System.Collections.Generic;
using LiteDB;
using Torriro.Common.Core;
using static Torriro.Common.Core.Types;
using Image = System.Drawing.Image;

namespace Torriro.Common.Business
{
  /// <summary>
  /// Class for holding ad related data.
  /// </summary>
  public class Ad : IDisposable
  {
    /// <summary>
    /// Name of ad.
    /// </summary>
    private string name;

    /// <summary>Default property used by get, set methods of Name property.</summary>
    /// <returns>Name of the ad.
    /// </returns>
    public string Name
    {
      get { return name; }
      set { name = value; }
    }

    /// <summary>Property used to get, set ad file path.</summary>
    private string filePath;

    /// <summary>Default property used by get, set methods of FilePath property.</summary>
    /// <returns>Path of ad.
    /// </returns>
    public string FilePath
    {
      get { return filePath; }
      set { filePath = value; }
    }

    /// <summary>Property used to get, set ad image.</summary>
    private Image image;

    /// <summary>Default property used by get, set methods of Image property.</summary>
    /// <returns>Image of ad.
    /// </returns>
    public Image Image
    {
      get { return image; }
      set { image = value; }
    }

    /// <summary>Property used to get, set ad Url.</summary>
    private string url;

    /// <summary>Returns ad web site Url.</summary>
    /// <returns>The path to Ad Url.
    /// </returns>
    public string Url
    {
      get { return url; }
      set { url = value; }
    }

    /// <summary>Property used to get, set US only.</summary>
    private bool usOnly;

    /// <summary>Returns boolean result.</summary>
    /// <returns>A boolean representing USOnly.
    /// </returns>
    public bool USOnly
    {
      get { return usOnly; }
      set { usOnly = value; }
    }

    /// <summary>Property used to get, set CMC Types.</summary>
    private string cmcTypes;

    /// <summary>Returns CMC Types.</summary>
    /// <returns>A CMC Types.
    /// </returns>
    public string CmcTypes
    {
      get { return cmcTypes; }
      set { cmcTypes = value; }
    }

    /// <summary>Property used to get, set start date.</summary>
    private DateTime? startDate;

    /// <summary>Returns start date.</summary>
    /// <returns>A date.
    /// </returns>
    public DateTime? StartDate
    {
      get { return startDate; }
      set { startDate = value; }
    }

    /// <summary>Property used to get, set expiry date.</summary>
    private DateTime? expiryDate;

    /// <summary>Returns expiry date.</summary>
    /// <returns>A date.
    /// </returns>
    public DateTime? ExpiryDate
    {
      get { return expiryDate; }
      set { expiryDate = value; }
    }

    /// <summary>Property used to get, set Frameshop version.</summary>
    private string frameshopVersion;

    /// <summary>Returns Frameshop Version.</summary>
    /// <returns>A version.
    /// </returns>
    public string FrameshopVersion
    {
      get { return frameshopVersion; }
      set { frameshopVersion = value; }
    }

    /// <summary>Default constructor of the class Ad.</summary>
    public Ad()
    {
      name = string.Empty;
      image = null;
      url = string.Empty;
      // A new ad is treated as US only until told otherwise, which hides it from international
      // installs when loaded through the filters.
      usOnly = true;
      cmcTypes = string.Empty;
      startDate = null;
      expiryDate = null;
      frameshopVersion = string.Empty;
    }

    /// <summary>Paramaterized constructor.</summary>
    /// <param name="fileName"> Contains image file name.
    /// </param>
    /// <param name="image"> Is reference to Image class.
    /// </param>
    /// <param name="url"> Is a Url string.
    /// </param>
    /// <param name="usOnly"> Is a US only flag.
    /// </param>
    /// <param name="cmcTypes"> Is a CMC Types.
    /// </param>
    /// <param name="startDate"> Is a start date.
    /// </param>
    /// <param name="expiryDate"> Is an expiry date.
    /// </param>
    /// <param name="frameshopVersion"> Is a Frameshop version.
    /// </param>
    public Ad(string fileName, Image image, string url, bool usOnly, string cmcTypes, DateTime? startDate, DateTime? expiryDate, string frameshopVersion)
    {
      // An empty name leaves filePath null rather than empty; Path.GetDirectoryName is skipped
      // because it throws on an empty string under .NET Framework.
      if (fileName.Length > 0)
      {
        filePath = Path.GetDirectoryName(fileName);
      }

      // Only the file part is kept as the ad name, so "promo\\spring.png" gives the name
      // "spring.png" and the directory "promo".
      name = Path.GetFileName(fileName);
      this.image = image;
      this.url = url;
      this.usOnly = usOnly;
      this.cmcTypes = cmcTypes;
      this.startDate = startDate;
      this.expiryDate = expiryDate;
      this.frameshopVersion = frameshopVersion;
    }

    

    /// <summary>Checks if Ad Image is empty or not.</summary>
    /// <returns>True if Image is empty else false.
    /// </returns>
    public bool IsEmpty { get { return image == null; } }

    /// <summary>Converts the instance to equivalent string.</summary>
    /// <returns>Ad file name if it is not null else "(empty ad)". Also the url is appended to result.
    /// </returns>
    public override string ToString()
    {
      return (!string.IsNullOrEmpty(name) ? name : "(empty ad)") + " : " + url;
    }

    /// <summary>Checks if point is within Ad region or not.</summary>
    /// <param name="point"> Contains current mouse point.
    /// </param>
    /// <param name="stage"> Reprsents the current stage.
    /// </param>
    /// <returns>True if point(mouse point) is within the Ad stage else false.
    /// </returns>
    public bool InAdRegion(Point point, Rectangle stage)
    {
      return stage.Contains(point);
    }

    /// <summary>Dispose the Add when the Add object is closed.</summary>
    public void Dispose()
    {
      if (image != null)
      {
        image.Dispose();
      }
    }

    /// <summary>Write the current instance to equivalent xml.</summary>
    /// <param name="writer"> Xml writer object reference.
    /// </param>
    internal void WriteToXml(XmlWriter writer)
    {
      if (writer == null)
      {
        throw new ArgumentNullException("writer");
      }

      // Write the main list node
      writer.WriteStartElement("Ad");

      writer.WriteElementString("Name", name);
      writer.WriteElementString("Path", filePath);
      writer.WriteElementString("Url", url != null ? url : string.Empty);
      writer.WriteElementString("USOnly", usOnly.ToString());
      writer.WriteElementString("CMCTypes", cmcTypes);
      // Nullable ToString writes an empty string for a missing date and the current culture's
      // format otherwise, so the text read back depends on the culture in use.
      writer.WriteElementString("StartDate", startDate.ToString());
      writer.WriteElementString("ExpiryDate", expiryDate.ToString());
      writer.WriteElementString("FrameshopVersion", frameshopVersion != null ? frameshopVersion : string.Empty);

      // Close this node
      writer.WriteEndElement();
    }

    /// <summary>Load the current instance from xml.</summary>
    /// <param name="nodeAd"> Xml node object reference.
    /// </param>
    internal void LoadFromXml(XmlNode nodeAd)
    {
      if (nodeAd == null)
      {
        throw new ArgumentNullException("nodeAd");
      }

      // Get element values
      foreach (XmlNode node in nodeAd.ChildNodes)
      {
        switch (node.Name)
        {
          case "Name":
            {
              this.name = Xml.GetXMLValue(node);

              break;
            }

          case "Path":
            {
              this.filePath = Xml.GetXMLValue(node);

              break;
            }

          case "Url":
            {
              this.url = Xml.GetXMLValue(node);

              break;
            }

          case "USOnly":
            {
              // Unknown elements are ignored, so an older or newer file with extra nodes still
              // loads; elements that are absent keep their current values.
              this.usOnly = Framework.ToBoolean(Xml.GetXMLValue(node));

              break;
            }

          case "CMCTypes":
            {
              this.cmcTypes = Xml.GetXMLValue(node);

              break;
            }

          case "StartDate":
            {
              this.startDate = Framework.ToDateTime(Xml.GetXMLValue(node));

              break;
            }

          case "ExpiryDate":
            {
              this.expiryDate = Framework.ToDateTime(Xml.GetXMLValue(node));

              break;
            }
          case "FrameshopVersion":
            {
              this.frameshopVersion = Xml.GetXMLValue(node);

              break;
            }
        }
      }
    }
  }

  /// <summary>List class for holding ads data</summary>
  public class Ads : List<Ad>, IDisposable
  {
    #region Constants

    /// <summary>Idividual ad tag.</summary>
    public const string ItemTag_AdImage = "AD_IMAGE_";
    /// <summary>Idividual ad url tag.</summary>
    public const string ItemTag_Url = "Url";
    /// <summary>Locale tag.</summary>
    public const string Property_LocaleCode = "PROP_LocaleCode";
    /// <summary>Item flag used to identify US only.</summary>
    public const string ItemTag_USOnly = "USOnly";
    /// <summary>Item flag used to identify CMCTypes.</summary>
    public const string ItemTag_CMCTypes = "CMCTypes";
    /// <summary>Item flag used to identify Start Date property.</summary>
    public const string ItemTag_StartDate = "StartDate";
    /// <summary>Item flag used to identify Expiry Date property.</summary>
    public const string ItemTag_ExpiryDate = "ExpiryDate";
    /// <summary>Item flag used to identify Frameshop versions.</summary>
    public const string ItemTag_FrameshopVerison = "FrameshopVersion";
    /// <summary>Adds path property - key of property to load the ad from.</summary>    
    public const string FILE_AdPackageName = "PROMOENG.wizpkg";
    /// <summary>Ad list property - key of property to store the list of currently loaded ads.</summary>
    public const string PROPERTY_AdList = "PROMOENG_AdList";

    #endregion

    /// <summary>
    /// Returns null when there is no open database or the lookup throws, and callers treat that as
    /// "no extra packages".
    /// </summary>
    internal static ILiteCollection<PackagePoco> GetCollection()
    {
      try
      {
        return CommonGlobals.DB?.GetCollection<PackagePoco>("Package", BsonAutoId.ObjectId);
      }
      catch
      {
        return null;
      }
    }
    /// <summary>Load ads from package files.</summary>
    /// <param name="flavor">Hardware flavor of calling application.</param>
    /// <param name="isInternational">Is the application International.</param>
    public void LoadAds(WizHardwareFlavor flavor, bool isInternational)
    {
      // Images of the previous load are released before the list is emptied, since Clear alone
      // would drop the references without disposing them.
      Dispose();
      Clear();

      // The built-in promotions package is always tried first, so its ads come before those of
      // packages registered in the database.
      String adPackageName = Localization.GetWizPath() + @"\Packages\" + "PROMOENG.wizpkg";
      LoadAdsFromPackage(adPackageName, flavor, isInternational);

      var packageCollection = GetCollection();
      // Every registered package of the promotions type is read, with no paging limit.
      var adPackages = packageCollection?.Find(pkg => pkg.PackageTypeID == PackageType.Promotions.guid, 0 , int.MaxValue);

      if (adPackages == null)
        return;

      foreach (var adPackage in adPackages)
      {
        LoadAdsFromPackage(Localization.GetWizPath() + @"\Packages\" + adPackage.Name + ".wizpkg", flavor, isInternational);
      }
    }

    /// <summary>Load ads from package file.</summary>
    /// <param name="adPackageName">Fully qualified path and file name of the package containing ad data.</param>
    /// <param name="flavor">Hardware flavor of calling application.</param>
    /// <param name="isInternational">Is the application International.</param>
    private void LoadAdsFromPackage(string adPackageName, WizHardwareFlavor flavor, bool isInternational)
    {
      // A missing package is logged and skipped so that the other packages can still supply ads.
      if (!File.Exists(adPackageName))
      {
        CoreGlobals.LogMessage("Missing ad package: " + adPackageName, EventLogEntryType.Error);
        return;
      }

      try
      {
        // Create a package object
        Package package = new Package();

        //Load the package into the package object
        package.Load(adPackageName, PackageLoadType.Ads, null, null, null, "<package-password>");
        package.PackageType = PackageType.Promotions.guid;
        
        // Any failure while opening or parsing one package is logged and swallowed, leaving the
        // ads already added by earlier packages in place.
        LoadAdsFromPackage(package, flavor, isInternational);
      }
      catch (Exception ex)
      {
        CoreGlobals.LogException(ex);
      }
    }

    /// <summary>Load ads from package.</summary>
    /// <param name="package">Package object reference.</param>
    /// <param name="flavor">Hardware flavor of calling application.</param>
    /// <param name="isInternational">Is the application International.</param>
    private void LoadAdsFromPackage(Package package, WizHardwareFlavor flavor, bool isInternational)
    {
      // Convert package manifest to xml
      string manifestXml = Xml.UnEscapeXml(package.Manifest);

      XmlDocument packageNode = new XmlDocument();
      packageNode.LoadXml(manifestXml);

      XmlElement packageElement = packageNode.DocumentElement;

      string adName = string.Empty;
      string url = string.Empty;
      bool usOnly = true;
      string cmcTypes = string.Empty;
      string[] cmcTypesList;
      DateTime? startDate = null;
      DateTime? expiryDate = null;
      string frameshopVersion = string.Empty;
      // The flavor's enum name is what the comma separated CMCTypes list is matched against, so
      // the names in the manifest must match the enum names exactly, with no spaces after the
      // commas.
      string selectedFlavor= Enum.GetName(typeof(WizHardwareFlavor), flavor);
      // Get element values
      foreach (XmlNode node in packageElement.ChildNodes)
      {
        switch (node.Name)
        {
          case "Items":
            {
              foreach (XmlNode itemNode in node.ChildNodes)
              {
                if (itemNode.Name == "File")
                {
                  // Every File item starts from the defaults, so a property left out of one item
                  // does not carry over from the one before.
                  url = string.Empty;
                  usOnly = true;
                  cmcTypes = string.Empty;
                  startDate = null;
                  expiryDate = null;
                  frameshopVersion = string.Empty;
                  adName = string.Empty;

                  foreach (XmlNode childNode in itemNode.ChildNodes)
                  {
                    if (childNode.Name == "Name")
                    {
                      adName = Xml.GetXMLValue(childNode);
                    }
                    else if (childNode.Name == "Properties")
                    {
                      // Get the Properties
                      foreach (XmlNode propertiesNode in childNode.ChildNodes)
                      {
                        switch (propertiesNode.Name)
                        {
                          case ItemTag_USOnly:
                            {
                              usOnly = Framework.ToBoolean(Xml.GetXMLValue(propertiesNode));

                              break;
                            }

                          case ItemTag_Url:
                            {
                              url = Xml.GetXMLValue(propertiesNode);

                              break;
                            }
                          case ItemTag_CMCTypes:
                            {
                              cmcTypes = Xml.GetXMLValue(propertiesNode);

                              break;
                            }
                          case ItemTag_StartDate:
                            {
                              // An empty date element means "no limit", rather than being handed
                              // to the date parser.
                              if (propertiesNode.InnerText != string.Empty)
                              {
                                startDate = Framework.ToDateTime(Xml.GetXMLValue(propertiesNode));
                              }
                              else
                                startDate = null;
                              break;
                            }
                          case ItemTag_ExpiryDate:
                            {
                              if (propertiesNode.InnerText != string.Empty)
                              {
                                expiryDate = Framework.ToDateTime(Xml.GetXMLValue(propertiesNode));
                              }
                              else
                                expiryDate = null;
                              break;
                            }
                          case ItemTag_FrameshopVerison:
                            {
                              frameshopVersion = Xml.GetXMLValue(propertiesNode);

                              break;
                            }
                        }
                      }
                    }
                  }

                  // Splitting an empty string gives one empty entry, so the flavor test below is
                  // guarded by the emptiness check instead of relying on the array.
                  cmcTypesList = cmcTypes.Split(",".ToCharArray());

                  // An item is kept only if it passes every filter: region, a start date not yet
                  // reached, an expiry date already reached, hardware flavor and minimum
                  // application version; any single failure skips it.
                  if (usOnly && isInternational)
                    continue;
                  if (startDate != null && startDate>DateTime.Now)
                    continue;
                  // Expiry is exclusive: an ad whose expiry equals the current time is already
                  // dropped, while a start date equal to now is accepted.
                  if (expiryDate != null && expiryDate <= DateTime.Now)
                    continue;
                  if (cmcTypes != string.Empty && Array.IndexOf(cmcTypesList, selectedFlavor) == -1)
                    continue;
                  // A blank version means any application version; otherwise the running version
                  // must be at least the one given.
                  if (!(string.IsNullOrEmpty(frameshopVersion) || Util.VersionAtLeast(CoreGlobals.ApplicationVersionFull,frameshopVersion)))
                    continue;
                  

                  // An ad with no matching image file is still added, with a null image, so
                  // IsEmpty is true for it.
                  Ad rec = new Ad(adName, null, url, usOnly, cmcTypes, startDate, expiryDate, frameshopVersion);
                  // Images are looked up first among ad images, then among general files, under
                  // the tag prefix plus the ad name.
                  if (package.Files.ContainsKey(ItemTag_AdImage) && package.Files[ItemTag_AdImage].Contains(ItemTag_AdImage + adName))
                  {
                    // This is an ad item
                    PackageFile packageFile = package.Files[ItemTag_AdImage][ItemTag_AdImage + adName] as PackageFile;
                    rec.Image = ImageFromBytes(packageFile.Data);
                  }
                  else if (package.Files.ContainsKey("FILE_") && package.Files["FILE_"].Contains("FILE_" + adName))
                  {
                    // This is an editorial cover
                    PackageFile packageFile = package.Files["FILE_"]["FILE_" + adName] as PackageFile;
                    rec.Image = ImageFromBytes(packageFile.Data);
                  }

                  Add(rec);
                }
              }

              break;
            }
        }
      }
    }

    /// <summary>Dispose the ads when the ad objects are closed.</summary>
    public void Dispose()
    {
      foreach (var ad in this)
      {
        ad.Dispose();
      }
    }

    /// <summary>Convert the image byte array to Image.</summary>
    /// <param name="data"> Byte array containing image data.
    /// </param>
    /// <returns>The equavalent image if the byte array is not null.
    /// </returns>
    private Image ImageFromBytes(byte[] data)
    {
      // Null or empty data gives no image rather than an exception from the decoder.
      if (data == null || data.Length == 0)
      {
        return null;
      }
      else
      {
        // The stream stays open because GDI+ needs the source stream for the lifetime of an image
        // created from it.
        return Image.FromStream(new System.IO.MemoryStream(data));
      }
    }

    /// <summary>Return Ad once some action is performed by the user.</summary>
    /// <returns>The current ad.
    /// </returns>
    public Ad NextAd()
    {
      // With no ads or no signed-in user, a placeholder ad with no image and a localized URL is
      // returned and no index is saved.
      if (Count == 0 || CommonGlobals.CurrentUser == null)
      {
        return new Ad(string.Empty, null, Localization.GetLocaleString(1999), true,"",null,null,"");
      }

      // The last index shown is kept per user in settings so the rotation survives restarts;
      // stepping past the end wraps to 0, so with 3 ads the order is 0, 1, 2, 0.
      int adIdx = CommonGlobals.CurrentUser.Settings.LastAdIndex + 1;

      if (adIdx >= Count)
      {
        adIdx = 0;
      }

      //Reload the settings in case they have been overridden
      CommonGlobals.CurrentUser.Settings.Load((Guid)CommonGlobals.CurrentUserID);

	    CommonGlobals.CurrentUser.Settings.LastAdIndex = adIdx;
      CommonGlobals.CurrentUser.SaveSettings();
      return this[adIdx];
    }

    /// <summary>Return Ad once previous action is performed by the user.</summary>
    /// <returns>The current ad.
    /// </returns>
    public Ad PreviousAd()
    {
      if (Count == 0 || CommonGlobals.CurrentUser == null)
      {
        return new Ad(string.Empty, null, Localization.GetLocaleString(1999), true, "", null, null, "");
      }

      // Stepping back from 0 wraps to the last ad, so with 3 ads from index 0 the result is 2.
      int adIdx = CommonGlobals.CurrentUser.Settings.LastAdIndex - 1;

      if (adIdx < 0 || adIdx >= Count)
      {
        adIdx = Count - 1;
      }

      //Reload the settings in case they have been overridden
      CommonGlobals.CurrentUser.Settings.Load((Guid)CommonGlobals.CurrentUserID);

      CommonGlobals.CurrentUser.Settings.LastAdIndex = adIdx;
      CommonGlobals.CurrentUser.SaveSettings();
      return this[adIdx];
    }
  }
}
