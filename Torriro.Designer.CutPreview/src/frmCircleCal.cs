/*
 * Runs a modal dialog that calibrates rotation offsets for circle and oval cuts on one tool
 * configuration. Six test paths, one per size, come from the built-in list or a CircleCal.Path
 * file. Six scroll bars with lock boxes edit the rotation and lock values of whichever bevel set
 * the combo box selects. Cut turns the unlocked paths into circuits, converts them to machine
 * commands with a converter chosen by the spooler's target, and sends them through the shared
 * spooler. During the cut the dialog answers the spooler's tool, blade, pause and progress events.
 * The origin buttons step the test mat across a 60 by 40 inch sheet drawn in a small picture.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.UI;
using Torriro.CutEngine.Business;
using Torriro.Common.Project;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Designer.Business;
using Resources = Torriro.Designer.CutPreview.Properties.Resources;
using Torriro.Designer.UI;

namespace Torriro.Designer.CutPreview
{
    /// <summary>
    /// Rotation calibration for oval and circle cuts.
    /// </summary>
    public class frmCircleCal : frmWizBaseForm
    {
        /// <summary>
        /// The integer value of each member is used as an index into circlePath, so the member
        /// order must stay in step with the order of the six path slots.
        /// </summary>
        public enum CircleSize
        {
            cs1inch,
            cs2inch,
            cs3inch,
            cs4inch,
            cs5inch,
            cs20inch
        }

        /// <summary>
        /// Tool configuration passed to the constructor. It picks the caption and icon, the tool
        /// digit written into the path string, the RotationToolSet that is loaded and the default
        /// mat thickness used when cutting.
        /// </summary>
        private ConfigType ActiveTool;
        /// <summary>
        /// One of the four bevel sets inside CurrentToolSet, picked by the combo box. The scroll
        /// bar and lock handlers write straight into it, so it has to be assigned before any of
        /// those handlers run.
        /// </summary>
        private RotationBevelSet CurrentBevelSet;
        /// <summary>
        /// Holds every bevel set for ActiveTool. OK and Cut write it to its file through
        /// WriteDatFile.
        /// </summary>
        private RotationToolSet CurrentToolSet;
        private RotationToolSet OriginalToolSet;

        /// <summary>
        /// Built-in paths, one per CircleSize slot. Each is a ':' start point followed by four 'Z:'
        /// segments of three x,y points that end back on the start point. The first one spans x
        /// 11.25 to 12.25 and y 1.75 to 2.75.
        /// </summary>
        private List<string> circlePath = new List<string>
        {
            ":11.25,2.25;Z:11.25,1.9739,11.4739,1.75,11.75,1.75;Z:12.0262,1.75,12.25,1.9739,12.25,2.25;Z:12.25,2.5261,12.0262,2.75,11.75,2.75;Z:11.4739,2.75,11.25,2.5261,11.25,2.25;",
            ":10.25,4.75;Z:10.25,4.1977,10.6977,3.75,11.25,3.75;Z:11.8023,3.75,12.25,4.1977,12.25,4.75;Z:12.25,5.3023,11.8023,5.75,11.25,5.75;Z:10.6977,5.75,10.25,5.3023,10.25,4.75;",
            ":7.25,3.25;Z:7.25,2.4216,7.9216,1.75,8.75,1.75;Z:9.5784,1.75,10.25,2.4216,10.25,3.25;Z:10.25,4.0784,9.5784,4.75,8.75,4.75;Z:7.9216,4.75,7.25,4.0784,7.25,3.25;",
            ":8.25,8.25;Z:8.25,7.1454,9.1454,6.25,10.25,6.25;Z:11.3546,6.25,12.25,7.1454,12.25,8.25;Z:12.25,9.3546,11.3546,10.25,10.25,10.25;Z:9.1454,10.25,8.25,9.3546,8.25,8.25;",
            ":1.75,4.25;Z:1.75,2.8693,2.8693,1.75,4.25,1.75;Z:5.6307,1.75,6.75,2.8693,6.75,4.25;Z:6.75,5.6307,5.6307,6.75,4.25,6.75;Z:2.8693,6.75,1.75,5.6307,1.75,4.25;",
            ":1.75,9.375;Z:1.75,8.8918,3.0932,8.5,4.75,8.5;Z:6.4069,8.5,7.75,8.8918,7.75,9.375;Z:7.75,9.8583,6.4069,10.25,4.75,10.25;Z:3.0932,10.25,1.75,9.8583,1.75,9.375;"
        };

        /// <summary>
        /// Order in which sizes are added to the cut path. GetPathString walks this list, and
        /// ParsePathFile overwrites it with the order of the paths in the file.
        /// </summary>
        private List<CircleSize> CutOrder = new List<CircleSize> { CircleSize.cs1inch, CircleSize.cs3inch, CircleSize.cs2inch, CircleSize.cs5inch, CircleSize.cs4inch, CircleSize.cs20inch };
        /// <summary>
        /// Path units per inch. The built-in paths use 1, and a file header can change it. Path
        /// extents are divided by it wherever they are turned into inches.
        /// </summary>
        private float pathSPI = 1f;
        /// <summary>
        /// Mat extent in inches. These start at 8 by 10 until SetMatboardSizeLabel replaces them,
        /// and they serve as the step size for the origin buttons and the rectangle drawn by
        /// RedrawLocation.
        /// </summary>
        private float MatWidthInches = 8f;
        private float MatHeightInches = 10f;
        /// <summary>
        /// Lower-left corner of the test mat on the sheet, in inches. It starts at 0,0 and changes
        /// only through the origin buttons.
        /// </summary>
        private float LocX;
        private float LocY;

        /// <summary>
        /// Conversion settings handed to the constructor. btnCut_Click fills in mat size,
        /// thickness, groove depth, origin and rail minimums, and ChangeCartridge reads the
        /// thickness and depth biases from it.
        /// </summary>
        private ConvertConfig configs;
        /// <summary>
        /// Taken from ControllerGlobals.Spooler in the constructor. Everything that drives the
        /// machine goes through this reference.
        /// </summary>
        private CMCSpooler spooler;

        /// <summary>
        /// The push-to-cut dialog that is open at the moment, or null. Every handler that shows one
        /// creates it, shows it modally, disposes it and sets this back to null.
        /// </summary>
        private PushToCutForm formPTC = null;
        /// <summary>
        /// Set to true by the scroll bar handlers and not cleared anywhere in this class, so
        /// callers can read it once the dialog has closed.
        /// </summary>
        public bool RotationChanged;
        
        /// <summary>Required designer variable. </summary>
        private System.ComponentModel.IContainer components;
        private Label lblConfigFileName;
        private WizPanel wizPanel1;
        private WizComboBox cbBevelType;
        private WizCheckBox cbLock1;
        private WizCheckBox cbLock2;
        private WizCheckBox cbLock3;
        private WizCheckBox cbLock4;
        private WizCheckBox cbLock5;
        private WizCheckBox cbLock20;
        private Label lblLocked;
        private HScrollBar hScrollBar20;
        private HScrollBar hScrollBar5;
        private HScrollBar hScrollBar4;
        private HScrollBar hScrollBar3;
        private HScrollBar hScrollBar2;
        private HScrollBar hScrollBar1;
        private Label lblRot20;
        private Label lblRot5;
        private Label lblRot4;
        private Label lblRot3;
        private Label lblRot2;
        private Label lblRot1;
        private PictureBox pbTool;
        private ProgressBar pbCutProgress;
        private WizButton btnIncRotCourse;
        private WizButton btnIncRotFine;
        private WizButton btnDecRotFine;
        private WizButton btnDecRotCourse;
        private PictureBox pbIncRotation;
        private PictureBox pbDecRotation;
        private WizButton btnPower;
        private WizButton btnReset;
        private WizButton btnCut;
        private WizButton btnCancel;
        private WizButton btnOK;
        private Label lblMinSize2;
        private Label lblMinSize1;
        private PictureBox pbLocation;
        private WizButton btnOriginZero;
        private WizButton btnOriginLeft;
        private WizButton btnOriginDown;
        private WizButton btnOriginRight;
        private WizButton btnOriginUp;

 #region "Path Handling and UI Utils"

        /// <summary>
        /// Replaces the built-in calibration paths with those in CircleCal.Path when that file
        /// exists, and works out which size each path is by its bounding box.
        /// </summary>
        private void ParsePathFile()
        {
            // When no file exists at this path, the built-in paths, pathSPI of 1 and the default
            // CutOrder are all kept.
            var pathfile = Localization.GetWizPath() + @"\Configs\CircleCal.Path";
            if (!File.Exists(pathfile))
                return;

            // Slots are cleared before reading, so any size the file does not contain contributes
            // an empty path rather than the built-in one.
            for (int i = 0; i < 6; i++)
                circlePath[i] = string.Empty;

            //read data in
            string strFile = string.Empty;
            using (var sr = new StreamReader(pathfile))
            {
                // The whole file is read into memory before any parsing starts.
                strFile = sr.ReadToEnd();
            }

            // The text before the first 'F' is the header. Its "U:" entry sets pathSPI, the units
            // per inch of the path coordinates. Each later piece is one circle or oval path.
            string[] paths = strFile.Split("F".ToCharArray());
            string[] pts = paths[0].Split(";".ToCharArray());
            for (int i = 0; i < pts.Length; i++)
            {
                if (pts[i].StartsWith("U:"))
                {
                    // The value is the text after the first ':' of the "U:" entry. A header with
                    // no such entry leaves pathSPI at its current value.
                    string[] ptsSPI = pts[i].Split(":".ToCharArray());
                    pathSPI = Framework.ToFloat(ptsSPI[1]);
                }
            }

            CircleSize cs = CircleSize.cs20inch;
            for (int i = 1; i < paths.Length; i++)
            {
                // The bounds start at plus and minus one million, so the first coordinate read
                // replaces them.
                float xmin = 1000000f;
                float ymin = 1000000f;
                float xmax = -1000000f;
                float ymax = -1000000f;
                // Points are split on ':', ',', ';', 'Z' and '*', and empty pieces are skipped.
                // The remaining numbers are read as consecutive x,y pairs.
                pts = paths[i].Split("Z:,;*".ToCharArray());
                for (int j = 0; j < pts.Length; j++)
                {
                    if (pts[j].Length == 0)
                        continue;

                    // In this format x and y are always separated by a single comma, so y is the
                    // next piece and the index is moved past it.
                    float x = Framework.ToFloat(pts[j]);
                    j++;
                    float y = Framework.ToFloat(pts[j]);
                    if (x > xmax)
                        xmax = x;
                    if (y > ymax)
                        ymax = y;
                    if (x < xmin)
                        xmin = x;
                    if (y < ymin)
                        ymin = y;
                }
                // Swap x/y from file.
                float height = (xmax - xmin);
                float width = (ymax - ymin);
                // Swap x/y from file, so the ratio is height squared over width over SPI, which is
                // the diameter in inches for a circle. Example: a 2-inch circle at SPI 1 spans 2
                // by 2, giving 2 * 2 / 2 / 1 = 2 and so cs2inch. The wide 20-inch path gives a
                // ratio well above 15.
                float ratio = height * height / width / pathSPI;
                // A ratio that matches no size within 0.125 and is not above 15 keeps the size
                // found for the previous path, or cs20inch for the first path.
                if (Math.Abs(ratio - 1f) < 0.125f)
                    cs = CircleSize.cs1inch;
                if (Math.Abs(ratio - 2f) < 0.125f)
                    cs = CircleSize.cs2inch;
                if (Math.Abs(ratio - 3f) < 0.125f)
                    cs = CircleSize.cs3inch;
                if (Math.Abs(ratio - 4f) < 0.125f)
                    cs = CircleSize.cs4inch;
                if (Math.Abs(ratio - 5f) < 0.125f)
                    cs = CircleSize.cs5inch;
                // For the built-in wide oval, x runs from 1.75 to 7.75 and y from 8.5 to 10.25.
                // That gives height 6, width 1.75 and a ratio of 36 / 1.75, about 20.6, which
                // selects cs20inch.
                if (ratio > 15)
                    cs = CircleSize.cs20inch;

                // The slot is picked by size, not by file position. A later path of the same size
                // replaces an earlier one.
                circlePath[(int)cs] = paths[i];
                // The file's path order becomes the cut order. CutOrder has six entries, so the
                // file may hold at most six paths after the header.
                CutOrder[i - 1] = cs;
            }
        }

        /// <summary>
        /// Builds the path string that is cut, in CutOrder sequence. Each unlocked size is prefixed
        /// with a cut-type letter taken from the bevel selection and a tool digit taken from
        /// ActiveTool's enum value. Locked sizes are left out entirely, so with every size locked
        /// only the "U:" header remains.
        /// </summary>
        private string GetPathString()
        {
            // Indexed by cbBevelType.SelectedIndex. Both groove entries share 'V'; the direction
            // comes from the path itself.
            char[] types = new char[4] {'F', 'R', 'V', 'V'};
            // Indexed by the integer value of ActiveTool, so the entry order must follow the
            // ConfigType enum order.
            char[] tools = new char[5] {'0', '0', '0', '2', '1' };
            // Example with the built-in paths, the first bevel selection and nothing locked:
            // "U:1;", then 'F', the tool digit and circlePath[0] for cs1inch, then the same prefix
            // and circlePath[2] for cs3inch, and so on through CutOrder.
            string rtn = "U:" + pathSPI.ToString() + ";";
            for (int i = 0; i < CutOrder.Count; i++)
            {
                // Each case reads the lock box and path slot for its own size. The slot index
                // equals the CircleSize value.
                switch (CutOrder[i])
                {
                    case CircleSize.cs1inch:
                        if (!cbLock1.Checked)
                        {
                            rtn += types[cbBevelType.SelectedIndex].ToString() + tools[(int)ActiveTool].ToString() + circlePath[0];
                        }
                        break;
                    case CircleSize.cs2inch:
                        if (!cbLock2.Checked)
                        {
                            rtn += types[cbBevelType.SelectedIndex].ToString() + tools[(int)ActiveTool].ToString() + circlePath[1];
                        }
                        break;
                    case CircleSize.cs3inch:
                        if (!cbLock3.Checked)
                        {
                            rtn += types[cbBevelType.SelectedIndex].ToString() + tools[(int)ActiveTool].ToString() + circlePath[2];
                        }
                        break;
                    case CircleSize.cs4inch:
                        if (!cbLock4.Checked)
                        {
                            rtn += types[cbBevelType.SelectedIndex].ToString() + tools[(int)ActiveTool].ToString() + circlePath[3];
                        }
                        break;
                    case CircleSize.cs5inch:
                        if (!cbLock5.Checked)
                        {
                            rtn += types[cbBevelType.SelectedIndex].ToString() + tools[(int)ActiveTool].ToString() + circlePath[4];
                        }
                        break;
                    case CircleSize.cs20inch:
                        if (!cbLock20.Checked)
                        {
                            rtn += types[cbBevelType.SelectedIndex].ToString() + tools[(int)ActiveTool].ToString() + circlePath[5];
                        }
                        break;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Runs once from the constructor, straight after InitializeComponent. A tool outside the
        /// five cases keeps the designer caption and gets no icon.
        /// </summary>
        private void LoadCaptions()
        {
            switch (ActiveTool)
            {
                case ConfigType.Standard:
                    lblConfigFileName.Text = Localization.GetLocaleString(290);
                    pbTool.Image = Resources.Configs45_small;
                    break;
                case ConfigType.Deep:
                    lblConfigFileName.Text = Localization.GetLocaleString(261);
                    pbTool.Image = Resources.Configs90_small;
                    break;
                case ConfigType.Standard45Plus:
                    lblConfigFileName.Text = Localization.GetLocaleString(264);
                    pbTool.Image = Resources.Configs45Plus_small;
                    break;
                case ConfigType.Intricate:
                    lblConfigFileName.Text = Localization.GetLocaleString(263);
                    pbTool.Image = Resources.Configs52_small;
                    break;
                case ConfigType.Front:
                    lblConfigFileName.Text = Localization.GetLocaleString(265);
                    pbTool.Image = Resources.Configs45F_small;
                    break;
            }

            // These are the clockwise pictures and captions. cbBevelType_SelectedIndexChanged sets
            // them again each time the selection changes.
            pbIncRotation.Image = Resources.Bump;
            pbDecRotation.Image = Resources.Feather;

            btnIncRotFine.Text = Localization.GetLocaleString(1940) + "  >";
            btnDecRotFine.Text = "<  " + Localization.GetLocaleString(1941);
            lblLocked.Text = Localization.GetLocaleString(17470);

            btnCancel.Text = Localization.GetLocaleString(Localization.iCancel);
            btnOK.Text = Localization.GetLocaleString(Localization.iOK);

            // The item order fixes the meaning of SelectedIndex used by
            // cbBevelType_SelectedIndexChanged, by ChangeCartridge's depth choice and by the types
            // table in GetPathString.
            cbBevelType.Items.AddRange(new object[] {
                Localization.GetLocaleString(18681),   // Clockwise Bevel
                Localization.GetLocaleString(18682),    // Counter-Clockwise Bevel
                Localization.GetLocaleString(17320),   // Clockwise Groove
                Localization.GetLocaleString(17321)     // Counter-Clockwise Groove
                });

            Text = Localization.GetLocaleString(17322);

            lblMinSize1.Text = Localization.GetLocaleString(18680);
        }

        /// <summary>
        /// Connects the spooler's prompts to this dialog's handlers. It is called just before
        /// CutLayer, and the handlers' DialogResult values go back to the spooler.
        /// </summary>
        private void SetupSpoolerEvents()
        {
            spooler.ChangeCartridge += ChangeCartridge;
            spooler.ChangeBlade += ChangeBlade;
            spooler.PauseCutting += PauseCutting;
            spooler.CutProgress += UpdateCutProgress;
        }

        /// <summary>
        /// Removes the same four handlers that SetupSpoolerEvents added, so another owner of the
        /// spooler does not get this dialog's prompts.
        /// </summary>
        private void ReleaseSpoolerEvents()
        {
            spooler.ChangeCartridge -= ChangeCartridge;
            spooler.ChangeBlade -= ChangeBlade;
            spooler.PauseCutting -= PauseCutting;
            spooler.CutProgress -= UpdateCutProgress;
        }
#endregion

#region "Button Handling"

        /// <summary>
        /// Closes with Cancel without writing the tool set file.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only OK and Cut write the tool set to file. Cancel closes without writing, although
            // edits made in this dialog remain in CurrentToolSet.
            CurrentToolSet.WriteDatFile();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cbBevelType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbBevelType.SelectedIndex == -1)
                return;

            // Index 0 and 1 are bevels, 2 and 3 are grooves. This matches the item order added in
            // LoadCaptions.
            switch (cbBevelType.SelectedIndex)
            {
                case 0:
                    CurrentBevelSet = CurrentToolSet.Clockwise;
                    break;
                case 1:
                    CurrentBevelSet = CurrentToolSet.CounterClockwise;
                    break;
                case 2:
                    CurrentBevelSet = CurrentToolSet.ClockwiseGroove;
                    break;
                case 3:
                    CurrentBevelSet = CurrentToolSet.CounterClockwiseGroove;
                    break;
            }

            // Setting each Value raises ValueChanged, which writes the same value back into
            // CurrentBevelSet and sets RotationChanged even though the operator changed nothing. A
            // stored value outside the bar's range makes the assignment throw.
            hScrollBar1.Value = CurrentBevelSet.Rot1;
            hScrollBar2.Value = CurrentBevelSet.Rot2;
            hScrollBar3.Value = CurrentBevelSet.Rot3;
            hScrollBar4.Value = CurrentBevelSet.Rot4;
            hScrollBar5.Value = CurrentBevelSet.Rot5;
            hScrollBar20.Value = CurrentBevelSet.Rot20;

            cbLock1.Checked = CurrentBevelSet.Lock1;
            cbLock2.Checked = CurrentBevelSet.Lock2;
            cbLock3.Checked = CurrentBevelSet.Lock3;
            cbLock4.Checked = CurrentBevelSet.Lock4;
            cbLock5.Checked = CurrentBevelSet.Lock5;
            cbLock20.Checked = CurrentBevelSet.Lock20;

            // For counter-clockwise selections, increasing rotation has the opposite visual
            // effect, so the bump and feather pictures and the fine-button captions swap sides.
            if (cbBevelType.SelectedIndex == 0 || cbBevelType.SelectedIndex == 2)
            {
                pbIncRotation.Image = Resources.Bump;
                pbDecRotation.Image = Resources.Feather;
                btnIncRotFine.Text = Localization.GetLocaleString(1940) + "  >";
                btnDecRotFine.Text = "<  " + Localization.GetLocaleString(1941);
            }
            else
            {
                pbIncRotation.Image = Resources.Feather;
                pbDecRotation.Image = Resources.Bump;
                btnIncRotFine.Text = Localization.GetLocaleString(1941) + "  >";
                btnDecRotFine.Text = "<  " + Localization.GetLocaleString(1940);
            }
        }

        /// <summary>
        /// Also runs when ModifyConfigRotation or a bevel-set load assigns Value. This keeps the
        /// label and the stored Rot1 equal to the bar.
        /// </summary>
        private void hScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            lblRot1.Text = hScrollBar1.Value.ToString();
            CurrentBevelSet.Rot1 = hScrollBar1.Value;

            // Set on every value change, including the ones made when a bevel set is loaded.
            RotationChanged = true;
        }

        private void hScrollBar2_ValueChanged(object sender, EventArgs e)
        {
            lblRot2.Text = hScrollBar2.Value.ToString();
            CurrentBevelSet.Rot2 = hScrollBar2.Value;

            RotationChanged = true;
        }

        private void hScrollBar3_ValueChanged(object sender, EventArgs e)
        {
            lblRot3.Text = hScrollBar3.Value.ToString();
            CurrentBevelSet.Rot3 = hScrollBar3.Value;

            RotationChanged = true;
        }

        private void hScrollBar4_ValueChanged(object sender, EventArgs e)
        {
            lblRot4.Text = hScrollBar4.Value.ToString();
            CurrentBevelSet.Rot4 = hScrollBar4.Value;

            RotationChanged = true;
        }

        private void hScrollBar5_ValueChanged(object sender, EventArgs e)
        {
            lblRot5.Text = hScrollBar5.Value.ToString();
            CurrentBevelSet.Rot5 = hScrollBar5.Value;

            RotationChanged = true;
        }

        private void hScrollBar20_ValueChanged(object sender, EventArgs e)
        {
            lblRot20.Text = hScrollBar20.Value.ToString();
            CurrentBevelSet.Rot20 = hScrollBar20.Value;

            RotationChanged = true;
        }

        /// <summary>
        /// Hooked to MouseDown instead of Click, so each press applies one step at once. The
        /// designer gives the four buttons the Tags "1" for &lt;&lt;, "2" for fine decrease, "3"
        /// for fine increase and "4" for &gt;&gt;.
        /// </summary>
        private void btnRotation_MouseDown(object sender, MouseEventArgs e)
        {
            // The button's Tag selects the step: 1 and 4 are coarse, 2 and 3 are fine, and 1 and 2
            // are negative. Any other Tag gives a step of zero.
            int btnAdj = Framework.ToInt((sender as WizButton).Tag as string);
            int rotAdjAmt = 0;

            switch (btnAdj)
            {
                case 1:
                    // The coarse and fine step sizes come from DesignerGlobals.Defaults, not from
                    // this form.
                    rotAdjAmt = -DesignerGlobals.Defaults.RotationAdjCourse;
                    break;
                case 2:
                    rotAdjAmt = -DesignerGlobals.Defaults.RotationAdjFine;
                    break;
                case 3:
                    rotAdjAmt = DesignerGlobals.Defaults.RotationAdjFine;
                    break;
                case 4:
                    rotAdjAmt = DesignerGlobals.Defaults.RotationAdjCourse;
                    break;
            }
            ModifyConfigRotation(rotAdjAmt);
        }

        /// <summary>
        /// Shifts every unlocked size by the same amount. A bar that would go past its Minimum or
        /// Maximum is left where it is rather than clamped, so sizes can drift apart at the ends of
        /// the range.
        /// </summary>
        void ModifyConfigRotation(int rotAdjAmt)
        {
            // Example with a step of +10 and Maximum 100: a bar at 95 stays at 95 because 105
            // fails the test, while an unlocked bar at 50 moves to 60.
            if (!cbLock1.Checked)
            {
                if (hScrollBar1.Value + rotAdjAmt >= hScrollBar1.Minimum && hScrollBar1.Value + rotAdjAmt <= hScrollBar1.Maximum)
                    hScrollBar1.Value += rotAdjAmt;
            }
            if (!cbLock2.Checked)
            {
                if (hScrollBar2.Value + rotAdjAmt >= hScrollBar2.Minimum && hScrollBar2.Value + rotAdjAmt <= hScrollBar2.Maximum)
                    hScrollBar2.Value += rotAdjAmt;
            }
            if (!cbLock3.Checked)
            {
                if (hScrollBar3.Value + rotAdjAmt >= hScrollBar3.Minimum && hScrollBar3.Value + rotAdjAmt <= hScrollBar3.Maximum)
                    hScrollBar3.Value += rotAdjAmt;
            }
            if (!cbLock4.Checked)
            {
                if (hScrollBar4.Value + rotAdjAmt >= hScrollBar4.Minimum && hScrollBar4.Value + rotAdjAmt <= hScrollBar4.Maximum)
                    hScrollBar4.Value += rotAdjAmt;
            }
            if (!cbLock5.Checked)
            {
                if (hScrollBar5.Value + rotAdjAmt >= hScrollBar5.Minimum && hScrollBar5.Value + rotAdjAmt <= hScrollBar5.Maximum)
                    hScrollBar5.Value += rotAdjAmt;
            }
            if (!cbLock20.Checked)
            {
                if (hScrollBar20.Value + rotAdjAmt >= hScrollBar20.Minimum && hScrollBar20.Value + rotAdjAmt <= hScrollBar20.Maximum)
                    hScrollBar20.Value += rotAdjAmt;
            }
        }

        /// <summary>
        /// For Flex, pressing Power always resets first and then powers up. For other machines,
        /// Power does nothing when the head already has power.
        /// </summary>
        private void btnPower_Click(object sender, EventArgs e)
        {
            // Flex is reset and powered up directly. Other machines must have AC power, and the
            // alignment dialog is shown only when the head is not already powered.
            if (spooler.HardwareFlavor == WizHardwareFlavor.Flex)	
            {
                spooler.Reset();
                spooler.PowerUpFlex(configs);
                return;
            }

            if (!spooler.HasACPower())
            {
                MessageBox.Show(Localization.GetLocaleString(24), Localization.GetLocaleString(1993),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                CutLogger.WriteError(Localization.GetLocaleString(24));
                return;
            }
            if (!spooler.HasPower())
                CheckAlignment();
        }

        /// <summary>
        /// This is the same reset that any key other than Space triggers during a cut.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            spooler.Reset();
        }

        /// <summary>
        /// Counts commands that begin with the given prefix.
        /// </summary>
        private int WmpCommandCount(List<string> commands, string cmd)
        {
            // Example: for the commands "RO…", "RO…" and one that starts differently, a prefix of
            // "RO" gives 2. An empty list gives 0.
            var rtn = 0;

            foreach (var c in commands)
            {
                if (c.StartsWith(cmd))
                    rtn++;
            }

            return rtn;
        }

        /// <summary>
        /// Powers up only if the operator confirms head alignment. Otherwise the machine is reset.
        /// Returns whether power is now on.
        /// </summary>
        private bool CheckAlignment()
        {
            // The alignment dialog is stored in formPTC like the other prompts, so a pause that
            // arrives while it is open can restore it.
            formPTC = new frmAlignHead();
            var dr = formPTC.ShowDialog();
            formPTC.Dispose();
            formPTC = null;

            if (dr == DialogResult.OK)
                spooler.PowerUp(configs);
            else
                spooler.Reset();

            // This returns the real power state after PowerUp rather than the operator's answer,
            // so btnCut_Click stops whenever power did not come on.
            return spooler.HasPower();
        }

        /// <summary>
        /// Spooler callback raised during CutLayer when the cut needs a particular tool. The
        /// DialogResult it returns goes back to the spooler.
        /// </summary>
        private DialogResult ChangeCartridge(object sender, CartridgeChangeEventArgs e)
        {
            DialogResult rtn = DialogResult.Cancel;
            // On Flex the depth is never calculated, so a confirmed change records a depth of 0 in
            // the spooler.
            int bladeDepth = 0;

            if (spooler.HardwareFlavor == WizHardwareFlavor.Flex)
            {
                // Flex tool numbers are one higher than e.ToolNumber. If the requested pen or
                // bevel tool is already mounted, no dialog is shown. For a bevel, ToolNumber 0
                // accepts any bevel slot.
                var flexSetup = spooler.CurrentFlexSetup;
                // Example: a pen request with e.ToolNumber 0 is already met when PenToolNum is 1.
                if (e.Tool == ToolType.Pen && flexSetup.PenToolNum != null && flexSetup.PenToolNum.Value == e.ToolNumber + 1)
                    return DialogResult.OK;

                if (flexSetup.BevelTool == e.Tool && (e.ToolNumber == 0 || flexSetup.BevelToolNum == e.ToolNumber + 1))
                    return DialogResult.OK;

                // The tool-change dialog gets the 1-based Flex number, and UpdateTool then records
                // that number as mounted.
                formPTC = new frmToolChange(flexSetup, e.Tool, e.ToolNumber + 1);
                rtn = formPTC.ShowDialog();
                formPTC.Dispose();
                formPTC = null;

                if (rtn == DialogResult.OK)
                    spooler.CurrentFlexSetup.UpdateTool(e.Tool, e.ToolNumber + 1);
            }
            else
            {
                // Bevel selections (index 0 and 1) take their depth from the mat thickness. Groove
                // selections use the V-groove depth. A per-tool depth bias is then added for
                // V-groove tool types.
                bladeDepth = (cbBevelType.SelectedIndex < 2) ? CalcBladeDepth(configs.matThickness[0]) : configs.vGrooveDepth;

                // Each V-groove type adds the depth bias of the matching master config.
                // Vgroove120_45, Pen and VgrooveExtCut45 add nothing. Example: a bevel selection
                // at 0.055 thickness with DepthInc 0.01 gives 6 plus DepthBase, plus the bias for
                // the requested tool.
                switch (e.Tool)
                {
                    case ToolType.Vgroove60:
                        bladeDepth += configs.bevel.master.depthBias;
                        break;
                    case ToolType.Vgroove120:
                        bladeDepth += configs.front45.master.depthBias;
                        break;
                    case ToolType.Vgroove45:
                        bladeDepth += configs.deep.master.depthBias;
                        break;
                    case ToolType.Vgroove45_52:
                        bladeDepth += configs.intricate.master.depthBias;
                        break;
                    case ToolType.Vgroove90:
                        bladeDepth += configs.ninety.master.depthBias;
                        break;
                    case ToolType.Vgroove120_45:
                        break;
                    case ToolType.Pen:
                        break;
                    case ToolType.VgrooveExtCut45:
                        break;
                }

                // Same tool, slot and depth already set, so the cut goes on without prompting.
                if (spooler.CurrentTool == e.Tool && spooler.CurrentDepth == bladeDepth && spooler.CurrentToolNum == e.ToolNumber)
                    return DialogResult.OK;

                // On Jaguar the depth is sent even when the tool differs, before the cartridge
                // dialog opens.
                if (spooler.HardwareFlavor == WizHardwareFlavor.Jaguar)
                {
                    // Jaguar sets depth in software, so once the depth is sent, a matching tool
                    // needs no operator action.
                    spooler.SetZ1Depth(bladeDepth);
                    if (spooler.CurrentTool == e.Tool && spooler.CurrentToolNum == e.ToolNumber)
                        return DialogResult.OK;
                }

                // Jaguar4 skips the dialog when tool and slot match, whatever the depth. This
                // early return leaves spooler.CurrentDepth unchanged.
                if (spooler.HardwareFlavor == WizHardwareFlavor.Jaguar4 && spooler.CurrentTool == e.Tool && spooler.CurrentToolNum == e.ToolNumber)
                    return DialogResult.OK;

                // The cartridge dialog is shown the depth calculated above, and that depth is what
                // gets recorded if the operator confirms.
                formPTC = new frmCartridgeChange(e.Tool, e.ToolNumber, bladeDepth);

                rtn = formPTC.ShowDialog();
                formPTC.Dispose();
                formPTC = null;
            }

            // The spooler's record of the mounted tool changes only when the operator confirms.
            // Any other answer unclamps the machine.
            if (rtn == DialogResult.OK)
            {
                // The Flex branch also ends here, so the 0-based e.ToolNumber is recorded and not
                // the 1-based Flex number.
                spooler.CurrentTool = e.Tool;
                spooler.CurrentToolNum = e.ToolNumber;
                spooler.CurrentDepth = bladeDepth;
            }
            else
            {
                spooler.Unclamp();
            }

            return rtn;
        }

        /// <summary>
        /// Shows the blade-change prompt for the tool the spooler reports as mounted. The answer
        /// goes back unchanged, and no spooler state is touched.
        /// </summary>
        private DialogResult ChangeBlade(object sender, EventArgs e)
        {
            formPTC = new frmBladeChange(spooler.CurrentTool);
            DialogResult dr = formPTC.ShowDialog();
            formPTC.Dispose();
            formPTC = null;
            return dr;
        }

        private DialogResult PauseCutting(object sender, EventArgs e)
        {
            // A pause can arrive while another push-to-cut dialog is open. That dialog's reference
            // is kept and put back after the pause dialog closes.
            PushToCutForm activeFormPTC = null;
            if (formPTC != default(PushToCutForm))
                activeFormPTC = formPTC;

            // The pause dialog gets the spooler itself, so it can act on the machine while it is
            // open.
            formPTC = new frmPauseCutting(spooler.CurrentTool, spooler);
            var dr = formPTC.ShowDialog();
            formPTC.Dispose();
            formPTC = null;

            if (activeFormPTC != default(PushToCutForm))
                formPTC = activeFormPTC;

            return dr;
        }

        /// <summary>
        /// This runs both for conversion and for cutting. It stops at Maximum instead of throwing,
        /// and DoEvents keeps the dialog painting and responsive to keys while the work runs on
        /// this thread.
        /// </summary>
        private void UpdateCutProgress(object sender, EventArgs e)
        {
            // Because this only adds one, btnCut_Click has to set Value and Maximum before each
            // phase.
            if (pbCutProgress.Value < pbCutProgress.Maximum)
                pbCutProgress.Value++;
            Application.DoEvents();
        }

        /// <summary>
        /// Converts thickness into depth steps, rounding up unless the fraction is under 0.1.
        /// Example: 0.055 with DepthInc 0.01 gives floor(5.5 + 0.9) = 6, plus DepthBase.
        /// </summary>
        public int CalcBladeDepth(double thickness)
        {
            // The 0.9f is a float added to a double. Example: 0.0505 with DepthInc 0.01 gives
            // floor(5.05 + 0.9) = 5, so a fraction under 0.1 is dropped.
            return Framework.ToInt(Math.Floor(thickness / spooler.BoardIni.DepthInc + 0.9f)) + spooler.BoardIni.DepthBase;
        }

        /// <summary>
        /// Returns the largest x and y of the first point in each ';' segment, not the extent from
        /// the minimum. Segments shorter than 3 characters and the "U:" header are skipped. Values
        /// are in path units, not inches.
        /// </summary>
        private SizeF GetPathSize(string path)
        {
            // A segment such as "F0:11.25,2.25" from GetPathString splits into "F0", "11.25" and
            // "2.25", so the cut-type and tool prefix does not move x and y away from pt[1] and
            // pt[2].
            string[] pts = path.Split(";".ToCharArray());
            float width = 0f;
            float height = 0f;
            for (int i = 0; i < pts.Length; i++)
            {
                if (pts[i].StartsWith("U:") || pts[i].Length < 3)
                    continue;

                var pt = pts[i].Split(":,".ToCharArray());
                float xv = Framework.ToFloat(pt[1]);
                float yv = Framework.ToFloat(pt[2]);
                if (xv > width) width = xv;
                if (yv > height) height = yv;
            }
            return new SizeF(width, height);
        }

        /// <summary>
        /// Called once from the constructor. The path it gets leaves out sizes locked in the first
        /// bevel set, and later lock changes do not refresh the label or the mat size.
        /// </summary>
        private void SetMatboardSizeLabel(string path)
        {
            SizeF sf = GetPathSize(path);

            float multiplier = CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            // Two inches of margin are added, and the result is rounded up in the current display
            // unit.
            int width = (int)Math.Ceiling((sf.Width / pathSPI + 2) * multiplier);
            int height = (int)Math.Ceiling((sf.Height / pathSPI + 2) * multiplier);

            // The stored mat size has no margin and is not rounded. The origin steps and the drawn
            // rectangle use this bare extent, not the size shown in the label.
            MatWidthInches = sf.Width / pathSPI;
            MatHeightInches = sf.Height / pathSPI;

            string strUnitDesc = Localization.GetLocaleString(1195);
            if (CoreGlobals.CurrentUnitOfMeasure == Torriro.Common.Core.Types.UnitOfMeasure.Centimeters.instance)
                strUnitDesc = Localization.GetLocaleString(1196);
            else if (CoreGlobals.CurrentUnitOfMeasure == Torriro.Common.Core.Types.UnitOfMeasure.Millimeters.instance)
                strUnitDesc = Localization.GetLocaleString(1197);

            lblMinSize2.Text = width.ToString() + " x " + height.ToString() + " " + strUnitDesc;
        }


        /// <summary>
        /// The checks run in order: device attached, licence, AC power, then head power. A failure
        /// at any step returns before the tool set is written or anything is converted.
        /// </summary>
        private void btnCut_Click(object sender, EventArgs e)
        {
            if (!spooler.IsDeviceAttached)
            {
                MessageBox.Show(Localization.GetLocaleString(1992), Localization.GetLocaleString(1993),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                CutLogger.WriteError(Localization.GetLocaleString(1992));
                return;
            }
            // No message is shown here when the licence check fails. The method only returns.
            if (!LicenseVerification.IsLicensed(TWizLicense.DesignProductCode, 
                    TimeoutCheckEvent.Design_CreatePrintCutError))
            {
                return;
            }
            if (!spooler.HasACPower())
            {
                MessageBox.Show(Localization.GetLocaleString(24), Localization.GetLocaleString(1993),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                CutLogger.WriteError(Localization.GetLocaleString(24));
                return;
            }
            if (!spooler.HasPower())
            {
                if (spooler.HardwareFlavor == WizHardwareFlavor.Flex)
                {
                    // A Flex that has no power but is already homed goes on to cut without calling
                    // PowerUpFlex.
                    if (!spooler.IsFlexHomed())
                    {
                        if (!spooler.PowerUpFlex(configs, true))
                            return;
                    }
                }
                else if (!CheckAlignment())
                    return;
            }

            // Settings are saved to file before cutting, so a cut also persists the current
            // offsets even if the dialog is later cancelled.
            CurrentToolSet.WriteDatFile();
            // Locked sizes are excluded here, so only unlocked sizes are cut.
            string curPath = GetPathString();
            var circuits = new Circuits();
            // The path string is parsed into circuits, one group of entities per path segment run,
            // before any scaling.
            PathStringUtil.Parse(curPath, circuits, 0, false);

            float spi = (float)ControllerGlobals.Spooler.BoardIni.StepsPerInch;
            foreach (var cir in circuits)
            {
                // Each circuit is scaled by steps per inch in both axes. UpdateEntityTypes is then
                // called on the scaled result.
                cir.Scale(spi, spi);
                cir.UpdateEntityTypes();
            }

            // The converter follows the spooler's target: hp7475 uses HPGL2Convert, AtlusHPGL and
            // UserHPGL use HPGLConvert, and every other target uses WMPConvert.
            CMCConvert conv = null;
            if (spooler.BimTarget == BimType.hp7475)
                conv = new HPGL2Convert(spooler.HardwareFlavor, spooler.BimTarget);
            else if (spooler.BimTarget == BimType.AtlusHPGL || spooler.BimTarget == BimType.UserHPGL)
                conv = new HPGLConvert(spooler.HardwareFlavor, spooler.BimTarget);
            else
                conv = new WMPConvert(spooler.HardwareFlavor, spooler.BimTarget);

            var layer = new CmcLayer();

            // Mat size in machine steps is the path extent converted to inches, times steps per
            // inch, plus the rail minimum and half an inch.
            SizeF size = GetPathSize(curPath);
            float railMin = (float)spooler.BoardIni.RailMin;
            // Example with built-in paths at SPI 1, a hypothetical 1000 steps per inch and RailMin
            // 0: 12.25 × 1000 + 500 = 12750 steps. Because GetPathSize only sees unlocked sizes,
            // locking the farthest shape shrinks this size.
            configs.matWidth = size.Width / pathSPI * spi + railMin + 0.5f * spi;
            configs.matHeight = size.Height / pathSPI * spi + railMin + 0.5f * spi;
            // The thickness and groove depth copied here are the values ChangeCartridge reads
            // through CalcBladeDepth while the cut runs.
            if (ControllerGlobals.CMC.LeftZone.LayerCount > 0)
            {
                configs.matThickness[0] = ControllerGlobals.CMC.LeftZone.Configs.matThickness[0];
                configs.vGrooveDepth = ControllerGlobals.CMC.LeftZone.Configs.vGrooveDepth;
            }
            else
            {
                // With nothing in the left zone, the defaults are used: 0.110 thickness for
                // Standard45Plus on non-Flex machines and 0.055 otherwise.
                configs.matThickness[0] = ActiveTool == ConfigType.Standard45Plus && spooler.HardwareFlavor != WizHardwareFlavor.Flex ? 0.110 : 0.055;
                configs.vGrooveDepth = DesignerGlobals.Defaults.StartVGBladeDepth;
            }
            // LocX and LocY are in inches, set by the origin buttons, and converted here to steps.
            configs.originX = LocX * spi;
            configs.originY = LocY * spi;
            // This writes to the shared left-zone state, and the 16 by 20 sheet size stays there
            // after the cut.
            ControllerGlobals.CMC.LeftZone.State.SheetSize = new SizeF(16, 20);
            configs.railMinX = railMin;
            configs.railMinY = railMin;

            pbCutProgress.Value = 0;
            // During conversion, progress is counted against two ticks per circuit.
            pbCutProgress.Maximum = 2 * circuits.Count;

            conv.ConvertProgress += UpdateCutProgress;
            // Outside cutting is switched off on the shared left-zone state before conversion and
            // is not restored afterwards.
            ControllerGlobals.CMC.LeftZone.State.OutsideMode =  OutsideCutMode.Off;
            conv.Convert(circuits, configs, 0, layer.Commands, ControllerGlobals.CMC.LeftZone.State);

            // Detached so the conversion's progress events stop driving the bar once the cut phase
            // starts.
            conv.ConvertProgress -= UpdateCutProgress;

            CMCRec.WriteLayerData(layer, conv, "CircleCal", 0);

            // For the cut, progress restarts at the circuit count and runs up to that count plus
            // one tick per "RO" command in the output.
            pbCutProgress.Value = circuits.Count;
            // Example: with 6 circuits and 30 "RO" commands, conversion fills the bar from 0 to
            // 12, and the cut then runs from 6 up to 36.
            pbCutProgress.Maximum = circuits.Count + WmpCommandCount(layer.Commands, "RO");

            // Spooler events are attached only for the length of this cut, so tool-change and
            // pause prompts belong to this dialog only while it is cutting.
            SetupSpoolerEvents();
            // Cutting happens inside this call on the UI thread. Prompts arrive through the
            // handlers attached just above, and keys through the DoEvents in UpdateCutProgress.
            spooler.CutLayer(layer.Commands, 0, configs, true, false);

            if (spooler.HardwareFlavor == WizHardwareFlavor.Flex)
                spooler.ParkFlex(spooler.DefaultParkLocation);

            ReleaseSpoolerEvents();
        }

        /// <summary>
        /// Also runs when cbBevelType_SelectedIndexChanged loads a bevel set's locks, but only for
        /// boxes whose state actually changes.
        /// </summary>
        private void cbLock1_CheckStateChanged(object sender, EventArgs e)
        {
            // The lock state is stored per bevel set, and a locked bar is disabled so it cannot be
            // moved or shifted.
            CurrentBevelSet.Lock1 = (sender as CheckBox).Checked;
            hScrollBar1.Enabled = !(sender as CheckBox).Checked;
        }

        private void cbLock2_CheckStateChanged(object sender, EventArgs e)
        {
            CurrentBevelSet.Lock2 = (sender as CheckBox).Checked;
            hScrollBar2.Enabled = !(sender as CheckBox).Checked;
        }

        private void cbLock3_CheckStateChanged(object sender, EventArgs e)
        {
            CurrentBevelSet.Lock3 = (sender as CheckBox).Checked;
            hScrollBar3.Enabled = !(sender as CheckBox).Checked;
        }

        private void cbLock4_CheckStateChanged(object sender, EventArgs e)
        {
            CurrentBevelSet.Lock4 = (sender as CheckBox).Checked;
            hScrollBar4.Enabled = !(sender as CheckBox).Checked;
        }

        private void cbLock5_CheckStateChanged(object sender, EventArgs e)
        {
            CurrentBevelSet.Lock5 = (sender as CheckBox).Checked;
            hScrollBar5.Enabled = !(sender as CheckBox).Checked;
        }

        private void cbLock20_CheckStateChanged(object sender, EventArgs e)
        {
            CurrentBevelSet.Lock20 = (sender as CheckBox).Checked;
            hScrollBar20.Enabled = !(sender as CheckBox).Checked;
        }
#endregion

#region Constructors and Destructors

        /// <summary>
        /// ActiveTool has to be set before InitializeComponent and LoadCaptions, because
        /// LoadCaptions reads it to pick the caption and icon.
        /// </summary>
        public frmCircleCal(ConfigType cfgType, ConvertConfig configs)
        {
            ActiveTool = cfgType;

            InitializeComponent();
            LoadCaptions();
            // This must run before SetMatboardSizeLabel and RedrawLocation, which size the mat
            // from the parsed paths and pathSPI.
            ParsePathFile();

            // Flex and Jaguar4 hide Reset, move Power into its place and widen Cut over the freed
            // space. Their rotation range is widened from the designer's -100..100 to ±500 on Flex
            // and ±800 on Jaguar4.
            if (ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.Flex ||
                ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.Jaguar4)
            {
                // Example: Power sits at 571 and Reset at 626, so Cut grows by 55 pixels from 49
                // to 104 and Power moves to 626.
                btnCut.Width += btnReset.Left - btnPower.Left;
                btnPower.Left = btnReset.Left;
                btnReset.Visible = false;

                // The range is widened before any stored value is loaded, so values beyond ±100
                // can be assigned without throwing.
                int maxRot = ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.Flex ? 500 : 800;
                hScrollBar1.Minimum = -maxRot;
                hScrollBar1.Maximum = maxRot; ;
                hScrollBar2.Minimum = -maxRot;
                hScrollBar2.Maximum = maxRot; ;
                hScrollBar3.Minimum = -maxRot;
                hScrollBar3.Maximum = maxRot; ;
                hScrollBar4.Minimum = -maxRot;
                hScrollBar4.Maximum = maxRot; ;
                hScrollBar5.Minimum = -maxRot;
                hScrollBar5.Maximum = maxRot; ;
                hScrollBar20.Minimum = -maxRot;
                hScrollBar20.Maximum = maxRot; ;
            }

            // Everything above this line reads ControllerGlobals.Spooler directly, because this
            // field is not yet set.
            spooler = ControllerGlobals.Spooler;

            // Both tool sets must exist before SelectedIndex is set below, because the
            // SelectedIndexChanged handler reads CurrentToolSet.
            CurrentToolSet = new RotationToolSet(ActiveTool, spooler.HardwareFlavor);
            OriginalToolSet = new RotationToolSet(ActiveTool, spooler.HardwareFlavor);

            // Setting the index fires cbBevelType_SelectedIndexChanged, which loads the clockwise
            // bevel values and lock states into the bars.
            cbBevelType.SelectedIndex = 0;

            this.configs = configs;

            // Deep tools keep only the clockwise bevel. Items are removed from the highest index
            // down so the earlier indices stay valid.
            if (cfgType == ConfigType.Deep)
            {
                // With Deep only the clockwise bevel is left, and the SelectedIndex of 0 set above
                // stays valid.
                cbBevelType.Items.RemoveAt(3);
                cbBevelType.Items.RemoveAt(2);
                cbBevelType.Items.RemoveAt(1);
            }

            // Example with the built-in paths at SPI 1: the largest coordinates are 12.25 by
            // 10.25, so the label shows 15 x 13 inches.
            SetMatboardSizeLabel(GetPathString());
            // Draws the mat at 0,0 using the size just set by SetMatboardSizeLabel.
            RedrawLocation();
        }

        private void frmCircleCal_KeyDown(object sender, KeyEventArgs e)
        {
            // Key presses outside a cut are ignored.
            if (spooler.IsCutting)
            {
                // While cutting, Space pauses the machine and any other key resets it.
                if (e.KeyCode == Keys.Space) // pause
                    spooler.PauseCMC();
                else
                    spooler.Reset();
            }
        }

        /// <summary>
        /// Draws the position of the calibration mat on the sheet.
        /// </summary>
        private void RedrawLocation()
        {
            // The picture covers a 60 by 40 inch sheet at 3 pixels per inch, with 0 at the bottom.
            // Y is flipped because bitmap rows grow downward.
            Bitmap bmp = new Bitmap(181, 121);
            // The 181 by 121 bitmap leaves room for the 180 by 120 border, drawn at 3 pixels per
            // inch.
            Graphics graphics = Graphics.FromImage(bmp);
            graphics.DrawRectangle(new Pen(Color.Gray), 0, 0, 180, 120);
            double scaleFactor = 3;
            // Example with a 12.25 by 10.25 mat at 0,0: top = 120 − (int)30.75 = 90, width
            // (int)36.75 = 36 and height 30, so the box sits at the bottom-left corner.
            graphics.DrawRectangle(new Pen(Color.Black), (int)(LocX * scaleFactor), 120 - (int)((LocY + MatHeightInches) * scaleFactor), (int)(scaleFactor * MatWidthInches), (int)(scaleFactor * MatHeightInches));

            // A new bitmap replaces the picture on every redraw.
            pbLocation.Image = bmp;
        }

        #endregion

        /// <summary>
        /// Example with a 10.25 inch mat: LocY goes 0, 10.25, 20.5. The next press reaches 30.75,
        /// where 30.75 + 10.25 = 41 exceeds 40, so it wraps to 0.
        /// </summary>
        private void btnOriginUp_Click(object sender, EventArgs e)
        {
            // The mat steps in whole mat heights and wraps to the bottom when its top would pass
            // 40 inches.
            LocY += MatHeightInches;
            if (LocY + MatHeightInches > 40)
            {
                //If left overflows to the right of the arc height does not
                //exceed a sheet size, move the location to 0
                LocY = 0;
            }
            RedrawLocation();
        }

        private void btnOriginDown_Click(object sender, EventArgs e)
        {
            // Example with a 10.25 inch mat: going down from 0 gives floor(40 / 10.25) = 3, so
            // LocY becomes (3 − 1) × 10.25 = 20.5. That is the same top position the up button
            // reaches.
            LocY -= MatHeightInches;
            if (LocY < 0)
            {
                //If left underflows if we go down then we move it to the farthest distance covered by lefts
                LocY = (((int)Math.Floor(40 / MatHeightInches)) - 1) * MatHeightInches;
            }
            RedrawLocation();
        }

        private void btnOriginLeft_Click(object sender, EventArgs e)
        {
            // Example with a 12.25 inch mat: going left from 0 gives floor(60 / 12.25) = 4, so
            // LocX becomes 3 × 12.25 = 36.75.
            LocX -= MatWidthInches;
            if (LocX < 0)
            {
                //If left underflows if we go down then we move it to the farthest distance covered by lefts
                LocX = (((int)Math.Floor(60 / MatWidthInches)) - 1) * MatWidthInches;
            }
            RedrawLocation();
        }

        private void btnOriginRight_Click(object sender, EventArgs e)
        {
            // Example with a 12.25 inch mat: from 36.75 the step reaches 49, where 49 + 12.25
            // exceeds 60, so LocX wraps to 0. Right and left therefore cycle through the same four
            // positions.
            LocX += MatWidthInches;
            if (LocX + MatWidthInches > 60)
            {
                //If left overflows to the right of the arc width does not
                //exceed a sheet size, move the location to 0
                LocX = 0;
            }
            RedrawLocation();
        }

        private void btnOriginZero_Click(object sender, EventArgs e)
        {
            // Puts the mat back at the sheet's lower-left corner.
            LocX = 0;
            LocY = 0;
            RedrawLocation();
        }
        #region Component Designer generated code

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            // The container holds the check boxes and combo box that were constructed with it, so
            // they are disposed with the form.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It gives every bar the range −100 to the HScrollBar default maximum of
        /// 100, sets the rotation-button Tags that btnRotation_MouseDown reads, and wires all
        /// handlers. It has to run before LoadCaptions or any code that touches a control.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCircleCal));
            this.lblConfigFileName = new Label();
            this.wizPanel1 = new WizPanel();
            this.btnOriginZero = new WizButton();
            this.btnOriginLeft = new WizButton();
            this.btnOriginDown = new WizButton();
            this.btnOriginRight = new WizButton();
            this.btnOriginUp = new WizButton();
            this.pbLocation = new PictureBox();
            this.lblMinSize2 = new Label();
            this.lblMinSize1 = new Label();
            this.btnCancel = new WizButton();
            this.btnOK = new WizButton();
            this.btnCut = new WizButton();
            this.btnPower = new WizButton();
            this.btnReset = new WizButton();
            this.btnIncRotCourse = new WizButton();
            this.btnIncRotFine = new WizButton();
            this.btnDecRotFine = new WizButton();
            this.btnDecRotCourse = new WizButton();
            this.pbIncRotation = new PictureBox();
            this.pbDecRotation = new PictureBox();
            this.lblRot20 = new Label();
            this.lblRot5 = new Label();
            this.lblRot4 = new Label();
            this.lblRot3 = new Label();
            this.lblRot2 = new Label();
            this.lblRot1 = new Label();
            this.hScrollBar20 = new HScrollBar();
            this.hScrollBar5 = new HScrollBar();
            this.hScrollBar4 = new HScrollBar();
            this.hScrollBar3 = new HScrollBar();
            this.hScrollBar2 = new HScrollBar();
            this.hScrollBar1 = new HScrollBar();
            this.lblLocked = new Label();
            this.cbLock20 = new WizCheckBox(components);
            this.cbLock5 = new WizCheckBox(components);
            this.cbLock4 = new WizCheckBox(components);
            this.cbLock3 = new WizCheckBox(components);
            this.cbLock2 = new WizCheckBox(components);
            this.cbLock1 = new WizCheckBox(components);
            this.cbBevelType = new WizComboBox(components);
            this.pbTool = new PictureBox();
            this.pbCutProgress = new ProgressBar();
            this.wizPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIncRotation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDecRotation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTool)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSysClose
            // 
            this.btnSysClose.Location = new System.Drawing.Point(633, 6);
            // 
            // btnSysMin
            // 
            this.btnSysMin.Location = new System.Drawing.Point(606, 6);
            // 
            // btnMax
            // 
            this.btnSysMax.Location = new System.Drawing.Point(601, 6);
            // 
            // lblConfigFileName
            // 
            this.lblConfigFileName.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
            this.lblConfigFileName.AutoSize = true;
            this.lblConfigFileName.BackColor = Color.Transparent;
            this.lblConfigFileName.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblConfigFileName.Location = new System.Drawing.Point(35, 495);
            this.lblConfigFileName.Name = "lblConfigFileName";
            this.lblConfigFileName.Size = new System.Drawing.Size(60, 16);
            this.lblConfigFileName.TabIndex = 33;
            this.lblConfigFileName.Text = "Standard";
            this.lblConfigFileName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // wizPanel1
            // 
            this.wizPanel1.Anchor = ((AnchorStyles)(((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right))));
            this.wizPanel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(210)), ((System.Byte)(206)));
            this.wizPanel1.BackgroundImageLayout = ImageLayout.None;
            this.wizPanel1.Caption = "";
            this.wizPanel1.Controls.Add(this.btnOriginZero);
            this.wizPanel1.Controls.Add(this.btnOriginLeft);
            this.wizPanel1.Controls.Add(this.btnOriginDown);
            this.wizPanel1.Controls.Add(this.btnOriginRight);
            this.wizPanel1.Controls.Add(this.btnOriginUp);
            this.wizPanel1.Controls.Add(this.pbLocation);
            this.wizPanel1.Controls.Add(this.lblMinSize2);
            this.wizPanel1.Controls.Add(this.lblMinSize1);
            this.wizPanel1.Controls.Add(this.btnCancel);
            this.wizPanel1.Controls.Add(this.btnOK);
            this.wizPanel1.Controls.Add(this.btnCut);
            this.wizPanel1.Controls.Add(this.btnPower);
            this.wizPanel1.Controls.Add(this.btnReset);
            this.wizPanel1.Controls.Add(this.btnIncRotCourse);
            this.wizPanel1.Controls.Add(this.btnIncRotFine);
            this.wizPanel1.Controls.Add(this.btnDecRotFine);
            this.wizPanel1.Controls.Add(this.btnDecRotCourse);
            this.wizPanel1.Controls.Add(this.pbIncRotation);
            this.wizPanel1.Controls.Add(this.pbDecRotation);
            this.wizPanel1.Controls.Add(this.lblRot20);
            this.wizPanel1.Controls.Add(this.lblRot5);
            this.wizPanel1.Controls.Add(this.lblRot4);
            this.wizPanel1.Controls.Add(this.lblRot3);
            this.wizPanel1.Controls.Add(this.lblRot2);
            this.wizPanel1.Controls.Add(this.lblRot1);
            this.wizPanel1.Controls.Add(this.hScrollBar20);
            this.wizPanel1.Controls.Add(this.hScrollBar5);
            this.wizPanel1.Controls.Add(this.hScrollBar4);
            this.wizPanel1.Controls.Add(this.hScrollBar3);
            this.wizPanel1.Controls.Add(this.hScrollBar2);
            this.wizPanel1.Controls.Add(this.hScrollBar1);
            this.wizPanel1.Controls.Add(this.lblLocked);
            this.wizPanel1.Controls.Add(this.cbLock20);
            this.wizPanel1.Controls.Add(this.cbLock5);
            this.wizPanel1.Controls.Add(this.cbLock4);
            this.wizPanel1.Controls.Add(this.cbLock3);
            this.wizPanel1.Controls.Add(this.cbLock2);
            this.wizPanel1.Controls.Add(this.cbLock1);
            this.wizPanel1.Controls.Add(this.cbBevelType);
            this.wizPanel1.Location = new System.Drawing.Point(4, 36);
            this.wizPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.wizPanel1.Name = "wizPanel1";
            this.wizPanel1.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.wizPanel1.PanelType = WizPanelType.PanelRoundedHeader7;
            this.wizPanel1.Radius = 10;
            this.wizPanel1.Size = new System.Drawing.Size(686, 454);
            this.wizPanel1.TabIndex = 34;
            // 
            // btnOriginZero
            // 
            this.btnOriginZero.BackColor = System.Drawing.Color.Transparent;
            this.btnOriginZero.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnOriginZero.BtnGlyph")));
            this.btnOriginZero.BtnImage = null;
            this.btnOriginZero.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnOriginZero.Checked = false;
            this.btnOriginZero.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnOriginZero.Cursor = Cursors.Hand;
            this.btnOriginZero.DialogResult = DialogResult.None;
            this.btnOriginZero.FillColor = System.Drawing.Color.White;
            this.btnOriginZero.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnOriginZero.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOriginZero.GlyphAlignment = WizGlyphAlignment.Right;
            this.btnOriginZero.GlyphOffsetX = 0;
            this.btnOriginZero.GlyphOffsetY = 0;
            this.btnOriginZero.HoverColor = System.Drawing.Color.Blue;
            this.btnOriginZero.LabelOffsetX = 0;
            this.btnOriginZero.LabelOffsetY = 0;
            this.btnOriginZero.Location = new System.Drawing.Point(511, 395);
            this.btnOriginZero.Name = "btnOriginZero";
            this.btnOriginZero.NumGlyphs = 1;
            this.btnOriginZero.PopupControl = null;
            this.btnOriginZero.PopupMenu = null;
            this.btnOriginZero.ShowCornerHighlight = false;
            this.btnOriginZero.SideTabCaption = "";
            this.btnOriginZero.Size = new System.Drawing.Size(35, 35);
            this.btnOriginZero.SplitPopupButton = false;
            this.btnOriginZero.SuppressPopupGlyph = false;
            this.btnOriginZero.TabDown = false;
            this.btnOriginZero.TabIndex = 78;
            this.btnOriginZero.ToggleOffText = "Off";
            this.btnOriginZero.ToggleOnText = "On";
            this.btnOriginZero.Type = WizButtonType.Standard;
            this.btnOriginZero.Click += this.btnOriginZero_Click;
            // 
            // btnOriginLeft
            // 
            this.btnOriginLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnOriginLeft.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnOriginLeft.BtnGlyph")));
            this.btnOriginLeft.BtnImage = null;
            this.btnOriginLeft.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnOriginLeft.Checked = false;
            this.btnOriginLeft.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnOriginLeft.Cursor = Cursors.Hand;
            this.btnOriginLeft.DialogResult = DialogResult.None;
            this.btnOriginLeft.FillColor = System.Drawing.Color.White;
            this.btnOriginLeft.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnOriginLeft.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOriginLeft.GlyphAlignment = WizGlyphAlignment.Right;
            this.btnOriginLeft.GlyphOffsetX = 0;
            this.btnOriginLeft.GlyphOffsetY = 0;
            this.btnOriginLeft.HoverColor = System.Drawing.Color.Blue;
            this.btnOriginLeft.LabelOffsetX = 0;
            this.btnOriginLeft.LabelOffsetY = 0;
            this.btnOriginLeft.Location = new System.Drawing.Point(550, 395);
            this.btnOriginLeft.Name = "btnOriginLeft";
            this.btnOriginLeft.NumGlyphs = 1;
            this.btnOriginLeft.PopupControl = null;
            this.btnOriginLeft.PopupMenu = null;
            this.btnOriginLeft.ShowCornerHighlight = false;
            this.btnOriginLeft.SideTabCaption = "";
            this.btnOriginLeft.Size = new System.Drawing.Size(35, 35);
            this.btnOriginLeft.SplitPopupButton = false;
            this.btnOriginLeft.SuppressPopupGlyph = false;
            this.btnOriginLeft.TabDown = false;
            this.btnOriginLeft.TabIndex = 75;
            this.btnOriginLeft.ToggleOffText = "Off";
            this.btnOriginLeft.ToggleOnText = "On";
            this.btnOriginLeft.Type = WizButtonType.Standard;
            this.btnOriginLeft.Click += this.btnOriginLeft_Click;
            // 
            // btnOriginDown
            // 
            this.btnOriginDown.BackColor = System.Drawing.Color.Transparent;
            this.btnOriginDown.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnOriginDown.BtnGlyph")));
            this.btnOriginDown.BtnImage = null;
            this.btnOriginDown.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnOriginDown.Checked = false;
            this.btnOriginDown.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnOriginDown.Cursor = Cursors.Hand;
            this.btnOriginDown.DialogResult = DialogResult.None;
            this.btnOriginDown.FillColor = System.Drawing.Color.White;
            this.btnOriginDown.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnOriginDown.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOriginDown.GlyphAlignment = WizGlyphAlignment.Right;
            this.btnOriginDown.GlyphOffsetX = 0;
            this.btnOriginDown.GlyphOffsetY = 0;
            this.btnOriginDown.HoverColor = System.Drawing.Color.Blue;
            this.btnOriginDown.LabelOffsetX = 0;
            this.btnOriginDown.LabelOffsetY = 0;
            this.btnOriginDown.Location = new System.Drawing.Point(588, 413);
            this.btnOriginDown.Name = "btnOriginDown";
            this.btnOriginDown.NumGlyphs = 1;
            this.btnOriginDown.PopupControl = null;
            this.btnOriginDown.PopupMenu = null;
            this.btnOriginDown.ShowCornerHighlight = false;
            this.btnOriginDown.SideTabCaption = "";
            this.btnOriginDown.Size = new System.Drawing.Size(35, 35);
            this.btnOriginDown.SplitPopupButton = false;
            this.btnOriginDown.SuppressPopupGlyph = false;
            this.btnOriginDown.TabDown = false;
            this.btnOriginDown.TabIndex = 77;
            this.btnOriginDown.ToggleOffText = "Off";
            this.btnOriginDown.ToggleOnText = "On";
            this.btnOriginDown.Type = WizButtonType.Standard;
            this.btnOriginDown.Click += this.btnOriginDown_Click;
            // 
            // btnOriginRight
            // 
            this.btnOriginRight.BackColor = System.Drawing.Color.Transparent;
            this.btnOriginRight.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnOriginRight.BtnGlyph")));
            this.btnOriginRight.BtnImage = null;
            this.btnOriginRight.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnOriginRight.Checked = false;
            this.btnOriginRight.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnOriginRight.Cursor = Cursors.Hand;
            this.btnOriginRight.DialogResult = DialogResult.None;
            this.btnOriginRight.FillColor = System.Drawing.Color.White;
            this.btnOriginRight.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnOriginRight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOriginRight.GlyphAlignment = WizGlyphAlignment.Right;
            this.btnOriginRight.GlyphOffsetX = 0;
            this.btnOriginRight.GlyphOffsetY = 0;
            this.btnOriginRight.HoverColor = System.Drawing.Color.Blue;
            this.btnOriginRight.LabelOffsetX = 0;
            this.btnOriginRight.LabelOffsetY = 0;
            this.btnOriginRight.Location = new System.Drawing.Point(626, 395);
            this.btnOriginRight.Name = "btnOriginRight";
            this.btnOriginRight.NumGlyphs = 1;
            this.btnOriginRight.PopupControl = null;
            this.btnOriginRight.PopupMenu = null;
            this.btnOriginRight.ShowCornerHighlight = false;
            this.btnOriginRight.SideTabCaption = "";
            this.btnOriginRight.Size = new System.Drawing.Size(35, 35);
            this.btnOriginRight.SplitPopupButton = false;
            this.btnOriginRight.SuppressPopupGlyph = false;
            this.btnOriginRight.TabDown = false;
            this.btnOriginRight.TabIndex = 76;
            this.btnOriginRight.ToggleOffText = "Off";
            this.btnOriginRight.ToggleOnText = "On";
            this.btnOriginRight.Type = WizButtonType.Standard;
            this.btnOriginRight.Click += this.btnOriginRight_Click;
            // 
            // btnOriginUp
            // 
            this.btnOriginUp.AutoSize = true;
            this.btnOriginUp.BackColor = System.Drawing.Color.Transparent;
            this.btnOriginUp.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnOriginUp.BtnGlyph")));
            this.btnOriginUp.BtnImage = null;
            this.btnOriginUp.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnOriginUp.Checked = false;
            this.btnOriginUp.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnOriginUp.Cursor = Cursors.Hand;
            this.btnOriginUp.DialogResult = DialogResult.None;
            this.btnOriginUp.FillColor = System.Drawing.Color.White;
            this.btnOriginUp.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnOriginUp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOriginUp.GlyphAlignment = WizGlyphAlignment.Right;
            this.btnOriginUp.GlyphOffsetX = 0;
            this.btnOriginUp.GlyphOffsetY = 0;
            this.btnOriginUp.HoverColor = System.Drawing.Color.Blue;
            this.btnOriginUp.LabelOffsetX = 0;
            this.btnOriginUp.LabelOffsetY = 0;
            this.btnOriginUp.Location = new System.Drawing.Point(588, 375);
            this.btnOriginUp.Name = "btnOriginUp";
            this.btnOriginUp.NumGlyphs = 1;
            this.btnOriginUp.PopupControl = null;
            this.btnOriginUp.PopupMenu = null;
            this.btnOriginUp.ShowCornerHighlight = false;
            this.btnOriginUp.SideTabCaption = "";
            this.btnOriginUp.Size = new System.Drawing.Size(35, 35);
            this.btnOriginUp.SplitPopupButton = false;
            this.btnOriginUp.SuppressPopupGlyph = false;
            this.btnOriginUp.TabDown = false;
            this.btnOriginUp.TabIndex = 74;
            this.btnOriginUp.ToggleOffText = "Off";
            this.btnOriginUp.ToggleOnText = "On";
            this.btnOriginUp.Type = WizButtonType.Standard;
            this.btnOriginUp.Click += this.btnOriginUp_Click;
            // 
            // pbLocation
            // 
            this.pbLocation.Anchor = ((AnchorStyles)((AnchorStyles.Top)));
            this.pbLocation.Location = new System.Drawing.Point(491, 249);
            this.pbLocation.Name = "pbLocation";
            this.pbLocation.Size = new System.Drawing.Size(184, 124);
            this.pbLocation.TabIndex = 73;
            this.pbLocation.TabStop = false;
            // 
            // lblMinSize2
            // 
            this.lblMinSize2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblMinSize2.Location = new System.Drawing.Point(241, 29);
            this.lblMinSize2.Name = "lblMinSize2";
            this.lblMinSize2.Size = new System.Drawing.Size(255, 20);
            this.lblMinSize2.TabIndex = 68;
            this.lblMinSize2.Text = "16 x 20 inches";
            this.lblMinSize2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMinSize1
            // 
            this.lblMinSize1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblMinSize1.Location = new System.Drawing.Point(241, 9);
            this.lblMinSize1.Name = "lblMinSize1";
            this.lblMinSize1.Size = new System.Drawing.Size(255, 20);
            this.lblMinSize1.TabIndex = 67;
            this.lblMinSize1.Text = "Minimum Matboard Size";
            this.lblMinSize1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BtnGlyph = null;
            this.btnCancel.BtnImage = null;
            this.btnCancel.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnCancel.Checked = false;
            this.btnCancel.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FillColor = System.Drawing.Color.White;
            this.btnCancel.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnCancel.GlyphOffsetX = 0;
            this.btnCancel.GlyphOffsetY = 0;
            this.btnCancel.HoverColor = System.Drawing.Color.Blue;
            this.btnCancel.LabelOffsetX = 0;
            this.btnCancel.LabelOffsetY = 0;
            this.btnCancel.Location = new System.Drawing.Point(281, 417);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NumGlyphs = 1;
            this.btnCancel.PopupControl = null;
            this.btnCancel.PopupMenu = null;
            this.btnCancel.ShowCornerHighlight = false;
            this.btnCancel.SideTabCaption = "";
            this.btnCancel.Size = new System.Drawing.Size(129, 28);
            this.btnCancel.SplitPopupButton = false;
            this.btnCancel.SuppressPopupGlyph = false;
            this.btnCancel.TabDown = false;
            this.btnCancel.TabIndex = 66;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ToggleOffText = "Off";
            this.btnCancel.ToggleOnText = "On";
            this.btnCancel.Type = WizButtonType.OK_Cancel;
            this.btnCancel.Click += this.btnCancel_Click;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom)));
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BtnGlyph = null;
            this.btnOK.BtnImage = null;
            this.btnOK.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnOK.Checked = false;
            this.btnOK.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnOK.Cursor = Cursors.Hand;
            this.btnOK.DialogResult = DialogResult.None;
            this.btnOK.FillColor = System.Drawing.Color.FromArgb(((System.Byte)(75)), ((System.Byte)(185)), ((System.Byte)(88)));
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnOK.GlyphOffsetX = 0;
            this.btnOK.GlyphOffsetY = 0;
            this.btnOK.HoverColor = System.Drawing.Color.Blue;
            this.btnOK.LabelOffsetX = 0;
            this.btnOK.LabelOffsetY = 0;
            this.btnOK.Location = new System.Drawing.Point(138, 417);
            this.btnOK.Name = "btnOK";
            this.btnOK.NumGlyphs = 1;
            this.btnOK.PopupControl = null;
            this.btnOK.PopupMenu = null;
            this.btnOK.ShowCornerHighlight = false;
            this.btnOK.SideTabCaption = "";
            this.btnOK.Size = new System.Drawing.Size(129, 28);
            this.btnOK.SplitPopupButton = false;
            this.btnOK.SuppressPopupGlyph = false;
            this.btnOK.TabDown = false;
            this.btnOK.TabIndex = 65;
            this.btnOK.Text = "OK";
            this.btnOK.ToggleOffText = "Off";
            this.btnOK.ToggleOnText = "On";
            this.btnOK.Type = WizButtonType.OK_Cancel;
            this.btnOK.Click += this.btnOK_Click;
            // 
            // btnCut
            // 
            this.btnCut.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnCut.BackColor = System.Drawing.Color.Transparent;
            this.btnCut.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnCut.BtnGlyph")));
            this.btnCut.BtnImage = null;
            this.btnCut.CaptionAlignment = ContentAlignment.MiddleLeft;
            this.btnCut.Checked = false;
            this.btnCut.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnCut.Cursor = Cursors.Hand;
            this.btnCut.DialogResult = DialogResult.None;
            this.btnCut.FillColor = System.Drawing.Color.White;
            this.btnCut.GlyphAlignment = WizGlyphAlignment.Right;
            this.btnCut.GlyphOffsetX = 0;
            this.btnCut.GlyphOffsetY = 0;
            this.btnCut.HoverColor = System.Drawing.Color.Blue;
            this.btnCut.LabelOffsetX = 4;
            this.btnCut.LabelOffsetY = 0;
            this.btnCut.Location = new System.Drawing.Point(516, 9);
            this.btnCut.Name = "btnCut";
            this.btnCut.NumGlyphs = 1;
            this.btnCut.PopupControl = null;
            this.btnCut.PopupMenu = null;
            this.btnCut.ShowCornerHighlight = false;
            this.btnCut.SideTabCaption = "";
            this.btnCut.Size = new System.Drawing.Size(49, 34);
            this.btnCut.SplitPopupButton = false;
            this.btnCut.SuppressPopupGlyph = false;
            this.btnCut.TabDown = false;
            this.btnCut.TabIndex = 64;
            this.btnCut.ToggleOffText = "Off";
            this.btnCut.ToggleOnText = "On";
            this.btnCut.Type = WizButtonType.OK_Cancel;
            this.btnCut.Click += this.btnCut_Click;
            // 
            // btnPower
            // 
            this.btnPower.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnPower.BackColor = System.Drawing.Color.Transparent;
            this.btnPower.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnPower.BtnGlyph")));
            this.btnPower.BtnImage = null;
            this.btnPower.CaptionAlignment = ContentAlignment.MiddleLeft;
            this.btnPower.Checked = false;
            this.btnPower.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnPower.Cursor = Cursors.Hand;
            this.btnPower.DialogResult = DialogResult.None;
            this.btnPower.FillColor = System.Drawing.Color.White;
            this.btnPower.GlyphAlignment = WizGlyphAlignment.Right;
            this.btnPower.GlyphOffsetX = 0;
            this.btnPower.GlyphOffsetY = 0;
            this.btnPower.HoverColor = System.Drawing.Color.Blue;
            this.btnPower.LabelOffsetX = 4;
            this.btnPower.LabelOffsetY = 0;
            this.btnPower.Location = new System.Drawing.Point(571, 9);
            this.btnPower.Name = "btnPower";
            this.btnPower.NumGlyphs = 1;
            this.btnPower.PopupControl = null;
            this.btnPower.PopupMenu = null;
            this.btnPower.ShowCornerHighlight = false;
            this.btnPower.SideTabCaption = "";
            this.btnPower.Size = new System.Drawing.Size(51, 34);
            this.btnPower.SplitPopupButton = false;
            this.btnPower.SuppressPopupGlyph = false;
            this.btnPower.TabDown = false;
            this.btnPower.TabIndex = 56;
            this.btnPower.ToggleOffText = "Off";
            this.btnPower.ToggleOnText = "On";
            this.btnPower.Type = WizButtonType.OK_Cancel;
            this.btnPower.Click += this.btnPower_Click;
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnReset.BackColor = System.Drawing.Color.Transparent;
            this.btnReset.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnReset.BtnGlyph")));
            this.btnReset.BtnImage = null;
            this.btnReset.CaptionAlignment = ContentAlignment.MiddleLeft;
            this.btnReset.Checked = false;
            this.btnReset.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnReset.Cursor = Cursors.Hand;
            this.btnReset.DialogResult = DialogResult.None;
            this.btnReset.FillColor = System.Drawing.Color.White;
            this.btnReset.GlyphAlignment = WizGlyphAlignment.Right;
            this.btnReset.GlyphOffsetX = 0;
            this.btnReset.GlyphOffsetY = 0;
            this.btnReset.HoverColor = System.Drawing.Color.Blue;
            this.btnReset.LabelOffsetX = 4;
            this.btnReset.LabelOffsetY = 0;
            this.btnReset.Location = new System.Drawing.Point(626, 9);
            this.btnReset.Name = "btnReset";
            this.btnReset.NumGlyphs = 1;
            this.btnReset.PopupControl = null;
            this.btnReset.PopupMenu = null;
            this.btnReset.ShowCornerHighlight = false;
            this.btnReset.SideTabCaption = "";
            this.btnReset.Size = new System.Drawing.Size(51, 34);
            this.btnReset.SplitPopupButton = false;
            this.btnReset.SuppressPopupGlyph = false;
            this.btnReset.TabDown = false;
            this.btnReset.TabIndex = 57;
            this.btnReset.ToggleOffText = "Off";
            this.btnReset.ToggleOnText = "On";
            this.btnReset.Type = WizButtonType.OK_Cancel;
            this.btnReset.Click += this.btnReset_Click;
            // 
            // btnIncRotCourse
            // 
            this.btnIncRotCourse.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnIncRotCourse.BackColor = System.Drawing.Color.Transparent;
            this.btnIncRotCourse.BtnGlyph = null;
            this.btnIncRotCourse.BtnImage = null;
            this.btnIncRotCourse.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnIncRotCourse.Checked = false;
            this.btnIncRotCourse.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnIncRotCourse.Cursor = Cursors.Hand;
            this.btnIncRotCourse.DialogResult = DialogResult.None;
            this.btnIncRotCourse.FillColor = System.Drawing.Color.White;
            this.btnIncRotCourse.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnIncRotCourse.GlyphOffsetX = 0;
            this.btnIncRotCourse.GlyphOffsetY = 0;
            this.btnIncRotCourse.HoverColor = System.Drawing.Color.Blue;
            this.btnIncRotCourse.LabelOffsetX = 0;
            this.btnIncRotCourse.LabelOffsetY = 0;
            this.btnIncRotCourse.Location = new System.Drawing.Point(407, 229);
            this.btnIncRotCourse.Name = "btnIncRotCourse";
            this.btnIncRotCourse.NumGlyphs = 1;
            this.btnIncRotCourse.PopupControl = null;
            this.btnIncRotCourse.PopupMenu = null;
            this.btnIncRotCourse.ShowCornerHighlight = false;
            this.btnIncRotCourse.SideTabCaption = "";
            this.btnIncRotCourse.Size = new System.Drawing.Size(45, 24);
            this.btnIncRotCourse.SplitPopupButton = false;
            this.btnIncRotCourse.SuppressPopupGlyph = false;
            this.btnIncRotCourse.TabDown = false;
            this.btnIncRotCourse.TabIndex = 55;
            this.btnIncRotCourse.Tag = "4";
            this.btnIncRotCourse.Text = ">>";
            this.btnIncRotCourse.ToggleOffText = "Off";
            this.btnIncRotCourse.ToggleOnText = "On";
            this.btnIncRotCourse.Type = WizButtonType.OK_Cancel;
            this.btnIncRotCourse.MouseDown += this.btnRotation_MouseDown;
            // 
            // btnIncRotFine
            // 
            this.btnIncRotFine.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnIncRotFine.BackColor = System.Drawing.Color.Transparent;
            this.btnIncRotFine.BtnGlyph = null;
            this.btnIncRotFine.BtnImage = null;
            this.btnIncRotFine.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnIncRotFine.Checked = false;
            this.btnIncRotFine.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnIncRotFine.Cursor = Cursors.Hand;
            this.btnIncRotFine.DialogResult = DialogResult.None;
            this.btnIncRotFine.FillColor = System.Drawing.Color.White;
            this.btnIncRotFine.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnIncRotFine.GlyphOffsetX = 0;
            this.btnIncRotFine.GlyphOffsetY = 0;
            this.btnIncRotFine.HoverColor = System.Drawing.Color.Blue;
            this.btnIncRotFine.LabelOffsetX = 0;
            this.btnIncRotFine.LabelOffsetY = 0;
            this.btnIncRotFine.Location = new System.Drawing.Point(301, 229);
            this.btnIncRotFine.Name = "btnIncRotFine";
            this.btnIncRotFine.NumGlyphs = 1;
            this.btnIncRotFine.PopupControl = null;
            this.btnIncRotFine.PopupMenu = null;
            this.btnIncRotFine.ShowCornerHighlight = false;
            this.btnIncRotFine.SideTabCaption = "";
            this.btnIncRotFine.Size = new System.Drawing.Size(100, 24);
            this.btnIncRotFine.SplitPopupButton = false;
            this.btnIncRotFine.SuppressPopupGlyph = false;
            this.btnIncRotFine.TabDown = false;
            this.btnIncRotFine.TabIndex = 54;
            this.btnIncRotFine.Tag = "3";
            this.btnIncRotFine.Text = "Less Bump >";
            this.btnIncRotFine.ToggleOffText = "Off";
            this.btnIncRotFine.ToggleOnText = "On";
            this.btnIncRotFine.Type = WizButtonType.OK_Cancel;
            this.btnIncRotFine.MouseDown += this.btnRotation_MouseDown;
            // 
            // btnDecRotFine
            // 
            this.btnDecRotFine.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnDecRotFine.BackColor = System.Drawing.Color.Transparent;
            this.btnDecRotFine.BtnGlyph = null;
            this.btnDecRotFine.BtnImage = null;
            this.btnDecRotFine.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnDecRotFine.Checked = false;
            this.btnDecRotFine.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnDecRotFine.Cursor = Cursors.Hand;
            this.btnDecRotFine.DialogResult = DialogResult.None;
            this.btnDecRotFine.FillColor = System.Drawing.Color.White;
            this.btnDecRotFine.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnDecRotFine.GlyphOffsetX = 0;
            this.btnDecRotFine.GlyphOffsetY = 0;
            this.btnDecRotFine.HoverColor = System.Drawing.Color.Blue;
            this.btnDecRotFine.LabelOffsetX = 0;
            this.btnDecRotFine.LabelOffsetY = 0;
            this.btnDecRotFine.Location = new System.Drawing.Point(140, 229);
            this.btnDecRotFine.Name = "btnDecRotFine";
            this.btnDecRotFine.NumGlyphs = 1;
            this.btnDecRotFine.PopupControl = null;
            this.btnDecRotFine.PopupMenu = null;
            this.btnDecRotFine.ShowCornerHighlight = false;
            this.btnDecRotFine.SideTabCaption = "";
            this.btnDecRotFine.Size = new System.Drawing.Size(100, 24);
            this.btnDecRotFine.SplitPopupButton = false;
            this.btnDecRotFine.SuppressPopupGlyph = false;
            this.btnDecRotFine.TabDown = false;
            this.btnDecRotFine.TabIndex = 53;
            this.btnDecRotFine.Tag = "2";
            this.btnDecRotFine.Text = "< Less Feather";
            this.btnDecRotFine.ToggleOffText = "Off";
            this.btnDecRotFine.ToggleOnText = "On";
            this.btnDecRotFine.Type = WizButtonType.OK_Cancel;
            this.btnDecRotFine.MouseDown += this.btnRotation_MouseDown;
            // 
            // btnDecRotCourse
            // 
            this.btnDecRotCourse.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnDecRotCourse.BackColor = System.Drawing.Color.Transparent;
            this.btnDecRotCourse.BtnGlyph = null;
            this.btnDecRotCourse.BtnImage = null;
            this.btnDecRotCourse.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnDecRotCourse.Checked = false;
            this.btnDecRotCourse.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnDecRotCourse.Cursor = Cursors.Hand;
            this.btnDecRotCourse.DialogResult = DialogResult.None;
            this.btnDecRotCourse.FillColor = System.Drawing.Color.White;
            this.btnDecRotCourse.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnDecRotCourse.GlyphOffsetX = 0;
            this.btnDecRotCourse.GlyphOffsetY = 0;
            this.btnDecRotCourse.HoverColor = System.Drawing.Color.Blue;
            this.btnDecRotCourse.LabelOffsetX = 0;
            this.btnDecRotCourse.LabelOffsetY = 0;
            this.btnDecRotCourse.Location = new System.Drawing.Point(89, 229);
            this.btnDecRotCourse.Name = "btnDecRotCourse";
            this.btnDecRotCourse.NumGlyphs = 1;
            this.btnDecRotCourse.PopupControl = null;
            this.btnDecRotCourse.PopupMenu = null;
            this.btnDecRotCourse.ShowCornerHighlight = false;
            this.btnDecRotCourse.SideTabCaption = "";
            this.btnDecRotCourse.Size = new System.Drawing.Size(45, 24);
            this.btnDecRotCourse.SplitPopupButton = false;
            this.btnDecRotCourse.SuppressPopupGlyph = false;
            this.btnDecRotCourse.TabDown = false;
            this.btnDecRotCourse.TabIndex = 52;
            this.btnDecRotCourse.Tag = "1";
            this.btnDecRotCourse.Text = "<<";
            this.btnDecRotCourse.ToggleOffText = "Off";
            this.btnDecRotCourse.ToggleOnText = "On";
            this.btnDecRotCourse.Type = WizButtonType.OK_Cancel;
            this.btnDecRotCourse.MouseDown += this.btnRotation_MouseDown;
            // 
            // pbIncRotation
            // 
            this.pbIncRotation.Anchor = ((AnchorStyles)((AnchorStyles.Top)));
            this.pbIncRotation.Location = new System.Drawing.Point(305, 255);
            this.pbIncRotation.Name = "pbIncRotation";
            this.pbIncRotation.Size = new System.Drawing.Size(150, 150);
            this.pbIncRotation.TabIndex = 51;
            this.pbIncRotation.TabStop = false;
            // 
            // pbDecRotation
            // 
            this.pbDecRotation.Anchor = ((AnchorStyles)((AnchorStyles.Top)));
            this.pbDecRotation.Location = new System.Drawing.Point(93, 255);
            this.pbDecRotation.Name = "pbDecRotation";
            this.pbDecRotation.Size = new System.Drawing.Size(150, 150);
            this.pbDecRotation.TabIndex = 50;
            this.pbDecRotation.TabStop = false;
            // 
            // lblRot20
            // 
            this.lblRot20.AutoSize = true;
            this.lblRot20.BackColor = Color.Transparent;
            this.lblRot20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRot20.Location = new System.Drawing.Point(638, 196);
            this.lblRot20.Name = "lblRot20";
            this.lblRot20.Size = new System.Drawing.Size(15, 16);
            this.lblRot20.TabIndex = 46;
            this.lblRot20.Text = "0";
            this.lblRot20.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRot5
            // 
            this.lblRot5.AutoSize = true;
            this.lblRot5.BackColor = Color.Transparent;
            this.lblRot5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRot5.Location = new System.Drawing.Point(638, 170);
            this.lblRot5.Name = "lblRot5";
            this.lblRot5.Size = new System.Drawing.Size(15, 16);
            this.lblRot5.TabIndex = 45;
            this.lblRot5.Text = "0";
            this.lblRot5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRot4
            // 
            this.lblRot4.AutoSize = true;
            this.lblRot4.BackColor = Color.Transparent;
            this.lblRot4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRot4.Location = new System.Drawing.Point(638, 144);
            this.lblRot4.Name = "lblRot4";
            this.lblRot4.Size = new System.Drawing.Size(15, 16);
            this.lblRot4.TabIndex = 44;
            this.lblRot4.Text = "0";
            this.lblRot4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRot3
            // 
            this.lblRot3.AutoSize = true;
            this.lblRot3.BackColor = Color.Transparent;
            this.lblRot3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRot3.Location = new System.Drawing.Point(638, 118);
            this.lblRot3.Name = "lblRot3";
            this.lblRot3.Size = new System.Drawing.Size(15, 16);
            this.lblRot3.TabIndex = 43;
            this.lblRot3.Text = "0";
            this.lblRot3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRot2
            // 
            this.lblRot2.AutoSize = true;
            this.lblRot2.BackColor = Color.Transparent;
            this.lblRot2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRot2.Location = new System.Drawing.Point(638, 92);
            this.lblRot2.Name = "lblRot2";
            this.lblRot2.Size = new System.Drawing.Size(15, 16);
            this.lblRot2.TabIndex = 42;
            this.lblRot2.Text = "0";
            this.lblRot2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRot1
            // 
            this.lblRot1.AutoSize = true;
            this.lblRot1.BackColor = Color.Transparent;
            this.lblRot1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRot1.Location = new System.Drawing.Point(638, 66);
            this.lblRot1.Name = "lblRot1";
            this.lblRot1.Size = new System.Drawing.Size(15, 16);
            this.lblRot1.TabIndex = 41;
            this.lblRot1.Text = "0";
            this.lblRot1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // hScrollBar20
            // 
            this.hScrollBar20.Location = new System.Drawing.Point(97, 195);
            this.hScrollBar20.Minimum = -100;
            this.hScrollBar20.Name = "hScrollBar20";
            this.hScrollBar20.Size = new System.Drawing.Size(512, 18);
            this.hScrollBar20.TabIndex = 40;
            this.hScrollBar20.Tag = "20";
            this.hScrollBar20.ValueChanged += this.hScrollBar20_ValueChanged;
            // 
            // hScrollBar5
            // 
            this.hScrollBar5.Location = new System.Drawing.Point(97, 169);
            this.hScrollBar5.Minimum = -100;
            this.hScrollBar5.Name = "hScrollBar5";
            this.hScrollBar5.Size = new System.Drawing.Size(512, 18);
            this.hScrollBar5.TabIndex = 39;
            this.hScrollBar5.Tag = "5";
            this.hScrollBar5.ValueChanged += this.hScrollBar5_ValueChanged;
            // 
            // hScrollBar4
            // 
            this.hScrollBar4.Location = new System.Drawing.Point(97, 143);
            this.hScrollBar4.Minimum = -100;
            this.hScrollBar4.Name = "hScrollBar4";
            this.hScrollBar4.Size = new System.Drawing.Size(512, 18);
            this.hScrollBar4.TabIndex = 38;
            this.hScrollBar4.Tag = "4";
            this.hScrollBar4.ValueChanged += this.hScrollBar4_ValueChanged;
            // 
            // hScrollBar3
            // 
            this.hScrollBar3.Location = new System.Drawing.Point(97, 117);
            this.hScrollBar3.Minimum = -100;
            this.hScrollBar3.Name = "hScrollBar3";
            this.hScrollBar3.Size = new System.Drawing.Size(512, 18);
            this.hScrollBar3.TabIndex = 37;
            this.hScrollBar3.Tag = "3";
            this.hScrollBar3.ValueChanged += this.hScrollBar3_ValueChanged;
            // 
            // hScrollBar2
            // 
            this.hScrollBar2.Location = new System.Drawing.Point(97, 91);
            this.hScrollBar2.Minimum = -100;
            this.hScrollBar2.Name = "hScrollBar2";
            this.hScrollBar2.Size = new System.Drawing.Size(512, 18);
            this.hScrollBar2.TabIndex = 36;
            this.hScrollBar2.Tag = "2";
            this.hScrollBar2.ValueChanged += this.hScrollBar2_ValueChanged;
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Location = new System.Drawing.Point(97, 65);
            this.hScrollBar1.Minimum = -100;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(512, 18);
            this.hScrollBar1.TabIndex = 35;
            this.hScrollBar1.Tag = "1";
            this.hScrollBar1.ValueChanged += this.hScrollBar1_ValueChanged;
            // 
            // lblLocked
            // 
            this.lblLocked.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblLocked.AutoSize = true;
            this.lblLocked.BackColor = Color.Transparent;
            this.lblLocked.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLocked.Location = new System.Drawing.Point(24, 40);
            this.lblLocked.Name = "lblLocked";
            this.lblLocked.Size = new System.Drawing.Size(47, 16);
            this.lblLocked.TabIndex = 34;
            this.lblLocked.Text = "Locked";
            this.lblLocked.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbLock20
            // 
            this.cbLock20.Location = new System.Drawing.Point(39, 195);
            this.cbLock20.Name = "cbLock20";
            this.cbLock20.Size = new System.Drawing.Size(50, 21);
            this.cbLock20.TabIndex = 31;
            this.cbLock20.Text = "20\"";
            this.cbLock20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbLock20.UseVisualStyleBackColor = true;
            this.cbLock20.CheckStateChanged += this.cbLock20_CheckStateChanged;
            // 
            // cbLock5
            // 
            this.cbLock5.Location = new System.Drawing.Point(39, 169);
            this.cbLock5.Name = "cbLock5";
            this.cbLock5.Size = new System.Drawing.Size(50, 21);
            this.cbLock5.TabIndex = 30;
            this.cbLock5.Text = "5\"";
            this.cbLock5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbLock5.UseVisualStyleBackColor = true;
            this.cbLock5.CheckStateChanged += this.cbLock5_CheckStateChanged;
            // 
            // cbLock4
            // 
            this.cbLock4.Location = new System.Drawing.Point(39, 143);
            this.cbLock4.Name = "cbLock4";
            this.cbLock4.Size = new System.Drawing.Size(50, 21);
            this.cbLock4.TabIndex = 29;
            this.cbLock4.Text = "4\"";
            this.cbLock4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbLock4.UseVisualStyleBackColor = true;
            this.cbLock4.CheckStateChanged += this.cbLock4_CheckStateChanged;
            // 
            // cbLock3
            // 
            this.cbLock3.Location = new System.Drawing.Point(39, 117);
            this.cbLock3.Name = "cbLock3";
            this.cbLock3.Size = new System.Drawing.Size(50, 21);
            this.cbLock3.TabIndex = 28;
            this.cbLock3.Text = "3\"";
            this.cbLock3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbLock3.UseVisualStyleBackColor = true;
            this.cbLock3.CheckStateChanged += this.cbLock3_CheckStateChanged;
            // 
            // cbLock2
            // 
            this.cbLock2.Location = new System.Drawing.Point(39, 91);
            this.cbLock2.Name = "cbLock2";
            this.cbLock2.Size = new System.Drawing.Size(50, 21);
            this.cbLock2.TabIndex = 27;
            this.cbLock2.Text = "2\"";
            this.cbLock2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbLock2.UseVisualStyleBackColor = true;
            this.cbLock2.CheckStateChanged += this.cbLock2_CheckStateChanged;
            // 
            // cbLock1
            // 
            this.cbLock1.Location = new System.Drawing.Point(39, 65);
            this.cbLock1.Name = "cbLock1";
            this.cbLock1.Size = new System.Drawing.Size(50, 21);
            this.cbLock1.TabIndex = 26;
            this.cbLock1.Text = "1\"";
            this.cbLock1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbLock1.UseVisualStyleBackColor = true;
            this.cbLock1.CheckStateChanged += this.cbLock1_CheckStateChanged;
            // 
            // cbBevelType
            // 
            this.cbBevelType.BackColor = System.Drawing.SystemColors.Window;
            this.cbBevelType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbBevelType.FormattingEnabled = true;
            this.cbBevelType.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbBevelType.Location = new System.Drawing.Point(22, 12);
            this.cbBevelType.Name = "cbBevelType";
            this.cbBevelType.Size = new System.Drawing.Size(189, 24);
            this.cbBevelType.TabIndex = 23;
            this.cbBevelType.SelectedIndexChanged += this.cbBevelType_SelectedIndexChanged;
            // 
            // pbTool
            // 
            this.pbTool.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.pbTool.Location = new System.Drawing.Point(13, 497);
            this.pbTool.Name = "pbTool";
            this.pbTool.Size = new System.Drawing.Size(16, 16);
            this.pbTool.TabIndex = 35;
            this.pbTool.TabStop = false;
            // 
            // pbCutProgress
            // 
            this.pbCutProgress.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.pbCutProgress.Location = new System.Drawing.Point(259, 495);
            this.pbCutProgress.Name = "pbCutProgress";
            this.pbCutProgress.Size = new System.Drawing.Size(429, 18);
            this.pbCutProgress.TabIndex = 46;
            // 
            // frmCircleCal
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(694, 520);
            this.Controls.Add(this.pbCutProgress);
            this.Controls.Add(this.pbTool);
            this.Controls.Add(this.wizPanel1);
            this.Controls.Add(this.lblConfigFileName);
            this.Name = "frmCircleCal";
            this.Text = "Oval/Circle Rotation Calibration";
            this.KeyDown += this.frmCircleCal_KeyDown;
            this.Controls.SetChildIndex(this.lblConfigFileName, 0);
            this.Controls.SetChildIndex(this.wizPanel1, 0);
            this.Controls.SetChildIndex(this.pbTool, 0);
            this.Controls.SetChildIndex(this.btnSysClose, 0);
            this.Controls.SetChildIndex(this.btnSysMin, 0);
            this.Controls.SetChildIndex(this.btnSysMax, 0);
            this.Controls.SetChildIndex(this.pbCutProgress, 0);
            this.wizPanel1.ResumeLayout(false);
            this.wizPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIncRotation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDecRotation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTool)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
