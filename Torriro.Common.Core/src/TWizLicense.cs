/*
 * Keeps license state for the product in the Windows registry under one fixed key of
 * HKEY_CLASSES_ROOT, placed below Wow6432Node on 64-bit systems. The root key holds identity
 * values (PCID, CID, SID, ED, IF). Ps maps two-character product IDs and CPs maps content numbers
 * to a license number stored as LID, while Ls and CLs hold each license number's bundle values
 * (Flav, Act, TO, TS, LM, Ver, PID). Key-processing methods decode incoming keys and write these
 * values; the read methods follow an entry's LID into its bundle to build LicenseDetails grouped
 * in LicensePackage lists, and the query properties build on those reads. Writes return false
 * until BuildLicenseRoot has created the root and its four child keys, and all dates are stored as
 * whole OLE Automation day numbers.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Microsoft.Win32;
using System.IO;
using System.Security.AccessControl;

namespace Torriro.Common.Core {
  /// <summary>
  /// All members used here are static and the constructor is private, so the class is used only
  /// through its static members.
  /// </summary>
  public class TWizLicense {
    /// <summary>
    /// Content number whose license HasCreatorMode checks through IsContentLicensed.
    /// </summary>
    public static readonly int CREATOR_LICNUM = 255;
    public static readonly int MAX_TOOL_LICENSE = 63;
    /// <summary>
    /// The value -1 acts as the "not chosen yet" marker that DesignProductCode tests before
    /// choosing a code.
    /// </summary>
    private static WizProductCode designProductCode = (WizProductCode)(-1);
    /// <summary>
    /// Computed once at type initialization; every registry path in the class starts from this
    /// string, so the 64-bit prefix is fixed for the life of the process.
    /// </summary>
    private static string rootKey = Add64BitNode() + @"CLSID\{8f46d3cf-1214-4db5-bb5b-c9c464be05ea}";
    #region Constructor
    private string serverError = string.Empty;

    private TWizLicense() {
    }
    /// <summary>
    /// Returns "Wow6432Node\" on a 64-bit operating system and an empty string otherwise, so the
    /// prefix can be put directly in front of the CLSID path.
    /// </summary>
    internal static string Add64BitNode() {
      if (!Environment.Is64BitOperatingSystem) {
        return string.Empty;
      }
      return "Wow6432Node" + "\\";
    }
    #endregion

    public string ServerError {
      get { return serverError; }
    }

    /// <summary>
    /// Caches the chosen design product code. The getter chooses again whenever no code is cached
    /// or the cached one is no longer licensed; the setter stores any value unchecked, and the
    /// getter replaces it on the next read if it is not licensed.
    /// </summary>
    public static WizProductCode DesignProductCode
    {
        get
        {
            // FSDesign is preferred when licensed, otherwise FSDesignInt is used; when neither is
            // licensed the cached value fails this test on every read, so each read queries the
            // registry again.
            if (designProductCode == (WizProductCode)(-1) || !IsProductLicensed(designProductCode))
            {
                if (IsProductLicensed(WizProductCode.FSDesign))
                {
                    designProductCode = WizProductCode.FSDesign;
                }
                else
                {
                    designProductCode = WizProductCode.FSDesignInt;
                }
            }
            return designProductCode;
        }
        set { designProductCode = value; }
    }

    /// <summary>
    /// WriteCustomerNumber refuses this number, ValidateIdentity never stores it, and DecodeID does
    /// not subtract one from it.
    /// </summary>
    public static uint TrialCustomerNum = 2940717948;


    #region License Identity methods (read, write, remove)

    #region Torriro public methods
    /// <summary>
    /// Converts the customer ID with LicenseKey.ConvertSaberID and returns false, writing nothing,
    /// when the result is zero or the trial number.
    /// </summary>
    public static bool WriteCustomerNumber(string customerID) {
      uint customerNum = LicenseKey.ConvertSaberID(customerID);
      if (customerNum == 0 || customerNum == TrialCustomerNum) {
        return false;
      }

      // CID is stored as the number plus one and cast to int; numbers at or above 2^31 therefore
      // land in the registry as negative ints, which DecodeID turns back into unsigned values.
      WriteLicenseIdentityValue("CID", (int)(customerNum + 1));

      return true;
    }

    #endregion

    #region Licenses general methods
    /// <summary>
    /// Builds a new array on every access; DecodeID uses it to turn base-40 digits into symbols.
    /// </summary>
    private static char[] SymbolLookupTable {
      get {
        return new char[] {'L', 'W', 'C', 'S', '2', '7', 'D', 'H', 'Q', 'V', 'X', 'F', '5', 'B', 'R', 'T',
                           'Z', '9', 'J', 'K', 'P', 'M', '3', 'G', '8', 'N', '4', '6', '0', 'A', 'U', '1', 'I', 'E', 'O', 'Y'
                          };
      }
    }
    #endregion

    #region License identity methods
    /// <summary>
    /// Returns null when the root key is missing or any read fails, and logs the failure only when
    /// doLogException is true. A missing PCID reads as 0, and a missing CID or SID reads as an
    /// empty string through DecodeID.
    /// </summary>
    public static LicenseIdentity ReadLicenseIndentity(bool doLogException = true) {
      LicenseIdentity identity = null;
      try {
        RegistryKey key = Registry.ClassesRoot.OpenSubKey(rootKey);
        if (key == null) {
          return null;
        }
        identity = new LicenseIdentity();
        identity.PCID = Convert.ToUInt32(key.GetValue("PCID", 0));
        identity.CustomerID = DecodeID(key, "CID");
        identity.SystemID = DecodeID(key, "SID");
      } catch (Exception e) {
        if (doLogException) {
          CoreGlobals.LogException(e);
        }
        return null;
      }
      return identity;
    }

    /// <summary>
    /// Turns a stored identity value back into a six-symbol string, or returns an empty string when
    /// the value is absent or zero.
    /// </summary>
    private static string DecodeID(RegistryKey reg, string name) {
      long val = Convert.ToInt32(reg.GetValue(name, 0));
      if (val == 0) {
        return string.Empty;
      }
      // Undoes the signed storage: a stored -1 becomes UInt32.MaxValue + (-1) + 1 = 4294967295.
      if (val < 0) {
        val = UInt32.MaxValue + val + 1;
      }
      uint encID = Convert.ToUInt32(val);
      string id = string.Empty;
      // CID values were stored plus one, so one is subtracted here; SID values and the trial
      // number are used as stored.
      if (encID != TrialCustomerNum && name != "SID") {
        encID--;
      }

      // Writes six base-40 digits, most significant first, by prepending each remainder. For encID
      // = 41 the remainders are 1, 1, 0, 0, 0, 0, so the result is the symbols at indices 0, 0, 0,
      // 0, 1, 1.
      for (int i = 1; i <= 6; i++) {
        id = SymbolLookupTable[Convert.ToChar(encID % 40)] + id;
        encID /= 40;
      }

      return id;
    }

    /// <summary>
    /// A product without a readable license counts as a demo, the same as one whose mode is Demo.
    /// </summary>
    public static bool IsDemo(WizProductCode productCode) {
      LicenseDetails license = ReadProductLicenseDetails(productCode);
      return license == null || license.LicenseMode == WizLicenseMode.Demo;
    }

    /// <summary>
    /// True only when an identity can be read and its decoded SID is not empty.
    /// </summary>
    public static bool HasSystemID {
      get {
        LicenseIdentity identity = ReadLicenseIndentity();
        return identity != null && !string.IsNullOrEmpty(identity.SystemID);
      }
    }
    #endregion

    #region Read licenses
    /// <summary>
    /// Gathers product and content packages together and keeps those with at least one entry whose
    /// Activated flag is false.
    /// </summary>
    public static List<LicensePackage> ReadLicensesToActivate() {
      List<LicensePackage> licensesToActivate = new List<LicensePackage>();
      List<LicensePackage> licensesList = ReadProductLicenses();
      licensesList.AddRange(ReadContentLicenses());
      foreach (LicensePackage licensePackage in licensesList) {
        if (licensePackage.Count > 0 && !licensePackage.Activated) {
          licensesToActivate.Add(licensePackage);
        }
      }
      return licensesToActivate;
    }

    public static List<LicensePackage> ReadContentLicenses() {
      return ReadLicenses(true);
    }

    public static List<LicensePackage> ReadProductLicenses() {
      return ReadLicenses(false);
    }

    /// <summary>
    /// Reverses the two-character product ID into a code: "E2" gives ('E'-'A') + ('2'-'1')*26 = 4 +
    /// 26 = 30. IDs of any other length return false without touching the registry.
    /// </summary>
    public static bool ProductLicenseExists(string prodId) {
      if (prodId.Length != 2) {
        return false;
      }
      return ReadProductLicenseDetails((WizProductCode)((prodId[0] - 'A') + (prodId[1] - '1') * 26)) != null;
    }

    public static bool ContentLicenseExists(int contentNum) {
      return ReadContentLicenseDetails(contentNum) != null;
    }

    /// <summary>
    /// Checks only that the Ls bundle key for this license number exists, not what it contains.
    /// </summary>
    public static bool ProductLicenseBundleExists(uint licenseNum) {
      return LicenseExists("Ls", licenseNum.ToString());
    }

    public static bool ContentLicenseBundleExists(uint licenseNum) {
      return LicenseExists("CLs", licenseNum.ToString());
    }

    /// <summary>
    /// Walks the Ps or CPs entries, follows each entry's LID to its bundle and reads each distinct
    /// bundle once. On an exception the packages read so far are returned after logging.
    /// </summary>
    private static List<LicensePackage> ReadLicenses(bool isContent) {
      string licenseType = isContent ? "CPs" : "Ps";
      List<LicensePackage> list = new List<LicensePackage>();
      RegistryKey key = Registry.ClassesRoot.OpenSubKey(rootKey);
      if (key == null) {
        return list;
      }
      try {
        // The root was opened above only to confirm it exists; this reopens the class key itself.
        key = Registry.ClassesRoot.OpenSubKey(rootKey + "\\" + licenseType);
        if (key == null) {
          return list;
        }
        //Read all license IDs
        foreach (string keyName in key.GetSubKeyNames()) {
          //Skip indicative licenses
          if (keyName.StartsWith("~")) {
            continue;
          }
          // Each entry is opened by its full path from the root; the loop still enumerates the
          // name array taken from the class key before key was reassigned.
          key = Registry.ClassesRoot.OpenSubKey(rootKey + "\\" + licenseType + "\\" + keyName.ToString());
          if (key == null) {
            return null;
          }
          //-------  work with value "LID" (license package number) -------
          uint licNum = Convert.ToUInt32(key.GetValue("LID"));
          //is it a valid license number?
          if (licNum < 260000u) {
            //if there is no any license bundle with this license ID, try to find it
            if (list.Find(delegate (LicensePackage item) { return item.ID == licNum; }) == null) {
              // Several entries can point at the same LID; the Find check above makes sure each
              // bundle appears once in the list.
              LicensePackage license = isContent ? ReadContentLicenseDetails(licNum) : ReadProductLicenseDetails(licNum);
              if (license != null) {
                list.Add(license);
              }
            }
          }
        }
      } catch (Exception e) {
        CoreGlobals.LogException(e);
        return list;
      }

      // Only product lists are deduplicated; content packages are returned as read.
      if (!isContent) {
        return RemoveDuplicateProductLicenses(list);
      }
      return list;
    }

    /// <summary>
    /// Remove from read product license list those products, for which there are 2 or more valid license numbers
    /// In this case one of them will be valid, other - invalid. Only one license is valid for the specific product
    /// </summary>
    /// <param name="list"> The list with all the product license bundles </param>
    /// <returns> clean list (without duplicate products licenses) </returns>
    private static List<LicensePackage> RemoveDuplicateProductLicenses(List<LicensePackage> list) {
      //work with license bundles list
      for (int i = 0; i < list.Count; i++) {
        //check only others, not current
        for (int j = i + 1; j < list.Count; j++) {
          // k runs from the end so that RemoveAt(k) in list[i] only shifts entries this loop has
          // already visited.
          int ind;
          //check each product in current bundle
          for (int k = list[i].Count - 1; k >= 0; k--) {
            //compare with product from other license bundles
            ind = list[j].FindIndex(delegate (LicenseDetails l) { return l.ProductCode == list[i][k].ProductCode; });
            //if there is the same product in both bundles
            if (ind != -1) {
              if (list[i][k].Activated && !list[j][ind].Activated) { //current product license info is valid, other is invalid
                // When a product sits in two bundles and only one of them is activated, the
                // product's Ps entry is pointed at the activated bundle and the other bundle's
                // entry is dropped; when both or neither are activated, both entries stay.
                UpdateProductLicense(list[j][ind], list[i][k]);
                list[j].RemoveAt(ind);
              } else if (!list[i][k].Activated && list[j][ind].Activated) { //other product license info is valid, current is invalid
                UpdateProductLicense(list[i][k], list[j][ind]);
                list[i].RemoveAt(k);
              }
            }
          }
        }
      }

      //remove all empty licenses
      for (int i = list.Count - 1; i >= 0; i--) {
        // Bundles can be emptied by the removals above, so empty packages are dropped last,
        // walking backwards so removals do not skip items.
        if (list[i].Count == 0) {
          list.RemoveAt(i);
        }
      }

      return list;
    }

    /// <summary>
    /// Rewrites the Ps entry of oldLicense's product with the license number recovered from
    /// newLicense's ID; for example, product code 30 and ID "M6543" write LID 123456 under Ps\E2.
    /// </summary>
    private static void UpdateProductLicense(LicenseDetails oldLicense, LicenseDetails newLicense) {
      string code = ConvertProductCode(oldLicense.ProductCode);
      uint num = GetProductLicenseNumber(newLicense.LicenseID);
      WriteProductLicenseID(code, (int)num);
    }

    /// <summary>
    /// Empty code and subKey make LicenseValueExists look directly on the root key, where identity
    /// values live.
    /// </summary>
    public static bool LicenseIdentityValueExists(string name) {
      return LicenseValueExists(string.Empty, string.Empty, name);
    }

    public static bool ProductLicenseValueExists(string subKey, string name) {
      return LicenseValueExists("Ls", subKey, name);
    }

    public static bool ContentLicenseValueExists(string subKey, string name) {
      return LicenseValueExists("CLs", subKey, name);
    }

    /// <summary>
    /// Empty code or subKey segments are left out, so ("", "") checks the root key itself.
    /// </summary>
    private static bool LicenseExists(string code, string subKey) {
      string path = rootKey;
      if (code != string.Empty) {
        path += "\\" + code;
      }
      if (subKey != string.Empty) {
        path += "\\" + subKey;
      }

      return Registry.ClassesRoot.OpenSubKey(path, false) != null;
    }

    /// <summary>
    /// Builds the same path as LicenseExists, then returns false when the key is missing or the
    /// value cannot be read.
    /// </summary>
    private static bool LicenseValueExists(string code, string subKey, string name) {
      string path = rootKey;
      if (code != string.Empty) {
        path += "\\" + code;
      }
      if (subKey != string.Empty) {
        path += "\\" + subKey;
      }
      RegistryKey key = Registry.ClassesRoot.OpenSubKey(path, false);
      if (key == null) {
        return false;
      }
      try {
        return key.GetValue(name) != null;
      } catch (Exception e) {
        CoreGlobals.LogException(e);
        return false;
      }
    }

    /// <summary>
    /// Looks up the product's Ps entry, reads its whole bundle and returns the entry for this
    /// product code, or null at any missing step.
    /// </summary>
    public static LicenseDetails ReadProductLicenseDetails(WizProductCode productCode) {
      RegistryKey key = Registry.ClassesRoot.OpenSubKey(rootKey);
      if (key == null) {
        return null;
      }
      try {
        int code = (int)productCode;
        // The code becomes a letter plus a digit: 30 gives 'A'+4 = 'E' and '1'+1 = '2', so the
        // entry read is Ps\E2.
        char ch1 = Convert.ToChar((code % 26) + 'A');
        char ch2 = Convert.ToChar('1' + (int)(code / 26));
        key = Registry.ClassesRoot.OpenSubKey(rootKey + "\\Ps\\" + ch1.ToString() + ch2.ToString());
        if (key == null) {
          return null;
        }
        uint licNum = Convert.ToUInt32(key.GetValue("LID"));
        // Only LID values below 260000 are followed; larger ones give null, the same limit
        // ReadLicenses and AddProductLicenseTimeoutDays apply.
        if (licNum < 260000u) {
          List<LicenseDetails> licInfoList = ReadProductLicenseDetails(licNum);
          if (licInfoList != null) {
            foreach (LicenseDetails licInfo in licInfoList) {
              if (licInfo.ProductCode == productCode) {
                return licInfo;
              }
            }
          }
          return null;
        }
        return null;
      } catch (Exception e) {
        CoreGlobals.LogException(e);
        return null;
      }
    }

    /// <summary>
    /// Reads one Ls bundle into a package holding one LicenseDetails per product listed in its PID
    /// value; all entries share the bundle's flavor, activation, dates, mode and version. Returns
    /// null when the root or bundle key is missing or a read throws.
    /// </summary>
    public static LicensePackage ReadProductLicenseDetails(uint licenseNum) {
      RegistryKey key = Registry.ClassesRoot.OpenSubKey(rootKey);
      if (key == null) {
        return null;
      }
      LicensePackage licensePackage = new LicensePackage(licenseNum);
      try {
        string licenseID = string.Empty;
        long num = licenseNum;
        //по очереди берем последние 4 цифры из 10-тичного числа, начиная с последней цифры
        for (int i = 0; i < 4; i++) {
          // For 123456 the loop appends 6, 5, 4, 3, giving "6543" and leaving num = 12, so the
          // finished ID is "M6543"; GetProductLicenseNumber reverses this.
          licenseID += Convert.ToChar(num % 10 + '0').ToString();
          num /= 10;
        }
        //добавляем первую букву
        licenseID = Convert.ToChar(num + 'A').ToString() + licenseID;

        key = Registry.ClassesRoot.OpenSubKey(rootKey + "\\Ls\\" + licenseNum.ToString());
        if (key == null) {
          return null;
        }
        WizHardwareFlavor flavor = (WizHardwareFlavor)Convert.ToInt32(key.GetValue("Flav"));
        bool activated = Convert.ToBoolean(key.GetValue("Act"));
        // TO and TS hold whole OLE Automation day numbers, so the resulting dates have no time of
        // day.
        DateTime timeout = DateTime.FromOADate(Convert.ToInt32(key.GetValue("TO")));
        DateTime timeStamp = DateTime.FromOADate(Convert.ToInt32(key.GetValue("TS")));
        WizLicenseMode mode = (WizLicenseMode)Convert.ToInt32(key.GetValue("LM"));
        int ver = Convert.ToInt32(key.GetValue("Ver"));
        List<string> productIdInd = new List<string>();
        object obj = key.GetValue("PID");
        if (obj != null) {
          string value = obj.ToString();
          //join products
          if (value.Length > 2) {
            string val;
            //Loop though 64 products and find which are included in the license
            for (int i = 0; i < value.Length; i++) {
              // A PID longer than two characters is a bit string in which a '1' at position i
              // lists product code i: position 27 becomes 'A'+1 = 'B' and '1'+1 = '2', giving
              // "B2".
              if (value[i] == '1') {
                val = string.Empty;
                val += Convert.ToChar(i % 26 + 'A');
                val += Convert.ToChar('1' + (int)(i / 26));
                productIdInd.Add(val);
              }
            }
          }
          //ususal license
          else {
            // A PID of two characters or fewer is taken as a single product ID as it stands.
            productIdInd.Add(value);
          }
        }

        foreach (string productId in productIdInd) {
          LicenseDetails license = new LicenseDetails();
          license.LicenseID = licenseID;
          license.Flavor = flavor;
          license.Activated = activated;
          license.Timeout = timeout;
          license.TimeStamp = timeStamp;
          license.LicenseMode = mode;
          license.ProductVersion = ver;
          license.ProductCode = (WizProductCode)((productId[0] - 'A') +
                                                              (productId[1] - '1') * 26);
          licensePackage.Add(license);
        }

      } catch (Exception e) {
        CoreGlobals.LogException(e);
        return null;
      }
      return licensePackage;
    }

    /// <summary>
    /// Reverses the ID built in ReadProductLicenseDetails: "M6543" gives 12 from the letter and
    /// "3456" from positions 4 down to 1, joined as "123456". The ID needs at least five
    /// characters.
    /// </summary>
    public static uint GetProductLicenseNumber(string licenseID) {
      //из первого буквенного индекса вычитаем 'A', 4 последних цифры добавляем
      int number = licenseID[0] - 'A';
      string number4 = string.Empty;
      for (int i = 4; i >= 1; i--) {
        number4 += licenseID[i];
      }

      return Convert.ToUInt32(number.ToString() + number4);
    }

    /// <summary>
    /// Same letter-and-digit scheme used for Ps entry names: code 53 gives 'B' and '3', so "B3".
    /// </summary>
    public static string ConvertProductCode(WizProductCode productCode) {
      return string.Empty + Convert.ToChar((int)productCode % 26 + 'A') +
                             Convert.ToChar('1' + (int)productCode / 26);
    }

    /// <summary>
    /// Read content license information from registry
    /// </summary>
    /// <param name="contentNum"> content number </param>
    /// <returns> Content license information or null if it does not exist </returns>
    public static LicenseDetails ReadContentLicenseDetails(int contentNum) {
      RegistryKey key = Registry.ClassesRoot.OpenSubKey(rootKey);
      if (key == null) {
        return null;
      }
      try {
        // Content entries are named by the decimal content number, unlike the letter-digit names
        // used for products.
        key = Registry.ClassesRoot.OpenSubKey(rootKey + "\\CPs\\" + contentNum.ToString());
        if (key == null) {
          return null;
        }
        uint licNum = Convert.ToUInt32(key.GetValue("LID"));
        if (licNum < 260000u) {
          List<LicenseDetails> licInfoList = ReadContentLicenseDetails(licNum);
          if (licInfoList != null) {
            foreach (LicenseDetails licInfo in licInfoList) {
              if (licInfo.ContentNum == contentNum) {
                return licInfo;
              }
            }
          }
          return null;
        }
        return null;
      } catch (Exception e) {
        CoreGlobals.LogException(e);
        return null;
      }
    }

    /// <summary>
    /// Reads one CLs bundle into a package holding one LicenseDetails per content number in its
    /// PID. Unlike product bundles, only Flav, Act and TO are read, and the mode is always
    /// RentTerm.
    /// </summary>
    public static LicensePackage ReadContentLicenseDetails(uint licenseNum) {
      RegistryKey key = Registry.ClassesRoot.OpenSubKey(rootKey);
      if (key == null) {
        return null;
      }
      LicensePackage licensePackage = new LicensePackage(licenseNum);
      try {
        var licNumStr = licenseNum.ToString();
        var subkeyPath = rootKey + "\\CLs\\" + licNumStr;
        key = Registry.ClassesRoot.OpenSubKey(subkeyPath);
        if (key == null) {
          return null;
        }
        WizHardwareFlavor flavor = (WizHardwareFlavor)Convert.ToInt32(key.GetValue("Flav"));
        bool activated = Convert.ToBoolean(key.GetValue("Act"));
        DateTime timeout = DateTime.FromOADate(Convert.ToInt32(key.GetValue("TO")));
        WizLicenseMode mode = WizLicenseMode.RentTerm;
        List<int> productIdInd = new List<int>();
        object obj = key.GetValue("PID");
        if (obj != null) {
          string value = obj.ToString();
          //join products
          if (value.Length > 5) {
            //Loop though 64 products and find which are included in the license
            for (int i = 0; i < value.Length; i++) {
              // A PID longer than five characters is a bit string; a '1' at position i lists
              // content number i directly.
              if (value[i] == '1') {
                productIdInd.Add(i);
              }
            }
          }
          //ususal license
          else {
            // A shorter PID is parsed as one decimal content number.
            productIdInd.Add(Framework.ToInt(value));
          }
        }

        foreach (int productId in productIdInd) {
          LicenseDetails license = new LicenseDetails();
          // Content license IDs are the plain decimal license number rather than the
          // letter-and-digits form used for products.
          license.LicenseID = licNumStr;
          license.Flavor = flavor;
          license.Activated = activated;
          license.Timeout = timeout;
          license.LicenseMode = mode;
          license.ContentNum = productId;
          licensePackage.Add(license);
        }
      } catch (Exception e) {
        CoreGlobals.LogException(e);
        return null;
      }
      return licensePackage;
    }
    #endregion

    /// <summary>
    /// Writes one named value into the product bundle key Ls\&lt;licenseID&gt;, creating that key
    /// if needed.
    /// </summary>
    public static bool WriteProductLicenseValue(uint licenseID, string name, object value) {
      return WriteLicenseValue("Ls", licenseID.ToString(), name, value);
    }

    /// <summary>
    /// Points the product entry Ps\&lt;productCode&gt; at a bundle by writing its LID.
    /// </summary>
    public static bool WriteProductLicenseID(string productCode, int licenseID) {
      return WriteLicenseValue("Ps", productCode, "LID", licenseID);
    }

    public static bool WriteContentLicenseValue(uint licenseID, string name, object value) {
      return WriteLicenseValue("CLs", licenseID.ToString(), name, value);
    }

    public static bool WriteContentLicenseID(string contentCode, int licenseID) {
      return WriteLicenseValue("CPs", contentCode, "LID", licenseID);
    }

    /// <summary>
    /// Opens the class key for writing and returns false when it is missing; CreateSubKey then
    /// opens or creates the entry, so writing a value never needs the entry to exist beforehand.
    /// </summary>
    private static bool WriteLicenseValue(string code, string subKey, string name, object value) {
      RegistryKey key = Registry.ClassesRoot.OpenSubKey(rootKey + "\\" + code, true);
      if (key == null) {
        return false;
      }
      try {
        key = key.CreateSubKey(subKey);
        if (key == null) {
          return false;
        }

        key.SetValue(name, value);

        return true;
      } catch (Exception e) {
        CoreGlobals.LogException(e);
        return false;
      }
    }

    /// <summary>
    /// Identity values sit directly on the root key; returns false when the root is missing or the
    /// write throws.
    /// </summary>
    public static bool WriteLicenseIdentityValue(string name, object value) {
      RegistryKey key = Registry.ClassesRoot.OpenSubKey(rootKey, true);
      if (key == null) {
        return false;
      }
      try {
        key.SetValue(name, value);
        return true;
      } catch (Exception e) {
        CoreGlobals.LogException(e);
        return false;
      }
    }

    /// <summary>
    /// Deletes every value on the root key but leaves the Ps, Ls, CPs and CLs keys in place. A
    /// missing root still counts as success.
    /// </summary>
    public static bool RemoveLicenseIdentity() {
      try {
        RegistryKey key = Registry.ClassesRoot.OpenSubKey(rootKey, true);
        if (key != null) {
          foreach (string value in key.GetValueNames()) {
            key.DeleteValue(value);
          }
        }
        return true;
      } catch {
        return false;
      }
    }

    /// <summary>
    /// The &amp;&amp; stops early: if removing product licenses fails, content licenses are not
    /// touched.
    /// </summary>
    public static bool RemoveAllLicenses() {
      return RemoveLicenses(LicenseType.Product) && RemoveLicenses(LicenseType.Content);
    }

    private static bool RemoveLicenses(LicenseType type) {
      if (type == LicenseType.Product) {
        return RemoveLicenseCodes("Ps") && RemoveLicenseCodes("Ls");
      }
      return RemoveLicenseCodes("CPs") && RemoveLicenseCodes("CLs");
    }

    /// <summary>
    /// Deletes every child of one class key. A missing class key counts as success; any exception
    /// returns false.
    /// </summary>
    private static bool RemoveLicenseCodes(string subKey) {
      try {
        RegistryKey key = Registry.ClassesRoot.OpenSubKey(rootKey + "\\" + subKey, true);
        if (key != null) {
          foreach (string name in key.GetSubKeyNames()) {
            key.DeleteSubKey(name);
          }
        }
        return true;
      } catch {
        return false;
      }
    }

    /// <summary>
    /// Removes one product or content entry and, when no other entry shares its LID, the bundle it
    /// points to.
    /// </summary>
    public static bool RemoveLicense(string productCode, LicenseType type) {
      if (type == LicenseType.Product) {
        return RemoveLicense(productCode, "Ps", "Ls");
      }
      return RemoveLicense(productCode, "CPs", "CLs");
    }

    /// <summary>
    /// A missing entry leaves key null, so the next call throws and the method returns false; no
    /// exception reaches the caller.
    /// </summary>
    private static bool RemoveLicense(string productCode, string subKey1, string subKey2) {
      try {
        RegistryKey key = Registry.ClassesRoot.OpenSubKey(rootKey + "\\" + subKey1 + "\\" + productCode);
        uint licNum = Convert.ToUInt32(key.GetValue("LID"));
        // The uniqueness check must run before the entry is deleted, because it counts the entry
        // itself; a count of exactly one means no other entry uses this bundle.
        if (IsLicNumUnique(licNum, subKey1)) {
          key = Registry.ClassesRoot.OpenSubKey(rootKey + "\\" + subKey2, true);
          key.DeleteSubKey(licNum.ToString());
        }
        key = Registry.ClassesRoot.OpenSubKey(rootKey + "\\" + subKey1, true);
        key.DeleteSubKey(productCode);

        return true;
      } catch {
        return false;
      }
    }

    /// <summary>
    /// Opens every entry under the class key and counts those whose LID equals licNum; any read
    /// failure returns false, which keeps the bundle.
    /// </summary>
    private static bool IsLicNumUnique(uint licNum, string subKey) {
      try {
        int count = 0;

        RegistryKey key = Registry.ClassesRoot.OpenSubKey(rootKey + "\\" + subKey);

        if (key != null) {
          foreach (string name in key.GetSubKeyNames()) {
            key = Registry.ClassesRoot.OpenSubKey(rootKey + "\\" + subKey + "\\" + name);
            if (Convert.ToUInt32(key.GetValue("LID")) == licNum) {
              count++;
            }
          }
        }

        return count == 1;
      } catch {
        return false;
      }
    }

    /// <summary>
    /// Returns false and logs when the value does not exist, since DeleteValue throws in that case.
    /// </summary>
    public static bool DeleteLicenseIdentityValue(string name) {
      RegistryKey key = Registry.ClassesRoot.OpenSubKey(rootKey, true);
      if (key == null) {
        return false;
      }
      try {
        key.DeleteValue(name);
        return true;
      } catch (Exception e) {
        CoreGlobals.LogException(e);
        return false;
      }
    }

    /// <summary>
    /// Maps error codes 1 through 7 to messages; any other code gives an empty string.
    /// </summary>
    public static string GetServerError(int errorCode) {
      string serverError = string.Empty;
      switch (errorCode) {
        case 1:
          serverError = "Invalid command-line.";
          break;
        case 2:
          serverError = "Could not find license DLL.";
          break;
        case 3:
          serverError = "No internet connection.";
          break;
        case 4:
          serverError = "Could not connect to Torriro server.";
          break;
        case 5:
          serverError = "Could not connect to DB.";
          break;
        case 6:
          serverError = "Date tampering.";
          break;
        case 7:
          serverError = "Error connecting to database.";
          break;
      }
      return serverError;
    }

    #region Is Licensed methods

    /// <summary>
    /// returns true if product is already licensed on current PC
    /// </summary>
    /// <param name="productCode"></param>
    public static bool IsProductLicensed(WizProductCode productCode) {
      // A license whose mode converts to 0 counts as not licensed, the same test
      // CheckDateTampering and CurrentServicePlanSubscription apply.
      LicenseDetails license = ReadProductLicenseDetails(productCode);
      return license != null && (uint)license.LicenseMode != 0;
    }

    /// <summary>
    /// Zero or negative content numbers always count as licensed without reading the registry.
    /// </summary>
    public static bool IsContentLicensed(int contentNumber) {
      if (contentNumber <= 0) {
        return true;
      }
      LicenseDetails license = ReadContentLicenseDetails(contentNumber);
      return license != null && (uint)license.LicenseMode != 0;
    }

    public static bool HasIdentity {
      get {
        return ReadLicenseIndentity() != null;
      }
    }

    /// <summary>
    /// Creator mode is just a content license for CREATOR_LICNUM.
    /// </summary>
    public static bool HasCreatorMode {
      get { return IsContentLicensed(CREATOR_LICNUM); }
    }

    #endregion

    #region Create/write License Identity (or just a value) on a table

    /// <summary>
    /// The root is created first and then its four class keys; each call does nothing when the key
    /// already exists, so repeated calls are harmless.
    /// </summary>
    public static void BuildLicenseRoot() {
      string rootPath = rootKey;
      AddSubKeyIfMissing(rootPath);
      AddSubKeyIfMissing(rootPath + @"\Ps");
      AddSubKeyIfMissing(rootPath + @"\Ls");
      AddSubKeyIfMissing(rootPath + @"\CPs");
      AddSubKeyIfMissing(rootPath + @"\CLs");
    }

    /// <summary>
    /// Creates a missing key and sets an access rule on it; an existing key is left untouched and
    /// true is returned.
    /// </summary>
    private static bool AddSubKeyIfMissing(string keyName) {
      if (Registry.ClassesRoot.OpenSubKey(keyName) == null) {
        try {
          RegistryKey newKey = Registry.ClassesRoot.CreateSubKey(keyName,
            RegistryKeyPermissionCheck.ReadWriteSubTree);
          RegistrySecurity rs = new RegistrySecurity();
          // Grants the Everyone account full control of the new key.
          rs.AddAccessRule(new RegistryAccessRule("Everyone", RegistryRights.FullControl,
                                                      AccessControlType.Allow));
          newKey.SetAccessControl(rs);
        } catch {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Writes a LicenseDetails element holding the identity fields when an identity exists and a
    /// nested License element when the product has a license; with neither, an empty element is
    /// written.
    /// </summary>
    public static void WriteLicenceToXML(XmlWriter writer, WizProductCode wizProductCode) {
      if (writer == null) {
        throw new ArgumentNullException("writer");
      }
      LicenseIdentity identity = ReadLicenseIndentity();
      LicenseDetails license = ReadProductLicenseDetails(wizProductCode);

      writer.WriteStartElement("LicenseDetails");
      if (identity != null) {
        writer.WriteElementString("CustomerID", identity.CustomerID);
        writer.WriteElementString("SystemID", identity.SystemID.ToString());
        writer.WriteElementString("PCID", identity.PCID.ToString());
      }
      if (license != null) {
        writer.WriteStartElement("License");
        writer.WriteElementString("LicenseID", license.LicenseID);
        writer.WriteElementString("LicenseMode", ((int)license.LicenseMode).ToString());
        // The timeout is converted to UTC and formatted with the "r" pattern (RFC 1123).
        writer.WriteElementString("Timeout", license.Timeout.ToUniversalTime().ToString("r"));
        writer.WriteElementString("Activation", license.Activated.ToString());
        writer.WriteEndElement();
      }
      writer.WriteEndElement();
    }
    #endregion

    /// <summary>
    /// Follows the product's Ps entry to its Ls bundle and returns quietly when any step is missing
    /// or the LID is 260000 or more.
    /// </summary>
    public static void AddProductLicenseTimeoutDays(WizProductCode productCode, int days) {
      RegistryKey key = Registry.ClassesRoot.OpenSubKey(rootKey);
      if (key == null) {
        return;
      }

      int code = (int)productCode;
      char ch1 = Convert.ToChar((code % 26) + 'A');
      char ch2 = Convert.ToChar('1' + (code / 26));
      key = Registry.ClassesRoot.OpenSubKey(rootKey + "\\Ps\\" + ch1.ToString() + ch2.ToString());
      if (key == null) {
        return;
      }
      uint licNum = Convert.ToUInt32(key.GetValue("LID"));
      if (licNum >= 260000u) {
        return;
      }

      key = Registry.ClassesRoot.OpenSubKey(rootKey + "\\Ls\\" + licNum.ToString(), true);
      if (key == null) {
        return;
      }

      double dTimeout = DateTime.Today.ToOADate();
      // TO is set to today plus days rather than extended from its old value; with days = 30 and
      // today's day number T, TO becomes T + 30.
      key.SetValue("TO", (int)dTimeout + days);
    }
    /// <summary>
    /// Licensed products other than an activated Sold license report tampering when the stored ED
    /// date is later than today; unlicensed products report false.
    /// </summary>
    public static bool CheckDateTampering() {
      LicenseDetails license = ReadProductLicenseDetails(DesignProductCode);
      if (license == null || (uint)license.LicenseMode == 0) {
        return false;
      }

      if (license.LicenseMode == WizLicenseMode.Sold && license.Activated) {
        return false;
      }
      return GetExecDate() > DateTime.Today;
    }

    /// <summary>
    /// Returns DateTime.MinValue when the root is missing.
    /// </summary>
    public static DateTime GetExecDate()
    {      
        RegistryKey key = Registry.ClassesRoot.OpenSubKey(rootKey);
        if (key == null)
        {
            return DateTime.MinValue;
        }

        // If reading or converting ED throws, yesterday stays as the result, which
        // CheckDateTampering never reports as tampering.
        DateTime execDate = DateTime.Today.AddDays(-1);
        try
        {
            execDate = DateTime.FromOADate(Framework.ToLong(key.GetValue("ED")));
        }
        catch (Exception)
        {
        }

        return execDate;
    }

    /// <summary>
    /// ED only moves forward: it is written when today is later than the stored date and left alone
    /// otherwise.
    /// </summary>
    public static void SetExecDate() {
      if (Registry.ClassesRoot.OpenSubKey(rootKey) == null) {
        return;
      }

      if (DateTime.Today > GetExecDate()) {
        Util.SetKeyDword(Registry.ClassesRoot, rootKey, "ED", (long)DateTime.Today.ToOADate());
      }
    }

    /// <summary>
    /// Without an identity or a licensed design product the plan is None; Corners and RentTerm
    /// licenses map to Essential without contacting the service.
    /// </summary>
    public static ServicePlanType CurrentServicePlanSubscription() {
      LicenseIdentity identity = ReadLicenseIndentity();
      if (identity == null) {
        return ServicePlanType.None;
      }

      LicenseDetails license = ReadProductLicenseDetails(DesignProductCode);
      if (license == null || (uint)license.LicenseMode == 0) {
        return ServicePlanType.None;
      }

      // Only the remaining modes reach the CloudLicense service, which is asked with the decoded
      // customer and system IDs.
      if (license.LicenseMode == WizLicenseMode.Corners ||
        license.LicenseMode == WizLicenseMode.RentTerm) {
        return ServicePlanType.Essential;
      }

      Torriro.Common.Core.CloudLicenseService.CloudLicense svc = new Torriro.Common.Core.CloudLicenseService.CloudLicense();
      Torriro.Common.Core.CloudLicenseService.SubscriptionData subscriptionData = null;
      try {
        subscriptionData = svc.CheckSubscription(identity.CustomerID, identity.SystemID);
      } catch (Exception e) {
        CoreGlobals.LogException(e);
        return ServicePlanType.None;
      }

      // A missing reply or one without a Status field gives None; otherwise the numeric status is
      // cast straight to ServicePlanType.
      if (subscriptionData == null || !subscriptionData.StatusSpecified) {
        return ServicePlanType.None;
      }
      ServicePlanType res = ServicePlanType.None;
      try {
        res = (ServicePlanType)subscriptionData.Status;
      } catch (Exception) {
        throw;
      }
      return res;
    }
    #endregion

    /// <summary>
    /// Splits on '-' and drops empty pieces, so "AB-CD--EF" becomes { "AB", "CD", "EF" }.
    /// </summary>
    public static int ProcessActivationKey(string key) {
      return ProcessActivationKey(key.Split("-".ToCharArray(), StringSplitOptions.RemoveEmptyEntries));
    }

    /// <summary>
    /// Decodes an activation key against the stored identity and updates either a product or a
    /// content bundle. Returns 0 on success, 10 when the target bundle does not exist and 11 when
    /// the key's activationLength is too old. An identity must exist, since its fields are read
    /// before any check.
    /// </summary>
    public static int ProcessActivationKey(string[] parts) {
      LicenseIdentity identity = ReadLicenseIndentity();

      uint codeToGiveLicNum, activationLength, activationKItems;
      bool addactivationFlag, timeframeFlag;
      uint bPCIDIndex;
      uint newSystemID;

      LicenseKey.DecActivateCode(parts, identity.CustomerID, identity.PCID,
        out codeToGiveLicNum, out activationLength, out activationKItems, out addactivationFlag,
        out bPCIDIndex, out timeframeFlag, out newSystemID);
      if (!timeframeFlag) {
        if (ReadProductLicenseDetails(codeToGiveLicNum) == null) {
          return 10;
        }
        uint todayLong = (uint)DateTime.Today.ToOADate();
        // With today's day number T, keys whose activationLength is below T - 37000 are rejected.
        if (activationLength < todayLong - 37000) {
          return 11;
        }
        // uint.MaxValue from the decoder means the key carries no new system ID.
        if (newSystemID != uint.MaxValue) {
          WriteLicenseIdentityValue("SID", (int)newSystemID);
        }
        if (bPCIDIndex != 0) {
          // Flips bit (bPCIDIndex - 1) of the PCID: index 3 toggles the value 4, so a PCID of 16
          // becomes 20 and 20 becomes 16.
          uint newPCID = (identity.PCID ^ (uint)(1 << (int)bPCIDIndex - 1));
          WriteLicenseIdentityValue("PCID", newPCID);
        }
        if (addactivationFlag) {
          WriteProductLicenseValue(codeToGiveLicNum, "Act", 1);  //true
        }
        // The bundle's timeout is reset to today plus activationKItems days, regardless of its
        // previous value.
        WriteProductLicenseValue(codeToGiveLicNum, "TO",
                                   (int)DateTime.Today.ToOADate() + (int)activationKItems);
      } else {
        // Content branch: same age check, but it only updates Act and TO and never touches the
        // identity values.
        if (ReadContentLicenseDetails(codeToGiveLicNum) == null) {
          return 10;
        }
        uint todayLong = (uint)DateTime.Today.ToOADate();
        if (activationLength < todayLong - 37000) {
          return 11;
        }
        if (addactivationFlag) {
          WriteContentLicenseValue(codeToGiveLicNum, "Act", 1);  //true
        }
        WriteContentLicenseValue(codeToGiveLicNum, "TO",
                                   (int)DateTime.Today.ToOADate() + (int)activationKItems);
      }
      return 0;
    }

    #region Key generation methods
    /// <summary>
    /// Zero is rejected; any other number is stored plus one, as WriteCustomerNumber does.
    /// </summary>
    public static void UpdateCustomerNum(uint newCustomerNum) {
      if (newCustomerNum == 0) {
        throw new ArgumentOutOfRangeException("customer num is zero");
      }
      WriteLicenseIdentityValue("CID", (int)(newCustomerNum + 1));

      // Changing the customer also removes IF and ED; each delete of an absent value logs and is
      // otherwise ignored.
      DeleteLicenseIdentityValue("IF");
      DeleteLicenseIdentityValue("ED");
    }

    /// <summary>
    /// Applies a key that can cover up to 64 products or content numbers at once through two 32-bit
    /// masks. Content keys rewrite the CLs bundle and its CPs entries; product keys either refresh
    /// an existing bundle's dates or write a full bundle with its Ps entries.
    /// </summary>
    public static DecodeKeyError ProcessLongProductKey(uint products1, uint products2, uint flavor, uint licenseNum,
      uint timeout, WizLicenseMode licenseMode, uint timestamp, bool refreshKey, bool newActivation) {

      uint execDate = 0;
      LicenseDetails license = null;
      char[] bitString = new char[64];

      // products1 supplies positions 0 to 31 and products2 positions 32 to 63: products1 = 5 sets
      // positions 0 and 2.
      for (int i = 0; i < 32; i++) {
        bitString[i] = ((products1 >> i) & 1) == 1 ? '1' : '0';
        bitString[i + 32] = ((products2 >> i) & 1) == 1 ? '1' : '0';
      }

      if (licenseMode == WizLicenseMode.Content) {
        // The existing content license is looked up with licenseNum used as a content number. An
        // equal timestamp means the key was already applied, an older one is refused.
        license = ReadContentLicenseDetails((int)licenseNum);

        if (license != null) {
          if ((uint)license.TimeStamp.ToOADate() == timestamp) {
            return DecodeKeyError.AlreadyUsedKey;
          }

          if ((uint)license.TimeStamp.ToOADate() > timestamp) {
            return DecodeKeyError.OldSerialNumber;
          }
        }
        execDate = (uint)DateTime.Today.ToOADate();

        WriteContentLicenseValue(licenseNum, "TS", (int)timestamp);
        // Content timeouts get twice the key's timeout in days, counted from today.
        WriteContentLicenseValue(licenseNum, "TO", (int)execDate + (int)timeout * 2);
        WriteContentLicenseValue(licenseNum, "Act", newActivation ? 1 : 0);
        WriteContentLicenseValue(licenseNum, "Flav", (int)flavor);
        WriteContentLicenseValue(licenseNum, "Ver", 0);
        WriteContentLicenseValue(licenseNum, "PID", new string(bitString));

        // Each set bit points the CPs entry named by its decimal position at this bundle.
        for (int i = 0; i < 64; i++) //write all possible content number IDs
        {
          if (bitString[i] == '1') {
            WriteContentLicenseID(i.ToString(), (int)licenseNum);
          }
        }
      } else {
        // The first entry of the existing bundle stands for the whole bundle, since all entries
        // share the same bundle values.
        List<LicenseDetails> licenseArray = ReadProductLicenseDetails(licenseNum);
        if (licenseArray != null) {
          license = licenseArray[0];
        }

        //Evaluation keys don't have timestamp
        if (timestamp != 0 && license != null) {
          if ((uint)license.TimeStamp.ToOADate() == timestamp) {
            return DecodeKeyError.AlreadyUsedKey;
          }

          if (license.TimeStamp.ToOADate() > timestamp) {
            return DecodeKeyError.OldSerialNumber;
          }
        }

        // For an existing license with a nonzero timestamp, equal or older stamps have already
        // returned, so a newer stamp always lands here and the key becomes a refresh; a full write
        // happens only with no existing bundle, or with a zero timestamp and no refresh flag.
        if (!refreshKey && license != null) {
          if (license.TimeStamp.ToOADate() < timestamp) {
            refreshKey = true;
          }
        }

        execDate = (uint)DateTime.Today.ToOADate();

        // A refresh updates only TS, TO and Act and keeps the products, mode and flavor already
        // stored.
        if (refreshKey) //Refresh execution date ONLY, if this is refresh key
	      {
          if (license == null) {
            return DecodeKeyError.MissingLicense;
          }

          //Evaluation keys don't have timestamp
          if (timestamp != 0) {
            if (license.TimeStamp.ToOADate() > timestamp) {
              return DecodeKeyError.OldSerialNumber;
            }
          }
          else {
	          timestamp = 1; //Set to non-null to mark it as a license
	        }

          // The refresh extends from the bundle's current timeout rather than from today: timeout
          // 30 over a stored day T gives T + 60.
          execDate = (uint)license.Timeout.ToOADate();
        
          WriteProductLicenseValue(licenseNum, "TS", (int)timestamp);
          WriteProductLicenseValue(licenseNum, "TO", (int)execDate + (int)timeout * 2);
          WriteProductLicenseValue(licenseNum, "Act", newActivation ? 1 : 0);
        
          return DecodeKeyError.NoError;
	      }

        // Full write: every bundle value is replaced, and TO here is today plus the timeout, not
        // doubled.
        WriteProductLicenseValue(licenseNum, "TS", (int)timestamp);
        WriteProductLicenseValue(licenseNum, "TO", (int)execDate + (int)timeout);
        WriteProductLicenseValue(licenseNum, "LM", (int)licenseMode);
        WriteProductLicenseValue(licenseNum, "Act", newActivation ? 1 : 0);
        WriteProductLicenseValue(licenseNum, "Flav", (int)flavor);
        WriteProductLicenseValue(licenseNum, "PID", new string(bitString));

        // Each set bit writes the Ps entry for that product: bit 27 gives 'A'+1 = 'B' and 49+1 =
        // '2' (49 is '1'), so Ps\B2.
        for (int i = 0; i < 32; i++) {
          if (((products1 >> i) & 1) == 1) {
            byte product = (byte)i;
            WriteProductLicenseID(((char)(product % 26 + 'A')).ToString() +
                                 ((char)(49 + product / 26)).ToString(), (int)licenseNum);
          }
          if (((products2 >> i) & 1) == 1) {
            byte product = (byte)(i + 32);
            WriteProductLicenseID(((char)(product % 26 + 'A')).ToString() +
                                 ((char)(49 + product / 26)).ToString(), (int)licenseNum);
          }
        }
      }
      return DecodeKeyError.NoError;
    }

    /// <summary>
    /// Applies a key for a single product or content number. Its checks mirror
    /// ProcessLongProductKey, but a refresh with a timestamp needs an already activated license,
    /// refreshes also rewrite LM, and full product writes double the timeout and store the version.
    /// </summary>
    public static DecodeKeyError ProcessShortProductKey(uint productCode, uint productVersion, uint productFlavor, uint licenseNum,
                                                          uint timeout, WizLicenseMode licenseMode, uint timestamp,
                                                          bool refreshKey, bool newActivation) {
      uint execDate = (uint)DateTime.Today.ToOADate();
      LicenseDetails license = null;

      if (licenseMode == WizLicenseMode.Content) {
        // The existing content license is looked up by productCode as a content number, while
        // values are written to the bundle numbered licenseNum.
        license = ReadContentLicenseDetails((int)productCode);

        if (license != null) {
          if ((uint)license.TimeStamp.ToOADate() == timestamp) {
            return DecodeKeyError.AlreadyUsedKey;
          }


          if (license.TimeStamp.ToOADate() > timestamp) {
            return DecodeKeyError.OldSerialNumber;
          }
        }

        WriteContentLicenseValue(licenseNum, "TS", (int)timestamp);
        WriteContentLicenseValue(licenseNum, "TO", (int)execDate + (int)timeout * 2);
        WriteContentLicenseValue(licenseNum, "Act", newActivation ? 1 : 0);
        WriteContentLicenseValue(licenseNum, "Flav", (int)productFlavor);
        // PID is the decimal content number, which ReadContentLicenseDetails reads back as a
        // single number because it is no longer than five characters.
        WriteContentLicenseValue(licenseNum, "PID", productCode.ToString());
        WriteContentLicenseID(productCode.ToString(), (int)licenseNum);
      } else {
        List<LicenseDetails> licenseArray = ReadProductLicenseDetails(licenseNum);
        if (licenseArray != null) {
          license = licenseArray[0];
        }

        //Evaluation keys don't have timestamp
        if (timestamp != 0 && license != null) {
          if ((uint)license.TimeStamp.ToOADate() == timestamp) {
            return DecodeKeyError.AlreadyUsedKey;
          }

          if (license.TimeStamp.ToOADate() > timestamp) {
            return DecodeKeyError.OldSerialNumber;
          }
        }

        if (!refreshKey && license != null) {
          if (license.TimeStamp.ToOADate() < timestamp) {
            refreshKey = true;
          }
        }

        if (refreshKey) //Refresh execution date ONLY, if this is refresh key
	      {
          if (license == null) {
            return DecodeKeyError.MissingLicense;
          }

          //Evaluation keys don't have timestamp
          if (timestamp != 0) {
            if (license.TimeStamp.ToOADate() > timestamp) {
              return DecodeKeyError.OldSerialNumber;
            }

            // A refresh that carries a timestamp is refused unless the stored license is already
            // activated.
            if (!license.Activated) {
              return DecodeKeyError.WrongActivation;
            }
          } else {
            timestamp = 1; //Set to non-null to mark it as a license
          }

          // As with long keys, the refresh extends from the stored timeout: TO becomes the old
          // timeout plus twice the key's timeout.
          execDate = (uint)license.Timeout.ToOADate();

          WriteProductLicenseValue(licenseNum, "TS", (int)timestamp);
          WriteProductLicenseValue(licenseNum, "TO", (int)execDate + (int)timeout * 2);
          WriteProductLicenseValue(licenseNum, "LM", (int)licenseMode);
          WriteProductLicenseValue(licenseNum, "Act", newActivation ? 1 : 0);

          return DecodeKeyError.NoError;
      	}
      
        WriteProductLicenseValue(licenseNum, "TS", (int)timestamp);
        // New product bundles get twice the timeout from today, unlike ProcessLongProductKey's
        // single timeout.
        WriteProductLicenseValue(licenseNum, "TO", (int)execDate + (int)timeout * 2);
        WriteProductLicenseValue(licenseNum, "LM", (int)licenseMode);
        WriteProductLicenseValue(licenseNum, "Act", newActivation ? 1 : 0);
        WriteProductLicenseValue(licenseNum, "Ver", (int)productVersion);
        WriteProductLicenseValue(licenseNum, "Flav", (int)productFlavor);
        //Convert decimal into unicode 2byte symbols
        string productId = string.Empty;
        // Encodes the product code as letter and digit: 53 gives 'B' and '3', and the same string
        // names both the PID value and the Ps entry.
        productId += ((char)(productCode % 26 + 'A')).ToString();
        productId += ((char)(49 + productCode / 26)).ToString();

        WriteProductLicenseValue(licenseNum, "PID", productId);
        WriteProductLicenseID(productId, (int)licenseNum);
      }
      return DecodeKeyError.NoError;
    }

    #endregion

    /// <summary>
    /// Creates a PCID when none exists and stores CID only when it is absent and the customer is
    /// not the trial number; existing values are never overwritten.
    /// </summary>
    public static void ValidateIdentity(string customerID) {
      if (!LicenseIdentityValueExists("PCID")) {
        WriteLicenseIdentityValue("PCID", LicenseKey.GenerateNewPCID());
      }

      uint customerNum = LicenseKey.ConvertSaberID(customerID);
      if (customerNum != TWizLicense.TrialCustomerNum && !LicenseIdentityValueExists("CID")) {
        WriteLicenseIdentityValue("CID", (int)(customerNum + 1));
      }
    }

    /// <summary>
    /// Treats the license as content when ContentNum is nonzero and passes the content number,
    /// otherwise the product code; an identity must be readable, since its fields are passed to
    /// LicenseKey.GenIdentCode with today's date.
    /// </summary>
    public static string GenerateIdentityCode(LicenseDetails licenseDetails) {
      LicenseIdentity licenseIdentity = ReadLicenseIndentity();

      bool isContent = (licenseDetails.ContentNum != 0);
      uint product = isContent ? (uint)licenseDetails.ContentNum : (uint)licenseDetails.ProductCode;

      return LicenseKey.GenIdentCode(licenseDetails.LicenseID, licenseIdentity.CustomerID, licenseIdentity.PCID,
                                                                product, isContent, (uint)licenseDetails.ProductVersion,
                                                                DateTime.Today);
    }
  }
}
