/*
 * Builds a 10-byte motion command from four step bytes, I/O bits, a duration, extended I/O bits
 * and a packet number.
 */
namespace Torriro.CutEngine.Business
{
    public class MotionPacket
    {
        public byte[] steps; 
        public byte ioBits; 
        public byte duration; 
        public byte exIOBitsL; 
        public byte exIOBitsH; 
        public ushort packetNum;
        byte[] output;

        public MotionPacket()
        {
            steps        =  new byte[4];
            ioBits       =  0x00;
            duration     =  0x00;
            exIOBitsH    =  0x00;
            exIOBitsL    =  0x00;
            packetNum    =  0x00;
            output       =  new byte[10];
        }

        /// <summary>
        /// Reuses one internal buffer, so each call overwrites the array returned by earlier calls.
        /// The extended I/O bits go low byte then high byte, and the packet number goes high byte
        /// first: for example, 0x0102 gives 0x01 then 0x02.
        /// </summary>
        public byte[] ToByteArray()
        {
            for(int x = 0; x < 4; x++)
            {
                output[x] = steps[x];
            }

            output[4] = ioBits;
            output[5] = duration;
            output[6] = exIOBitsL;
            output[7] = exIOBitsH;
            output[8] = (byte)(packetNum >> 8);
            output[9] = (byte)(packetNum & 0xFF);
            return output;
        }
    }
}
