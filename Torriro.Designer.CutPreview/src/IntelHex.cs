// IntelHex: reads a firmware image from an Intel HEX file (records ":LLAAAATT data CC"), as the
// Z2 diagnostic window downloads it to the controller: data records laid at their addresses
// (extended linear address records move the base), gaps left erased (0xFF).
using System;
using System.Collections.Generic;
using System.IO;

namespace Torriro.Designer.CutPreview
{
    public static class IntelHex
    {
        public static byte[] ReadIHexFile(string fileName)
        {
            var image = new List<byte>();
            int baseAddress = 0;
            foreach (string rawLine in File.ReadAllLines(fileName))
            {
                string line = rawLine.Trim();
                if (line.Length < 11 || line[0] != ':')
                    continue;

                int length = Convert.ToInt32(line.Substring(1, 2), 16);
                int address = Convert.ToInt32(line.Substring(3, 4), 16);
                int type = Convert.ToInt32(line.Substring(7, 2), 16);
                if (type == 0x01)
                    break;
                if (type == 0x04)
                    baseAddress = Convert.ToInt32(line.Substring(9, 4), 16) << 16;
                if (type != 0x00)
                    continue;

                for (int i = 0; i < length; i++)
                {
                    int at = baseAddress + address + i;
                    while (image.Count <= at)
                        image.Add(0xFF);
                    image[at] = Convert.ToByte(line.Substring(9 + i * 2, 2), 16);
                }
            }
            return image.ToArray();
        }
    }
}
