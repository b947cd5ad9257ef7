using System;
using System.ComponentModel;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;

namespace Torriro.Common.Core
{
    /// <summary>
    /// Provides Methods to generate & decode license keys, and to convert
    /// license key data from strings to numbers and vice versa.
    /// </summary>
    public class LicenseKey
    {
        /// <summary>
        /// Seeds the bit shuffle of forced registration codes. DecRegistrationCode also rejects
        /// decoded customer numbers at or above this value.
        /// </summary>
        private static uint ForceUpdateKey = 3675897436u;

        /// <summary>
        /// Indexed by character minus '0'. ConvertSaberID treats values of 38 and above as outside
        /// the alphabet.
        /// </summary>
        private static uint[] ValueLookupTable = new uint[]
        {
            28, 31, 4, 22, 26, 12, 27, 5, 24, 17, 38, 38, 36, 38, 37, 38, 38, 29, 13, 2, 6, 33, 11, 23, 7, 32, 18, 19, 0, 21, 25, 34, 20, 8, 14, 3, 15, 30, 9, 1, 10, 35, 16
        };

        private static char[] SymbolLookupTable = new char[]
        {
            'L', 'W', 'C', 'S', '2', '7', 'D', 'H', 'Q', 'V', 'X', 'F', '5', 'B', 'R', 'T', 'Z', '9', 'J', 'K', 'P', 'M', '3', 'G', '8', 'N', '4', '6', '0', 'A', 'U', '1', 'I', 'E', 'O', 'Y', '<', '>'
        };

        public static uint GetCharCode( char c )
        {
            // The table covers '0' through 'Z' (43 entries), so any other character throws
            // IndexOutOfRangeException.
            return ValueLookupTable[c - '0'];
        }

        /// <summary>
        /// Generates a Product Key based on information about the License.
        /// </summary>
        /// <param name="customerID">The Customer ID from the License (6 Chars).</param>
        /// <param name="productCode">The Product Code of the License (see TWizProduct).</param>
        /// <param name="licenseID">The License ID (4 or 5 Chars).</param>
        /// <param name="licenseMode">The License Mode of the License (see TWizLicenseMode).</param>
        /// <param name="flavor">0 for default, 1 for trial, 2 for sold, 3 for content, 4 for POS, 7 for SaaS Only.</param>
        /// <param name="trialDays">trigram:0=(activated)demo,1=full-enabled,2=full-disabled.</param>
        /// <param name="timeout">The time between refresh key checks for the software.</param>
        /// <param name="timestamp">The timestamp to use for the refresh keys.</param>
        /// <param name="extend">True to automatically extend the license over the actual trial duration.</param>
        /// <param name="randomKey">Null for optimal security, otherwise only pased for unit testing.</param>
        /// <returns>A 4-group Product Key in string form.</returns>
        public static string GenProductKey( string customerID, int productCode, string licenseID, WizLicenseMode licenseMode, int flavor, int trialDays, uint timeout, uint timestamp, bool extend,
            byte? randomKey )
        {
            var bytes = new byte[11];
            uint id = 0;
            uint ln = 0;
            byte cs = 0;
            uint pc = 0;
            int ap = 1;
            int wl = 0; // word-length of product codes.

            // @#: if Sold Pre-Activated, then word-length has to be bumped to 1.
            customerID = customerID.ToUpper();
            id = ConvertSaberID( customerID );
            if (id == 0)
                    return String.Empty;

            // SoldPreActivated is tested first and collapses to Sold plus the bit-4 flag, so a
            // decoder sees Sold with newActivation set. Because extend is tested before Content,
            // an extended content license keeps its flavor in the product code instead of moving
            // it into the flag.
            if (licenseMode == WizLicenseMode.SoldPreActivated)
            {
                licenseMode = WizLicenseMode.Sold;
                wl = 1;
            }
            else if (licenseMode == WizLicenseMode.Trial || extend)
            {
                wl = 1;
            }
            else if (licenseMode == WizLicenseMode.Content)
            {
                // For content licenses the flavor travels only in the bit-4 flag, which is set
                // when the flavor equals 1. The flavor bits in the product code become 0.
                wl = flavor;
                flavor = 0;
            }

            ln = LicenseIDToNum( licenseID, (licenseMode == WizLicenseMode.Content) );
            if (ln == 0)
                return String.Empty;

            bytes[0] = 0;
            cs = (byte)((uint)(id & 0xFF) ^ (((uint)(id>>8) & 0xFF)) 
                ^ (((uint)(id>>16) & 0xFF)) ^ (((uint)(id>>24) & 0xFF)));

            // Content keys hold a 13-bit product code above a 3-bit flavor. Other keys hold a
            // 7-bit product code, a 6-bit value decoded as productVersion, and a 3-bit flavor.
            // Both layouts fill 16 bits, split over bytes 4 and 9.
            if (licenseMode == WizLicenseMode.Content)
            {
                ap = 0; // Set auto-pack to zero when using content licenses.
                pc = (uint)((productCode & 0x1FFF) << 3);
                pc += (uint)(flavor & 7);
            }
            else
            {
                pc = (uint)((productCode & 0x7F) << 9);
                pc += (uint)(((ap & 0x3F) << 3));
                pc += (uint)(flavor & 7);
                // Flavors above 7 keep their low three bits in pc and set bit 3 of byte 0.
                // DecProductKey ORs that bit back in, so 10 decodes as 8 | 2 = 10.
                if (flavor > 7)
                    bytes[0] |= 0x08;
            }
            bytes[4] = (byte)((pc >> 8) & 0xFF); //06072006: Product code relocated
            bytes[9] = (byte)(pc & 0xFF);

            // Byte 0 layout: bits 0-2 license mode, bit 3 high-flavor flag, bit 4 word-length flag
            // (decoded as newActivation), bit 5 read back as refreshKey, bits 6-7 key version. The
            // mode must fit in three bits or it spills into the flag bits.
            bytes[0] |= (byte)licenseMode;
            if (wl == 1)
                bytes[0] |= 0x10;
            bytes[0] |= 0x40; //Version 1 product key
            // The timestamp keeps only 24 bits, split over bytes 1 (high), 6 and 3 (low).
            bytes[1] = (byte)((timestamp >> 16) & 0xFF);
            bytes[2] = (byte) (ln & 0xFF);
            bytes[3] = (byte)(timestamp & 0xFF);
            // ln needs 18 bits (the largest standard ID, Z9999, is 259,999 < 2^18). Its top two
            // bits therefore share byte 5 with timeout in bits 2-7, and timeouts above 63 lose
            // their high bits.
            bytes[5] = (byte)((ln >> 16) | (timeout << 2));
            bytes[6] = (byte)((timestamp >> 8) & 0xFF);
            // XOR of the four bytes of the customer number. DecProductKey recomputes it from the
            // supplied customer ID, so a key decoded against a different customer ID normally
            // fails with ProductKeyChecksum.
            bytes[7] = cs;
            bytes[8] = (byte)((ln >> 8) & 0xFF);
            // The checksum over bytes 0-9 is taken before the 149 mask. The decoder unmasks first
            // and then recomputes it.
            bytes[10] = (byte)(bytes[0] ^ bytes[1] ^ bytes[2] ^ bytes[3] ^ bytes[4] ^ bytes[5] ^ bytes[6] ^ bytes[7] ^
                               bytes[8] ^ bytes[9]);

            for (int i = 0; i < 11; i++)
                bytes[i] ^= (149);


            // Two shuffles: the random key spreads the data over buckets, then the customer number
            // permutes the bucket bits into the four groups.
            var buckets = ShuffleDataIntoBuckets( bytes, randomKey );
            var pass = ShuffleBucketsIntoPassNum( buckets, id );

            var productKey = string.Empty;
            for (int i = 0; i < pass.Length; i++)
            {
                productKey += EncodeValue((uint)pass[i]);
                if (i < pass.Length-1)
                    productKey += "-";
            }
            return productKey;
        }

        /// <summary>
        /// Generates a long Product Key covering a set of Product Codes (0-63).
        /// </summary>
        /// <returns>A 6-group Product Key in string form.</returns>
        public static string GenLongProductKey( string customerID, int[] productCodes, string licenseID, WizLicenseMode licenseMode, int flavor, int trialDays, uint timeout, uint timestamp, bool extend,
            byte? randomKey )
        {
            var bytes = new byte[17];
            uint id = 0;
            uint ln = 0;
            byte cs = 0;
            int pkgVer = 1;
            int wl = 0;

            customerID = customerID.ToUpper();
            id = ConvertSaberID( customerID );
            if (id == 0)
                return String.Empty;

            if (licenseMode == WizLicenseMode.SoldPreActivated)
            {
                licenseMode = WizLicenseMode.Sold;
                wl = 1;
            }
            else if (licenseMode == WizLicenseMode.Trial || extend)
            {
                wl = 1;
            }
            else if (licenseMode == WizLicenseMode.Content)
            {
                wl = flavor;
                flavor = 0;
            }

            ln = LicenseIDToNum( licenseID, (licenseMode == WizLicenseMode.Content) );
            if (ln == 0)
                return String.Empty;

            cs = (byte)((uint)(id & 0xFF) ^ (((uint)(id>>8) & 0xFF)) 
                ^ (((uint)(id>>16) & 0xFF)) ^ (((uint)(id>>24) & 0xFF)));

            uint products1 = 0;
            uint products2 = 0;
            // Each code must be 0-63; codes outside that range throw IndexOutOfRangeException, and
            // duplicates are harmless. Example: codes {3, 40} give products1 = 8 and products2 =
            // 256.
            var selected = new bool[64];
            for (int i = 0; i < productCodes.Length; i++)
                selected[productCodes[i]] = true;

            for (int i = 0; i < 32; i++)
            {
                if (selected[i])
                    products1 |= 1u << i;
            }
            for (int i = 32; i < 64; i++)
            {
                if (selected[i])
                    products2 |= 1u << (i - 32);
            }

            bytes[0] = (byte)(ln & 0xFF);
            bytes[1] = (byte)((ln >> 8) & 0xFF);
            // Byte 2 holds timeout in bits 5-7, license-number bits 16-17 in bits 2-3, and the
            // package version in bits 0-1. Bit 4 stays 0 and decodes as refreshKey. Only timeout
            // values 0-7 fit, and DecLongProductKey returns the value multiplied by 15, so 4 comes
            // back as 60.
            bytes[2] = (byte)(((timeout & 7) << 5) + (((ln >> 16) & 3) << 2) + (pkgVer & 3));
            // Byte 3 holds the mode in bits 5-7, four flavor bits in bits 1-4, and the word-length
            // flag in bit 0 (decoded as newActivation). A content flavor of 2 therefore stores
            // flag 0, since only its low bit is kept.
            bytes[3] = (byte)((((int)licenseMode & 7) << 5) + ((flavor & 15) << 1) + (wl & 1));
            bytes[4] = (byte)(timestamp & 0xFF);
            bytes[5] = (byte)((timestamp >> 8) & 0xFF);
            bytes[6] = (byte)((timestamp >> 16) & 0xFF);
            bytes[7] = cs;
            bytes[8] = (byte)(products1 & 0xFF);
            bytes[9] = (byte)((products1 >> 8) & 0xFF);
            bytes[10] = (byte)((products1 >> 16) & 0xFF);
            bytes[11] = (byte)((products1 >> 24) & 0xFF);
            bytes[12] = (byte)(products2 & 0xFF);
            bytes[13] = (byte)((products2 >> 8) & 0xFF);
            bytes[14] = (byte)((products2 >> 16) & 0xFF);
            bytes[15] = (byte)((products2 >> 24) & 0xFF);
            bytes[16] = 0;
            for (int i = 0; i < 16; i++)
                bytes[16] ^= bytes[i];

            for (int i = 0; i < 17; i++)
                bytes[i] ^= (149);

            var buckets = ShuffleLongDataIntoBuckets( bytes, randomKey );
            var pass = ShuffleBucketsIntoPassNum( buckets, id );

            var productKey = string.Empty;
            for (int i = 0; i < pass.Length; i++)
            {
                productKey += EncodeValue((uint)pass[i]);
                if (i < pass.Length-1)
                    productKey += "-";
            }
            return productKey;
        }

        /// <summary>
        /// Decodes a Product Key into its data components.
        /// </summary>
        /// <param name="values">The Product Key in 4 strings.</param>
        /// <param name="customerID">Customer ID of License.</param>
        /// <param name="licenseNum">Returned License Number.</param>
        /// <param name="productCode">Returned Product Code.</param>
        /// <param name="productVersion">Returned Product Version.</param>
        /// <param name="flavor">Returned Flavor (0=default, 1=trial, 2=sold, 3=content, 4=POS).</param>
        /// <param name="licenseMode">Returned License Mode.</param>
        /// <param name="timeout">Returned Timeout.</param>
        /// <param name="timeStamp">Returned Timestamp.</param>
        /// <param name="refreshKey">Returned True if it's a Refresh Key.</param>
        /// <param name="newActivation">Returned True is it's a new activation.</param>
        /// <param name="randomKey">Returned Random Key.</param>
        /// <returns>Error in decoding, if any.</returns>
        public static DecodeKeyError DecProductKey( string[] values, string customerID,
            out uint licenseNum, out uint productCode, out uint productVersion, out uint flavor, out WizLicenseMode licenseMode, out uint timeout, out uint timeStamp, out bool refreshKey,
            out bool newActivation, out byte randomKey )
        {
            licenseNum = 0;
            flavor = 0;
            licenseMode = WizLicenseMode.Demo;
            timeout = 0;
            timeStamp = 0;
            refreshKey = false;
            newActivation = true;
            productCode = 0;
            productVersion = 0;
            randomKey = 0;

            if (values.Length != 4)
                return DecodeKeyError.Unknown;

            var id = ConvertSaberID( customerID );
            if (id == 0)
                return DecodeKeyError.Unknown;

            var inputs = new uint[values.Length];
            var powers = new int[4] {24,24,24,24};
            var outputs = new uint[4];
            long bucket = 0;
            uint count;

            for (int valCnt = 0; valCnt < values.Length; valCnt++)
                inputs[valCnt] = DecodeValue( values[valCnt] );

            outputs = UnshufflePassNumToBuckets( inputs, id );

            var decodeBase = id;
            bucket = 0;


            /* Unshuffle the buckets */
            var tempKey = outputs[0] >> 22 & 3 | ((outputs[1] >> 22 & 3) << 2) | ((outputs[2] >> 22 & 3) << 4) | ((outputs[3] >> 22 & 3) << 6);
            randomKey = (byte)tempKey;

            
            var output = new uint[11];
            bucket = 0;
            decodeBase = tempKey;

            for (int powCnt = 0; powCnt < 4; powCnt++)
                powers[powCnt] = 22;

            for (int outCnt = 0; outCnt < 11; outCnt++)
                output[outCnt] = 0;

            // This walk must take the same bucket sequence as ShuffleDataIntoBuckets, with the
            // same step rule, the same reset to the random key and the same 22-bit capacities. The
            // encoder filled each bucket from bit 0 upward, so the low bit is consumed first.
            // Changing either side alone makes every existing key fail the checksum.
            for ( count = 0; count < 88; count++ )
            {
                /* Find the next bucket */
                bucket = (bucket + (decodeBase & 3)) & 3;

                /* Next 'digit' */
                decodeBase >>= 2;

                /* Reset a zero digit to the original number */
                if ( decodeBase == 0 ) 
                    decodeBase = tempKey;

                /* Find a non-empty bucket */
                for ( ; powers[bucket] == 0 ; bucket = (bucket + 1) & 3 ) 
                    ;

                powers[bucket]--;
                var digit = (outputs[bucket] & 1);
                outputs[bucket] >>= 1;

                output[count >> 3] |= digit << (int)(count & 7);
            }

            for ( int cl = 0 ; cl < output.Length ; cl++ )
                output[cl] ^= 149;

            uint cs = 0;
            for ( int i = 0 ; i < output.Length - 1 ; i++ ) 
                cs ^= output[i];

            if ( output[10] != cs )
                return DecodeKeyError.ProductKeyChecksum;

            var newCs = (uint)( (id & 0xFF) ^ ((id >> 8) & 0xFF) ^ 
                ((id >> 16) & 0xFF) ^ ((id >> 24) & 0xFF) );
            if (output[7] != newCs)
                return DecodeKeyError.ProductKeyChecksum;

            var pkgVer = output[0] >> 6;
            newActivation = ((output[0] & 16)>0);
            refreshKey = ((output[0] & 32) > 0);
            timeStamp = (uint)(output[3] | (output[6] << 8) | (output[1] << 16));
            licenseMode = (WizLicenseMode)(output[0] & 7);
            timeout = (output[5]) >> 2;
            licenseNum = output[2] | (output[8] << 8) | ((output[5] & 3) << 16);
            
            // Same 16-bit pc as GenProductKey: content keys hold the product code in bits 3-15,
            // while others split pc into product code, version and flavor.
            var pc = (output[4] << 8) + output[9]; //06072006: Product code relocated
            flavor = pc & 7; //Return the actual flavor value
            flavor = flavor | (output[0] & 8);//Flavor 9, 10, 11

            if (licenseMode == WizLicenseMode.Content)
            {
                productCode = pc >> 3;
            }
            else
            {
                productCode = (pc >> 9) & 0x7f;
                productVersion = (pc >> 3) & 0x3f; 
            }

            // Every output is filled before this test, so callers still get the decoded fields
            // along with ProductKeyVersion.
            if (pkgVer > 1)
                return DecodeKeyError.ProductKeyVersion;

            return DecodeKeyError.NoError;
        }


        public static DecodeKeyError DecLongProductKey( string[] values, string customerID,
            out uint licenseNum, out uint products1, out uint products2, out uint flavor, out WizLicenseMode licenseMode, out uint timeout, out uint timeStamp, out bool refreshKey,
            out bool newActivation, out byte randomKey )
        {
            licenseNum = 0;
            products1 = 0;
            products2 = 0;
            flavor = 0;
            licenseMode = WizLicenseMode.Demo;
            timeout = 0;
            timeStamp = 0;
            refreshKey = false;
            newActivation = true;
            randomKey = 0;

            if (values.Length != 6)
                return DecodeKeyError.Unknown;

            var id = ConvertSaberID( customerID );
            if (id == 0)
                return DecodeKeyError.Unknown;

            var inputs = new uint[values.Length];
            var powers = new int[6] {24,24,24,24,24,24};
            var outputs = new uint[6];
            long bucket = 0;
            uint count;

            for (int valCnt = 0; valCnt < values.Length; valCnt++)
                inputs[valCnt] = DecodeValue( values[valCnt] );

            var decodeBase = id;

            /* Unshuffle the buckets */
            for ( count = 0; count < 144; count++ ) 
            {
                bucket = (bucket + decodeBase % 6) % 6;
                decodeBase = decodeBase / 6;
                if ( decodeBase == 0 )
                    decodeBase = id;

                for ( ; powers[bucket] == 0 ; bucket = (bucket + 1) % 6 ) 
                    ;

                powers[bucket]--;
                var digit = (inputs[bucket] >> powers[bucket]) & 1;
                outputs[count / 24] |= digit << (int)(count % 24);
            }
            
            // Buckets 0-3 carry one random-key bit at bit 23 and buckets 4-5 carry two bits at
            // 22-23, matching ShuffleLongDataIntoBuckets. That leaves 4 × 23 + 2 × 22 = 136 data
            // bits, exactly 17 bytes.
            var tempKey = (outputs[0] >> 23 & 1) | ((outputs[1] >> 23 & 1)<<1) | 
                ((outputs[2] >> 23 & 1)<<2) | ((outputs[3] >> 23 & 1)<<3) | ((outputs[4] >> 22 & 3)<<4) | ((outputs[5] >> 22 & 3)<<6);
            randomKey = (byte)tempKey;

            
            var output = new uint[17];
            bucket = 0;
            decodeBase = tempKey;

            // setup bucket capacities.
            for (int powCnt = 0 ; powCnt <= 3 ; powCnt++)
                powers[powCnt] = 23;
            for (int powCnt = 4 ; powCnt <= 5 ; powCnt++)
                powers[powCnt] = 22;

            for (int outCnt = 0; outCnt < 17; outCnt++)
                output[outCnt] = 0;

            for ( count = 0; count < 136; count++ )
            {
                /* Find the next bucket */
                bucket = (bucket + decodeBase % 6) % 6;

                /* Next 'digit' */
                decodeBase = decodeBase / 6;

                /* Reset a zero digit to the original number */
                if ( decodeBase == 0 ) 
                    decodeBase = tempKey;

                /* Find a non-empty bucket */
                for ( ; powers[bucket] == 0 ; bucket = (bucket + 1) % 6 ) 
                    ;

                powers[bucket]--;
                var digit = (outputs[bucket] & 1);
                outputs[bucket] >>= 1;

                output[count >> 3] |= digit << (int)(count & 7);
            }

            for ( int cTemp = 0 ; cTemp < 17 ; cTemp++ )
                output[cTemp] ^= 149;

            uint cs = output[0] ^ output[1] ^ output[2] ^ output[3] ^ output[4] ^ output[5] ^ output[6] ^ output[7] ^
                output[8] ^ output[9] ^ output[10] ^ output[11] ^ output[12] ^ output[13] ^ output[14] ^ output[15];

            if ( output[16] != cs )
                return DecodeKeyError.ProductKeyChecksum;

            var newCs = (uint)( (id & 0xFF) ^ ((id >> 8) & 0xFF) ^ 
                ((id >> 16) & 0xFF) ^ ((id >> 24) & 0xFF) );
            if (output[7] != newCs)
                return DecodeKeyError.ProductKeyChecksum;

            var pkgVer = output[2] & 3;
            newActivation = ((output[3] & 1)>0);
            refreshKey = ((output[2] >> 4  & 1)>0);
            timeStamp = (uint)(output[4] + (output[5] << 8) + (output[6] << 16));
            licenseMode = (WizLicenseMode)(((output[3] >> 5) & 7));
            timeout = ((output[2] >> 5) & 7) * 15;
            licenseNum = output[0] + (output[1] << 8) + (((output[2] >> 2) & 3) << 16);
            products1 = (output[8]) + (output[9]<<8) + (output[10]<<16) + (output[11]<<24);
            products2 = (output[12]) + (output[13]<<8) + (output[14]<<16) + (output[15]<<24);
            flavor = (output[3] >> 1) & (3 + 4 + 8);
            
            if (pkgVer > 1)
                return DecodeKeyError.ProductKeyVersion;

            return DecodeKeyError.NoError;
        }

        /// <summary>
        /// Generates an Ident Code based on information about the License.
        /// </summary>
        public static string GenIdentCode( string licenseID, string customerID, uint pcID, uint productCode, bool isContent, uint version, DateTime localDate )
        {
            var id = ConvertSaberID( customerID );
            if (id == 0)
                return string.Empty;

            uint ln = LicenseIDToNum( licenseID, isContent );
            uint pc = 0;
            byte cs = (isContent) ? (byte)1 : (byte)0;

            // pc is 14 bits: either a 13-bit content code, or a 7-bit product code with a 6-bit
            // version above it. The content flag goes in bit 13.
            if (isContent)
                pc = (productCode & 0x1FFF);
            else
            {
                pc = (productCode & 0x7F);
                pc += (uint)((version & 0x3F) << 7);
            }
            pc += (uint)((cs & 0x1) << 13);

            // Stores whole OLE Automation days minus 37000 in 16 bits. The time of day is dropped,
            // so DecIdentCode returns midnight.
            uint dt = (uint)(localDate.ToOADate()) - 37000;

            var bytes = new byte[12];
            bytes[0] = (byte)((pcID >> 24) & 0xFF);
            bytes[1] = (byte)(dt & 0xFF);
            bytes[2] = (byte)(pcID & 0xFF);
            // The top two bits carry license-number bits 16-17, and the low six bits carry pc bits
            // 8-13.
            bytes[3] = (byte)(((uint)((ln >> 16) & 3) <<6) | ((uint)(pc >> 8) & 0x3F));
            bytes[4] = (byte)((dt >> 8) & 0xFF);
            bytes[5] = (byte)((ln >> 8) & 0xFF);
            bytes[6] = (byte)(pc & 0xFF);
            bytes[7] = (byte)((pcID >> 16) & 0xFF);
            bytes[8] = (byte)(ln & 0xFF);
            bytes[9] = (byte)((pcID >> 8) & 0xFF);
            // Two checksums, one over the even bytes 0-8 and one over the odd bytes 1-9.
            bytes[10] = (byte)(bytes[0] ^ bytes[2] ^ bytes[4] ^ bytes[6] ^ bytes[8]);
            bytes[11] = (byte)(bytes[1] ^ bytes[3] ^ bytes[5] ^ bytes[7] ^ bytes[9]);

            for ( int i = 0 ; i < 12 ; i++ )
                bytes[i] ^= (149);


            // Ident codes are shuffled only by the customer number, with no random key, so the
            // same inputs always give the same code.
            var buckets = ShuffleDataIntoBuckets( bytes, id );
            var identCode = string.Empty;
            for ( int i = 0 ; i < buckets.Length ; i++ )
            {
                identCode += EncodeValue( (uint)buckets[i] );
                if (i < buckets.Length-1)
                    identCode += "-";
            }
            return identCode;
        }

        /// <summary>
        /// Decodes a License File's Ident Code into its data components.
        /// </summary>
        public static DecodeKeyError DecIdentCode( string[] parts, string customerID, out string licenseID, out uint pcID, out DateTime localDate, out bool content )
        {
            licenseID = string.Empty;
            pcID = 0;
            content = false;
            localDate = DateTime.MinValue;

            var id = ConvertSaberID( customerID );
            if (id == 0)
                return DecodeKeyError.InvalidInput;

            if (parts == null || parts.Length != 4)
                return DecodeKeyError.InvalidInput;

            var buffer = new uint[parts.Length];
            for ( int valCnt = 0 ; valCnt < parts.Length ; valCnt++ )
                buffer[valCnt] = DecodeValue( parts[valCnt] );

            var bytes = UnshuffleBucketsIntoData( buffer, id );

            for ( int i = 0 ; i < 12 ; i++ )
                bytes[i] ^= (149);

            uint cs = bytes[0] ^ bytes[2] ^ bytes[4] ^ bytes[6] ^ bytes[8];
            if ( bytes[10] != cs )
                return DecodeKeyError.IdentCodeChecksum;

            cs = bytes[1] ^ bytes[3] ^ bytes[5] ^ bytes[7] ^ bytes[9];
            if ( bytes[11] != cs )
                return DecodeKeyError.IdentCodeChecksum;

            uint ln = (uint)((bytes[8]) | (bytes[5] << 8) | ((bytes[3] & 0xC0) << 10));
            uint pc = (uint)((bytes[6]) | ((bytes[3] & 0x3F) << 8));
            pcID = (uint)((bytes[2]) | (bytes[9] << 8) | (bytes[7] << 16) | (bytes[0] << 24));
            localDate =
                DateTime.FromOADate( ( (((uint)bytes[1]) | ((uint)bytes[4] << 8)) ) + 37000 );
            content = (((pc >> 13) & 1) == 1);
            licenseID = LicenseNumToID( ln, content );

            return DecodeKeyError.NoError;
        }

        /// <summary>
        /// Generates a Registration Code to update the Customer ID on the License.
        /// </summary>
        public static string GenRegistrationCode( string oldCustId, string newCustId, bool forceUpdate )
        {
            var bytes = new byte[9];
            uint id1 = 0;
            uint id2 = 0;
            uint baseNum;
            
            oldCustId = oldCustId.ToUpper();
            newCustId = newCustId.ToUpper();

            id2 = ConvertSaberID( newCustId );

            if (id2 == 0) 
                return string.Empty;

            if (forceUpdate)
            {
                id1 = id2;
            }
            else
            {
                id1 = ConvertSaberID( oldCustId );
                if (id1 == 0)
                    return string.Empty;
            }

            bytes[1] = (byte)((id1 >> 24) & 0xFF);
            bytes[2] = (byte)((id2 >> 24) & 0xFF);
            bytes[3] = (byte)((id1 >> 8) & 0xFF);
            bytes[4] = (byte)(id2 & 0xFF);
            bytes[5] = (byte)(id1 & 0xFF);
            bytes[6] = (byte)((id2 >> 16) & 0xFF);
            bytes[7] = (byte)((id1 >> 16) & 0xFF);
            bytes[8] = (byte)((id2 >> 8) & 0xFF);

            bytes[0] = 0;
            for ( var count = 1 ; count < 9 ; count++ )
                bytes[0] ^= bytes[count];

            // A forced code is shuffled with the fixed ForceUpdateKey rather than the old ID, so
            // DecRegistrationCode can unpack it without the old customer ID. With forceUpdate, id1
            // equals id2, and the decoder checks exactly that.
            if (forceUpdate)
                baseNum = ForceUpdateKey;
            else
                baseNum = id1;

            var buckets = new int[3];
            var powers = new int[3] {1,0,0};
            var bucket = 0;
            var decodeBase = baseNum;

            if (forceUpdate)
                buckets[0] = 1;

            // The loop starts at bit 1, so bit 0 of byte 0 is not carried, and 71 data bits plus
            // the force flag fill 3 × 24 bits. Bucket 0 starts at power 1 because its first bit is
            // the flag, which 23 later shifts push up to bit 23.
            for ( var needed = 1 ; needed < 8 * 9 ;  needed++ )
            {
                bucket = (bucket + (int)(decodeBase % 3)) % 3;
                decodeBase /= 3;
                if ( decodeBase == 0 )
                    decodeBase = baseNum;

                for ( ; powers[bucket] == 24 ; bucket = (bucket + 1) % 3 ) 
                    ;

                int digit = (bytes[needed >> 3] >> (needed & 7)) & 1;
                buckets[bucket] <<= 1;
                buckets[bucket] |= digit;
                powers[bucket]++;
            }

            var regCode = string.Empty;
            for ( int i = 0 ; i < 5 ; i++ ) 
            {
                int digit = buckets[0] % 28;
                buckets[0] /= 28;
                var symb = SymbolLookupTable[digit];
                regCode += symb.ToString();
            }
            regCode += "-";

            for ( int i = 0 ; i < 5 ; i++ ) 
            {
                int digit = buckets[1] % 28;
                buckets[1] /= 28;
                var symb = SymbolLookupTable[digit];
                regCode += symb.ToString();
            }
            regCode += "-";

            for ( int i = 0 ; i < 5 ; i++ ) 
            {
                int digit = buckets[2] % 28;
                buckets[2] /= 28;
                var symb = SymbolLookupTable[digit];
                regCode += symb.ToString();
            }
            return regCode;
        }

        /// <summary>
        /// Decodes a Registration Code into its data components.
        /// </summary>
        public static DecodeKeyError DecRegistrationCode( string[] values, string customerID,
            out uint newCustomerNum )
        {
            newCustomerNum = 0;

            if (values.Length != 3)
                return DecodeKeyError.Unknown;

            var id = ConvertSaberID( customerID );
            if (id == 0)
                return DecodeKeyError.Unknown;

            var inputValues = new uint[values.Length];
            for (int val = 0; val < values.Length; val++)
                inputValues[val] = DecodeValue( values[val] );
            
            // The force flag sits at bit 23 of the first group, outside the shuffled bits, so it
            // can be read before the seed is chosen.
            bool forceUpdate = (((inputValues[0] >> 23) & 1) == 1);

            uint baseNum;
            if (forceUpdate)
                baseNum = ForceUpdateKey;
            else
                baseNum = id;

            var bucketPowers = new int[3] {23,24,24};
            var outputValues = new uint[9];

            long bucket = 0;
            uint decodeBase = baseNum;
            for ( uint needed = 1 ; needed < 8 * 9 ; needed++ )
            {
                bucket = (bucket + decodeBase % 3) % 3;
                decodeBase = decodeBase / 3;
                if ( decodeBase == 0 ) 
                    decodeBase = baseNum;

                for ( ; bucketPowers[bucket] == 0 ; bucket = (bucket + 1) % 3 ) 
                    ;

                bucketPowers[bucket]--;
                var reg = (inputValues[bucket] >> bucketPowers[bucket]) & 1;
                outputValues[needed >> 3] |= reg << (int)(needed & 7);
            }

            for ( int i = 1 ; i < 9 ; i++ )
                outputValues[0] = outputValues[0] ^ outputValues[i];

            if (outputValues[0] != 0)
                return DecodeKeyError.RegCodeChecksum;

            // Bytes 1, 7, 3 and 5 hold the old customer number from high to low, and bytes 2, 6, 8
            // and 4 hold the new one, as laid out by GenRegistrationCode.
            var cs = (outputValues[1] << 24) | (outputValues[7] << 16) | 
                (outputValues[3] << 8) | outputValues[5];
            newCustomerNum = (outputValues[2] << 24) | (outputValues[6] << 16) | 
                (outputValues[8] << 8) | outputValues[4];

            if (cs >= ForceUpdateKey || newCustomerNum >= ForceUpdateKey)
                return DecodeKeyError.RegCodeChecksum;

            if (forceUpdate)
            {
                if (cs != newCustomerNum)
                    return DecodeKeyError.RegCodeChecksum;
            }
            else
            {
                if (cs != id)
                    return DecodeKeyError.RegCodeCustID;
            }
            return DecodeKeyError.NoError;
        }

        public static string GenActivateCode( string customerID, string licenseID, bool isContent, string systemID, uint pcid, uint licenseTimeout, uint codeTimeout, bool finalActivate, 
            byte pcidAdjust )
        {
            var bytes = new byte[12];
            var id = ConvertSaberID( customerID );
            if (id == 0)
                return String.Empty;


            var id2 = LicenseIDToNum( licenseID, isContent );
            if (id2 == 0)
                return String.Empty;

            // uint.MaxValue marks "no secondary system". An unparsable systemID yields 0 instead.
            var id3 = (!String.IsNullOrEmpty( systemID )) ? ConvertSaberID( systemID ) : uint.MaxValue; // MaxValue = no secondary.
            // Folds the 32-bit PCID into 11 bits by XOR of bits 0-10, 11-21 and 22-31. Example:
            // 2049 (0x801) gives 0x801 ^ 1 = 0x800, which masks to 0.
            var pcidcs = (pcid ^ (pcid >> 11) ^ (pcid >> 22)) & 0x7FF;

            bytes[0] = (byte)(id2 & 0xFF);
            bytes[1] = (byte)(licenseTimeout & 127);
            if (finalActivate)
                bytes[1] |= 128;
            bytes[2] = (byte)(pcidcs & 0xFF);
            bytes[3] = (byte)(id3 & 0xFF);
            bytes[4] = (byte)((id2 >> 8) & 0xFF);
            bytes[5] = (byte)((id3 >> 8) & 0xFF);
            bytes[6] = (byte)((id3 >> 24) & 0xFF);
            // Byte 7 holds PCID-fold bits 8-10 in bits 0-2, pcidAdjust in bits 3-6, and the
            // content flag in bit 7.
            bytes[7] = (byte)((pcidcs >> 8) & 0x7);
            bytes[7] |= (byte)((pcidAdjust & 15) << 3);
            if (isContent)
                bytes[7] |= 0x80;
            bytes[8] = (byte)(codeTimeout & 0xFF);
            bytes[9] = (byte)((id3 >> 16) & 0xFF);
            // codeTimeout has 14 bits (0-16383): the low byte goes in byte 8 and the rest in bits
            // 0-5 of byte 10, beside license-number bits 16-17.
            bytes[10] = (byte)((codeTimeout >> 8) & 63);
            bytes[10] |= (byte)((((id2 >> 16) & 0x3) % 4) << 6);
            bytes[11] = 0;
            for ( int i = 0 ; i < 11 ; i++ )
                bytes[11] = (byte)(bytes[11] ^ bytes[i]);

            for ( int i = 0 ; i < 12 ; i++ )
                bytes[i] ^= (149);

            // The data is shuffled first by PCID, then by customer number, so decoding needs both.
            // A wrong PCID usually fails the byte-11 checksum (MissingLicense), or otherwise the
            // fold check (RegCodeChecksum).
            var buckets = ShuffleDataIntoBuckets( bytes, pcid );
            var pass = ShuffleBucketsIntoPassNum( buckets, id );

            String activateCode = string.Empty;
            for ( int i = 0 ; i < pass.Length ; i++ )
            {
                activateCode += EncodeValue( (uint)pass[i] );
                if (i < pass.Length-1)
                    activateCode += "-";
            }
            return activateCode;
        }

        public static DecodeKeyError DecActivateCode( string[] parts, string customerID, uint pcid, out uint licenseNum, out uint codeTimeout, out uint licenseTimeout, out bool finalActivate, 
                                             out uint pcidAdj, out bool isContent, out uint newSysNum )
        {
            licenseNum = 0;
            codeTimeout = 0;
            licenseTimeout = 0;
            finalActivate = false;
            pcidAdj = 0;
            isContent = false;
            newSysNum = 0;

            if (parts == null || parts.Length != 4)
                return DecodeKeyError.Unknown;

            var id = ConvertSaberID( customerID );
            if (id == 0)
                return DecodeKeyError.Unknown;

            var inputs = new uint[parts.Length];

            for ( int i = 0 ; i < parts.Length ; i++ )
                inputs[i] = DecodeValue( parts[i] );

            var buckets = UnshufflePassNumToBuckets( inputs, id );
            var output = UnshuffleBucketsIntoData( buckets, pcid );

            for ( int i = 0 ; i < output.Length ; i++ )
                output[i] ^= 149;

            // Folding bytes 0-10 into byte 11 leaves 0 for an intact code.
            for ( int i = 0 ; i < 11 ; i++ )
                output[11] = (uint)(output[11] ^ output[i]);

            var chksum = output[11];
            if (chksum != 0)
                return DecodeKeyError.MissingLicense;

            var pcidcs = (output[2]) | ((output[7] & 0x07) << 8);
            chksum = (pcid ^ (pcid >> 11) ^ (pcid >> 22)) & 0x7FF;
            if (chksum != pcidcs)
                return DecodeKeyError.RegCodeChecksum;
            pcidAdj = ((output[7] >> 3) & 15);
            isContent =  ((output[7] >> 7) == 1);

            licenseNum = (uint)((output[0])+(output[4]<<8) + ((output[10]&192)<<10));
            codeTimeout = (uint)((output[8]) + ((output[10]&63)<<8));
            licenseTimeout = (uint)(output[1] & 127);
            finalActivate = (output[1] & 0x80) == 0x80;
            newSysNum = (uint)(output[3] + (output[5]<<8) + (output[9]<<16) + (output[6]<<24));

            return DecodeKeyError.NoError;
        }

        private static uint DecodeValue( string value )
        {
            if ( value.Length != 5 )
                return 0;

            // Reverse of EncodeValue: the last symbol is the most significant. A group of the
            // wrong length becomes 0 and usually fails a checksum later. Characters outside
            // '0'-'Z', including lower case, throw IndexOutOfRangeException.
            uint number = 0;
            for ( int index = 4 ; index >= 0 ; index-- ) 
            {
                number *= 28;
                var symbol = value[index];
                number += ValueLookupTable[symbol - '0'];
            }
            return number;
        }

        private static string EncodeValue( uint value )
        {
            // Produces five base-28 symbols, least significant first, using only the first 28
            // table entries. Values must stay below 28^5 = 17,210,368, which every 24-bit group
            // does.
            var output = string.Empty;
            for ( var i = 0 ; i < 5 ; i++ ) 
            {
                var number = value % 28;
                value /= 28;
                var symbol = SymbolLookupTable[number];
                output += (symbol.ToString());
            }
            return output;
        }
        
        public static uint GenerateNewPCID()
        {
            SYSTEMTIME st;
            Win32Api.GetSystemTime( out st );
            FILETIME ft;
            Win32Api.SystemTimeToFileTime( ref st, out ft );

            var high = ft.dwHighDateTime;
            var low = (uint)ft.dwLowDateTime;
            var temp = high - 0x1C075E1;
            low -= 0x47DB0000;

            // Keeps the adjusted high word's low 24 bits above the top 8 bits of the low word. One
            // step of the result is 2^24 FILETIME ticks of 100 ns, about 1.68 seconds.
            return (uint)((temp<<8) | (low>>24));
        }

        public static uint ConvertSaberID( string id )
        {
            // Six base-40 digits, first character most significant; 40^6 = 4,096,000,000 still
            // fits in a uint. Only characters from '0' to 'Z' whose table value is below 38 are
            // accepted. Lower-case input therefore returns 0, the failure value every caller
            // tests.
            if (id.Length != 6)
                return 0;

            uint val = 0;
            foreach (var currChar in id)
            {
                val *= 40;
                if (currChar >= '0' && currChar <= 'Z')
                {
                    var x = ValueLookupTable[currChar - '0'];
                    if (x < 38)
                    {
                        val += x;
                        continue;
                    }
                }
                return 0;
            }

            return val;

        }

        /// <summary>
        /// Converts a License ID Number (uint) to a Saber ID (string).
        /// </summary>
        public static string ConvertSaberNum( uint val )
        {
            if (val == 0)
                return string.Empty;

            var currVal = Convert.ToUInt32( val );
            var constructedVal = string.Empty;

            if (currVal != TWizLicense.TrialCustomerNum)
            {
                currVal--;
            }

            for (int i = 1; i <= 6; i++)
            {
                constructedVal = SymbolLookupTable[Convert.ToChar(currVal%40)].ToString() + 
                    constructedVal;
                currVal /= 40;
            }

            return constructedVal;
        }

        public static string LicenseNumToID( uint licenseNum, bool content )
        {
            var licenseID = string.Empty;

            // Inverse of LicenseIDToNum: digits are taken least significant first and appended,
            // which restores their original order. 14321 gives "B1234" and 22421 gives "1ABC".
            if (content)
            {
                licenseID += ((char)((licenseNum % 10)+'0')).ToString();
                licenseNum /= 10;
                licenseID += ((char)((licenseNum % 27 - 1) + 'A')).ToString();
                licenseNum /= 27;
                licenseID += ((char)((licenseNum % 27 - 1) + 'A')).ToString();
                licenseNum /= 27;
                licenseID += ((char)((licenseNum % 27 - 1) + 'A')).ToString();
            }
            else
            {
                licenseID += ((char)((licenseNum % 10)+'0')).ToString();
                licenseNum /= 10;
                licenseID += ((char)((licenseNum % 10)+'0')).ToString();
                licenseNum /= 10;
                licenseID += ((char)((licenseNum % 10)+'0')).ToString();
                licenseNum /= 10;
                licenseID += ((char)((licenseNum % 10)+'0')).ToString();
                licenseNum /= 10;
                licenseID = ((char)(licenseNum + 'A')).ToString() + licenseID;
            }


            return licenseID;
        }

        public static uint LicenseIDToNum( string licenseID, bool isContent )
        {
            // 0 is the failure value, so "A0000", which also converts to 0, is refused by callers
            // that test for 0.
            uint licenseNum = 0;

            if (isContent)
            {
                // A content ID is a digit then three letters worth 1-26 in base 27, multiplied by
                // 10 plus the digit. Example: "1ABC" gives ((3 × 27 + 2) × 27 + 1) × 10 + 1 =
                // 22421. The largest, "9ZZZ", is 196,829, which fits in the 18 bits the codes
                // reserve.
                if (licenseID.Length != 4)
                    return 0;

                for (int i = 3; i >= 1; i--)
                {
                    licenseNum *= 27;
                    var currChar = licenseID[i];
                    if ((currChar >= 'A') && (currChar <= 'Z'))
                        licenseNum += (uint)currChar - (uint)'A' + 1;
                    else
                        return 0;
                }

                licenseNum *= 10;
                var firstChar = licenseID[0];
                if ((firstChar >= '0') && (firstChar <= '9'))
                    licenseNum += (uint)firstChar - (uint)'0';
                else
                    return 0;
            }
            else
            {
                // A standard ID is a letter then four digits, stored as the letter index × 10000
                // plus the digits read from the last one back. Example: "B1234" gives 1 × 10000 +
                // 4321 = 14321.
                if (licenseID.Length != 5)
                    return 0;

                var firstChar = licenseID[0];
                if ((firstChar >= 'A') && (firstChar <= 'Z'))
                    licenseNum += (uint)firstChar - (uint)'A';
                else
                    return 0;

                for (int i = 4; i >= 1; i--)
                {
                    licenseNum *= 10;
                    var currChar = licenseID[i];
                    if ((currChar >= '0') && (currChar <= '9'))
                        licenseNum += (uint)currChar - (uint)'0';
                    else
                        return 0;
                }
            }

            return licenseNum;
        }

        /// <summary>
        /// Utility function to shuffle data into buckets. For encoding.
        /// </summary>
        private static int[] ShuffleDataIntoBuckets( byte[] dataBytes, byte? randKey )
        {
            var buckets = new int[4];
            var bucketPowers = new int[4];
            var currentBucketIndex = 0;

            // Without a supplied key, one random byte is drawn per call, so the same inputs give
            // different keys. Tests pass a fixed byte to get repeatable output.
            if (randKey == null)
            {
                using (var rng = RandomNumberGenerator.Create())
                {
                    var randomBytes = new byte[1];
                    rng.GetBytes( randomBytes );
                    randKey = randomBytes[0];
                }
            }

            var decodeBase = (uint)randKey;

            // Spreads 88 data bits over four buckets of 22 bits each. Successive base-4 digits of
            // the random key choose the bucket, and full buckets are skipped. Bits go in from bit
            // 0 upward, which DecProductKey relies on when it reads them back low bit first.
            for ( int needed = 0 ; needed < 88 ;  needed++ )
            {
                currentBucketIndex = (int)((currentBucketIndex + (decodeBase & 3)) & 3);
                decodeBase >>= 2;
                if ( decodeBase == 0 )
                    decodeBase = (uint)randKey;

                for ( ; bucketPowers[currentBucketIndex] == 22 ; currentBucketIndex =
                    (currentBucketIndex + 1) & 3 )
                    ;

                var digit = (dataBytes[needed >> 3] >> (needed & 7)) & 1;
                buckets[currentBucketIndex] |= digit << bucketPowers[currentBucketIndex];
                bucketPowers[currentBucketIndex]++;
            }

            // Bits 22-23 of each bucket carry two bits of the random key, outside the data walk,
            // so the decoder can recover the key before rebuilding the walk. Each bucket is then a
            // 24-bit value, which fits in five base-28 symbols (28^5 = 17,210,368 > 2^24 =
            // 16,777,216).
            buckets[0] |= (randKey == null ? (int?)null : (((int)randKey & 3) << 22)) ?? default(int);
            buckets[1] |= (randKey == null ? (int?)null : (((int)randKey >> 2 & 3) << 22)) ?? default(int);
            buckets[2] |= (randKey == null ? (int?)null : (((int)randKey >> 4 & 3) << 22)) ?? default(int);
            buckets[3] |= (randKey == null ? (int?)null : (((int)randKey >> 6 & 3) << 22)) ?? default(int);

            return buckets;
        }

        /// <summary>
        /// Utility function to shuffle data into buckets. For encoding.
        /// </summary>
        private static int[] ShuffleLongDataIntoBuckets( byte[] dataBytes, byte? randKey )
        {
            var buckets = new int[6];
            var bucketPowers = new int[6];
            // The capacities total 4 × 23 + 2 × 22 = 136 bits, the 17 data bytes. They leave one
            // free top bit in buckets 0-3 and two in buckets 4-5 for the random key.
            var bucketCapacities = new int[6] {23,23,23,23,22,22};
            var currentBucketIndex = 0;

            if (randKey == null)
            {
                using (var rng = RandomNumberGenerator.Create())
                {
                    var randomBytes = new byte[1];
                    rng.GetBytes( randomBytes );
                    randKey = randomBytes[0];
                }
            }

            var decodeBase = (uint)randKey;

            for ( int needed = 0 ; needed < 136 ;  needed++ )
            {
                // Base-6 digits of the random key choose the bucket, mirroring the second loop of
                // DecLongProductKey.
                currentBucketIndex = (int)((currentBucketIndex + decodeBase % 6) % 6);
                decodeBase /= 6;
                if ( decodeBase == 0 )
                    decodeBase = (uint)randKey;

                for ( ; bucketCapacities[currentBucketIndex] == 0 ; currentBucketIndex =
                            (currentBucketIndex + 1) % 6 )
                    ;

                var digit = (dataBytes[needed >> 3] >> (needed & 7)) & 1;
                buckets[currentBucketIndex] |= digit << bucketPowers[currentBucketIndex];
                bucketPowers[currentBucketIndex]++;
                bucketCapacities[currentBucketIndex]--;
            }

            buckets[0] |= (randKey == null ? (int?)null : (((int)randKey & 1) << 23)) ?? default(int);
            buckets[1] |= (randKey == null ? (int?)null : (((int)randKey >> 1 & 1) << 23)) ?? default(int);
            buckets[2] |= (randKey == null ? (int?)null : (((int)randKey >> 2 & 1) << 23)) ?? default(int);
            buckets[3] |= (randKey == null ? (int?)null : (((int)randKey >> 3 & 1) << 23)) ?? default(int);
            buckets[4] |= (randKey == null ? (int?)null : (((int)randKey >> 4 & 3) << 22)) ?? default(int);
            buckets[5] |= (randKey == null ? (int?)null : (((int)randKey >> 6 & 3) << 22)) ?? default(int);

            return buckets;
        }

        /// <summary>
        /// Utility function to shuffle data into buckets. For encoding.
        /// </summary>
        private static int[] ShuffleDataIntoBuckets( byte[] dataBytes, uint id )
        {
            var buckets = new int[4];
            var bucketPowers = new int[4];
            var currentBucketIndex = 0;
            var decodeBase = id;

            // Puts 96 bits from 12 bytes into four 24-bit buckets. Each bucket is filled by
            // shifting left, so its first bit ends up highest, and UnshuffleBucketsIntoData reads
            // from bit 23 down. The seed is the customer number for ident codes and the PCID for
            // activation codes.
            for ( int needed = 0 ; needed < 8 * 12 ;  needed++ )
            {
                currentBucketIndex = (int)((currentBucketIndex + (decodeBase & 3)) & 3);
                decodeBase >>= 2;
                if ( decodeBase == 0 )
                    decodeBase = id;

                for ( ; bucketPowers[currentBucketIndex] == 24 ; currentBucketIndex =
                            (currentBucketIndex + 1) & 3 )
                    ;

                var digit = (dataBytes[needed >> 3] >> (needed & 7)) & 1;
                buckets[currentBucketIndex] <<= 1;
                buckets[currentBucketIndex] |= digit;
                bucketPowers[currentBucketIndex]++;
            }
            return buckets;
        }

        /// <summary>
        /// Utility function to unshuffle pass number to buckets. For decoding.
        /// </summary>
        private static uint[] UnshufflePassNumToBuckets( uint[] passNum, uint customerNum )
        {
            var buckets = new uint[4];
            var bucketPowers = new int[4] {24,24,24,24};

            long currentBucketIndex = 0;
            var decodeBase = customerNum;
            // Mirror of the four-bucket path of ShuffleBucketsIntoPassNum. It follows the same
            // customer-number walk, but its capacities count down instead of up, so each bucket's
            // bits come back highest first.
            for ( uint needed = 0 ; needed < 8 * 12 ;  needed++ )
            {
                currentBucketIndex = (currentBucketIndex + (decodeBase & 3)) & 3;
                decodeBase >>= 2;
                if ( decodeBase == 0 ) 
                    decodeBase = customerNum;

                for ( ; bucketPowers[currentBucketIndex] == 0 ; currentBucketIndex =
                            (currentBucketIndex + 1) & 3 ) 
                    ;

                bucketPowers[currentBucketIndex]--;
                var digit = (passNum[currentBucketIndex] >> 
                    bucketPowers[currentBucketIndex]) & 1;
                buckets[needed / 24] |= digit << (int)(needed % 24);
            }

            return buckets;
        }

        /// <summary>
        /// Utility function to unshuffle data into buckets. For decoding.
        /// </summary>
        private static uint[] UnshuffleBucketsIntoData( uint[] bucket, uint idNum )
        {
            var bytes = new uint[12];
            var bucketPowers = new int[4] {24,24,24,24};

            long currentBucketIndex = 0;
            var decodeBase = idNum;
            for ( uint needed = 0 ; needed < 8 * 12 ;  needed++ )
            {
                // Adding the whole decodeBase and masking afterwards gives the same index as
                // adding decodeBase & 3. The low two bits of a sum depend only on the low two bits
                // of its terms, so this walk matches ShuffleDataIntoBuckets(byte[], uint).
                currentBucketIndex = ((currentBucketIndex + decodeBase) & 3) & 3;
                decodeBase >>= 2;
                if ( decodeBase == 0 ) 
                    decodeBase = idNum;

                for ( ; bucketPowers[currentBucketIndex] == 0 ; currentBucketIndex =
                            (currentBucketIndex + 1) & 3 ) 
                    ;

                bucketPowers[currentBucketIndex]--;
                var digit = (bucket[currentBucketIndex] >> 
                    bucketPowers[currentBucketIndex]) & 1;
                bytes[needed >> 3] |= digit << (int)(needed & 7);
            }
            return bytes;
        }

        /// <summary>
        /// Utility function to shuffle buckets into pass for PCID. For encoding.
        /// </summary>
        private static int[] ShuffleBucketsIntoPassNum( int[] bucket, uint customerNum )
        {
            if (bucket == null)
                throw new ArgumentNullException("bucket");
            if (bucket.Length != 4 && bucket.Length != 6)
                throw new ArgumentOutOfRangeException("bucket size must be either 4 or 6");

            var bucketCount = bucket.Length;
            var bucketPass = new int[bucketCount];
            var bucketPowers = new int[bucketCount];

            for (int i = 0; i < bucketCount; i++)
            {
                bucketPass[i] = 0;
                bucketPowers[i] = 0;
            }

            long currentBucketIndex = 0;
            var decodeBase = customerNum;
            var totalDigitCount = 24 * bucketCount;

            // Reads the input buckets as one bit stream (bit i % 24 of bucket i / 24). Each bit
            // goes to a pass bucket chosen by base-4 or base-6 digits of the customer number. Pass
            // buckets are filled by shifting left, so the first bit dealt to a bucket ends at bit
            // 23. For that reason the decoders read each bucket from bit 23 downward.
            for ( int i = 0 ; i < totalDigitCount ;  i++ )
            {
                if (bucketCount == 4)
                {
                    currentBucketIndex = (currentBucketIndex + (decodeBase & 3)) & 3;
                    decodeBase >>= 2;
                    for ( ; bucketPowers[currentBucketIndex] == 24 ; currentBucketIndex =
                            (currentBucketIndex + 1) & 3 ) 
                        ;
                }
                else
                {
                    currentBucketIndex = (currentBucketIndex + decodeBase % 6) % 6;
                    decodeBase = decodeBase / 6;
                    for ( ; bucketPowers[currentBucketIndex] == 24 ; currentBucketIndex =
                            (currentBucketIndex + 1) % 6 ) 
                        ;
                }
                if ( decodeBase == 0 ) 
                    decodeBase = customerNum;

                var digit = (bucket[i / 24] >> (i % 24)) & 1;
                bucketPass[currentBucketIndex] <<= 1;
                bucketPass[currentBucketIndex] |= (int)digit;
                bucketPowers[currentBucketIndex]++;
            }
            return bucketPass;
        }
    }
}
