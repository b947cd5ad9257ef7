/*
 * Holds one decoded status report from the CMC hardware. A caller fills a raw byte buffer and
 * passes it to Set, which copies fixed offsets into the public fields; the caller then reads those
 * fields or ClampsEngaged. The two-byte values are not all packed the same way: some are high byte
 * first and others low byte first, so each offset and order in Set must match the device layout.
 */
using System;

namespace Torriro.CutEngine.Business
{
    /// *************************************************************************************
    /// <summary>
    /// Encapsulates status information as returned by the CMC.
    /// </summary>
    /// *************************************************************************************
    public class CMCStatus
    {
        /// <summary>
        /// Length of the raw report that Set expects; Set reads up to index 26, so a shorter buffer
        /// throws IndexOutOfRangeException.
        /// </summary>
        public const int STATUS_SIZE = 27;

        #region Constructor
        /// *************************************************************************************
        /// <summary>
        /// Initializes a new instance of the <see cref="CMCStatus"/> class.
        /// </summary>
        /// *************************************************************************************
        public CMCStatus()
        {
            timerCount  = 0;
            idleCount   = 0;
            headLED     = 0;
            lowXBits    = 0;
            clampBits   = 0;
            activeDepth = 0;
            depthTarget = 0;
            statusVal   = 0;
            statusIdx   = 0;
            busy        = 0;
            availBuf    = 0;
            adVal80V    = 0;
            adCount80V  = 0;
            ioBitsRaw   = 0;
            ioBits      = 0;
            free1       = 0;
            free2       = 0;
            free3       = 0;
            free4       = 0;
        }
        #endregion

        #region Properties

        public ushort timerCount;
        public ushort idleCount;
        public byte headLED;
        public byte lowXBits;
        public ushort clampBits;
        public byte activeDepth;
        public byte depthTarget;
        public ushort statusVal;
        public byte busy;
        public byte availBuf;
        public ushort adVal80V;
        public ushort free1;
        public ushort free2;
        public ushort free3;
        public byte adCount80V;
        public byte statusIdx;
        public byte free4;
        public byte ioBitsRaw;
        public byte ioBits;
        #endregion

        #region Methods

        /// <summary>
        /// Decodes in place and overwrites the previous values. Bytes 16 to 21 and byte 24 are not
        /// read, and free1 to free4 keep whatever they already held.
        /// </summary>
        public void Set(byte[] data)
        {
            timerCount  =   Convert.ToUInt16((data[0] << 8) + data[1]);
            idleCount   =   Convert.ToUInt16((data[2] << 8) + data[3]);
            headLED     =   data[4];
            lowXBits    =   data[5];
            // Low byte first here, unlike timerCount: data[6]=0x05 and data[7]=0x01 give 0x0105 =
            // 261. Each sum is at most 65535, so Convert.ToUInt16 cannot overflow.
            clampBits   =   Convert.ToUInt16((data[7] << 8) + data[6]);
            activeDepth =   data[8];
            depthTarget =   data[9];
            statusVal   =   Convert.ToUInt16((data[11] << 8) + data[10]);
            busy        =   data[12];
            availBuf    =   data[13];
            adVal80V    =   Convert.ToUInt16((data[14] << 8) + data[15]);
            adCount80V  =   data[22];
            statusIdx   =   data[23];
            ioBitsRaw   =   data[25];
            ioBits      =   data[26];
        }

        /// <summary>
        /// Returns a new array on each call, with one flag per clamp for bits 0 to 10 of clampBits;
        /// bits 11 to 15 are ignored. For clampBits 5 (binary 101), entries 0 and 2 are true and
        /// the rest are false.
        /// </summary>
        public bool[] ClampsEngaged
        {
            get
            {
                bool[] bits = new bool[11];

                // Walk clampBits and set flags
                ushort currentBit;
                for (int i = 0; i < 11; i++)
                {
                    currentBit = (ushort)(1 << i);
                    bits[i] = ((clampBits & currentBit) == currentBit);
                }

                return bits;
            }
        }
        #endregion
    }
}
