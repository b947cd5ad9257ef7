/*
 * Writes and reads the WZ2 text format for a mat design. Each opening is one comma-separated line,
 * placed after a header line and a fixed colour line. The file then has a "~" marker line and a
 * "WZX" line holding the encrypted XML of the whole project. ProjectToWZ2 dispatches each element
 * by its runtime type to a Write*Line method built from the typed Append helpers. ProjectFromWZ2
 * loads from the WZX line when one follows the marker. Otherwise it parses the header and each
 * opening line through the Add*Opening builders and then rebuilds mat layers and borders. Template
 * lines are told apart by their first field: 994 to 999 mark special kinds, and values of 915 or
 * less are plain template IDs.
 */
using System;
using System.Text;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    public class WZ2SaveFormat
    {
        /// <summary>
        /// Returns the whole file as one string. The description argument is not written anywhere
        /// in the output.
        /// </summary>
        public string ProjectToWZ2(DesignProject designProject, string description, string appVersion, Guid projectID)
        {
            if (designProject == null)
            {
                throw new ArgumentNullException("designProject");
            }
            StringBuilder sb = new StringBuilder();

            TypeSwitch ts = new TypeSwitch();
            ts.Case((TemplateOpening x) => WriteTemplateLine(x, sb));
            ts.Case((CutArtOpening x) => WriteCutArtLine(x, sb));
            ts.Case((TTFOpening x) => WriteTTFLine(x, sb));
            ts.Case((LetterMatOpening x) => WriteLetterMatLine(x, sb));

            // Header fields in order: format version 1.3, "FRAMESHOP" plus appVersion, outside
            // width and height, the constants 1 and 0, mat layer count, and unit-of-measure index.
            // On read, ParseHeaderString uses only the width and height.
            string header = "1.3,FRAMESHOP " + appVersion + "," + designProject.OutsideWidth.ToSafeString("0.####") + "," + designProject.OutsideHeight.ToSafeString("0.####") + ",1,0," + designProject.MatLayers.Count.ToString() + "," + CoreGlobals.CurrentUnitOfMeasureIndex.ToString();
            sb.AppendLine(header);
            // This fixed second line is never parsed, because both passes in ProjectFromWZ2 start
            // at index 2.
            sb.AppendLine("$000000,$000000,$000000,$000000,$000000,$000000,$000000");

            foreach (var element in designProject.Elements)
            {
                // An exception from one element's writer is caught here and the loop moves on to
                // the next element; anything that writer appended before throwing stays in sb.
                try
                {
                    ts.Switch(element);
                }
                catch (Exception)
                { 
                }
            }

            // The "~" line ends the opening lines. ProjectFromWZ2 only looks for a WZX line after
            // this marker and stops its legacy parse at it.
            sb.AppendLine("~");
            WZXSaveFormat wzx = new WZXSaveFormat();
            string xml = wzx.ProjectToXML(designProject, projectID);

            FileEncryption fileEncryption = new FileEncryption();
            // The XML from WZXSaveFormat is encrypted with a Custom-type key and prefixed with
            // "WZX", which is the prefix the reader checks for.
            sb.AppendLine("WZX" + fileEncryption.Encrypt(new EncryptionKey(EncryptionKey.KeyType.Custom), xml));

            return sb.ToString();
        }

        /// <summary>
        /// Writes one line whose field layout depends on Style. Every field ends with a comma
        /// except the final rotation, which closes the line. A Normal line has 31 fields: ID, X, Y,
        /// Width, Height, Label, TotalLayers, 5 reveals, 6 bevels, 7 parameters, 5 key reveals,
        /// then rotation. These match the indexes read by AddTemplateOpening.
        /// </summary>
        private void WriteTemplateLine(TemplateOpening template, StringBuilder sb)
        {
            int id = WizTemplates.IDToInt(template.ID);
            var style = template.Style;
            switch (style)
            {
                case TemplateStyle.Normal:
                    Append(sb, id);
                    Append(sb, template.X);
                    Append(sb, template.Y);
                    Append(sb, template.Width);
                    Append(sb, template.Height);
                    Append(sb, template.Label);
                    Append(sb, template.TotalLayers);
                    // Only the first TotalLayers minus 1 reveals are real; the rest are written as
                    // 0. Example: with TotalLayers 3, reveals 0 and 1 are written and slots 2 to 4
                    // become 0.
                    for (int j = 0; j < 5; j++) { Append(sb, j < (template.TotalLayers - 1) ? template.Reveals[j] : 0.0f); }
                    for (int j = 0; j < 6; j++) { Append(sb, template.Bevels[j]); }
                    for (int j = 0; j < 7; j++) { Append(sb, template.Parameters[j]); }
                    for (int j = 0; j < 5; j++) { Append(sb, j < (template.TotalLayers - 1) ? template.KeyReveals[j] : 0.0f);}
                    sb.AppendLine(template.Rotation.ToSafeString("0.##"));
                    break;
                // Mixed layout: 997, X, Y, Width, Height, Label, TotalLayers, 6 extended IDs, 5
                // reveals, 6 bevels, then the extended parameter lists, then rotation.
                // AddMixedOpening reads exactly 7 values per list, starting at index 24.
                case TemplateStyle.Mixed:
                    Append(sb, "997");
                    Append(sb, template.X);
                    Append(sb, template.Y);
                    Append(sb, template.Width);
                    Append(sb, template.Height);
                    Append(sb, template.Label);
                    Append(sb, template.TotalLayers);
                    for (int j = 0; j < 6; j++) { Append(sb, WizTemplates.IDToInt(template.ExtendedIDs[j])); }
                    for (int j = 0; j < 5; j++) { Append(sb, j < (template.TotalLayers - 1) ? template.Reveals[j] : 0.0f); }
                    for (int j = 0; j < 6; j++) { Append(sb, template.Bevels[j]); }
                    // Each of the six lists is written at its full Count, so the line length
                    // follows the list sizes.
                    for (int j = 0; j < 6; j++) { 
                        for (int k = 0; k < template.ExtendedParams[j].Count; k++)
                            Append(sb, template.ExtendedParams[j][k]);
                    }
                    sb.AppendLine(template.Rotation.ToSafeString("0.##"));
                    break;
                // Quad layout puts reveals and bevels before four extended IDs and four parameter
                // lists, which is the reverse of the Mixed order. AddQuadOpening reads the IDs
                // starting at index 18.
                case TemplateStyle.Quad:
                    Append(sb, "996");
                    Append(sb, template.X);
                    Append(sb, template.Y);
                    Append(sb, template.Width);
                    Append(sb, template.Height);
                    Append(sb, template.Label);
                    Append(sb, template.TotalLayers);
                    for (int j = 0; j < 5; j++) { Append(sb, j < (template.TotalLayers - 1) ? template.Reveals[j] : 0.0f); }
                    for (int j = 0; j < 6; j++) { Append(sb, template.Bevels[j]); }
                    for (int j = 0; j < 4; j++) { Append(sb, WizTemplates.IDToInt(template.ExtendedIDs[j])); }
                    for (int j = 0; j < 4; j++) {
                        for (int k = 0; k < template.ExtendedParams[j].Count; k++)
                            Append(sb, template.ExtendedParams[j][k]);
                    }
                    sb.AppendLine(template.Rotation.ToSafeString("0.##"));
                    break;
                // VGroove layout: 994, the common fields, extended ID 0 twice,
                // ExtendedParams[0][2], the 7 parameters twice, then rotation at index 23.
                // AddVGOpening reads indexes 6, 8, 9 to 15 and 23, and skips the repeated fields.
                case TemplateStyle.VGroove:
                    Append(sb, "994");
                    Append(sb, template.X);
                    Append(sb, template.Y);
                    Append(sb, template.Width);
                    Append(sb, template.Height);
                    Append(sb, template.Label);
                    Append(sb, WizTemplates.IDToInt(template.ExtendedIDs[0]));

                    Append(sb, WizTemplates.IDToInt(template.ExtendedIDs[0]));
                    Append(sb, template.ExtendedParams[0][2]);
                    for (int j = 0; j < 7; j++) { Append(sb, template.Parameters[j]); }
                    for (int j = 0; j < 7; j++) { Append(sb, template.Parameters[j]); }
                    sb.AppendLine(template.Rotation.ToSafeString("0.##"));
                    break;
                // Any other style appends nothing, so that element gets no line at all.
                default:
                    break;
            }
        }
        
        /// <summary>
        /// Cut-art line: 998, position, size, file name, mirror flag as 1 or 0, then rotation.
        /// </summary>
        private void WriteCutArtLine(CutArtOpening cutart, StringBuilder sb)
        {
            Append(sb, "998");
            Append(sb, cutart.X);
            Append(sb, cutart.Y);
            Append(sb, cutart.Width);
            Append(sb, cutart.Height);
            Append(sb, cutart.FileName);
            Append(sb, cutart.Mirror);
            sb.AppendLine(cutart.Rotation.ToSafeString("0.##"));
        }

        /// <summary>
        /// Letter-mat line: Width and Height go in fields 3 and 4, FontName in 6 and MaintainRatio
        /// in 7. AddLetterMatOpening reads fields 3 and 4 into LetterWidth and LetterHeight, field
        /// 6 into FileName, and does not read field 7.
        /// </summary>
        private void WriteLetterMatLine(LetterMatOpening lettermat, StringBuilder sb)
        {
            Append(sb, "999");
            Append(sb, lettermat.X);
            Append(sb, lettermat.Y);
            Append(sb, lettermat.Width);
            Append(sb, lettermat.Height);
            Append(sb, lettermat.Text);
            Append(sb, lettermat.FontName);
            Append(sb, lettermat.MaintainRatio);
            Append(sb, lettermat.Kerning);
            Append(sb, lettermat.Tracking);
            Append(sb, (int)lettermat.Direction);
            Append(sb, (int)lettermat.Alignment);
            sb.AppendLine(lettermat.Rotation.ToSafeString("0.##"));
        }

        /// <summary>
        /// TTF line: LetterWidth and LetterHeight go in fields 7 and 8, which AddTTFOpening reads
        /// as Width and Height. It does not read the Width and Height written in fields 3 and 4.
        /// </summary>
        private void WriteTTFLine(TTFOpening ttf, StringBuilder sb)
        {
            Append(sb, "995");
            Append(sb, ttf.X);
            Append(sb, ttf.Y);
            Append(sb, ttf.Width);
            Append(sb, ttf.Height);
            Append(sb, ttf.Text);
            Append(sb, ttf.FontName);
            Append(sb, ttf.LetterWidth);
            Append(sb, ttf.LetterHeight);
            Append(sb, ttf.Kerning);
            sb.AppendLine(ttf.Rotation.ToSafeString("0.##"));
        }

        /// <summary>
        /// Square is written as 1 and every other bevel type as 0. The readers turn any nonzero
        /// value into (BevelType)1 and zero into (BevelType)0.
        /// </summary>
        private void Append(StringBuilder sb, BevelType bevel)
        {
            sb.Append(bevel == BevelType.Square ? "1," : "0,");
        }

        /// <summary>
        /// Floats keep up to four decimals with no trailing zeros: 2.5 becomes "2.5," and 1.23456
        /// becomes "1.2346,".
        /// </summary>
        private void Append(StringBuilder sb, float value)
        {
            sb.Append(value.ToSafeString("0.####") + ",");
        }

        private void Append(StringBuilder sb, int value)
        {
            sb.Append(value.ToString() + ",");
        }

        private void Append(StringBuilder sb, bool value)
        {
            sb.Append(value ? "1," : "0,");
        }

        /// <summary>
        /// The string is written as is, so a comma inside it becomes a field separator when the
        /// line is split on read.
        /// </summary>
        private void Append(StringBuilder sb, string value)
        {
            sb.Append(value + ",");
        }

        /// <summary>
        /// Returns the project ID that LoadWZX gives when a WZX line exists. Otherwise it returns
        /// Guid.Empty after filling designProject from the legacy lines. A null or empty data array
        /// throws before any parsing. Any exception during parsing is logged and swallowed, leaving
        /// designProject with whatever was loaded before the failure.
        /// </summary>
        public Guid ProjectFromWZ2(string[] data, DesignProject designProject)
        {
            if(data == null || data.Length == 0)
            {
                throw new ArgumentNullException("data");
            }
            if (designProject == null)
            {
                throw new ArgumentNullException("designProject");
            }
            Guid projectID = Guid.Empty;

            try
            {
                bool foundWZXFlag = false;
                // The first pass only looks for a WZX line that comes after the "~" marker. A
                // "WZX" line with no marker before it is not used.
                for (int i = 2; i < data.Length; i++) // skip the header lines
                {
                    if (!string.IsNullOrEmpty(data[i]))
                    {
                        if (data[i][0] == '~')
                        {
                            foundWZXFlag = true;
                        }
                        else if (foundWZXFlag && data[i].StartsWith("WZX"))
                        {
                            // The matched line alone is handed to LoadWZX, and the legacy lines
                            // are never parsed.
                            return designProject.LoadWZX(new string[] { data[i] }, null, null);
                        }
                    }
                }

                // let's go back and parse the older lines
                ParseHeaderString(data[0], designProject);
                // The second pass parses opening lines in file order, stopping at the first "~"
                // line; empty lines are skipped.
                for (int i = 2; i < data.Length; i++) // skip the header lines
                {
                    if (!string.IsNullOrEmpty(data[i]))
                    {
                        if (data[i][0] == '~')
                            break;

                        ParseOpeningString(data[i], designProject);
                    }
                }
                // Mat layers are rebuilt once all openings are added, before the bounding box is
                // measured from the elements.
                designProject.DoUpdateMatLayers();
                // Left and Bottom start at float.MaxValue and Right and Top at float.MinValue, so
                // the first element sets all four and later ones can only widen the box. With no
                // elements, these extremes go into Borders.Update unchanged.
                EdgeRect er = new EdgeRect(float.MaxValue, float.MinValue,float.MinValue,float.MaxValue);
                foreach (OpeningElement element in designProject.Elements)
                {
                    if (element.X < er.Left)
                        er.Left = element.X;
                    if (element.Y < er.Bottom)
                        er.Bottom = element.Y;
                    if (element.X + element.Width > er.Right)
                        er.Right = element.X + element.Width;
                    if (element.Y + element.Height > er.Top)
                        er.Top = element.Y + element.Height;
                }
                // Border margins are the gaps between the openings' box and the outside edge.
                // Example: outside 20 by 16 with one opening at X 3, Y 2, size 14 by 12 gives Left
                // 3, Top 14, Right 17, Bottom 2, so Update receives 3, 2, 3 and 2.
                designProject.Borders.Update(er.Left, designProject.OutsideHeight - er.Top, designProject.OutsideWidth - er.Right, er.Bottom);
            }
            catch (Exception ex)
            {
                // The exception is logged but not rethrown, so the caller gets Guid.Empty and
                // cannot tell a failed load from a legacy load.
                CoreGlobals.LogException(ex);
            }
            return projectID;
        }

        /// <summary>
        /// Only fields 2 and 3, the outside width and height, are used. A header with fewer than
        /// four fields throws IndexOutOfRangeException, which is caught in ProjectFromWZ2.
        /// </summary>
        private void ParseHeaderString(string line, DesignProject designProject)
        {
            string[] lineItems = line.Split(',');
            designProject.OutsideWidth = Framework.ToFloat(lineItems[2]);
            designProject.OutsideHeight = Framework.ToFloat(lineItems[3]);
            // don't care about: 1,0
        }

        /// <summary>
        /// Splits the line on commas and picks a builder from the first field. Lines starting with
        /// "~" or "#" are ignored.
        /// </summary>
        private void ParseOpeningString(string line, DesignProject designProject)
        {
            string[] lineItems = line.Split(',');
            if (lineItems[0].StartsWith("~") || lineItems[0].StartsWith("#"))
                return;

            int templateId = Framework.ToInt(lineItems[0]);

            OpeningElement newOpening = null;
            // Any value of 915 or less, including 0 from a field that does not parse, is treated
            // as a plain template ID.
            if (templateId <= 915)
            {
                newOpening = AddTemplateOpening(templateId, lineItems, designProject);
            }
            else
            {
                switch (templateId)
                {
                    case 999: newOpening = AddLetterMatOpening(lineItems, designProject); break;
                    case 998: newOpening = AddCutArtOpening(lineItems, designProject); break;
                    case 997: newOpening = AddMixedOpening(lineItems, designProject); break;
                    case 996: newOpening = AddQuadOpening(lineItems, designProject); break;
                    case 995: newOpening = AddTTFOpening(lineItems, designProject); break;
                    case 994: newOpening = AddVGOpening(lineItems, designProject); break;
                    default: break;
                }
            }

            // An unrecognised marker above 915 leaves newOpening null, so the line is dropped.
            if (newOpening == null)
                return;

            // The handler is attached before BuildElement runs, so a layersChanged raised during
            // the build would already reach designProject.
            newOpening.layersChanged += new EventHandler(designProject.UpdateMatLayers);
            newOpening.BuildElement();
            designProject.Elements.Add(newOpening);
        }

        /// <summary>
        /// Reads a Normal template line using the field indexes written by WriteTemplateLine.
        /// Fields 0 to 24 are required. Key reveals need more than 25 fields and rotation needs
        /// more than 30, so shorter lines still load.
        /// </summary>
        private TemplateOpening AddTemplateOpening(int templateID, string[] items, DesignProject designProject)
        {
            TemplateOpening template = new TemplateOpening(WizTemplates.IDToGuid(templateID), TemplateStyle.Normal);
            // Defaults are set from the project's unit of measure before any fields are read. Any
            // reveal fields the line lacks keep those defaults.
            SaveFormatUtil.InitElementReveals(designProject.UnitOfMeasureID, template);

            template.X = Framework.ToFloat(items[1]);
            template.Y = Framework.ToFloat(items[2]);
            template.Width = Framework.ToFloat(items[3]);
            template.Height = Framework.ToFloat(items[4]);
            template.Label = items[5];

            template.TotalLayers = Framework.ToInt(items[6]);
            template.Reveals[0] = Framework.ToFloat(items[7]);
            template.Reveals[1] = Framework.ToFloat(items[8]);
            template.Reveals[2] = Framework.ToFloat(items[9]);
            template.Reveals[3] = Framework.ToFloat(items[10]);
            template.Reveals[4] = Framework.ToFloat(items[11]);

            // Any nonzero value becomes (BevelType)1 and zero becomes (BevelType)0, matching the 1
            // or 0 written by the bevel Append overload.
            template.Bevels[0] = (BevelType)(Framework.ToInt(items[12]) == 0 ? 0 : 1);
            template.Bevels[1] = (BevelType)(Framework.ToInt(items[13]) == 0 ? 0 : 1);
            template.Bevels[2] = (BevelType)(Framework.ToInt(items[14]) == 0 ? 0 : 1);
            template.Bevels[3] = (BevelType)(Framework.ToInt(items[15]) == 0 ? 0 : 1);
            template.Bevels[4] = (BevelType)(Framework.ToInt(items[16]) == 0 ? 0 : 1);
            template.Bevels[5] = (BevelType)(Framework.ToInt(items[17]) == 0 ? 0 : 1);

            template.Parameters[0] = Framework.ToFloat(items[18]);
            template.Parameters[1] = Framework.ToFloat(items[19]);
            template.Parameters[2] = Framework.ToFloat(items[20]);
            template.Parameters[3] = Framework.ToFloat(items[21]);
            template.Parameters[4] = Framework.ToFloat(items[22]);
            template.Parameters[5] = Framework.ToFloat(items[23]);
            template.Parameters[6] = Framework.ToFloat(items[24]);

            if (items.Length > 25)
            {
                template.KeyReveals[0] = Framework.ToFloat(items[25]);
                template.KeyReveals[1] = Framework.ToFloat(items[26]);
                template.KeyReveals[2] = Framework.ToFloat(items[27]);
                template.KeyReveals[3] = Framework.ToFloat(items[28]);
                template.KeyReveals[4] = Framework.ToFloat(items[29]);
            }

            if (items.Length > 30)
            {
                template.Rotation = Framework.ToFloat(items[30]);
            }
            return template;
        }

        /// <summary>
        /// Builds a VGroove opening on the fixed template ID 802. Only ExtendedParams[0] index 2 is
        /// loaded, from field 8. Unlike the other template builders, it does not call
        /// InitElementReveals.
        /// </summary>
        private OpeningElement AddVGOpening(string[] items, DesignProject designProject)
        {
            TemplateOpening template = new TemplateOpening(WizTemplates.IDToGuid(802), TemplateStyle.VGroove);
            template.X = Framework.ToFloat(items[1]);
            template.Y = Framework.ToFloat(items[2]);
            template.Width = Framework.ToFloat(items[3]);
            template.Height = Framework.ToFloat(items[4]);
            template.Label = items[5];

            template.Parameters[0] = Framework.ToFloat(items[9]);
            template.Parameters[1] = Framework.ToFloat(items[10]);
            template.Parameters[2] = Framework.ToFloat(items[11]);
            template.Parameters[3] = Framework.ToFloat(items[12]);
            template.Parameters[4] = Framework.ToFloat(items[13]);
            template.Parameters[5] = Framework.ToFloat(items[14]);
            template.Parameters[6] = Framework.ToFloat(items[15]);

            // A fresh TemplateParameters is assigned before index 2 is set, so its other slots
            // keep their defaults.
            template.ExtendedParams[0] = new TemplateParameters();
            template.ExtendedParams[0][2] = Framework.ToFloat(items[8]);
            template.ExtendedIDs[0] = WizTemplates.IDToGuid(Framework.ToInt(items[6]));
            if (items.Length > 23)
            {
                template.Rotation = Framework.ToFloat(items[23]);
            }
            return template;
        }

        /// <summary>
        /// Builds a Quad opening on the fixed template ID 111. It needs 50 fields before the
        /// optional rotation at index 50.
        /// </summary>
        private TemplateOpening AddQuadOpening(string[] items, DesignProject designProject)
        {
            TemplateOpening template = new TemplateOpening(WizTemplates.IDToGuid(111), TemplateStyle.Quad);
            SaveFormatUtil.InitElementReveals(designProject.UnitOfMeasureID, template);

            template.X = Framework.ToFloat(items[1]);
            template.Y = Framework.ToFloat(items[2]);
            template.Width = Framework.ToFloat(items[3]);
            template.Height = Framework.ToFloat(items[4]);
            template.Label = items[5];

            template.TotalLayers = Framework.ToInt(items[6]);
            template.Reveals[0] = Framework.ToFloat(items[7]);
            template.Reveals[1] = Framework.ToFloat(items[8]);
            template.Reveals[2] = Framework.ToFloat(items[9]);
            template.Reveals[3] = Framework.ToFloat(items[10]);
            template.Reveals[4] = Framework.ToFloat(items[11]);

            template.Bevels[0] = (BevelType)(Framework.ToInt(items[12]) == 0 ? 0 : 1);
            template.Bevels[1] = (BevelType)(Framework.ToInt(items[13]) == 0 ? 0 : 1);
            template.Bevels[2] = (BevelType)(Framework.ToInt(items[14]) == 0 ? 0 : 1);
            template.Bevels[3] = (BevelType)(Framework.ToInt(items[15]) == 0 ? 0 : 1);
            template.Bevels[4] = (BevelType)(Framework.ToInt(items[16]) == 0 ? 0 : 1);
            template.Bevels[5] = (BevelType)(Framework.ToInt(items[17]) == 0 ? 0 : 1);

            // The offset runs through 4 IDs (fields 18 to 21) and then 4 lists of 7 parameters
            // (fields 22 to 49), ending at 50, where rotation is read.
            int offset = 18;
            for (int i = 0; i <= 3; i++)
            {
                template.ExtendedIDs[i] = WizTemplates.IDToGuid(Framework.ToInt(items[offset++]));
            }
            for (int i = 0; i <= 3; i++)
            {
                TemplateParameters tp = new TemplateParameters();
                for (int j = 0; j <= 6; j++)
                {
                    tp[j] = Framework.ToFloat(items[offset++]);
                }
                template.ExtendedParams[i] = tp;
            }

            if (items.Length > 50)
            {
                template.Rotation = Framework.ToFloat(items[50]);
            }
            return template;
        }

        /// <summary>
        /// Builds a Mixed opening on the fixed template ID 106. Six extended IDs come right after
        /// TotalLayers, ahead of the reveals.
        /// </summary>
        private TemplateOpening AddMixedOpening(string[] items, DesignProject designProject)
        {
            TemplateOpening template = new TemplateOpening(WizTemplates.IDToGuid(106), TemplateStyle.Mixed);
            SaveFormatUtil.InitElementReveals(designProject.UnitOfMeasureID, template);

            template.X = Framework.ToFloat(items[1]);
            template.Y = Framework.ToFloat(items[2]);
            template.Width = Framework.ToFloat(items[3]);
            template.Height = Framework.ToFloat(items[4]);
            template.Label = items[5];

            template.TotalLayers = Framework.ToInt(items[6]);
            template.ExtendedIDs[0] = WizTemplates.IDToGuid(Framework.ToInt(items[7]));
            template.ExtendedIDs[1] = WizTemplates.IDToGuid(Framework.ToInt(items[8]));
            template.ExtendedIDs[2] = WizTemplates.IDToGuid(Framework.ToInt(items[9]));
            template.ExtendedIDs[3] = WizTemplates.IDToGuid(Framework.ToInt(items[10]));
            template.ExtendedIDs[4] = WizTemplates.IDToGuid(Framework.ToInt(items[11]));
            template.ExtendedIDs[5] = WizTemplates.IDToGuid(Framework.ToInt(items[12]));

            template.Reveals[0] = Framework.ToFloat(items[13]);
            template.Reveals[1] = Framework.ToFloat(items[14]);
            template.Reveals[2] = Framework.ToFloat(items[15]);
            template.Reveals[3] = Framework.ToFloat(items[16]);
            template.Reveals[4] = Framework.ToFloat(items[17]);

            template.Bevels[0] = (BevelType)(Framework.ToInt(items[18]) == 0 ? 0 : 1);
            template.Bevels[1] = (BevelType)(Framework.ToInt(items[19]) == 0 ? 0 : 1);
            template.Bevels[2] = (BevelType)(Framework.ToInt(items[20]) == 0 ? 0 : 1);
            template.Bevels[3] = (BevelType)(Framework.ToInt(items[21]) == 0 ? 0 : 1);
            template.Bevels[4] = (BevelType)(Framework.ToInt(items[22]) == 0 ? 0 : 1);
            template.Bevels[5] = (BevelType)(Framework.ToInt(items[23]) == 0 ? 0 : 1);

            // 6 lists of 7 parameters take fields 24 to 65, so rotation sits at index 66.
            int offset = 24;
            for (int i = 0; i <= 5; i++)
            {
                TemplateParameters tp = new TemplateParameters();
                for (int j = 0; j <= 6; j++)
                {
                    tp[j] = Framework.ToFloat(items[offset++]);
                }
                template.ExtendedParams[i] = tp;
            }

            if (items.Length > 66)
            {
                template.Rotation = Framework.ToFloat(items[66]);
            }
            return template;
        }

        /// <summary>
        /// Returns a default CutArtOpening; none of the line's fields are read, so position, size,
        /// file and rotation are not restored.
        /// </summary>
        private OpeningElement AddCutArtOpening(string[] items, DesignProject designProject)
        {
            return new CutArtOpening();
        }

        /// <summary>
        /// Fields 3 and 4 become LetterWidth and LetterHeight, field 6 becomes FileName, field 7 is
        /// skipped, and rotation is optional at index 12.
        /// </summary>
        private OpeningElement AddLetterMatOpening(string[] items, DesignProject designProject)
        {
            LetterMatOpening letter = new LetterMatOpening();
            letter.X = Framework.ToFloat(items[1]);
            letter.Y = Framework.ToFloat(items[2]);
            letter.LetterWidth = Framework.ToFloat(items[3]);
            letter.LetterHeight = Framework.ToFloat(items[4]);
            letter.Text = items[5];
            letter.FileName = items[6];
            letter.Kerning = Framework.ToFloat(items[8]);
            letter.Tracking = Framework.ToFloat(items[9]);
            letter.Direction = (FontDirection)Framework.ToInt(items[10]);
            letter.Alignment = (FontAlignment)Framework.ToInt(items[11]);
            if (items.Length > 12)
            {
                letter.Rotation = Framework.ToFloat(items[12]);
            }
            return letter;
        }

        /// <summary>
        /// Fields 3 and 4 are not read; Width and Height come from fields 7 and 8. Kerning and
        /// rotation are optional at indexes 9 and 10.
        /// </summary>
        private TTFOpening AddTTFOpening(string[] items, DesignProject designProject)
        {
            TTFOpening ttf = new TTFOpening();
            ttf.X = Framework.ToFloat(items[1]);
            ttf.Y = Framework.ToFloat(items[2]);
            ttf.FontName = items[6];
            ttf.Text = items[5];
            ttf.Width = Framework.ToFloat(items[7]);
            ttf.Height = Framework.ToFloat(items[8]);
            if (items.Length > 9)
            {
                ttf.Kerning = Framework.ToFloat(items[9]);
            }
            if (items.Length > 10)
            {
                ttf.Rotation = Framework.ToFloat(items[10]);
            }
            // Letter rectangles are built only after text, font and size are all set.
            ttf.BuildLetterRects();
            return ttf;
        }
    }
}
