/*
 * Collects details of one trace operation and serializes them as a small XML fragment for a log.
 * Callers set the three fields and then call BuildXMLForLog. It writes a TraceDetails element
 * holding the entry location, the saved asset type translated to a readable name, and the trace
 * result.
 */
using System;
using System.Text;
using System.Xml;

using Torriro.Common;

namespace Torriro.Designer.Trace
{
    internal class TraceLogDetails
    {
        internal string LocationOfEntry;
        internal Guid SavedAssetType;
        internal TraceResult Result;

        public TraceLogDetails()
        {
            LocationOfEntry = "";
            SavedAssetType = Guid.Empty;
        }

        /// <summary>
        /// Maps the GUID's lowercase hyphenated string form to a fixed name; any GUID not listed
        /// here yields an empty string.
        /// </summary>
        private String ConvertAssetTypeToString(Guid assetType)
        {
            String assetString = "";

            switch (assetType.ToString())
            {
                case "2b306c15-3061-42ed-8d2c-65a6a04a2448":
                    assetString = "Path";
                    break;

                case "c5476796-a496-4db6-b5d5-e3726b4b9218":
                    assetString = "CutArt";
                    break;

                case "415e3bd4-e547-41c2-9d84-073852742357":
                    assetString = "LetterMat";
                    break;

                case "86f0037c-5f6c-4865-b7b7-4df362419e2b":
                    assetString = "Ornament";
                    break;

                case "209b3ec7-809d-4cce-a9b9-ddb2ba0dee05":
                    assetString = "SVG";
                    break;
            }

            return assetString;
        }
        public string BuildXMLForLog()
        {
            StringBuilder sb = new StringBuilder();

            // The writer must be disposed before sb is read, since disposal flushes buffered
            // output into the builder.
            using (XmlWriter writer = XmlWriter.Create(sb, Xml.GetCommonSettings()))
            {
                writer.WriteStartElement("TraceDetails");

                writer.WriteElementString("LocationOfEntry", this.LocationOfEntry);
                writer.WriteElementString("SavedAssetType", this.ConvertAssetTypeToString(this.SavedAssetType));
                // The constructor never sets Result, so unless a caller assigns it this writes the
                // enum's default value.
                writer.WriteElementString("TraceResult", this.Result.ToString());

                writer.WriteEndElement();
            }

            return sb.ToString();
        }

    }
}
