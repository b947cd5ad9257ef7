using System;
using System.Text;
using Microsoft.Win32;

namespace Torriro.Common.Core
{
    /// <summary>
    /// Static class that contains all the methods used in regards to metering and payment
    /// </summary>
    public static class RegCorners
    {
        #region Constants

        /// <summary>
        /// Returned when the key or its CWL value is missing.
        /// </summary>
        private static int cornersWarningLevelDefault = 100;//this is how many corners remain before the customer gets an alert of their amount of corners remaining

        #endregion

        #region Private Variables

        /// <summary>
        /// This is the same key TWizLicense uses. Its SID value also seeds the encoding below.
        /// </summary>
        private static string rootKey = TWizLicense.Add64BitNode() + @"CLSID\{8f46d3cf-1214-4db5-bb5b-c9c464be05ea}";

        /// <summary>
        /// Cached copies that DecodeCorners refreshes on every property read. When decoding fails
        /// they keep their previous values, which are zero at first.
        /// </summary>
        private static int cornersCut;
        private static int matsCut;
        private static int corners;
        private static int cornerTimestamp;

        #endregion

        #region Properties

        /// <summary>
        /// The amount of remaining corners at which the customer gets a warning
        /// This property changes the value in the registry
        /// </summary>
        public static int CornersWarningLevel
        {
            get
            {
                RegistryKey key = Registry.ClassesRoot.OpenSubKey(rootKey);
                if (key == null)
                {
                    CoreGlobals.LogMessage("Could not open license registry key");
                    return cornersWarningLevelDefault;
                }

                return Convert.ToInt32(key.GetValue("CWL", cornersWarningLevelDefault));
            }
            set
            {
                // If the key is missing, the new level is dropped with only a log entry.
                RegistryKey key = Registry.ClassesRoot.OpenSubKey(rootKey, true);
                if (key == null)
                {
                    CoreGlobals.LogMessage("Could not open license registry key");
                    return;
                }

                try
                {
                    key.SetValue("CWL", value);
                }
                catch (Exception ex)
                {
                    CoreGlobals.LogException(ex);
                }

            }
        }

        /// <summary>
        /// The amount of corners that have been cut by the ValidifyTorriro
        /// </summary>
        public static int CornersCut
        {
            get
            {
                DecodeCorners();
                return cornersCut;
            }
        }
        /// <summary>
        /// The amount of times corners were cut
        /// </summary>
        public static int MatsCut
        {
            get
            {
                DecodeCorners();
                return matsCut;
            }
        }
        /// <summary>
        /// The amount of corners that are available to the ValidfyTorriro
        /// </summary>
        public static int CornersAvailable
        {
            get
            {
                DecodeCorners();
                return corners;
            }
        }
        /// <summary>
        /// A timestamp for when the corners were charged
        /// </summary>
        public static int CornerTimestamp
        {
            get
            {
                DecodeCorners();
                return cornerTimestamp;
            }
        }

        #endregion

        #region Encoding/Decoding Methods

        /// <summary>
        /// This method decodes the data that holds all the information prevelant to metering
        /// </summary>
        private static bool DecodeCorners()
        {
            RegistryKey key = Registry.ClassesRoot.OpenSubKey(rootKey);
            if (key == null)
            {
                CoreGlobals.LogMessage("Could not open license registry key");
                return false;
            }

            long[] XBasket = new long[5]; //If this number changes also change the EncodeCorners methods array to be this number
            long[] Basket = new long[5]; //If this number changes also change the EncodeCorners methods array to be this number
            int[] Counter = new int[5]; //If this number changes also change the EncodeCorners methods array to be this number

            try
            {
                if (key.GetValue("SID") == null)
                {
                    CoreGlobals.LogMessage("Could not retrieve SID value");
                    return false;
                }
                
                long sid, msb, temp;
                long XXX = Convert.ToInt64(key.GetValue("SID"));

                // Registry DWORDs come back signed, and adding 2^32 gives the unsigned value. For
                // example, -1 becomes 4294967295.
                if (XXX < 0L)
                { XXX = (4294967295L + XXX) + 1L; }

                // With no Val1 nothing is decoded and the method still returns true, leaving the
                // cached fields as they were.
                if (key.GetValue("Val1") != null)
                {
                    // Each stored value is XORed with the SID. EncodeCorners applies the same XOR
                    // before writing.
                    XBasket[0] = (Convert.ToInt64(key.GetValue("Val1"))) ^ XXX;
                    XBasket[1] = (Convert.ToInt64(key.GetValue("Val2"))) ^ XXX;
                    XBasket[2] = (Convert.ToInt64(key.GetValue("Val3"))) ^ XXX;
                    XBasket[3] = (Convert.ToInt64(key.GetValue("Val4"))) ^ XXX;
                    XBasket[4] = (Convert.ToInt64(key.GetValue("Val5"))) ^ XXX;

                    for (int i = 0; i < 5; i++)
                    {
                        Basket[i] = 0L;
                        Counter[i] = 32;
                    }

                    sid = 0L;
                    temp = XXX;

                    // Bit j of the plain data is bit (j & 31) of Basket[j >> 5]. The slot that
                    // holds it is chosen by walking the SID's base-5 digits, starting over from
                    // the SID when they run out and skipping full slots. The walk depends only on
                    // the SID, so this loop and the one in EncodeCorners must stay identical.
                    for (int j = 0; j < 160; j++)
                    {
                        sid = (sid + (temp % 5L)) % 5L;
                        temp = temp / 5L;

                        if (temp == 0) temp = XXX;

                        while (Counter[sid] == 0)
                        {
                            sid = (sid + 1) % 5L;
                        }
                        Counter[sid] = Counter[sid] - 1;

                        // Slots are read from bit 31 downward because EncodeCorners shifts each
                        // new bit in at the bottom, which leaves its first bit on top.
                        msb = ((XBasket[sid] >> Counter[sid]) & 1L);

                        Basket[j >> 5] |= (msb << (j & 31));
                    }

                    // The fifth value holds the SID itself. A mismatch means the stored values
                    // were not written with this SID, and the cached fields are left untouched.
                    if (Basket[4] != XXX)
                    {
                        CoreGlobals.LogMessage("Error processing licensing data");
                        return false;
                    }

                    // The casts keep the low 32 bits of each value.
                    cornersCut = (int)Basket[0];
                    matsCut = (int)Basket[1];
                    corners = (int)Basket[2];
                    cornerTimestamp = (int)Basket[3];

                }
            }
            catch (Exception ex)
            {
                CoreGlobals.LogException(ex);
                return false;
            }

            return true;
        }
        /// <summary>
        /// This method encodes the data back into the registry.
        /// This method is called after decoding
        /// </summary>
        private static bool EncodeCorners()
        {
            RegistryKey key = Registry.ClassesRoot.OpenSubKey(rootKey);
            if (key == null)
            {
                CoreGlobals.LogMessage("Could not open license registry key");
                return false;
            }
            
            long[] XBasket = new long[5]; //If this number changes also change the DecodeCorners methods array to be this number
            long[] Basket = new long[5]; //If this number changes also change the DecodeCorners methods array to be this number
            int[] Counter = new int[5]; //If this number changes also change the DecodeCorners methods array to be this number

            if (key.GetValue("SID") == null)
            {
                CoreGlobals.LogMessage("Could not retrieve SID value");
                return false;
            }

            long sid, msb, temp;
            long XXX = Convert.ToInt32(key.GetValue("SID"));

            if (XXX < 0L) XXX = 4294967295L + XXX + 1L;

            // Basket[4] carries the SID as the check value that DecodeCorners compares against.
            Basket[0] = cornersCut;
            Basket[1] = matsCut;
            Basket[2] = corners;
            Basket[3] = cornerTimestamp;
            Basket[4] = XXX;

            sid = 0;
            for (int i = 0; i < 5; i++)
            {
                Counter[i] = 0;
                XBasket[i] = 0L;
            }

            temp = XXX;
            for (int j = 0; j < 160; j++)
            {
                sid = (sid + (temp % 5L)) % 5L;
                temp = temp / 5L;
                if (temp == 0) temp = XXX;

                while (Counter[sid] == 32)
                {
                    sid = (sid + 1) % 5L;
                }

                msb = ((Basket[j >> 5] >> (j & 31)) & 1L);
                // Each bit is shifted in at the bottom, so a full slot holds its first bit at
                // position 31.
                XBasket[sid] = XBasket[sid] << 1;

                XBasket[sid] = XBasket[sid] | msb;
                Counter[sid] = Counter[sid] + 1;

            }

            Util.SetKeyDword(Registry.ClassesRoot, rootKey, "Val1", (XBasket[0] ^ XXX));
            Util.SetKeyDword(Registry.ClassesRoot, rootKey, "Val2", (XBasket[1] ^ XXX));
            Util.SetKeyDword(Registry.ClassesRoot, rootKey, "Val3", (XBasket[2] ^ XXX));
            Util.SetKeyDword(Registry.ClassesRoot, rootKey, "Val4", (XBasket[3] ^ XXX));
            Util.SetKeyDword(Registry.ClassesRoot, rootKey, "Val5", (XBasket[4] ^ XXX));

            return true;
        }

        #endregion

        #region Modification Methods

        /// <summary>
        /// This method charges corners when it is used. Decodes, modifies, and encodes the values
        /// </summary>
        public static bool ChargeCorners(int cornersToCharge)
        {
            // A zero or negative amount succeeds without touching the registry or the counters.
            if (cornersToCharge <= 0)
                return true;

            if (!DecodeCorners())
            {
                CoreGlobals.LogMessage("Could not decode metered account.");
                return false;
            }

            // Nothing floors corners at zero, so the count can go below it.
            matsCut++;
            cornersCut += cornersToCharge;
            corners -= cornersToCharge;

            if (!EncodeCorners())
            {
                CoreGlobals.LogMessage("Could not encode metered account.");
                return false;
            }

            return true;
        }
        /// <summary>
        /// This method resets the corners available in the registry. (Used when adding additional corner packs)
        /// </summary>
        public static bool ResetCorners(int newCorners)
        {
            if (!DecodeCorners())
            {
                CoreGlobals.LogMessage("Could not decode metered account.");
                return false;
            }

            // Clears both usage counters. The timestamp is left as it is.
            matsCut = 0;
            cornersCut = 0;
            corners = newCorners;

            if (!EncodeCorners())
            {
                CoreGlobals.LogMessage("Could not encode metered account.");
                return false;
            }

            return true;
        }
        /// <summary>
        /// This method is used to add additional corners to the ValidifyTorriro and is when the customer calls
        /// </summary>
        public static bool AddCorners(int authCode, int cornersToAdd, int timestamp)
        {
            DateTime today = DateTime.Today;
            // The expected code depends only on today's date, so a code is accepted only on the
            // day it matches.
            int period = ((11 * today.Day) - today.Month + today.Year);

            if (authCode != period)
            {
                return false; //invalid authorization code
            }

            DecodeCorners();

            // The timestamp must be strictly newer than the stored one, so the same timestamp
            // cannot add corners twice.
            if (timestamp <= cornerTimestamp)
            {
                //wasn't intended to be greater than what already exists
                return false;
            }

            cornerTimestamp = timestamp;
            corners += cornersToAdd;

            EncodeCorners();

            return true;
        }

        #endregion
    }
}
