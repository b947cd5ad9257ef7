/*
 * Serializes a design project or a box project to XML, encrypts the text with the key for that
 * kind of project, and writes it to a file behind a three-letter marker. The design path can also
 * carry the picture list and the frame and mat material lists into the XML.
 */
using System;
using System.IO;
using Torriro.Common;
using Torriro.Common.Products;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Designer.Business
{
    /// <summary>
    /// Writes design projects (.wzx: "WZX" and the encrypted project XML) and box projects (.wbx)
    /// to files. Asset records are saved by the callers.
    /// </summary>
    public static class ProjectExport
    {
        public static void SaveWZX(DesignProject design, string fileName, Guid projectID)
        {
            // Passes no picture list, frames or mats, so the XML is built from the design and
            // project ID alone.
            SaveWZX(design, null, null, null, fileName, projectID);
        }

        public static void SaveWZX(DesignProject design, IFVPictureList pictureList, TicketMaterialList frames, TicketMaterialList mats, string fileName, Guid projectID)
        {
            string xml = new WZXSaveFormat().ProjectToXML(design, pictureList, frames, mats, projectID);
            // The marker and the encrypted text form one line ended by CRLF, and WriteAllText
            // replaces any existing file.
            File.WriteAllText(fileName, "WZX" + new FileEncryption().Encrypt(new EncryptionKey(EncryptionKey.KeyType.WZX), xml) + "\r\n");
        }

        public static void SaveWBX(TBoxProjectRec project, string fileName)
        {
            // Unlike the design file, this line gets no trailing line break.
            string line = "WBX" + new FileEncryption().Encrypt(new EncryptionKey(EncryptionKey.KeyType.Box), project.GetXML());

            // The default StreamWriter overwrites an existing file rather than appending to it.
            using (StreamWriter stream = new StreamWriter(fileName))
            {
                stream.Write(line);
                stream.Flush();
            }
        }
    }
}
