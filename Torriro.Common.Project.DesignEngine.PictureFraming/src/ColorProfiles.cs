/*
 * Keeps a single, lazily created set of colour profiles, together with a 12 x 22 grid of target
 * chart colours and the state of an in-progress profile-creation session. All of it is turned into
 * one XML string and rebuilt from that string through the overridden XML property. Loading clears
 * the profile list first and resolves the current profile by name only after every element has
 * been read. ReadColorProfiles installs the built-in target table and saves it when loading
 * produced no target colours. GetTargetChart draws the same table as a bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Xml;
using Torriro.Common;
using Torriro.Common.Business;
using static Torriro.Common.Core.Types;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    /// <summary>
    /// Settings subclass that can only be reached through Instance, because its constructor is
    /// private.
    /// </summary>
    public class ColorProfiles : Settings
    {
        /// <summary>
        /// The chart is 12 rows by 22 columns, so 264 cells; every loop over the target colours
        /// walks that many entries in row-major order.
        /// </summary>
        public const int ColorChartRows = 12;
        public const int ColorChartColumns = 22;

        internal const int VarCount = 11;

        /// <summary>
        /// Counts the colours read from the Target element during the last XML load. Only the XML
        /// setter changes it; SetTargetColors leaves it as it is.
        /// </summary>
        private int targetColorCount;

        /// <summary>
        /// Holds 501 slots, but only the first 264 (ColorChartRows * ColorChartColumns) are written
        /// out, checked or drawn. The loader stops when it reaches the array length.
        /// </summary>
        private Color[] targetRGB;

        private List<ColorProfile> profiles;

        /// <summary>
        /// The four corner points of the chart. They are stored as "X,Y" text under
        /// CreateProfile/ColorChartCorners.
        /// </summary>
        private RectCorners colorChartCorners;

        /// <summary>
        /// Camera, zoom level and step number of the profile-creation session. They are kept here
        /// so they persist with the rest of the XML.
        /// </summary>
        private Camera createProfileCamera;
        private int createProfileZoomLevel;
        private int createProfileStep;

        /// <summary>
        /// Null when no profile is selected. In that case the CurrentProfile element is left out of
        /// the XML.
        /// </summary>
        private ColorProfile currentProfile;

        private static readonly Logger logger = new Logger(MethodBase.GetCurrentMethod().DeclaringType);

        public Color[] TargetRGB
        {
            get { return targetRGB; }
        }

        public List<ColorProfile> Profiles
        {
            get { return profiles; }
        }

        public RectCorners ColorChartCorners
        {
            get { return colorChartCorners; }
            set { colorChartCorners = value; }
        }

        public Camera CreateProfileCamera
        {
            get { return createProfileCamera; }
            set { createProfileCamera = value; }
        }

        public int CreateProfileZoomLevel
        {
            get { return createProfileZoomLevel; }
            set { createProfileZoomLevel = value; }
        }

        public int CreateProfileStep
        {
            get { return createProfileStep; }
            set { createProfileStep = value; }
        }

        public ColorProfile CurrentProfile
        {
            get { return currentProfile; }
            set { currentProfile = value; }
        }

        /// <summary>
        /// Starts with an empty profile list, no current profile and an all-zero target array.
        /// TargetColorsDefined is false for such an array, so the XML getter writes no Target
        /// section until colours are assigned.
        /// </summary>
        private ColorProfiles()
        {
            masterType = SettingDefault.ColorProfiles.instance;
            profiles = new List<ColorProfile>();
            currentProfile = null;

            targetRGB = new Color[501];
            colorChartCorners = new RectCorners();
            createProfileCamera = new Camera();
            targetColorCount = 0;
        }

        private static ColorProfiles instance = null;

        /// <summary>
        /// Builds the instance on first read and returns the same object afterwards. The getter
        /// uses no locking.
        /// </summary>
        public static ColorProfiles Instance
        {
            get
            {
                if (instance == null)
                    instance = new ColorProfiles();

                return instance;
            }
        }

        /// <summary>
        /// Writes the root ColorProfiles element with these children, in order: CurrentProfile
        /// (optional), Profiles, Target/Colors (optional) and CreateProfile.
        /// </summary>
        public override string XML
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                using (XmlWriter w = XmlWriter.Create(sb, Xml.GetCommonSettings()))
                {
                    w.WriteStartElement("ColorProfiles");

                    // Only the name is stored. The setter maps it back to a profile object after
                    // the whole list has been loaded.
                    if (currentProfile != null)
                        w.WriteElementString("CurrentProfile", currentProfile.Name);

                    w.WriteStartElement("Profiles");
                    foreach (ColorProfile cp in profiles)
                        cp.WriteXML(w);
                    w.WriteEndElement();

                    // The Target block is all-or-nothing. If any of the 264 entries is pure black,
                    // no colours at all are written.
                    if (TargetColorsDefined())
                    {
                        w.WriteStartElement("Target");
                        w.WriteStartElement("Colors");
                        // Each colour is stored as its signed ARGB integer. For example, opaque
                        // (51,48,43) becomes 0xFF33302B, which is written as -13422549, and
                        // Color.FromArgb(int) in the setter turns it back into the same colour.
                        for (int i = 0; i < (ColorChartRows * ColorChartColumns); i++)
                            w.WriteElementString("Color", targetRGB[i].ToArgb().ToString());
                        w.WriteEndElement();
                        w.WriteEndElement();
                    }

                    w.WriteStartElement("CreateProfile");
                    // The camera writes its own element, which the setter expects to be named
                    // "Camera" inside CreateProfile.
                    createProfileCamera.WriteXML(w);
                    w.WriteElementString("ZoomLevel", createProfileZoomLevel.ToString());
                    w.WriteElementString("CurrentStep", createProfileStep.ToString());
                    w.WriteStartElement("ColorChartCorners");
                    // Points are written as "X,Y" with no spaces, which is the format ParsePoint
                    // splits on.
                    w.WriteElementString("TopLeft", colorChartCorners.topLeft.X.ToString() + "," + colorChartCorners.topLeft.Y.ToString());
                    w.WriteElementString("TopRight", colorChartCorners.topRight.X.ToString() + "," + colorChartCorners.topRight.Y.ToString());
                    w.WriteElementString("BottomLeft", colorChartCorners.bottomLeft.X.ToString() + "," + colorChartCorners.bottomLeft.Y.ToString());
                    w.WriteElementString("BottomRight", colorChartCorners.bottomRight.X.ToString() + "," + colorChartCorners.bottomRight.Y.ToString());
                    w.WriteEndElement();
                    w.WriteEndElement();

                    w.WriteEndElement();
                }
                return sb.ToString();
            }

            // Replaces the profile list with the contents of the given XML. Every existing profile
            // has its white image released before the list is cleared, so the old objects are
            // dropped even when the new text is empty.
            set
            {
                foreach (ColorProfile cp in profiles)
                    cp.ReleaseWhiteImage();

                profiles.Clear();

                // A null or empty string leaves an empty profile list. The target colours, session
                // state and CurrentProfile keep their previous values.
                if (String.IsNullOrEmpty(value))
                    return;

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(value);

                XmlElement root = doc.DocumentElement;
                if (root == null)
                    return;

                // The current profile name is only collected during the loop, so a CurrentProfile
                // element may come before or after Profiles.
                string currentProfileName = String.Empty;
                foreach (XmlNode n in root.ChildNodes)
                {
                    switch (n.Name)
                    {
                        case "CurrentProfile":
                            currentProfileName = n.InnerXml;
                            break;
                        case "Profiles":
                            foreach (XmlNode n2 in n.ChildNodes)
                            {
                                // Child nodes with any other name, including whitespace or comment
                                // nodes, are ignored.
                                if (n2.Name == "Profile")
                                {
                                    ColorProfile cp = new ColorProfile();
                                    cp.LoadXML(n2);
                                    profiles.Add(cp);
                                }
                            }
                            break;
                        case "Target":
                            XmlNode colorsNode = n.SelectSingleNode("Colors");
                            if (colorsNode == null)
                                return;

                            // The count restarts at zero on each Target element, and colours are
                            // written from index 0. A later Target element therefore overwrites an
                            // earlier one from the start.
                            targetColorCount = 0;
                            foreach (XmlNode n2 in colorsNode.ChildNodes)
                            {
                                // Caps the load at 501 entries. Any Color nodes beyond that are
                                // silently skipped.
                                if (targetColorCount >= targetRGB.Length)
                                    break;

                                // Each node's inner text is converted with Framework.ToInt and
                                // then to a Color.
                                targetRGB[targetColorCount] = Color.FromArgb(Framework.ToInt(n2.InnerXml));
                                targetColorCount++;
                            }
                            break;
                        case "CreateProfile":
                            foreach (XmlNode n2 in n.ChildNodes)
                            {
                                switch (n2.Name)
                                {
                                    case "Camera":
                                        createProfileCamera.LoadXML(n2);
                                        break;
                                    case "ZoomLevel":
                                        // The zoom level and step are taken from the element text
                                        // through Framework.ToInt.
                                        createProfileZoomLevel = Framework.ToInt(n2.InnerXml);
                                        break;
                                    case "CurrentStep":
                                        createProfileStep = Framework.ToInt(n2.InnerXml);
                                        break;
                                    case "ColorChartCorners":
                                        foreach (XmlNode n3 in n2.ChildNodes)
                                        {
                                            switch (n3.Name)
                                            {
                                                case "TopLeft":
                                                    // A missing corner element leaves that corner at its
                                                    // previous value. An unparsable one becomes
                                                    // Point.Empty.
                                                    colorChartCorners.topLeft = ParsePoint(n3.InnerXml);
                                                    break;
                                                case "TopRight":
                                                    colorChartCorners.topRight = ParsePoint(n3.InnerXml);
                                                    break;
                                                case "BottomLeft":
                                                    colorChartCorners.bottomLeft = ParsePoint(n3.InnerXml);
                                                    break;
                                                case "BottomRight":
                                                    colorChartCorners.bottomRight = ParsePoint(n3.InnerXml);
                                                    break;
                                            }
                                        }
                                        break;
                                }
                            }
                            break;
                    }
                }
                // The match is exact and case-sensitive, unlike Find, and the first profile with
                // that name wins. If no name matches, or no name was stored, the current profile
                // ends up null.
                currentProfile = null;
                if (currentProfileName != String.Empty)
                {
                    foreach (ColorProfile cp in profiles)
                    {
                        if (currentProfileName == cp.Name)
                        {
                            currentProfile = cp;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns "X,Y" text into a Point. For example, "120,45" gives (120,45). Any failure, such
        /// as a missing comma (the index of the second field is out of range), non-numeric text or
        /// null input, is caught, and (0,0) is returned.
        /// </summary>
        private Point ParsePoint(string value)
        {
            try
            {
                // Extra fields after the second one are ignored, so "1,2,3" parses as (1,2).
                string[] fields = value.Split(",".ToCharArray());
                return new Point(int.Parse(fields[0]), int.Parse(fields[1]));
            }
            catch
            {
                return Point.Empty;
            }
        }

        /// <summary>
        /// Fills entries 0 to 263 with the built-in chart colours, row by row, 22 per row. Every
        /// entry is fully opaque because the three-argument FromArgb is used. The remaining entries
        /// up to 500 are not touched.
        /// </summary>
        private void SetTargetColors()
        {
            targetRGB[0] = Color.FromArgb(51, 48, 43); targetRGB[1] = Color.FromArgb(63, 48, 45); targetRGB[2] = Color.FromArgb(68, 46, 41); targetRGB[3] = Color.FromArgb(80, 47, 42);
            targetRGB[4] = Color.FromArgb(90, 73, 68); targetRGB[5] = Color.FromArgb(114, 64, 63); targetRGB[6] = Color.FromArgb(129, 61, 58); targetRGB[7] = Color.FromArgb(142, 57, 58);
            targetRGB[8] = Color.FromArgb(164, 144, 133); targetRGB[9] = Color.FromArgb(180, 135, 131); targetRGB[10] = Color.FromArgb(193, 131, 124); targetRGB[11] = Color.FromArgb(211, 128, 123);
            targetRGB[12] = Color.FromArgb(219, 226, 223); targetRGB[13] = Color.FromArgb(229, 223, 220); targetRGB[14] = Color.FromArgb(229, 228, 204); targetRGB[15] = Color.FromArgb(221, 222, 207);
            targetRGB[16] = Color.FromArgb(229, 218, 204); targetRGB[17] = Color.FromArgb(223, 224, 207); targetRGB[18] = Color.FromArgb(221, 219, 222); targetRGB[19] = Color.FromArgb(46, 116, 125);
            targetRGB[20] = Color.FromArgb(136, 63, 115); targetRGB[21] = Color.FromArgb(177, 145, 34);
            targetRGB[22] = Color.FromArgb(47, 47, 40); targetRGB[23] = Color.FromArgb(57, 44, 38); targetRGB[24] = Color.FromArgb(65, 46, 39); targetRGB[25] = Color.FromArgb(74, 46, 40);
            targetRGB[26] = Color.FromArgb(98, 72, 58); targetRGB[27] = Color.FromArgb(115, 66, 51); targetRGB[28] = Color.FromArgb(136, 58, 45); targetRGB[29] = Color.FromArgb(147, 59, 45);
            targetRGB[30] = Color.FromArgb(167, 144, 124); targetRGB[31] = Color.FromArgb(183, 139, 115); targetRGB[32] = Color.FromArgb(200, 132, 106); targetRGB[33] = Color.FromArgb(217, 131, 104);
            targetRGB[34] = Color.FromArgb(196, 217, 220); targetRGB[35] = Color.FromArgb(228, 197, 214); targetRGB[36] = Color.FromArgb(230, 222, 188); targetRGB[37] = Color.FromArgb(204, 204, 185);
            targetRGB[38] = Color.FromArgb(227, 198, 179); targetRGB[39] = Color.FromArgb(207, 218, 185); targetRGB[40] = Color.FromArgb(203, 201, 218); targetRGB[41] = Color.FromArgb(49, 102, 102);
            targetRGB[42] = Color.FromArgb(115, 60, 107); targetRGB[43] = Color.FromArgb(142, 117, 37);
            targetRGB[44] = Color.FromArgb(54, 53, 43); targetRGB[45] = Color.FromArgb(58, 53, 40); targetRGB[46] = Color.FromArgb(66, 55, 40); targetRGB[47] = Color.FromArgb(76, 57, 41);
            targetRGB[48] = Color.FromArgb(132, 102, 69); targetRGB[49] = Color.FromArgb(153, 99, 49); targetRGB[50] = Color.FromArgb(176, 96, 44); targetRGB[51] = Color.FromArgb(209, 95, 45);
            targetRGB[52] = Color.FromArgb(176, 156, 134); targetRGB[53] = Color.FromArgb(199, 157, 115); targetRGB[54] = Color.FromArgb(217, 156, 106); targetRGB[55] = Color.FromArgb(223, 150, 88);
            targetRGB[56] = Color.FromArgb(171, 203, 211); targetRGB[57] = Color.FromArgb(221, 171, 197); targetRGB[58] = Color.FromArgb(231, 218, 160); targetRGB[59] = Color.FromArgb(172, 168, 155);
            targetRGB[60] = Color.FromArgb(222, 165, 148); targetRGB[61] = Color.FromArgb(167, 195, 144); targetRGB[62] = Color.FromArgb(169, 169, 208); targetRGB[63] = Color.FromArgb(49, 85, 87);
            targetRGB[64] = Color.FromArgb(95, 57, 86); targetRGB[65] = Color.FromArgb(111, 99, 39);
            targetRGB[66] = Color.FromArgb(50, 55, 45); targetRGB[67] = Color.FromArgb(52, 54, 39); targetRGB[68] = Color.FromArgb(58, 58, 40); targetRGB[69] = Color.FromArgb(61, 62, 41);
            targetRGB[70] = Color.FromArgb(130, 119, 82); targetRGB[71] = Color.FromArgb(134, 119, 54); targetRGB[72] = Color.FromArgb(138, 122, 41); targetRGB[73] = Color.FromArgb(143, 130, 37);
            targetRGB[74] = Color.FromArgb(189, 179, 138); targetRGB[75] = Color.FromArgb(199, 182, 121); targetRGB[76] = Color.FromArgb(202, 185, 107); targetRGB[77] = Color.FromArgb(203, 190, 95);
            targetRGB[78] = Color.FromArgb(151, 192, 206); targetRGB[79] = Color.FromArgb(217, 155, 186); targetRGB[80] = Color.FromArgb(231, 216, 139); targetRGB[81] = Color.FromArgb(148, 147, 134);
            targetRGB[82] = Color.FromArgb(219, 142, 129); targetRGB[83] = Color.FromArgb(140, 178, 121); targetRGB[84] = Color.FromArgb(144, 143, 189); targetRGB[85] = Color.FromArgb(48, 73, 73);
            targetRGB[86] = Color.FromArgb(74, 52, 70); targetRGB[87] = Color.FromArgb(84, 77, 39);
            targetRGB[88] = Color.FromArgb(48, 56, 45); targetRGB[89] = Color.FromArgb(46, 57, 41); targetRGB[90] = Color.FromArgb(46, 58, 40); targetRGB[91] = Color.FromArgb(48, 62, 40);
            targetRGB[92] = Color.FromArgb(77, 85, 67); targetRGB[93] = Color.FromArgb(72, 90, 49); targetRGB[94] = Color.FromArgb(66, 93, 46); targetRGB[95] = Color.FromArgb(64, 99, 48);
            targetRGB[96] = Color.FromArgb(149, 151, 124); targetRGB[97] = Color.FromArgb(136, 153, 109); targetRGB[98] = Color.FromArgb(134, 155, 100); targetRGB[99] = Color.FromArgb(132, 160, 91);
            targetRGB[100] = Color.FromArgb(130, 179, 201); targetRGB[101] = Color.FromArgb(213, 141, 177); targetRGB[102] = Color.FromArgb(231, 206, 118); targetRGB[103] = Color.FromArgb(123, 122, 116);
            targetRGB[104] = Color.FromArgb(214, 118, 106); targetRGB[105] = Color.FromArgb(109, 158, 95); targetRGB[106] = Color.FromArgb(116, 121, 175); targetRGB[107] = Color.FromArgb(42, 57, 54);
            targetRGB[108] = Color.FromArgb(55, 46, 54); targetRGB[109] = Color.FromArgb(60, 58, 38);
            targetRGB[110] = Color.FromArgb(38, 48, 43); targetRGB[111] = Color.FromArgb(38, 48, 42); targetRGB[112] = Color.FromArgb(37, 48, 40); targetRGB[113] = Color.FromArgb(38, 50, 42);
            targetRGB[114] = Color.FromArgb(52, 69, 62); targetRGB[115] = Color.FromArgb(44, 71, 54); targetRGB[116] = Color.FromArgb(40, 71, 52); targetRGB[117] = Color.FromArgb(41, 74, 50);
            targetRGB[118] = Color.FromArgb(137, 150, 133); targetRGB[119] = Color.FromArgb(124, 152, 129); targetRGB[120] = Color.FromArgb(112, 153, 124); targetRGB[121] = Color.FromArgb(109, 158, 125);
            targetRGB[122] = Color.FromArgb(113, 170, 199); targetRGB[123] = Color.FromArgb(205, 127, 168); targetRGB[124] = Color.FromArgb(229, 202, 105); targetRGB[125] = Color.FromArgb(100, 101, 94);
            targetRGB[126] = Color.FromArgb(212, 103, 94); targetRGB[127] = Color.FromArgb(84, 138, 70); targetRGB[128] = Color.FromArgb(93, 101, 156); targetRGB[129] = Color.FromArgb(38, 45, 43);
            targetRGB[130] = Color.FromArgb(42, 41, 41); targetRGB[131] = Color.FromArgb(44, 44, 36); targetRGB[132] = Color.FromArgb(40, 51, 46); targetRGB[133] = Color.FromArgb(39, 51, 50);
            targetRGB[134] = Color.FromArgb(39, 53, 51); targetRGB[135] = Color.FromArgb(39, 52, 51); targetRGB[136] = Color.FromArgb(57, 77, 71); targetRGB[137] = Color.FromArgb(48, 79, 79);
            targetRGB[138] = Color.FromArgb(42, 82, 81); targetRGB[139] = Color.FromArgb(42, 86, 84); targetRGB[140] = Color.FromArgb(140, 147, 142); targetRGB[141] = Color.FromArgb(121, 152, 143);
            targetRGB[142] = Color.FromArgb(109, 157, 141); targetRGB[143] = Color.FromArgb(105, 160, 146); targetRGB[144] = Color.FromArgb(90, 157, 183); targetRGB[145] = Color.FromArgb(202, 112, 154);
            targetRGB[146] = Color.FromArgb(227, 190, 88); targetRGB[147] = Color.FromArgb(81, 83, 77); targetRGB[148] = Color.FromArgb(208, 84, 75); targetRGB[149] = Color.FromArgb(66, 115, 56);
            targetRGB[150] = Color.FromArgb(71, 82, 137); targetRGB[151] = Color.FromArgb(104, 50, 45);
            targetRGB[152] = Color.FromArgb(49, 66, 43); targetRGB[153] = Color.FromArgb(47, 49, 69); targetRGB[154] = Color.FromArgb(41, 50, 53); targetRGB[155] = Color.FromArgb(40, 50, 57);
            targetRGB[156] = Color.FromArgb(40, 52, 58); targetRGB[157] = Color.FromArgb(41, 52, 59); targetRGB[158] = Color.FromArgb(61, 75, 80); targetRGB[159] = Color.FromArgb(50, 78, 96);
            targetRGB[160] = Color.FromArgb(45, 80, 110); targetRGB[161] = Color.FromArgb(45, 85, 117); targetRGB[162] = Color.FromArgb(133, 147, 153); targetRGB[163] = Color.FromArgb(121, 148, 164);
            targetRGB[164] = Color.FromArgb(113, 160, 185); targetRGB[165] = Color.FromArgb(108, 161, 191); targetRGB[166] = Color.FromArgb(76, 147, 175); targetRGB[167] = Color.FromArgb(197, 104, 148);
            targetRGB[168] = Color.FromArgb(228, 188, 59); targetRGB[169] = Color.FromArgb(66, 68, 66); targetRGB[170] = Color.FromArgb(199, 71, 64); targetRGB[171] = Color.FromArgb(57, 106, 54);
            targetRGB[172] = Color.FromArgb(56, 67, 115); targetRGB[173] = Color.FromArgb(80, 47, 42);
            targetRGB[174] = Color.FromArgb(42, 57, 39); targetRGB[175] = Color.FromArgb(45, 47, 62); targetRGB[176] = Color.FromArgb(48, 56, 61); targetRGB[177] = Color.FromArgb(46, 55, 73);
            targetRGB[178] = Color.FromArgb(46, 57, 80); targetRGB[179] = Color.FromArgb(47, 57, 86); targetRGB[180] = Color.FromArgb(75, 84, 91); targetRGB[181] = Color.FromArgb(74, 83, 109);
            targetRGB[182] = Color.FromArgb(70, 85, 121); targetRGB[183] = Color.FromArgb(65, 84, 133); targetRGB[184] = Color.FromArgb(144, 147, 153); targetRGB[185] = Color.FromArgb(143, 147, 164);
            targetRGB[186] = Color.FromArgb(140, 146, 173); targetRGB[187] = Color.FromArgb(139, 147, 189); targetRGB[188] = Color.FromArgb(64, 139, 172); targetRGB[189] = Color.FromArgb(187, 91, 138);
            targetRGB[190] = Color.FromArgb(227, 183, 34); targetRGB[191] = Color.FromArgb(56, 59, 55); targetRGB[192] = Color.FromArgb(188, 63, 52); targetRGB[193] = Color.FromArgb(52, 96, 52);
            targetRGB[194] = Color.FromArgb(54, 62, 105); targetRGB[195] = Color.FromArgb(60, 43, 38);
            targetRGB[196] = Color.FromArgb(40, 50, 37); targetRGB[197] = Color.FromArgb(40, 43, 53); targetRGB[198] = Color.FromArgb(40, 46, 48); targetRGB[199] = Color.FromArgb(44, 47, 61);
            targetRGB[200] = Color.FromArgb(45, 49, 67); targetRGB[201] = Color.FromArgb(47, 51, 74); targetRGB[202] = Color.FromArgb(73, 75, 80); targetRGB[203] = Color.FromArgb(73, 73, 99);
            targetRGB[204] = Color.FromArgb(75, 72, 110); targetRGB[205] = Color.FromArgb(75, 73, 120); targetRGB[206] = Color.FromArgb(147, 146, 156); targetRGB[207] = Color.FromArgb(148, 147, 163);
            targetRGB[208] = Color.FromArgb(152, 146, 175); targetRGB[209] = Color.FromArgb(154, 146, 185); targetRGB[210] = Color.FromArgb(56, 134, 171); targetRGB[211] = Color.FromArgb(183, 83, 132);
            targetRGB[212] = Color.FromArgb(225, 174, 33); targetRGB[213] = Color.FromArgb(46, 49, 46); targetRGB[214] = Color.FromArgb(179, 58, 49); targetRGB[215] = Color.FromArgb(52, 91, 50);
            targetRGB[216] = Color.FromArgb(52, 59, 95); targetRGB[217] = Color.FromArgb(51, 41, 37);
            targetRGB[218] = Color.FromArgb(38, 46, 35); targetRGB[219] = Color.FromArgb(39, 41, 47); targetRGB[220] = Color.FromArgb(57, 53, 59); targetRGB[221] = Color.FromArgb(66, 54, 65);
            targetRGB[222] = Color.FromArgb(78, 55, 76); targetRGB[223] = Color.FromArgb(83, 56, 80); targetRGB[224] = Color.FromArgb(95, 82, 96); targetRGB[225] = Color.FromArgb(106, 82, 106);
            targetRGB[226] = Color.FromArgb(116, 79, 120); targetRGB[227] = Color.FromArgb(128, 78, 127); targetRGB[228] = Color.FromArgb(153, 146, 152); targetRGB[229] = Color.FromArgb(165, 146, 164);
            targetRGB[230] = Color.FromArgb(176, 141, 174); targetRGB[231] = Color.FromArgb(192, 140, 178); targetRGB[232] = Color.FromArgb(50, 126, 157); targetRGB[233] = Color.FromArgb(172, 74, 123);
            targetRGB[234] = Color.FromArgb(216, 165, 30); targetRGB[235] = Color.FromArgb(40, 44, 41); targetRGB[236] = Color.FromArgb(164, 55, 48); targetRGB[237] = Color.FromArgb(51, 83, 48);
            targetRGB[238] = Color.FromArgb(51, 58, 93); targetRGB[239] = Color.FromArgb(43, 39, 35);
            targetRGB[240] = Color.FromArgb(35, 40, 35); targetRGB[241] = Color.FromArgb(37, 41, 43); targetRGB[242] = Color.FromArgb(50, 48, 47); targetRGB[243] = Color.FromArgb(58, 48, 49);
            targetRGB[244] = Color.FromArgb(71, 49, 52); targetRGB[245] = Color.FromArgb(80, 52, 58); targetRGB[246] = Color.FromArgb(90, 74, 76); targetRGB[247] = Color.FromArgb(111, 67, 82);
            targetRGB[248] = Color.FromArgb(132, 65, 87); targetRGB[249] = Color.FromArgb(144, 62, 87); targetRGB[250] = Color.FromArgb(159, 144, 148); targetRGB[251] = Color.FromArgb(177, 138, 152);
            targetRGB[252] = Color.FromArgb(191, 136, 149); targetRGB[253] = Color.FromArgb(206, 134, 153); targetRGB[254] = Color.FromArgb(46, 119, 155); targetRGB[255] = Color.FromArgb(163, 66, 117);
            targetRGB[256] = Color.FromArgb(211, 164, 33); targetRGB[257] = Color.FromArgb(37, 40, 35); targetRGB[258] = Color.FromArgb(136, 52, 47); targetRGB[259] = Color.FromArgb(49, 80, 49);
            targetRGB[260] = Color.FromArgb(49, 52, 79); targetRGB[261] = Color.FromArgb(37, 38, 34);
            targetRGB[262] = Color.FromArgb(35, 39, 35); targetRGB[263] = Color.FromArgb(36, 40, 38);
        }

        /// <summary>This method tests to see whether
        /// the target colors are in the list
        /// (i.e. not black)</summary>
        /// <returns>True if all target 264 colors are defined (>0,0,0)</returns>
        private bool TargetColorsDefined()
        {
            // i runs from 0 to 263 alongside the row and column loops, so the nested loops amount
            // to one linear scan.
            int i = 0;
            for (int row = 0; row < ColorChartRows; row++)
            {
                for (int col = 0; col < ColorChartColumns; col++)
                {
                    // Alpha is ignored here: any entry with R, G and B all zero counts as
                    // undefined, and one such entry is enough to return false.
                    if ((targetRGB[i].R == 0) && (targetRGB[i].G == 0) && (targetRGB[i].B == 0))
                        return false;
                    i++;
                }
            }
            return true;
        }

        /// <summary>
        /// Draws the 264 target colours as a printable chart on a 1465 x 965 white bitmap and
        /// returns it to the caller. The entries are used as stored, so an unset entry is drawn
        /// black.
        /// </summary>
        public Bitmap GetTargetChart()
        {
            int i = 0;
            Bitmap bm = new Bitmap(1465, 965);
            Graphics g = Graphics.FromImage(bm);

            g.FillRectangle(Brushes.White, new Rectangle(0, 0, 1465, 965));
            // The two black rectangles span x 145-1319 / y 145-819 and x 184-1284 / y 184-784. The
            // inner one lies under the whole grid.
            g.FillRectangle(Brushes.Black, new Rectangle(145, 145, 1175, 675));
            g.FillRectangle(Brushes.Black, new Rectangle(184, 184, 1101, 601));

            Brush b;
            for (int row = 1; row <= ColorChartRows; row++)
            {
                for (int col = 1; col <= ColorChartColumns; col++)
                {
                    b = new SolidBrush(targetRGB[i]);
                    // Row and column start at 1, so the first cell is at (185,185) and the last at
                    // (1235,735), ending at 1283,783. Each cell is 49 px on a 50 px pitch, which
                    // leaves a 1 px black gap from the rectangle underneath.
                    g.FillRectangle(b, new Rectangle(col * 50 + 135, row * 50 + 135, 49, 49));
                    b.Dispose();
                    i++;
                }
            }
            return bm;
        }

        /// <summary>load profiles from file</summary>
        public void ReadColorProfiles()
        {
            // Load comes from the Settings base. Its effect on targetColorCount shows up only when
            // it runs the XML setter over a Target section.
            Load();
            // Zero means the last parse read no colours. The built-in table is then installed and
            // saved, and because all 264 entries are non-black, the next XML includes Target.
            if (targetColorCount == 0)
            {
                SetTargetColors();
                Save();
            }
        }

        /// <summary>save profiles to file</summary>
        public void SaveColorProfiles()
        {
            Save();
        }

        /// <summary>
        /// Empty override: resetting to defaults changes no state in this class.
        /// </summary>
        public override void SetToDefaults()
        {
        }

        /// <summary>Return reference to color profile with specified name from
        /// color profile list</summary>
        /// <param name="name">Name of color profile to find</param>
        /// <returns>Reference to color profile with name</returns>
        public ColorProfile Find(string name)
        {
            foreach (ColorProfile cp in profiles)
            {
                // The comparison ignores case, so "Matte" finds a profile named "matte". With
                // duplicate names, the earliest profile in the list is returned.
                if (String.Compare(name, cp.Name, true) == 0)
                    return cp;
            }
            return null;
        }

        /// <summary>Remove color profile with specified name from
        /// color profile list</summary>
        /// <param name="name">Name of color profile to be removed</param>
        public void DeleteProfile(string name)
        {
            // An unknown name changes nothing and triggers no save.
            ColorProfile cp = Find(name);
            if (cp != null)
            {
                // The profile's white field is deleted before the profile is removed from the list
                // and the list is saved. If the removed profile is CurrentProfile, that reference
                // is left as it is.
                cp.DeleteWhiteField();
                profiles.Remove(cp);
                SaveColorProfiles();
            }
        }

        /// <summary>Rename color profile</summary>
        /// <param name="oldName">Old name of color profile</param>
        /// <param name="newName">New name of color profile</param>
        public void RenameProfile(string oldName, string newName)
        {
            // Nothing checks that newName differs from other profiles. After a rename, Find
            // returns whichever matching profile comes first in the list.
            ColorProfile cp = Find(oldName);
            if (cp != null)
            {
                // Renaming changes the object in place, so CurrentProfile still points to it, and
                // the next XML write stores the new name.
                cp.Name = newName;
                SaveColorProfiles();
            }
        }
    }
}
