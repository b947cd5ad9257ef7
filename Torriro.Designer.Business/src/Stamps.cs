/*
 * Defines stamps, their XML form and the settings object that stores them. A Stamp writes itself
 * as one <Stamp> element and reads itself back from one. StampSettings holds a StampList plus
 * optional default and doneness stamp IDs, and its XML property turns all of that into one string
 * and back. ReadStampSettings and SaveStampSettings pass that object to the base class's Load and
 * Save under one fixed stamps key. StampList gives lookups by ID, and its static LoadStampImage
 * reads the stamp settings from storage on every call.
 */
#define RENDER
using System;
using System.Collections.Generic;

using System.Linq;
using System.Text;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;

using System.Xml;
using System.Xml.XPath;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common;

using System.Resources;


namespace Torriro.Designer.Business
{
  /// <summary>
  /// A mutable stamp definition. ToXML and FromXML are the only serialized form, and Clone gives an
  /// independent copy of the icon bytes.
  /// </summary>
  public class Stamp
  {
    /// <summary>
    /// Serialized as its integer value, so None, Product and Category are written as 0, 1 and 2.
    /// </summary>
    public enum CaptureType
    {
      None = 0,
      Product,
      Category
    };

    #region Internal-Members
    private System.Guid stampID;
    private string name;
    /// <summary>
    /// Holds the icon's encoded image bytes. ToXML reads it with ToArray, while ImageList and
    /// LoadStampImage read it as a stream.
    /// </summary>
    private MemoryStream icon;
    private CaptureType capture;
    private MasterType productCategory;
    private bool limitProductCapture;
    private bool captureLocation;
    private bool required;
    private MasterType requiredStatus;
    /// <summary>
    /// Not written by ToXML and not copied by Clone, so it lives only in memory.
    /// </summary>
    private object tag;
    #endregion //Internal-Members

    public Guid StampID
    { 
      get { return this.stampID; } 
      set { this.stampID = value; }
    }

    public string Name 
    { 
      get { return this.name; } 
      set { this.name = value; }
    }
    
    public MemoryStream Icon
    {
      get { return this.icon; }
      set { this.icon = value; }
    }

    public CaptureType Capture
    { 
      get { return this.capture; } 
      set { this.capture = value; }
    }

    public MasterType ProductCategory 
    { 
      get { return this.productCategory; }
      set { this.productCategory = value; }
    }

    public bool LimitProductCapture
    { 
      get { return this.limitProductCapture; }
      set { this.limitProductCapture = value; }
    }

		public bool CaptureLocation
		{
			get { return this.captureLocation; }
			set { this.captureLocation = value; }
		}

    public bool Required
    { 
      get { return this.required; }
      set { this.required = value; }
    }

    public MasterType RequiredStatus 
    { 
      get { return this.requiredStatus; }
      set { this.requiredStatus = value; }
    }

    public object Tag 
    { 
      get { return this.tag; }
      set { this.tag = value; }
    }

    /// <summary>
    /// True only for CaptureType.Product. Category, None and any out-of-range value all give false.
    /// </summary>
    public bool HasProductRequirement
    { 
      get { return (this.capture == CaptureType.Product); }
    }

    /// <summary>
    /// Only mirrors Required and adds no further check.
    /// </summary>
    public bool HasWorkflowRequirement
    { 
      get { return this.required; }
    }

    /// <summary>
    /// Writes ID, Name, Icon, Capture, ProductCategory, LimitProductCapture, CaptureLocation,
    /// Required and RequiredStatus in that order. Icon is always written, empty when there is none,
    /// but the two MasterType elements are left out when null. Booleans are written with
    /// bool.ToString.
    /// </summary>
    public void ToXML(XmlWriter writer)
    {
      if (writer == null) { throw new ArgumentNullException("writer"); }
      writer.WriteStartElement("Stamp");

      writer.WriteElementString("ID", this.stampID.ToString());
      writer.WriteElementString("Name", this.name);

      if (this.icon != null)
      {
        // ToArray takes the whole buffer whatever the stream's Position is, so an icon stream that
        // has already been read still serializes in full.
        writer.WriteElementString("Icon", Convert.ToBase64String(this.icon.ToArray()));
      }
      else
      {
        writer.WriteElementString("Icon", string.Empty);
      }

      // Cast to int, so Category is written as "2".
      writer.WriteElementString("Capture", ((int) this.capture).ToString());

      if (this.productCategory != null)
      {
        writer.WriteElementString("ProductCategory", this.productCategory.GuidString);
      }

      writer.WriteElementString("LimitProductCapture", this.limitProductCapture.ToString());
      writer.WriteElementString("CaptureLocation", this.captureLocation.ToString());
      writer.WriteElementString("Required", this.required.ToString());

      if (this.requiredStatus != null)
      {
        writer.WriteElementString("RequiredStatus", this.requiredStatus.GuidString);
      } 

      writer.WriteEndElement(); // </Stamp>
    }

    /// <summary>
    /// Matches children by element name and ignores unknown ones. A field whose element is absent
    /// keeps its current value. If an element is repeated, the last one wins.
    /// </summary>
    public void FromXML(XmlNode nodeStamp)
    {
      if (nodeStamp == null) { throw new ArgumentNullException("nodeStamp"); }

        foreach (XmlNode nodeChild in nodeStamp.ChildNodes)
        {
          switch (nodeChild.Name) {
          case "ID":
            this.stampID = Framework.ToGuid(Torriro.Common.Xml.GetXMLValue(nodeChild));
            break;

          case "Name":
            this.name = Torriro.Common.Xml.GetXMLValue(nodeChild);
            break;

          case "Icon":
            // An empty Icon value leaves the current icon untouched. Any exception from Base64
            // decoding is swallowed, so bad icon text also leaves the icon as it was.
            try
            {
              string strValue = Torriro.Common.Xml.GetXMLValue(nodeChild);
              if (!string.IsNullOrEmpty(strValue)) {
                  this.icon = new MemoryStream(Convert.FromBase64String(strValue));
              } 
            }
            catch (Exception)
            {

            }
            break;

          case "Capture":
            // The enum cast does no range check, so a stored 5 becomes an undefined CaptureType.
            this.capture = (CaptureType)Framework.ToInt(Torriro.Common.Xml.GetXMLValue(nodeChild));
            break;

          case "ProductCategory":
            this.productCategory = Types.TypeFromID(Torriro.Common.Xml.GetXMLValue(nodeChild));
            break;

          case "LimitProductCapture":
            this.limitProductCapture = Framework.ToBoolean(Torriro.Common.Xml.GetXMLValue(nodeChild));
            break;

          case "CaptureLocation":
            this.captureLocation = Framework.ToBoolean(Torriro.Common.Xml.GetXMLValue(nodeChild));
            break;

          case "Required":
            this.required = Framework.ToBoolean(Torriro.Common.Xml.GetXMLValue(nodeChild));
            break;

          case "RequiredStatus":
            this.requiredStatus = Types.TypeFromID(Torriro.Common.Xml.GetXMLValue(nodeChild));
            break;
          }
        }
    }

    /// <summary>
    /// Copies the icon bytes into a new MemoryStream, so the clone's stream position and lifetime
    /// are separate from the original's. The MasterType references are shared, and Tag is not
    /// copied.
    /// </summary>
    public Stamp Clone()
    {
      Stamp stampClone = new Stamp();

      stampClone.stampID = this.stampID;
      stampClone.name = this.name;

      if (this.icon == null) {
        stampClone.icon = null;
      } else {
        stampClone.icon = new MemoryStream(this.icon.ToArray());
      }

      stampClone.captureLocation = this.captureLocation;
      stampClone.capture = this.capture;
      stampClone.limitProductCapture = this.limitProductCapture;
      stampClone.productCategory = this.productCategory;

      stampClone.required = this.required;
      stampClone.requiredStatus = this.requiredStatus;

      return stampClone;
    }

    public override string ToString()
    {
      return name;
    }
  }

  /// <summary>
  /// Every lookup is a linear scan that returns the first match, so with duplicate IDs the later
  /// stamps are never found.
  /// </summary>
  public class StampList : List<Stamp>
  {
    public Stamp GetStamp(Guid stampID) {
      foreach (Stamp stamp in this) {
        if (stamp.StampID == stampID) { return stamp; }
      }

      return null;
    }

    /// <summary>
    /// A null ID gives null without scanning.
    /// </summary>
    public Stamp GetStamp(Guid? stampID) {
      if (!stampID.HasValue) {
        return null;
      }

      return GetStamp(stampID.Value);
    }

    /// <summary>
    /// A null or empty string gives null. Any other text goes through the ToGuid extension before
    /// the scan.
    /// </summary>
    public Stamp GetStamp(string stampID) {
      if (string.IsNullOrEmpty(stampID)) {
        return null;
      }

      return GetStamp(stampID.ToGuid());
    }

    /// <summary>
    /// Returns an empty string rather than null when no stamp matches.
    /// </summary>
    public string GetStampName(Guid stampID)
    {
      foreach (Stamp stamp in this)
      {
        if (stamp.StampID == stampID) { return stamp.Name; }
      }

      return string.Empty;
    }

    /// <summary>
    /// Builds a new StampSettings and reads it from storage on each call. It then hands the
    /// matching stamp's own icon stream to Bitmap.FromStream, and returns null when no stamp has
    /// that ID.
    /// </summary>
    public static System.Drawing.Image LoadStampImage(string stampId) {
      StampSettings stamps = new StampSettings();
      stamps.ReadStampSettings();

      foreach(Stamp s in stamps.Stamps) {
        if (s.StampID == stampId.ToGuid()) {
          return Bitmap.FromStream(s.Icon);
        }
      }

      return null;
    }

    public void LoadByTicketID(System.Guid ticketID)
    {
    //you can't add a stamp and not attach it to a ticket. No need to ever load all the stamps.
    }
  }

  public class StampSettings : Settings
  {
    #region Internal-Members
    private StampList stampList;
    /// <summary>
    /// Null means no default is set, and then the XML getter writes no DefaultCMCStampID element.
    /// </summary>
    private Guid? defaultCMCStampID;
    #endregion //Internal-Members

    #region Properties
    public StampList Stamps
    {
      get { return stampList; }
      set { stampList = value; }
    }
    #endregion Properties

		// Flag that must be set to true in order to enable Doneness functionality.
		private bool enableDoneness = true;

    #region Constructor
    /// <summary>
    /// Starting with an empty list lets the XML getter and setter use stampList without a null
    /// check, as long as Stamps is not later set to null.
    /// </summary>
    public StampSettings()
    {
      this.masterType = Types.SettingDefault.Stamps.instance;

      this.stampList = new StampList();
    }
    #endregion Constructor

    /// <summary>
    /// Makes a new Bitmap for each stamp on every access. The array runs parallel to the list, so a
    /// stamp without an icon leaves a null entry. For example, three stamps where the second has no
    /// icon give [bitmap, null, bitmap].
    /// </summary>
    public System.Drawing.Image[] ImageList
    {
      get {
        if (this.stampList == null) { return null; }

        System.Drawing.Image[] images = new System.Drawing.Image[this.stampList.Count];
        for (int index = 0; index < this.stampList.Count; index++)
        {
          // A stamp without an icon leaves a null entry in the array. The
          // array is parallel to the stamp list, index for index.
          if (this.stampList[index].Icon != null)
          {
            images[index] = new Bitmap(this.stampList[index].Icon);
          }
        }
        return images;
      }
    }

    public Guid? DefaultCMCStampID
    {
      get { return defaultCMCStampID; }
      set { defaultCMCStampID = value; }
    }

		public bool EnableDoneness {
			get { return enableDoneness; }
			set { enableDoneness = value; }
		}

		private Guid? donenessFrameStampID;
		public Guid? DonenessFrameStampID {
			get { return donenessFrameStampID; }
			set { donenessFrameStampID = value; }
		}

		private Guid? donenessMatStampID;
		public Guid? DonenessMatStampID {
			get { return donenessMatStampID; }
			set { donenessMatStampID = value; }
		}

		private Guid? donenessGlassStampID;
		public Guid? DonenessGlassStampID {
			get { return donenessGlassStampID; }
			set { donenessGlassStampID = value; }
		}

		private Guid? donenessMountStampID;
		public Guid? DonenessMountStampID {
			get { return donenessMountStampID; }
			set { donenessMountStampID = value; }
		}

		/// <summary>
		/// Compares against four nullable IDs with lifted equality, so an unset ID never matches.
		/// If only the frame ID is X, then only X returns true. EnableDoneness is not consulted.
		/// </summary>
		public bool IsDonenessStamp(Guid stampID) {
			return ((stampID == donenessFrameStampID) ||
							(stampID == donenessMatStampID) ||
							(stampID == donenessGlassStampID) ||
							(stampID == donenessMountStampID));
		}

    #region Overrides
    #region XML
    /// <summary>
    /// Writes all stamps first, then each doneness and default ID that has a value. EnableDoneness
    /// is always written.
    /// </summary>
    public override string XML
    {
      get 
      {
        StringBuilder xml = new StringBuilder(string.Empty);

        // The writer is disposed before xml.ToString, so all buffered output has reached the
        // builder when the string is read.
        using (XmlWriter writer = XmlWriter.Create(xml, Torriro.Common.Xml.GetCommonSettings()) ) {
          writer.WriteStartElement("StampSettings");

          foreach (Stamp stamp in this.stampList)
          {
            stamp.ToXML(writer);
          }

          if (defaultCMCStampID.HasValue) {
            writer.WriteElementString("DefaultCMCStampID", defaultCMCStampID.Value.ToString());
          }

					if (donenessFrameStampID.HasValue) {
						writer.WriteElementString("DonenessFrameStampID", donenessFrameStampID.Value.ToString());
					}

					if (donenessMatStampID.HasValue) {
						writer.WriteElementString("DonenessMatStampID", donenessMatStampID.Value.ToString());
					}

					if (donenessGlassStampID.HasValue) {
						writer.WriteElementString("DonenessGlassStampID", donenessGlassStampID.Value.ToString());
					}

					if (donenessMountStampID.HasValue) {
						writer.WriteElementString("DonenessMountStampID", donenessMountStampID.Value.ToString());
					}

					writer.WriteElementString("EnableDoneness", enableDoneness.ToString());

          writer.WriteEndElement(); // </StampSettings>
        }

        return xml.ToString();
      }
      // A null or empty value changes nothing. Otherwise the list and the five IDs are cleared
      // before parsing, so malformed XML makes LoadXml throw with them already empty.
      // enableDoneness is not reset, so it keeps its previous value when the element is missing.
      set 
      {
        if (string.IsNullOrEmpty(value)) { return; }
        this.stampList.Clear();

        this.defaultCMCStampID = null;
				this.donenessFrameStampID = null;
				this.donenessMatStampID = null;
				this.donenessGlassStampID = null;
				this.donenessMountStampID = null;

        XmlDocument doc = new XmlDocument();
        doc.LoadXml(value);
    
        // Walks the root's child nodes without checking the root's name. Unknown elements are
        // skipped.
        foreach (XmlNode node in doc.DocumentElement)
        {
          switch (node.Name)
          {
            case "Stamp":
              {
                Stamp stamp = new Stamp();
                stamp.FromXML(node);
                this.stampList.Add(stamp);
                break;
              }
            case "DefaultCMCStampID":
              {
                this.defaultCMCStampID = Framework.ToGuidNullable(Torriro.Common.Xml.GetXMLValue(node));
                break;
              }
						case "DonenessFrameStampID": {
								donenessFrameStampID = Framework.ToGuidNullable(Torriro.Common.Xml.GetXMLValue(node));
								break;
							}
						case "DonenessMatStampID": {
								donenessMatStampID = Framework.ToGuidNullable(Torriro.Common.Xml.GetXMLValue(node));
								break;
							}
						case "DonenessGlassStampID": {
								donenessGlassStampID = Framework.ToGuidNullable(Torriro.Common.Xml.GetXMLValue(node));
								break;
							}
						case "DonenessMountStampID": {
								donenessMountStampID = Framework.ToGuidNullable(Torriro.Common.Xml.GetXMLValue(node));
								break;
							}
						case "EnableDoneness":
              {
                this.enableDoneness = Framework.ToBoolean(Torriro.Common.Xml.GetXMLValue(node));
                break;
              }
          }
        }
      }
    }
    #endregion XML

    /// <summary>
    /// Does nothing, so defaults come only from the constructor and field initializers.
    /// </summary>
    public override void SetToDefaults()
    {
    }

    /// <summary>
    /// Returns Load's result unchanged. When it is false, settingsID is set back to null.
    /// </summary>
    public bool ReadStampSettings()
    {
      bool blnSaved = this.Load(Types.SettingDefault.Stamps.guid);

      if (!blnSaved)
      {
        this.settingsID = null;
      }

      return blnSaved;
    }

    /// <summary>
    /// Uses the same key as ReadStampSettings, so a save can be read back by it.
    /// </summary>
    public void SaveStampSettings()
    {
      this.Save(Types.SettingDefault.Stamps.guid);
    }
    #endregion Overrides

    /// <summary>
    /// Removes at most the first stamp with the same ID and then saves at once, even when nothing
    /// matched. The argument is dereferenced only inside the loop, so a null stamp fails only when
    /// the list is not empty.
    /// </summary>
    public void RemoveStamp(Stamp stamp)
    {

      for (int index = 0; index < stampList.Count; index++)
      {
        if (stampList[index].StampID == stamp.StampID)
        {
          stampList.RemoveAt(index);
          break;
        }
      }

      SaveStampSettings();

    }

    /// <summary>
    /// Adds all stamps which are not already in this list.
    /// </summary>
    /// <param name="stamps">Stamps to add (or not)</param>
    internal void AddMissingStamps(StampSettings stamps)
    {
      if (stamps == null) { throw new ArgumentNullException("stamps"); }

      // Stamps to add are gathered first and added afterwards. HasStamp therefore checks only
      // stamps already present, so two missing input stamps with the same ID are both added. The
      // same Stamp instances are added, not clones, and nothing is saved.
      List<Stamp> stampsToAdd = new List<Stamp>();
      foreach (Stamp stamp in stamps.Stamps) {
        if (!HasStamp(stamp)) {
          stampsToAdd.Add(stamp);
        }
      }
      this.Stamps.AddRange(stampsToAdd.ToArray());
    }

    /// <summary>
    /// Matches on StampID only, and a null stamp gives false.
    /// </summary>
    public bool HasStamp(Stamp stamp) {
      if (stamp == null) { return false; }

      foreach (Stamp testStamp in this.Stamps) {
        if (testStamp.StampID == stamp.StampID) {
          return true;
        }
      }

      return false;
    }
  }
}
