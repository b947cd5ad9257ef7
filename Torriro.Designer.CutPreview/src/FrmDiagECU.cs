/*
 * A diagnostic window for a controller board reached over USB: it sends one-byte command codes by
 * interrupt transfer and 10- or 64-byte records by bulk transfer, and it shows the board's status.
 * Connect takes the device handle from the shared spooler, resets the motors, sets the head LED,
 * enumerates the clamps, then starts a 250 ms timer. Each tick goes ShowStatus → ReadStatus →
 * CMCStatus.Set and repaints labels from the decoded report. Jog buttons go through RampGen and
 * SendMotionPackets, which streams 64-byte packets only while the board reports free buffer space.
 * IOBits and BusyStep are shared between the click handlers and the status poll, and every command
 * helper needs a successful Connect before it is called.
 */
using System.Diagnostics;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;


using System.IO;
using System.Linq;
using System.Threading;

using WinUSB.Net;

using Torriro.CutEngine.Business;

using Torriro.Common;

namespace Torriro.Designer.CutPreview
{
    /// <summary>
    /// Keeps the device handle, the last decoded status report and the valve and direction bits as
    /// form fields. All handlers run on the UI thread. Long operations keep the window responsive
    /// only by calling Application.DoEvents, which lets other handlers run in the middle of them.
    /// </summary>
    class frmDiagECU : Form
    {
        /// <summary>
        /// Owns the tooltip, the status timer and the power image list created in
        /// InitializeComponent, so disposing it in Dispose also stops the timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.ToolTip ToolTip1;
        internal System.Windows.Forms.Button cmdFindDevice;
        /// <summary>
        /// Ticks every 250 ms once Connect enables it. ReadStatus turns it off when the status
        /// request itself cannot be sent.
        /// </summary>
        private System.Windows.Forms.Timer tmrStatus;
        private System.Windows.Forms.Button btnDepthJogMinus;
        private System.Windows.Forms.Button btnHeadLED;
        private System.Windows.Forms.Button btnHomeXYR;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnPower;
        private System.Windows.Forms.Label lblFirmware;
        private System.Windows.Forms.Button btnClampGreen;
        private System.Windows.Forms.Button btnClampRedSolid;
        private System.Windows.Forms.Button btnClampTestMode;
        /// <summary>
        /// Limited to 0–31 with a start value of 10 in InitializeComponent. The jog handlers check
        /// Maximum and Minimum before they change it.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numDepth;
        private System.Windows.Forms.Button btnSetDepth;
        private System.Windows.Forms.Button btnEngageClamps;
        private System.Windows.Forms.GroupBox gbClamps;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblClamp1;
        private System.Windows.Forms.Label lblClamp2;
        private System.Windows.Forms.Label lblClamp3;
        private System.Windows.Forms.Label lblClamp4;
        private System.Windows.Forms.Label lblClamp5;
        private System.Windows.Forms.Label lblClamp6;
        private System.Windows.Forms.Label lblClamp7;
        private System.Windows.Forms.Label lblClamp8;
        private System.Windows.Forms.Label lblClamp9;
        private System.Windows.Forms.Label lblClamp10;
        private System.Windows.Forms.Label lblClamp11;
        private System.Windows.Forms.Button btnDepthHome;
        private System.Windows.Forms.Label lblMotorPower;
        private System.Windows.Forms.Label lblPower;
        /// <summary>
        /// Images are keyed 0 NoPower, 1 NoBoost, 2 Boost, 3 PowerDown and 4 Power. ShowStatus
        /// picks images by these numeric indices, so reordering the list changes what the power
        /// labels show.
        /// </summary>
        private System.Windows.Forms.ImageList ilPower;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox gbBoard;
        /// <summary>
        /// Shows the moving-dash pattern that ShowStatus chooses from BusyStep.
        /// </summary>
        private System.Windows.Forms.Label lblBusy;
        private System.Windows.Forms.Label lblPTC;
        private System.Windows.Forms.Label lblEstop;
        private System.Windows.Forms.Label lblY;
        private System.Windows.Forms.Label lblX;
        private System.Windows.Forms.Label lblR;
        private System.Windows.Forms.Label lblD;
        /// <summary>
        /// ShowStatus clears and rewrites this box on every successful poll, so lines appended
        /// elsewhere last only until the next tick.
        /// </summary>
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.Button btnRm;
        private System.Windows.Forms.Button btnRp;
        private System.Windows.Forms.Button btnYm;
        private System.Windows.Forms.Button btnYp;
        private System.Windows.Forms.Button btnXm;
        private System.Windows.Forms.Button btnXp;
        private System.Windows.Forms.GroupBox gbClampCal;
        private System.Windows.Forms.Button btnCalUp;
        private System.Windows.Forms.Button btnCalDown;
        private System.Windows.Forms.Button btnEngageClamps2;
        private System.Windows.Forms.Button btnBlade;
        private System.Windows.Forms.Button btnFoot;
        private System.Windows.Forms.Button btnClamp;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnGoBurn;
        private System.Windows.Forms.CheckBox cbUnlimited;
        /// <summary>
        /// Limited to 0–31 with a start value of 10. It counts down once per burn-in pass and is
        /// put back to its starting value when the run ends.
        /// </summary>
        private System.Windows.Forms.NumericUpDown udBurnCount;
        private System.Windows.Forms.Button btnLoadBurnFile;
        private System.Windows.Forms.TextBox txtBurnName;
        private System.Windows.Forms.Button btnDepthJogPlus;

        /// <summary>
        /// Pack = 1 keeps the struct at the 8 bytes of a USB setup packet, so field order and sizes
        /// must match that layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        // This structure defines the WINUSB_SETUP_PACKET for control transfers
        // The members define the setup packet as defined by the USB specification section 9.3
        // This structure is defined in the winusb.h file
        private struct WINUSB_SETUP_PACKET
        {
            /// <summary>
            /// bmRequestType: bit 7 is the direction, bits 6–5 the type (standard, class or vendor)
            /// and bits 4–0 the recipient.
            /// </summary>
            public byte RequestType;

            public byte Request;

            /// <summary>
            /// wValue, a request-specific 16-bit parameter.
            /// </summary>
            public ushort Value;

            /// <summary>
            /// wIndex, usually an interface or endpoint number for requests addressed to those
            /// recipients.
            /// </summary>
            public ushort Index;

            /// <summary>
            /// wLength, the number of bytes in the data stage. Zero means the request has no data
            /// stage.
            /// </summary>
            public ushort Length;

        }

        private DeviceManagement myDeviceManagement = new DeviceManagement();

        /// <summary>
        /// Only builds the controls and wires their handlers. No device is touched until the
        /// Connect button is clicked.
        /// </summary>
        public frmDiagECU() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposing the components container releases the timer, the tooltip and the image list
        /// before the base form cleans up its own controls.
        /// </summary>
        protected override void Dispose(bool Disposing)
        {
            if (Disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(Disposing);
        }

        private delegate void MarshalToForm(string action, string textToAdd);

        private delegate void ReadFromDeviceDelegate(byte pipeID, UInt32 bufferLength, ref byte[] buffer, ref UInt32 lengthTransferred, ref bool success);

        /// <summary>
        /// Starts false. FindMyDevice chooses its branch on this flag and returns it.
        /// </summary>
        bool myDeviceDetected = false;


        /// <summary>
        /// Null until FindMyDevice finds the spooler reporting an attached device. Almost every
        /// helper below dereferences it without a check, so those helpers assume Connect has
        /// succeeded.
        /// </summary>
        private WinUsbDevice myWinUsbDevice;

        /// <summary>
        /// Holds 0 when idle and 1–9 for the dash pattern. ShowStatus advances and wraps it, and
        /// SendIOBits sets it to 1.
        /// </summary>
        private int BusyStep;

        /// <summary>
        /// Starts at the enum default 0 until ResetMotors or a handler assigns it. It is the only
        /// record on the host of valve and jog-direction state, and its low byte goes into every IO
        /// record and motion record.
        /// </summary>
        private IOBitVals IOBits;

        /// <summary>
        /// Designer layout. It also wires the Click, Tick, Load, Closed and PreviewKeyDown
        /// handlers, so a handler renamed in code must be renamed here too.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDiagECU));
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdFindDevice = new System.Windows.Forms.Button();
            this.tmrStatus = new System.Windows.Forms.Timer(this.components);
            this.btnDepthJogMinus = new System.Windows.Forms.Button();
            this.btnDepthJogPlus = new System.Windows.Forms.Button();
            this.btnHeadLED = new System.Windows.Forms.Button();
            this.btnHomeXYR = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnPower = new System.Windows.Forms.Button();
            this.lblFirmware = new System.Windows.Forms.Label();
            this.btnClampGreen = new System.Windows.Forms.Button();
            this.btnClampRedSolid = new System.Windows.Forms.Button();
            this.btnClampTestMode = new System.Windows.Forms.Button();
            this.numDepth = new System.Windows.Forms.NumericUpDown();
            this.btnSetDepth = new System.Windows.Forms.Button();
            this.btnEngageClamps = new System.Windows.Forms.Button();
            this.gbClamps = new System.Windows.Forms.GroupBox();
            this.lblClamp1 = new System.Windows.Forms.Label();
            this.lblClamp2 = new System.Windows.Forms.Label();
            this.lblClamp3 = new System.Windows.Forms.Label();
            this.lblClamp4 = new System.Windows.Forms.Label();
            this.lblClamp5 = new System.Windows.Forms.Label();
            this.lblClamp6 = new System.Windows.Forms.Label();
            this.lblClamp7 = new System.Windows.Forms.Label();
            this.lblClamp8 = new System.Windows.Forms.Label();
            this.lblClamp9 = new System.Windows.Forms.Label();
            this.lblClamp10 = new System.Windows.Forms.Label();
            this.lblClamp11 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnDepthHome = new System.Windows.Forms.Button();
            this.lblMotorPower = new System.Windows.Forms.Label();
            this.lblPower = new System.Windows.Forms.Label();
            this.ilPower = new System.Windows.Forms.ImageList(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.gbBoard = new System.Windows.Forms.GroupBox();
            this.btnBlade = new System.Windows.Forms.Button();
            this.btnFoot = new System.Windows.Forms.Button();
            this.btnClamp = new System.Windows.Forms.Button();
            this.lblBusy = new System.Windows.Forms.Label();
            this.lblPTC = new System.Windows.Forms.Label();
            this.lblEstop = new System.Windows.Forms.Label();
            this.lblY = new System.Windows.Forms.Label();
            this.lblX = new System.Windows.Forms.Label();
            this.lblR = new System.Windows.Forms.Label();
            this.lblD = new System.Windows.Forms.Label();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.btnRm = new System.Windows.Forms.Button();
            this.btnRp = new System.Windows.Forms.Button();
            this.btnYm = new System.Windows.Forms.Button();
            this.btnYp = new System.Windows.Forms.Button();
            this.btnXm = new System.Windows.Forms.Button();
            this.btnXp = new System.Windows.Forms.Button();
            this.gbClampCal = new System.Windows.Forms.GroupBox();
            this.btnCalUp = new System.Windows.Forms.Button();
            this.btnCalDown = new System.Windows.Forms.Button();
            this.btnEngageClamps2 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnGoBurn = new System.Windows.Forms.Button();
            this.cbUnlimited = new System.Windows.Forms.CheckBox();
            this.udBurnCount = new System.Windows.Forms.NumericUpDown();
            this.btnLoadBurnFile = new System.Windows.Forms.Button();
            this.txtBurnName = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numDepth)).BeginInit();
            this.gbClamps.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbBoard.SuspendLayout();
            this.gbClampCal.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udBurnCount)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdFindDevice
            // 
            this.cmdFindDevice.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdFindDevice.Location = new System.Drawing.Point(18, 12);
            this.cmdFindDevice.Name = "cmdFindDevice";
            this.cmdFindDevice.Size = new System.Drawing.Size(102, 59);
            this.cmdFindDevice.TabIndex = 11;
            this.cmdFindDevice.Text = "Connect";
            this.cmdFindDevice.UseMnemonic = false;
            this.cmdFindDevice.Click += new System.EventHandler(this.cmdFindDevice_Click);
            // 
            // tmrStatus
            // 
            this.tmrStatus.Interval = 250;
            this.tmrStatus.Tick += new System.EventHandler(this.tmrStatus_Tick);
            // 
            // btnDepthJogMinus
            // 
            this.btnDepthJogMinus.Location = new System.Drawing.Point(139, 33);
            this.btnDepthJogMinus.Name = "btnDepthJogMinus";
            this.btnDepthJogMinus.Size = new System.Drawing.Size(90, 28);
            this.btnDepthJogMinus.TabIndex = 39;
            this.btnDepthJogMinus.Text = "Jog D-";
            this.btnDepthJogMinus.UseVisualStyleBackColor = true;
            this.btnDepthJogMinus.Click += new System.EventHandler(this.btnDepthJogMinus_Click);
            // 
            // btnDepthJogPlus
            // 
            this.btnDepthJogPlus.Location = new System.Drawing.Point(235, 33);
            this.btnDepthJogPlus.Name = "btnDepthJogPlus";
            this.btnDepthJogPlus.Size = new System.Drawing.Size(90, 28);
            this.btnDepthJogPlus.TabIndex = 40;
            this.btnDepthJogPlus.Text = "Jog D+";
            this.btnDepthJogPlus.UseVisualStyleBackColor = true;
            this.btnDepthJogPlus.Click += new System.EventHandler(this.btnDepthJogPlus_Click);
            // 
            // btnHeadLED
            // 
            this.btnHeadLED.Location = new System.Drawing.Point(16, 33);
            this.btnHeadLED.Name = "btnHeadLED";
            this.btnHeadLED.Size = new System.Drawing.Size(91, 28);
            this.btnHeadLED.TabIndex = 41;
            this.btnHeadLED.Text = "LED Red";
            this.btnHeadLED.UseVisualStyleBackColor = true;
            this.btnHeadLED.Click += new System.EventHandler(this.btnHeadLED_Click);
            // 
            // btnHomeXYR
            // 
            this.btnHomeXYR.Location = new System.Drawing.Point(18, 274);
            this.btnHomeXYR.Name = "btnHomeXYR";
            this.btnHomeXYR.Size = new System.Drawing.Size(102, 28);
            this.btnHomeXYR.TabIndex = 49;
            this.btnHomeXYR.Text = "Home XYR";
            this.btnHomeXYR.UseVisualStyleBackColor = true;
            this.btnHomeXYR.Click += new System.EventHandler(this.btnXYRHome_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(18, 214);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(102, 28);
            this.btnReset.TabIndex = 50;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnPower
            // 
            this.btnPower.Location = new System.Drawing.Point(18, 180);
            this.btnPower.Name = "btnPower";
            this.btnPower.Size = new System.Drawing.Size(102, 28);
            this.btnPower.TabIndex = 51;
            this.btnPower.Text = "Power";
            this.btnPower.UseVisualStyleBackColor = true;
            this.btnPower.Click += new System.EventHandler(this.btnPower_Click);
            // 
            // lblFirmware
            // 
            this.lblFirmware.AutoSize = true;
            this.lblFirmware.Location = new System.Drawing.Point(15, 88);
            this.lblFirmware.Name = "lblFirmware";
            this.lblFirmware.Size = new System.Drawing.Size(64, 17);
            this.lblFirmware.TabIndex = 52;
            this.lblFirmware.Text = "Firmware:";
            // 
            // btnClampGreen
            // 
            this.btnClampGreen.Location = new System.Drawing.Point(48, 73);
            this.btnClampGreen.Name = "btnClampGreen";
            this.btnClampGreen.Size = new System.Drawing.Size(85, 28);
            this.btnClampGreen.TabIndex = 67;
            this.btnClampGreen.Text = "All Green";
            this.btnClampGreen.UseVisualStyleBackColor = true;
            this.btnClampGreen.Click += new System.EventHandler(this.btnClampGreen_Click);
            // 
            // btnClampRedSolid
            // 
            this.btnClampRedSolid.Location = new System.Drawing.Point(48, 33);
            this.btnClampRedSolid.Name = "btnClampRedSolid";
            this.btnClampRedSolid.Size = new System.Drawing.Size(85, 28);
            this.btnClampRedSolid.TabIndex = 68;
            this.btnClampRedSolid.Text = "All Red";
            this.btnClampRedSolid.UseVisualStyleBackColor = true;
            this.btnClampRedSolid.Click += new System.EventHandler(this.btnClampRedSolid_Click);
            // 
            // btnClampTestMode
            // 
            this.btnClampTestMode.Location = new System.Drawing.Point(139, 33);
            this.btnClampTestMode.Name = "btnClampTestMode";
            this.btnClampTestMode.Size = new System.Drawing.Size(85, 28);
            this.btnClampTestMode.TabIndex = 70;
            this.btnClampTestMode.Text = "Test Mode";
            this.btnClampTestMode.UseVisualStyleBackColor = true;
            this.btnClampTestMode.Click += new System.EventHandler(this.btnClampTestMode_Click);
            // 
            // numDepth
            // 
            this.numDepth.Location = new System.Drawing.Point(235, 73);
            this.numDepth.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numDepth.Name = "numDepth";
            this.numDepth.Size = new System.Drawing.Size(90, 25);
            this.numDepth.TabIndex = 71;
            this.numDepth.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // btnSetDepth
            // 
            this.btnSetDepth.Location = new System.Drawing.Point(139, 72);
            this.btnSetDepth.Name = "btnSetDepth";
            this.btnSetDepth.Size = new System.Drawing.Size(90, 28);
            this.btnSetDepth.TabIndex = 72;
            this.btnSetDepth.Text = "Set Depth";
            this.btnSetDepth.UseVisualStyleBackColor = true;
            this.btnSetDepth.Click += new System.EventHandler(this.btnSetDepth_Click);
            // 
            // btnEngageClamps
            // 
            this.btnEngageClamps.Location = new System.Drawing.Point(139, 73);
            this.btnEngageClamps.Name = "btnEngageClamps";
            this.btnEngageClamps.Size = new System.Drawing.Size(85, 27);
            this.btnEngageClamps.TabIndex = 77;
            this.btnEngageClamps.Text = "Clamp";
            this.btnEngageClamps.UseVisualStyleBackColor = true;
            this.btnEngageClamps.Click += new System.EventHandler(this.btnEngageClamps_Click);
            // 
            // gbClamps
            // 
            this.gbClamps.Controls.Add(this.btnClampTestMode);
            this.gbClamps.Controls.Add(this.btnClampRedSolid);
            this.gbClamps.Controls.Add(this.btnClampGreen);
            this.gbClamps.Controls.Add(this.lblClamp1);
            this.gbClamps.Controls.Add(this.lblClamp2);
            this.gbClamps.Controls.Add(this.lblClamp3);
            this.gbClamps.Controls.Add(this.lblClamp4);
            this.gbClamps.Controls.Add(this.btnEngageClamps);
            this.gbClamps.Controls.Add(this.lblClamp5);
            this.gbClamps.Controls.Add(this.lblClamp6);
            this.gbClamps.Controls.Add(this.lblClamp7);
            this.gbClamps.Controls.Add(this.lblClamp8);
            this.gbClamps.Controls.Add(this.lblClamp9);
            this.gbClamps.Controls.Add(this.lblClamp10);
            this.gbClamps.Controls.Add(this.lblClamp11);
            this.gbClamps.Location = new System.Drawing.Point(368, 334);
            this.gbClamps.Name = "gbClamps";
            this.gbClamps.Size = new System.Drawing.Size(247, 144);
            this.gbClamps.TabIndex = 80;
            this.gbClamps.TabStop = false;
            this.gbClamps.Text = "Clamps";
            // 
            // lblClamp1
            // 
            this.lblClamp1.Font = new System.Drawing.Font("Wingdings", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblClamp1.ForeColor = System.Drawing.Color.DarkGray;
            this.lblClamp1.Location = new System.Drawing.Point(6, 21);
            this.lblClamp1.Name = "lblClamp1";
            this.lblClamp1.Size = new System.Drawing.Size(16, 21);
            this.lblClamp1.TabIndex = 80;
            this.lblClamp1.Text = "l";
            this.lblClamp1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClamp2
            // 
            this.lblClamp2.Font = new System.Drawing.Font("Wingdings", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblClamp2.ForeColor = System.Drawing.Color.DarkGray;
            this.lblClamp2.Location = new System.Drawing.Point(6, 42);
            this.lblClamp2.Name = "lblClamp2";
            this.lblClamp2.Size = new System.Drawing.Size(16, 21);
            this.lblClamp2.TabIndex = 81;
            this.lblClamp2.Text = "l";
            this.lblClamp2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClamp3
            // 
            this.lblClamp3.Font = new System.Drawing.Font("Wingdings", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblClamp3.ForeColor = System.Drawing.Color.DarkGray;
            this.lblClamp3.Location = new System.Drawing.Point(6, 63);
            this.lblClamp3.Name = "lblClamp3";
            this.lblClamp3.Size = new System.Drawing.Size(16, 21);
            this.lblClamp3.TabIndex = 82;
            this.lblClamp3.Text = "l";
            this.lblClamp3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClamp4
            // 
            this.lblClamp4.Font = new System.Drawing.Font("Wingdings", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblClamp4.ForeColor = System.Drawing.Color.DarkGray;
            this.lblClamp4.Location = new System.Drawing.Point(6, 86);
            this.lblClamp4.Name = "lblClamp4";
            this.lblClamp4.Size = new System.Drawing.Size(16, 21);
            this.lblClamp4.TabIndex = 83;
            this.lblClamp4.Text = "l";
            this.lblClamp4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClamp5
            // 
            this.lblClamp5.Font = new System.Drawing.Font("Wingdings", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblClamp5.ForeColor = System.Drawing.Color.DarkGray;
            this.lblClamp5.Location = new System.Drawing.Point(34, 110);
            this.lblClamp5.Name = "lblClamp5";
            this.lblClamp5.Size = new System.Drawing.Size(16, 19);
            this.lblClamp5.TabIndex = 84;
            this.lblClamp5.Text = "l";
            this.lblClamp5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClamp6
            // 
            this.lblClamp6.Font = new System.Drawing.Font("Wingdings", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblClamp6.ForeColor = System.Drawing.Color.DarkGray;
            this.lblClamp6.Location = new System.Drawing.Point(58, 110);
            this.lblClamp6.Name = "lblClamp6";
            this.lblClamp6.Size = new System.Drawing.Size(16, 19);
            this.lblClamp6.TabIndex = 85;
            this.lblClamp6.Text = "l";
            this.lblClamp6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClamp7
            // 
            this.lblClamp7.Font = new System.Drawing.Font("Wingdings", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblClamp7.ForeColor = System.Drawing.Color.DarkGray;
            this.lblClamp7.Location = new System.Drawing.Point(82, 110);
            this.lblClamp7.Name = "lblClamp7";
            this.lblClamp7.Size = new System.Drawing.Size(16, 19);
            this.lblClamp7.TabIndex = 86;
            this.lblClamp7.Text = "l";
            this.lblClamp7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClamp8
            // 
            this.lblClamp8.Font = new System.Drawing.Font("Wingdings", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblClamp8.ForeColor = System.Drawing.Color.DarkGray;
            this.lblClamp8.Location = new System.Drawing.Point(106, 110);
            this.lblClamp8.Name = "lblClamp8";
            this.lblClamp8.Size = new System.Drawing.Size(16, 19);
            this.lblClamp8.TabIndex = 87;
            this.lblClamp8.Text = "l";
            this.lblClamp8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClamp9
            // 
            this.lblClamp9.Font = new System.Drawing.Font("Wingdings", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblClamp9.ForeColor = System.Drawing.Color.DarkGray;
            this.lblClamp9.Location = new System.Drawing.Point(130, 110);
            this.lblClamp9.Name = "lblClamp9";
            this.lblClamp9.Size = new System.Drawing.Size(16, 19);
            this.lblClamp9.TabIndex = 88;
            this.lblClamp9.Text = "l";
            this.lblClamp9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClamp10
            // 
            this.lblClamp10.Font = new System.Drawing.Font("Wingdings", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblClamp10.ForeColor = System.Drawing.Color.DarkGray;
            this.lblClamp10.Location = new System.Drawing.Point(154, 110);
            this.lblClamp10.Name = "lblClamp10";
            this.lblClamp10.Size = new System.Drawing.Size(16, 19);
            this.lblClamp10.TabIndex = 89;
            this.lblClamp10.Text = "l";
            this.lblClamp10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClamp11
            // 
            this.lblClamp11.Font = new System.Drawing.Font("Wingdings", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblClamp11.ForeColor = System.Drawing.Color.DarkGray;
            this.lblClamp11.Location = new System.Drawing.Point(178, 110);
            this.lblClamp11.Name = "lblClamp11";
            this.lblClamp11.Size = new System.Drawing.Size(16, 19);
            this.lblClamp11.TabIndex = 90;
            this.lblClamp11.Text = "l";
            this.lblClamp11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnHeadLED);
            this.groupBox2.Controls.Add(this.btnSetDepth);
            this.groupBox2.Controls.Add(this.btnDepthHome);
            this.groupBox2.Controls.Add(this.btnDepthJogMinus);
            this.groupBox2.Controls.Add(this.btnDepthJogPlus);
            this.groupBox2.Controls.Add(this.numDepth);
            this.groupBox2.Location = new System.Drawing.Point(12, 334);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(350, 144);
            this.groupBox2.TabIndex = 81;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Head";
            // 
            // btnDepthHome
            // 
            this.btnDepthHome.Location = new System.Drawing.Point(17, 72);
            this.btnDepthHome.Name = "btnDepthHome";
            this.btnDepthHome.Size = new System.Drawing.Size(90, 28);
            this.btnDepthHome.TabIndex = 38;
            this.btnDepthHome.Text = "Home Depth";
            this.btnDepthHome.UseVisualStyleBackColor = true;
            this.btnDepthHome.Click += new System.EventHandler(this.btnDepthHome_Click);
            // 
            // lblMotorPower
            // 
            this.lblMotorPower.Font = new System.Drawing.Font("Segoe UI Symbol", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMotorPower.ImageIndex = 3;
            this.lblMotorPower.Location = new System.Drawing.Point(871, 397);
            this.lblMotorPower.Name = "lblMotorPower";
            this.lblMotorPower.Size = new System.Drawing.Size(33, 37);
            this.lblMotorPower.TabIndex = 104;
            this.lblMotorPower.Text = "  ";
            // 
            // lblPower
            // 
            this.lblPower.Font = new System.Drawing.Font("Segoe UI Symbol", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPower.ImageIndex = 0;
            this.lblPower.Location = new System.Drawing.Point(821, 397);
            this.lblPower.Name = "lblPower";
            this.lblPower.Size = new System.Drawing.Size(33, 37);
            this.lblPower.TabIndex = 103;
            this.lblPower.Text = "  ";
            // 
            // ilPower
            // 
            this.ilPower.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilPower.ImageStream")));
            this.ilPower.TransparentColor = System.Drawing.Color.Transparent;
            this.ilPower.Images.SetKeyName(0, "NoPower.png");
            this.ilPower.Images.SetKeyName(1, "NoBoost.png");
            this.ilPower.Images.SetKeyName(2, "Boost.png");
            this.ilPower.Images.SetKeyName(3, "PowerDown.png");
            this.ilPower.Images.SetKeyName(4, "Power.png");
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Segoe UI Symbol", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ImageIndex = 3;
            this.label2.ImageList = this.ilPower;
            this.label2.Location = new System.Drawing.Point(72, 128);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 37);
            this.label2.TabIndex = 106;
            this.label2.Text = "  ";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Segoe UI Symbol", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ImageIndex = 0;
            this.label3.ImageList = this.ilPower;
            this.label3.Location = new System.Drawing.Point(22, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 37);
            this.label3.TabIndex = 105;
            this.label3.Text = "  ";
            // 
            // gbBoard
            // 
            this.gbBoard.Controls.Add(this.btnBlade);
            this.gbBoard.Controls.Add(this.btnFoot);
            this.gbBoard.Controls.Add(this.btnClamp);
            this.gbBoard.Controls.Add(this.lblBusy);
            this.gbBoard.Controls.Add(this.lblPTC);
            this.gbBoard.Controls.Add(this.lblEstop);
            this.gbBoard.Controls.Add(this.lblY);
            this.gbBoard.Controls.Add(this.lblX);
            this.gbBoard.Controls.Add(this.lblR);
            this.gbBoard.Controls.Add(this.lblD);
            this.gbBoard.Controls.Add(this.txtStatus);
            this.gbBoard.Controls.Add(this.btnRm);
            this.gbBoard.Controls.Add(this.btnRp);
            this.gbBoard.Controls.Add(this.btnYm);
            this.gbBoard.Controls.Add(this.btnYp);
            this.gbBoard.Controls.Add(this.btnXm);
            this.gbBoard.Controls.Add(this.btnXp);
            this.gbBoard.Location = new System.Drawing.Point(152, 12);
            this.gbBoard.Name = "gbBoard";
            this.gbBoard.Size = new System.Drawing.Size(603, 316);
            this.gbBoard.TabIndex = 107;
            this.gbBoard.TabStop = false;
            this.gbBoard.Text = "ECU";
            // 
            // btnBlade
            // 
            this.btnBlade.Location = new System.Drawing.Point(496, 272);
            this.btnBlade.Name = "btnBlade";
            this.btnBlade.Size = new System.Drawing.Size(85, 28);
            this.btnBlade.TabIndex = 119;
            this.btnBlade.Text = "Plunge";
            this.btnBlade.UseVisualStyleBackColor = true;
            this.btnBlade.Click += new System.EventHandler(this.btnBlade_Click);
            // 
            // btnFoot
            // 
            this.btnFoot.Location = new System.Drawing.Point(395, 272);
            this.btnFoot.Name = "btnFoot";
            this.btnFoot.Size = new System.Drawing.Size(85, 28);
            this.btnFoot.TabIndex = 118;
            this.btnFoot.Text = "Drop Foot";
            this.btnFoot.UseVisualStyleBackColor = true;
            this.btnFoot.Click += new System.EventHandler(this.btnFoot_Click);
            // 
            // btnClamp
            // 
            this.btnClamp.Location = new System.Drawing.Point(296, 272);
            this.btnClamp.Name = "btnClamp";
            this.btnClamp.Size = new System.Drawing.Size(85, 28);
            this.btnClamp.TabIndex = 117;
            this.btnClamp.Text = "Clamp";
            this.btnClamp.UseVisualStyleBackColor = true;
            this.btnClamp.Click += new System.EventHandler(this.btnClamp_Click);
            // 
            // lblBusy
            // 
            this.lblBusy.Font = new System.Drawing.Font("Arial Black", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBusy.Location = new System.Drawing.Point(166, 266);
            this.lblBusy.Name = "lblBusy";
            this.lblBusy.Size = new System.Drawing.Size(60, 37);
            this.lblBusy.TabIndex = 113;
            this.lblBusy.Tag = "0";
            this.lblBusy.Text = "-----";
            this.lblBusy.UseWaitCursor = true;
            // 
            // lblPTC
            // 
            this.lblPTC.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPTC.ForeColor = System.Drawing.Color.DarkGray;
            this.lblPTC.Location = new System.Drawing.Point(140, 88);
            this.lblPTC.Name = "lblPTC";
            this.lblPTC.Size = new System.Drawing.Size(16, 21);
            this.lblPTC.TabIndex = 112;
            this.lblPTC.Text = "G";
            this.lblPTC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEstop
            // 
            this.lblEstop.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstop.ForeColor = System.Drawing.Color.DarkGray;
            this.lblEstop.Location = new System.Drawing.Point(139, 53);
            this.lblEstop.Name = "lblEstop";
            this.lblEstop.Size = new System.Drawing.Size(16, 21);
            this.lblEstop.TabIndex = 111;
            this.lblEstop.Text = "E";
            this.lblEstop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblY
            // 
            this.lblY.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblY.ForeColor = System.Drawing.Color.DarkGray;
            this.lblY.Location = new System.Drawing.Point(140, 157);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(16, 21);
            this.lblY.TabIndex = 110;
            this.lblY.Text = "Y";
            this.lblY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblX
            // 
            this.lblX.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblX.ForeColor = System.Drawing.Color.DarkGray;
            this.lblX.Location = new System.Drawing.Point(140, 121);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(16, 21);
            this.lblX.TabIndex = 109;
            this.lblX.Text = "X";
            this.lblX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblR
            // 
            this.lblR.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblR.ForeColor = System.Drawing.Color.DarkGray;
            this.lblR.Location = new System.Drawing.Point(140, 190);
            this.lblR.Name = "lblR";
            this.lblR.Size = new System.Drawing.Size(16, 21);
            this.lblR.TabIndex = 107;
            this.lblR.Text = "R";
            this.lblR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblD
            // 
            this.lblD.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblD.ForeColor = System.Drawing.Color.DarkGray;
            this.lblD.Location = new System.Drawing.Point(140, 223);
            this.lblD.Name = "lblD";
            this.lblD.Size = new System.Drawing.Size(16, 21);
            this.lblD.TabIndex = 108;
            this.lblD.Text = "D";
            this.lblD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtStatus
            // 
            this.txtStatus.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStatus.Location = new System.Drawing.Point(172, 28);
            this.txtStatus.Multiline = true;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(409, 231);
            this.txtStatus.TabIndex = 106;
            this.txtStatus.Text = "00 01 02 03 04 05 06 07 08\r\n1\r\n2\r\n3\r\nClamps engaged: 1 2 3 4 5 6 7 8 9 10 11\r\n";
            // 
            // btnRm
            // 
            this.btnRm.Location = new System.Drawing.Point(26, 231);
            this.btnRm.Name = "btnRm";
            this.btnRm.Size = new System.Drawing.Size(91, 28);
            this.btnRm.TabIndex = 99;
            this.btnRm.Text = "R-";
            this.btnRm.UseVisualStyleBackColor = true;
            this.btnRm.Click += new System.EventHandler(this.btnRm_Click);
            // 
            // btnRp
            // 
            this.btnRp.Location = new System.Drawing.Point(26, 197);
            this.btnRp.Name = "btnRp";
            this.btnRp.Size = new System.Drawing.Size(91, 28);
            this.btnRp.TabIndex = 98;
            this.btnRp.Text = "R+";
            this.btnRp.UseVisualStyleBackColor = true;
            this.btnRp.Click += new System.EventHandler(this.btnRp_Click);
            // 
            // btnYm
            // 
            this.btnYm.Location = new System.Drawing.Point(26, 149);
            this.btnYm.Name = "btnYm";
            this.btnYm.Size = new System.Drawing.Size(91, 28);
            this.btnYm.TabIndex = 97;
            this.btnYm.Text = "Y-";
            this.btnYm.UseVisualStyleBackColor = true;
            this.btnYm.Click += new System.EventHandler(this.btnYm_Click);
            // 
            // btnYp
            // 
            this.btnYp.Location = new System.Drawing.Point(26, 115);
            this.btnYp.Name = "btnYp";
            this.btnYp.Size = new System.Drawing.Size(91, 28);
            this.btnYp.TabIndex = 96;
            this.btnYp.Text = "Y+";
            this.btnYp.UseVisualStyleBackColor = true;
            this.btnYp.Click += new System.EventHandler(this.btnYp_Click);
            // 
            // btnXm
            // 
            this.btnXm.Location = new System.Drawing.Point(26, 68);
            this.btnXm.Name = "btnXm";
            this.btnXm.Size = new System.Drawing.Size(91, 28);
            this.btnXm.TabIndex = 95;
            this.btnXm.Text = "X-";
            this.btnXm.UseVisualStyleBackColor = true;
            this.btnXm.Click += new System.EventHandler(this.btnXm_Click);
            // 
            // btnXp
            // 
            this.btnXp.Location = new System.Drawing.Point(26, 34);
            this.btnXp.Name = "btnXp";
            this.btnXp.Size = new System.Drawing.Size(91, 28);
            this.btnXp.TabIndex = 94;
            this.btnXp.Text = "X+";
            this.btnXp.UseVisualStyleBackColor = true;
            this.btnXp.Click += new System.EventHandler(this.btnXp_Click);
            // 
            // gbClampCal
            // 
            this.gbClampCal.Controls.Add(this.btnCalUp);
            this.gbClampCal.Controls.Add(this.btnCalDown);
            this.gbClampCal.Controls.Add(this.btnEngageClamps2);
            this.gbClampCal.Location = new System.Drawing.Point(629, 334);
            this.gbClampCal.Name = "gbClampCal";
            this.gbClampCal.Size = new System.Drawing.Size(126, 144);
            this.gbClampCal.TabIndex = 108;
            this.gbClampCal.TabStop = false;
            this.gbClampCal.Text = "Clamp Calibration";
            // 
            // btnCalUp
            // 
            this.btnCalUp.Enabled = false;
            this.btnCalUp.Location = new System.Drawing.Point(19, 64);
            this.btnCalUp.Name = "btnCalUp";
            this.btnCalUp.Size = new System.Drawing.Size(85, 28);
            this.btnCalUp.TabIndex = 94;
            this.btnCalUp.Text = "Cal Up";
            this.btnCalUp.UseVisualStyleBackColor = true;
            this.btnCalUp.Click += new System.EventHandler(this.btnCalUp_Click);
            // 
            // btnCalDown
            // 
            this.btnCalDown.Enabled = false;
            this.btnCalDown.Location = new System.Drawing.Point(19, 100);
            this.btnCalDown.Name = "btnCalDown";
            this.btnCalDown.Size = new System.Drawing.Size(85, 28);
            this.btnCalDown.TabIndex = 95;
            this.btnCalDown.Text = "Cal Down";
            this.btnCalDown.UseVisualStyleBackColor = true;
            this.btnCalDown.Click += new System.EventHandler(this.btnCalDown_Click);
            // 
            // btnEngageClamps2
            // 
            this.btnEngageClamps2.Location = new System.Drawing.Point(19, 26);
            this.btnEngageClamps2.Name = "btnEngageClamps2";
            this.btnEngageClamps2.Size = new System.Drawing.Size(85, 28);
            this.btnEngageClamps2.TabIndex = 91;
            this.btnEngageClamps2.Text = "Clamp";
            this.btnEngageClamps2.UseVisualStyleBackColor = true;
            this.btnEngageClamps2.Click += new System.EventHandler(this.btnEngageClamps2_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnGoBurn);
            this.groupBox1.Controls.Add(this.cbUnlimited);
            this.groupBox1.Controls.Add(this.udBurnCount);
            this.groupBox1.Controls.Add(this.btnLoadBurnFile);
            this.groupBox1.Controls.Add(this.txtBurnName);
            this.groupBox1.Location = new System.Drawing.Point(12, 484);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(743, 116);
            this.groupBox1.TabIndex = 110;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Burnin Scripts:";
            // 
            // btnGoBurn
            // 
            this.btnGoBurn.Location = new System.Drawing.Point(555, 32);
            this.btnGoBurn.Name = "btnGoBurn";
            this.btnGoBurn.Size = new System.Drawing.Size(166, 28);
            this.btnGoBurn.TabIndex = 112;
            this.btnGoBurn.Text = "GO";
            this.btnGoBurn.UseVisualStyleBackColor = true;
            this.btnGoBurn.Click += new System.EventHandler(this.btnGoBurn_Click);
            // 
            // cbUnlimited
            // 
            this.cbUnlimited.AutoSize = true;
            this.cbUnlimited.Location = new System.Drawing.Point(397, 37);
            this.cbUnlimited.Name = "cbUnlimited";
            this.cbUnlimited.Size = new System.Drawing.Size(113, 21);
            this.cbUnlimited.TabIndex = 111;
            this.cbUnlimited.Text = "Run until Reset";
            this.cbUnlimited.UseVisualStyleBackColor = true;
            this.cbUnlimited.CheckedChanged += new System.EventHandler(this.cbUnlimited_CheckedChanged);
            // 
            // udBurnCount
            // 
            this.udBurnCount.Location = new System.Drawing.Point(301, 35);
            this.udBurnCount.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.udBurnCount.Name = "udBurnCount";
            this.udBurnCount.Size = new System.Drawing.Size(90, 25);
            this.udBurnCount.TabIndex = 110;
            this.udBurnCount.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // btnLoadBurnFile
            // 
            this.btnLoadBurnFile.Location = new System.Drawing.Point(13, 31);
            this.btnLoadBurnFile.Name = "btnLoadBurnFile";
            this.btnLoadBurnFile.Size = new System.Drawing.Size(91, 28);
            this.btnLoadBurnFile.TabIndex = 109;
            this.btnLoadBurnFile.Text = "Load File";
            this.btnLoadBurnFile.UseVisualStyleBackColor = true;
            this.btnLoadBurnFile.Click += new System.EventHandler(this.btnLoadBurnFile_Click);
            // 
            // txtBurnName
            // 
            this.txtBurnName.Location = new System.Drawing.Point(110, 34);
            this.txtBurnName.Name = "txtBurnName";
            this.txtBurnName.Size = new System.Drawing.Size(185, 25);
            this.txtBurnName.TabIndex = 108;
            // 
            // frmDiagECU
            // 
            this.ClientSize = new System.Drawing.Size(762, 734);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbClampCal);
            this.Controls.Add(this.gbBoard);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblMotorPower);
            this.Controls.Add(this.lblPower);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.gbClamps);
            this.Controls.Add(this.lblFirmware);
            this.Controls.Add(this.btnPower);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnHomeXYR);
            this.Controls.Add(this.cmdFindDevice);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Location = new System.Drawing.Point(21, 28);
            this.MaximizeBox = false;
            this.Name = "frmDiagECU";
            this.Text = "ECU Diagnostics";
            this.Closed += new System.EventHandler(this.frmMain_Closed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.frmDiagECU_PreviewKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.numDepth)).EndInit();
            this.gbClamps.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.gbBoard.ResumeLayout(false);
            this.gbBoard.PerformLayout();
            this.gbClampCal.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udBurnCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region  Finding and opening device
        // FindMyDevice asks the spooler whether a device is attached, takes its
        // WinUSB device and reports the mode the device is running in.

        private bool FindMyDevice()
        {
            // The WinUSB device is taken from the spooler rather than opened here. When no device
            // is attached, myWinUsbDevice keeps its previous value.
            txtStatus.Clear();

            // The catch only rethrows with a bare throw, which keeps the original stack trace.
            // Exceptions from the spooler or device info therefore reach the caller unchanged.
            try
            {
                // If myDeviceDetected is false, try to find the device.

                if (!myDeviceDetected)
                {
                    // Find the device.
                    bool deviceFound = ControllerGlobals.Spooler.IsDeviceAttached;
                    // IsDeviceAttached is read once into deviceFound, so both checks below act on
                    // the same answer even if the device goes away between them.
                    if (deviceFound == true)
                    {
                        myWinUsbDevice = ControllerGlobals.Spooler.Device;
                    }
                    if (deviceFound == true)
                    {
                        // On a first connection the text box is cleared and then reports the
                        // outcome. The following status poll overwrites it.
                        txtStatus.AppendText("Application running\n");
                        SetApplicationButtons(true);
                    }
                    else
                    {
                        txtStatus.AppendText("Could not connect to device\n");
                        SetApplicationButtons(false);
                    }
                }
                // If myDeviceDetected is true but no Bulk In or Out endpoints, this device must be running in bootloader mode.
                else if (myWinUsbDevice.myDevInfo.bulkOutPipe == 0)
                {
                    // This branch is reached only when myDeviceDetected is already true. It reads
                    // the bulk-out pipe that the device info reported.
                    txtStatus.AppendText("Bootloader running\n");
                }

                // Otherwise the device is detected. 
                else
                {
                    txtStatus.AppendText("Application running\n");
                    SetApplicationButtons(true);
                }
                // Returns the flag rather than deviceFound. The Connect handler ignores the result
                // and checks myWinUsbDevice and IsDeviceAttached itself.
                return myDeviceDetected;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        // OnDeviceChange receives messages when a device is inserted or removed

        internal void OnDeviceChange(Message m)
        {
        }

        #endregion
        /// <summary>
        /// Called from Load before the disabled-clamp colours are applied. It passes the spooler's
        /// hardware flavour to CMCRec.UsesClampLEDs.
        /// </summary>
        private void HideECUFunctions()
        {
            CMCRec.UsesClampLEDs(ControllerGlobals.Spooler.HardwareFlavor);
        }

        /// <summary>
        /// Clamps are looked up by the names "checkbox1" to "checkbox11" directly in gbClamps.
        /// Names not found return null and are skipped.
        /// </summary>
        private void UpdateDisabledClampState()
        {
            // Runs over clamp numbers 1 to 11 inclusive, the same numbering as the clamp indicator
            // labels.
            for (int ClampNum = 1; ClampNum <= 11; ClampNum++)
            {
                // The Controls indexer looks a control up by its Name key among the group box's
                // direct children. "as" also turns a control of another type into null.
                CheckBox chkBox = gbClamps.Controls["checkbox" + ClampNum] as CheckBox;
                
                if (chkBox != null)
                {
                    // Red marks a clamp number listed in the spooler's DisabledClamps set. Any
                    // other clamp has its colour reset to transparent, so repeated calls do not
                    // leave stale red.
                    chkBox.BackColor = ControllerGlobals.Spooler.Clamps.DisabledClamps.Contains(ClampNum) ? Color.Red : Color.Transparent ;   
                }
            }
        }

        private void cmdFindDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // The result is ignored. The guard on the next line decides whether to continue.
                FindMyDevice();
                // Without an attached device the handler stops here, before ResetMotors or any
                // command is sent.
                if (myWinUsbDevice == null || !ControllerGlobals.Spooler.IsDeviceAttached) return;
                // The firmware version from the device is shown through Framework.ToStringHex
                // after an int cast.
                lblFirmware.Text = "Firmware: " + Framework.ToStringHex((int)myWinUsbDevice.GetDeviceFirmwareVersion());

            }
            catch (Exception ex)
            {
                throw;
            }
            // The order follows ResetMotors. Motion buttons are turned off and valves released
            // first, then come the head LED, clamp enumeration and the status poll. By
            // SetHeadLed's mapping, 0xc9, 0xcb and 0xcc mean red off, green off, blue on.
            // ShowStatus runs the same sequence when motor power returns, so keep both in step.
            ResetMotors();
            // A single-byte buffer is enough because each of these LED codes goes out as its own
            // one-byte interrupt transfer.
            byte[] buffer = new byte[1];
            buffer[0] = 0xc9;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            buffer[0] = 0xcb;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            buffer[0] = 0xcc;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            EnumerateClamps();

            // The timer polls every 250 ms, as set in InitializeComponent.
            tmrStatus.Enabled = true;
            // Paints the status at once instead of waiting 250 ms for the first tick.
            ShowStatus();
        }

        private void frmMain_Closed(System.Object eventSender, System.EventArgs eventArgs)
        {
        }

        private void frmMain_Load(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                // Runs once when the form loads, before any device connection, so it uses only
                // spooler state.
                HideECUFunctions();
                // Applies the spooler's disabled-clamp list to the clamp check boxes found by
                // name.
                UpdateDisabledClampState();
            }

            catch (Exception ex)
            {
                throw;
            }
        }

        // Routines to handle device messages

        protected override void WndProc(ref Message m)
        {
            // The OnDeviceChange routine processes WM_DEVICECHANGE messages.

            try
            {
                // Only device-change messages are diverted. Everything else goes straight to base
                // handling.
                if (m.Msg == DeviceManagement.WM_DEVICECHANGE)
                {
                    OnDeviceChange(m);
                }
                // base.WndProc still runs for every message, device changes included, so default
                // handling is kept.
                base.WndProc(ref m);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        #region Testing

        private void cmdSendViaControlTransfers_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends vendor request 0x01 to the interface with no data stage. The Request 2, 5 and 8
        /// handlers below follow the same pattern and differ only in the Request byte.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Uses the library's own setup-packet type, which is the type
            // Do_Control_Write_Transfer takes.
            WinUsbDevice.WINUSB_SETUP_PACKET SetupPacket = new WinUsbDevice.WINUSB_SETUP_PACKET();
            byte[] Buffer = new byte[0];

            // In the USB setup packet, a bmRequestType of 0x41 is a vendor request from host to
            // device, addressed to an interface. Length 0 with an empty buffer means there is no
            // data stage.
            SetupPacket.RequestType = 0x41;
            SetupPacket.Request = 0x01;
            SetupPacket.Value = 0;
            SetupPacket.Length = 0;
            SetupPacket.Index = 0;

            myWinUsbDevice.Do_Control_Write_Transfer(SetupPacket, Buffer);
        }


        private void button3_Click(object sender, EventArgs e)
        {
            WinUsbDevice.WINUSB_SETUP_PACKET SetupPacket = new WinUsbDevice.WINUSB_SETUP_PACKET();
            byte[] Buffer = new byte[0];

            SetupPacket.RequestType = 0x41;
            SetupPacket.Request = 0x02;
            SetupPacket.Value = 0;
            SetupPacket.Length = 0;
            SetupPacket.Index = 0;

            myWinUsbDevice.Do_Control_Write_Transfer(SetupPacket, Buffer);
        }

        /// <summary>
        /// Runs ProgramZ, which blocks the UI for five seconds before it reports.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            ProgramZ();
        }

        /// <summary>
        /// Returns true only when the status read succeeds and the busy bit is set. A failed read
        /// and a clear bit both print the failure line and return false.
        /// </summary>
        private bool ProgramX()
        {
            byte[] buffer = new byte[2];
            buffer[0] = 0xb9;
            buffer[1] = 0x46; // 'F'
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 2);

            // Blocks the UI thread for 5 s before the status check. Success is read from busy bit
            // 0x2 here, 0x4 for Y and 0x10 for Z.
            Thread.Sleep(5000);
            if (ReadStatus())
            {
                if ((CMCStatus.busy & 0x2) == 0x2)
                {
                    txtStatus.AppendText("Motor X programmed succesfully\n");
                    return true;
                }
            }
            txtStatus.AppendText("***Motor X not programmed***\n");
            return false;
        }


        /// <summary>
        /// Same pattern as ProgramX with command 0xba, and it reports success from busy bit 0x4.
        /// </summary>
        private bool ProgramY()
        {
            byte[] buffer = new byte[2];
            buffer[0] = 0xba;
            buffer[1] = 0x45; // 'E'
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 2);

            Thread.Sleep(5000);
            if (ReadStatus())
            {
                if ((CMCStatus.busy & 0x4) == 0x4)
                {
                    txtStatus.AppendText("Motor Y programmed succesfully\n");
                    return true;
                }
            }
            txtStatus.AppendText("***Motor Y not programmed***\n");
            return false;
        }

        /// <summary>
        /// Same pattern as ProgramX with command 0xb4, and it reports success from busy bit 0x10.
        /// </summary>
        private bool ProgramZ()
        {
            byte[] buffer = new byte[2];
            buffer[0] = 0xb4;
            buffer[1] = 0x4B; // 'K'
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 2);

            Thread.Sleep(5000);
            if (ReadStatus())
            {
                if ((CMCStatus.busy & 0x10) == 0x10)
                {
                    txtStatus.AppendText("Motor Z programmed succesfully\n");
                    return true;
                }
            }
            txtStatus.AppendText("***Motor Z not programmed***\n");
            return false;
        }

        private void button5_Click(object sender, EventArgs e)
        {
            ProgramX();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            ProgramY();
        }

        private void button7_Click(object sender, EventArgs e)
        {
            WinUsbDevice.WINUSB_SETUP_PACKET SetupPacket = new WinUsbDevice.WINUSB_SETUP_PACKET();
            byte[] Buffer = new byte[0];

            SetupPacket.RequestType = 0x41;
            SetupPacket.Request = 0x05;
            SetupPacket.Value = 0;
            SetupPacket.Length = 0;
            SetupPacket.Index = 0;

            myWinUsbDevice.Do_Control_Write_Transfer(SetupPacket, Buffer);
        }


        /// <summary>
        /// Vendor request 0x08 with every other field zero and no data stage.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            // MainMotion
            WinUsbDevice.WINUSB_SETUP_PACKET SetupPacket = new WinUsbDevice.WINUSB_SETUP_PACKET();
            SetupPacket.RequestType = 0x41;
            SetupPacket.Request = 0x08;
            SetupPacket.Index = 0;
            SetupPacket.Length = 0;
            SetupPacket.Value = 0;
            byte[] Buffer = new byte[0];

            myWinUsbDevice.Do_Control_Write_Transfer(SetupPacket, Buffer);
        }

        /// <summary>
        /// Sends two vendor requests in a row. The setup packet struct is reused, so every field is
        /// assigned again before the second send.
        /// </summary>
        private void button7_Click_1(object sender, EventArgs e)
        {
            WinUsbDevice.WINUSB_SETUP_PACKET SetupPacket = new WinUsbDevice.WINUSB_SETUP_PACKET();
            byte[] Buffer = new byte[0];

            SetupPacket.RequestType = 0x41;
            SetupPacket.Request = 0x03;
            SetupPacket.Value = 0;
            SetupPacket.Length = 0;
            SetupPacket.Index = 0;

            myWinUsbDevice.Do_Control_Write_Transfer(SetupPacket, Buffer);
            // Request 3 is sent 1 ms before request 7, which carries 0x3F00 in Value.
            Thread.Sleep(1);
            // MainMotion
            SetupPacket.RequestType = 0x41;
            SetupPacket.Request = 0x07;
            SetupPacket.Index = 0;
            SetupPacket.Length = 0;
            SetupPacket.Value = 0x3F00;
            Buffer = new byte[0];

            myWinUsbDevice.Do_Control_Write_Transfer(SetupPacket, Buffer);
        }

        private void SetApplicationButtons(bool Enabled)
        {
        }

        /// <summary>
        /// Sends the 0xbd request (one byte of the two-byte buffer) and then reads the reply. On
        /// any failure CMCStatus keeps its previous values. Only a failed request stops the status
        /// timer; a short reply does not.
        /// </summary>
        private bool ReadStatus()
        {
            // The buffer has two bytes, but only the first, the status request code, is sent.
            byte[] buffer = new byte[2];
            buffer[0] = 0xbd;
            if (myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1) == false)
            {
                txtStatus.Clear();
                txtStatus.AppendText("Failed to read status\n");
                tmrStatus.Enabled = false;
                return false;
            }

            // Sized to the exact report length so that one read can fill it.
            byte[] dataBuffer = new byte[CMCStatus_c.STATUS_SIZE];

            // Read using an interrupt read
            bool success = false;
            uint lengthTransferred = 0;
            // The success flag is filled in but not checked. Only the transferred byte count
            // decides whether the report is accepted.
            myWinUsbDevice.ReadViaInterruptTransfer((uint)CMCStatus_c.STATUS_SIZE, ref dataBuffer, ref lengthTransferred, ref success);
            if (lengthTransferred == CMCStatus_c.STATUS_SIZE)
            {
                // Copies the report into the single shared CMCStatus object that ShowStatus,
                // SendMotionPackets and the Program methods read.
                CMCStatus.Set(dataBuffer);
                return true;
            }
            // A short or empty reply clears the status box but leaves the timer running, so the
            // next tick tries again.
            txtStatus.Clear();
            txtStatus.AppendText("Failed to read status\n");
            return false;
        }

        /// <summary>
        /// Toggles polling. Turning it back on paints the status at once instead of waiting for the
        /// first tick.
        /// </summary>
        private void btnStatus_Click(object sender, EventArgs e)
        {
            if (tmrStatus.Enabled == true)
            {
                txtStatus.AppendText("[STATUS TERMINATED]");
                tmrStatus.Enabled = false;
            }
            else
            {
                tmrStatus.Enabled = true;
                ShowStatus();
            }

        }

        /// <summary>
        /// Runs on every timer tick and after Connect. Besides showing the report, it drives the
        /// busy indicator, re-enables motion buttons on idle, repeats the connect-time setup when
        /// motor voltage returns, and resets motors on an emergency stop.
        /// </summary>
        private void ShowStatus()
        {
            // When the read fails, every label keeps the colour and text from the last good
            // report.
            if (!ReadStatus())
            {
                return;
            }

            txtStatus.Clear();

            // Shown as four uppercase hex digits. A changing value between ticks shows the board
            // is alive.
            txtStatus.AppendText("Heartbeat: " + CMCStatus.timerCount.ToString("X4") + "\r\n");
            txtStatus.AppendText("Idle Count: " + CMCStatus.idleCount.ToString("X4") + "\r\n");
            txtStatus.AppendText("Clamps recessed: " + ShowClampsEngaged(CMCStatus.ClampsEngaged) + "\r\n");
            txtStatus.AppendText("Home Bits: " + ShowHomeBits(CMCStatus.homeBits) + "\r\n");
            txtStatus.AppendText("StatusVal: " + CMCStatus.statusVal.ToString() + "\r\n");
            txtStatus.AppendText("StatusIdx: " + CMCStatus.statusIdx.ToString() + "\r\n");
            txtStatus.AppendText("AvailBuf: " + CMCStatus.availBuf.ToString() + "\r\n");
            // Printed in binary and padded to eight digits. Example: busy 5 prints 00000101.
            txtStatus.AppendText("Busy flags:  " + System.Convert.ToString(CMCStatus.busy, 2).PadLeft(8, '0') + "\r\n");
            // BusyStep drives the moving-dash indicator. Busy bit 0 advances it, bit 0x80 resets
            // it to 0, and 10 wraps back to 1, so a busy board cycles through patterns 1–9.
            if ((CMCStatus.busy & 0x1) == 0x1)
            {
                BusyStep += 1;
            }
            if ((CMCStatus.busy & 0x80) == 0x80)
            {
                // Buttons come back only if some busy state was seen since the last reset.
                // SendIOBits sets BusyStep to 1 for this reason, so a valve toggle re-enables the
                // buttons on the next idle report.
                if (BusyStep > 0)
                {
                    EnableMotionButtons();
                }
                BusyStep = 0;
            }
            if (BusyStep == 10)
            {
                BusyStep = 1;
            }
            // After the wrap above, BusyStep is always 0–9 at this point, so every value has a
            // case. Example: BusyStep 9 with busy bit 0 set becomes 10, wraps to 1 and shows a
            // single dash.
            switch (BusyStep)
            {
                case 0:
                    lblBusy.Text = "";
                    break;
                case 1:
                    lblBusy.Text = "-";
                    break;
                case 2:
                    lblBusy.Text = "--";
                    break;
                case 3:
                    lblBusy.Text = "---";
                    break;
                case 4:
                    lblBusy.Text = "----";
                    break;
                case 5:
                    lblBusy.Text = "-----";
                    break;
                case 6:
                    lblBusy.Text = " ----";
                    break;
                case 7:
                    lblBusy.Text = "  ---";
                    break;
                case 8:
                    lblBusy.Text = "   --";
                    break;
                case 9:
                    lblBusy.Text = "    -";
                    break;
            }
            // The raw motor-voltage reading is printed before it is used for the image choice
            // below.
            txtStatus.AppendText("Motor V: " + CMCStatus.adVal80V.ToString() + "\n");
            if (CMCStatus.adVal80V == 0)
            {
                // Index 0 also acts as the "no power seen" marker that arms the one-time setup
                // branch when voltage comes back.
                lblPower.ImageIndex = 0;
            }
            else
            {
                // ImageIndex 0 means the previous poll saw no motor voltage, so this branch runs
                // once when power returns. After a 300 ms settle it repeats the connect-time
                // setup: head LED, clamp enumeration and valves released.
                if (lblPower.ImageIndex == 0)
                {
                    // The pause runs on the UI thread, so the window freezes for 300 ms on the
                    // poll where power returns.
                    Thread.Sleep(300);
                    byte[] buffer = new byte[1];
                    buffer[0] = 0xc9;
                    myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
                    buffer[0] = 0xcb;
                    myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
                    buffer[0] = 0xcc;
                    myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
                    EnumerateClamps();

                    // Only the bits on the host and the button labels go back to released here. No
                    // IO record is sent on this path.
                    IOBits = IOBitVals.ioClamp | IOBitVals.ioFoot | IOBitVals.ioPlunge;
                    UpdateValveButtons();
                }
                // Below 11000 shows the NoBoost image; 11000 or more shows Boost.
                lblPower.ImageIndex = CMCStatus.adVal80V < 11000 ? 1 : 2;
            }
            // Raw and processed IO bytes are both shown in 8-digit binary. The indicator decisions
            // below use only the processed byte.
            txtStatus.AppendText("Raw IO: " + System.Convert.ToString(CMCStatus.ioBitsRaw, 2).PadLeft(8, '0') + "\n");
            txtStatus.AppendText("IO Bits: " + System.Convert.ToString(CMCStatus.ioBits, 2).PadLeft(8, '0') + "\n");
            // ioBits 0x80 selects the Power image (4) over PowerDown (3).
            lblMotorPower.ImageIndex = ( (CMCStatus.ioBits & 0x80) == 0x80 ) ? 4 : 3;
            // Bit 0x10 set means the emergency stop is not active. Checking the current colour
            // first means ResetMotors runs only on the first poll after the stop trips, not on
            // every tick while it stays pressed.
            if ((CMCStatus.ioBits & 0x10) == 0x10)
            {
                lblEstop.ForeColor = Color.DarkGray;
            }
            else
            {
                // ResetMotors disables the motion buttons and sends the reset codes, so a tripped
                // stop also locks the jog and valve buttons until an idle report re-enables them.
                if (lblEstop.ForeColor != Color.Red) ResetMotors();
                lblEstop.ForeColor = Color.Red;
            }
            // The PTC label turns green when bit 0x20 is clear.
            lblPTC.ForeColor = (CMCStatus.ioBits & 0x20) == 0x20 ? Color.DarkGray : Color.Green;

        }

        /// <summary>
        /// A clear bit shows the axis letter in black and in the text. A set bit greys the label
        /// and leaves blanks in the text, which keeps its width fixed. The order is X, Y, D, R for
        /// bits 0x1, 0x2, 0x4, 0x8, so all four clear gives "X Y D R".
        /// </summary>
        private string ShowHomeBits(byte homeBits)
        {
            if ((homeBits & 0x1) == 0x1)
            {
                lblX.ForeColor = Color.DarkGray;
            }
            else
            {
                lblX.ForeColor = Color.Black;
            }
            if ((homeBits & 0x2) == 0x2)
            {
                lblY.ForeColor = Color.DarkGray;
            }
            else
            {
                lblY.ForeColor = Color.Black;
            }
            if ((homeBits & 0x4) == 0x4)
            {
                lblD.ForeColor = Color.DarkGray;
            }
            else
            {
                lblD.ForeColor = Color.Black;
            }
            if ((homeBits & 0x8) == 0x8)
            {
                lblR.ForeColor = Color.DarkGray;
            }
            else
            {
                lblR.ForeColor = Color.Black;
            }
            // Builds text that is always seven characters wide: one for X, then two each for Y, D
            // and R. Example: homeBits 0x2 gives "X   D R".
            string homeText = string.Empty;
            if ((homeBits & 0x1) == 0x0)
            {
                homeText = "X";
            }
            else
            {
                // The first field is a single character with no leading space, so the columns line
                // up with the " Y", " D" and " R" fields that follow.
                homeText = " ";
            }
            if ((homeBits & 0x2) == 0x0)
            {
                homeText += " Y";
            }
            else
            {
                homeText += "  ";
            }
            if ((homeBits & 0x4) == 0x0)
            {
                homeText += " D";
            }
            else
            {
                homeText += "  ";
            }
            if ((homeBits & 0x8) == 0x0)
            {
                homeText += " R";
            }
            else
            {
                homeText += "  ";
            }
            return homeText;
        }

        /// <summary>
        /// The array comes from ClampsEngaged, which always returns eleven entries, one for each
        /// lblClamp label.
        /// </summary>
        private string ShowClampsEngaged(bool[] clampsEnaged)
        {
            var txtClamps = string.Empty;
            for (int ClampNumber = 0; ClampNumber < clampsEnaged.Length; ClampNumber++)
            {
                // The labels sit inside gbClamps, so the search must include child controls. The
                // array index is zero-based, while the label names start at 1.
                Label lblClamp = Controls.Find("lblClamp" + (ClampNumber + 1), true).FirstOrDefault() as Label;
                if (clampsEnaged[ClampNumber])
                {
                    // Engaged clamp numbers are listed one-based, each followed by a space.
                    // Example: clamps 2 and 5 give "2 5 ".
                    txtClamps += (ClampNumber + 1) + " ";
                    // Engaged clamps appear red and are listed; the rest turn green.
                    lblClamp.ForeColor = Color.Red;
                }
                else
                {
                    lblClamp.ForeColor = Color.Green;
                }
            }
            return txtClamps;
        }

        /// <summary>
        /// Sends 0xbc and then 0xbf as separate one-byte transfers. The Clamp toggle sends the same
        /// pair before its IO record.
        /// </summary>
        private void PowerMotors()
        {
            byte[] dataBuffer = new byte[2];

            dataBuffer[0] = 0xbc;
            myWinUsbDevice.SendViaInterruptTransfer(ref dataBuffer, 1);

            dataBuffer[0] = 0xbf;
            myWinUsbDevice.SendViaInterruptTransfer(ref dataBuffer, 1);
        }
        /// <summary>
        /// Disables the motion buttons and marks all valves released before sending 0xbc and then
        /// 0xb1. PowerMotors sends 0xbc and then 0xbf.
        /// </summary>
        void ResetMotors()
        {
            // The buttons are disabled before the reset codes are sent. A later idle report with
            // BusyStep above zero is what brings them back.
            DisableMotionButtons();
            IOBits = IOBitVals.ioClamp | IOBitVals.ioFoot | IOBitVals.ioPlunge;
            UpdateValveButtons();

            byte[] dataBuffer = new byte[1];
            dataBuffer[0] = 0xbc;
            myWinUsbDevice.SendViaInterruptTransfer(ref dataBuffer, 1);

            dataBuffer[0] = 0xb1;
            myWinUsbDevice.SendViaInterruptTransfer(ref dataBuffer, 1);
        }
        /// <summary>
        /// One code, 0xb2. It runs at connect, when motor power returns, and before the clamp
        /// colour and test commands.
        /// </summary>
        void EnumerateClamps()
        {
            byte[] dataBuffer = new byte[1];

            dataBuffer[0] = 0xb2;
            myWinUsbDevice.SendViaInterruptTransfer(ref dataBuffer, 1);

        }

        /// <summary>
        /// A two-byte command whose second byte is an ASCII letter, sent as one interrupt transfer.
        /// </summary>
        private void HomeXYR()
        {
            byte[] buffer = new byte[2];

            buffer[0] = 0xb8;
            buffer[1] = 0x47; // 'G'
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 2);
        }
        /// <summary>
        /// A single-byte command. The result shows up in the home bits of later status reports.
        /// </summary>
        private void HomeDepth()
        {
            byte[] buffer = new byte[1];
            buffer[0] = 0xb6;

            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);

        }
        /// <summary>
        /// The command sequence is 0xc6, then 0xE0 plus the whole part, then 0xFF if the fractional
        /// part exceeds 0.1, then 0xdd. Example: 10.5 sends 0xc6, 0xEA, 0xFF, 0xdd. Convert.ToByte
        /// throws OverflowException for depths of 32 or more and for negative depths.
        /// </summary>
        private void SetDepth(float depth)
        {
            byte[] buffer = new byte[1];
            buffer[0] = 0xc6;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            // Math.Floor already gives a whole number, so Convert.ToByte does no rounding here and
            // only checks the 0–255 range.
            byte depthInt = System.Convert.ToByte(Math.Floor(depth));
            // Only a fraction larger than one tenth adds the 0xFF step. Example: 10.05 leaves 0.05
            // and sends 0xc6, 0xEA, 0xdd.
            bool wholeTenth = (depth - depthInt) > 0.1f;
            // The top allowed depth of 31 gives 0xE0 + 31 = 0xFF. Any larger whole part overflows
            // the byte and throws.
            buffer[0] = System.Convert.ToByte(0xE0 + depthInt);
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            if (wholeTenth)
            {
                buffer[0] = 0xFF;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            }
            buffer[0] = System.Convert.ToByte(0xdd);
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
        }

        /// <summary>
        /// Each colour channel is on when its component is 128 or more. R sends 200 or 201, G sends
        /// 202 or 203, B sends 204 or 205, and blink sends 206 or 207.
        /// </summary>
        public void SetHeadLed(bool blink, Color color)
        {
            byte[] buffer = new byte[1];
            // Example: Color.Orange (R 255, G 165, B 0) sends 200, 202 and 205, so the red and
            // green channels are on and blue is off.
            buffer[0] = color.R >= 128 ? (byte)200 : (byte)201;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            buffer[0] = color.G >= 128 ? (byte)202 : (byte)203;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            buffer[0] = color.B >= 128 ? (byte)204 : (byte)205;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            buffer[0] = blink ? (byte)206 : (byte)207;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
        }

        void SendClampAddresses()
        {
            // One buffer is reused, because each send takes only its current first byte.
            byte[] buffer = new byte[1];
            // 0xD0 through 0xDA are eleven consecutive commands, one per clamp, matching the
            // eleven clamp indicators.
            for (byte AddressCommand = 0xD0; AddressCommand <= 0xDA; AddressCommand++)
            {
                buffer[0] = AddressCommand;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            }
        }
        #endregion

        private void btnDepthHome_Click(object sender, EventArgs e)
        {
            HomeDepth();
        }

        private void btnDepthJogPlus_Click(object sender, EventArgs e)
        {
            // A jog past either end of the 0–31 range is ignored, so no command goes out.
            if (numDepth.Value >= numDepth.Maximum) return;
            // The field changes before the command goes out, so the control always shows the depth
            // that was just sent.
            numDepth.Value++;
            SetDepth((float)numDepth.Value);
        }

        private void btnDepthJogMinus_Click(object sender, EventArgs e)
        {
            // Mirrors the plus jog. At the minimum of 0 nothing changes and nothing is sent.
            if (numDepth.Value <= numDepth.Minimum) return;
            numDepth.Value--;
            SetDepth((float)numDepth.Value);
        }

        /// <summary>
        /// The button text names the colour it will set next and is the only record of state, so
        /// changing these strings breaks the cycle. Blink is not sent here, so it keeps whatever
        /// was last set.
        /// </summary>
        private void btnHeadLED_Click(object sender, EventArgs e)
        {
            // Red step: 200 turns red on, 203 turns green off and 205 turns blue off, following
            // SetHeadLed's code mapping.
            if (btnHeadLED.Text == "LED Red")
            {
                byte[] buffer = new byte[1];
                buffer[0] = 200;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
                buffer[0] = 203;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
                buffer[0] = 205;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
                btnHeadLED.Text = "LED Green";

            }
            else if (btnHeadLED.Text == "LED Green")
            {
                // Green step: 201 red off, 202 green on, 205 blue off.
                byte[] buffer = new byte[1];
                buffer[0] = 201;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
                buffer[0] = 202;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
                buffer[0] = 205;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
                btnHeadLED.Text = "LED Blue";
            }
            else
            {
                // Blue step: 201 red off, 203 green off, 204 blue on. Any text other than the
                // first two labels lands here too.
                byte[] buffer = new byte[1];
                buffer[0] = 201;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
                buffer[0] = 203;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
                buffer[0] = 204;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
                btnHeadLED.Text = "LED Red";
            }
        }

        /// <summary>
        /// During the DoEvents loop in SendMotionPackets this handler can run in the middle of a
        /// jog. Status reads from both paths then interleave on the device, and both write into
        /// CMCStatus.
        /// </summary>
        private void tmrStatus_Tick(object sender, EventArgs e)
        {
            ShowStatus();
        }

        /// <summary>
        /// Sends the home command only. Progress is visible through the home bits and busy flags on
        /// later polls.
        /// </summary>
        private void btnXYRHome_Click(object sender, EventArgs e)
        {
            HomeXYR();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            ResetMotors();
            // Clearing isBurning stops the burn-in loop after its current pass.
            isBurning = false;
        }

        /// <summary>
        /// The motion buttons are turned on before the power codes are sent. They are not tied to a
        /// reported power state.
        /// </summary>
        private void btnPower_Click(object sender, EventArgs e)
        {
            EnableMotionButtons();
            PowerMotors();
        }

        /// <summary>
        /// Order: enumerate the clamps, send the colour code 0xc2, then address all eleven clamps.
        /// The red, test-mode and calibration handlers follow the same pattern with their own
        /// codes.
        /// </summary>
        private void btnClampGreen_Click(object sender, EventArgs e)
        {
            EnumerateClamps();
            byte[] dataBuffer = new byte[1];
            dataBuffer[0] = 0xc2;
            myWinUsbDevice.SendViaInterruptTransfer(ref dataBuffer, 1);
            SendClampAddresses();

        }

        /// <summary>
        /// Unlike the other clamp colour handlers, this one sends 0xc0 without enumerating first.
        /// </summary>
        private void btnClampOff_Click(object sender, EventArgs e)
        {
            byte[] dataBuffer = new byte[1];
            dataBuffer[0] = 0xc0;
            myWinUsbDevice.SendViaInterruptTransfer(ref dataBuffer, 1);
            SendClampAddresses();
        }

        private void btnClampTestMode_Click(object sender, EventArgs e)
        {
            EnumerateClamps();
            byte[] dataBuffer = new byte[1];
            dataBuffer[0] = 0xc5;
            myWinUsbDevice.SendViaInterruptTransfer(ref dataBuffer, 1);
            SendClampAddresses();
        }

        private void btnClampRedSolid_Click(object sender, EventArgs e)
        {
            EnumerateClamps();
            byte[] dataBuffer = new byte[1];
            dataBuffer[0] = 0xc1;
            myWinUsbDevice.SendViaInterruptTransfer(ref dataBuffer, 1);
            SendClampAddresses();

        }

        private void btnSetDepth_Click(object sender, EventArgs e)
        {
            // The NumericUpDown value is cast to float, and SetDepth then splits it into whole and
            // fractional parts.
            SetDepth((float)numDepth.Value);
        }

        /// <summary>
        /// Tag null means the clamps were last released from this button. Each path sends one
        /// 10-byte record laid out like a SendUSBPacket record, with IO byte 0xF7 (clears ioClamp)
        /// or 0xFF (sets every bit) and speed 1. The 10 ms pause comes before 0xbe. The two buffers
        /// differ only in the case of their names. IOBits is not updated here, so the next
        /// UpdateValveButtons relabels the buttons from IOBits.
        /// </summary>
        private void btnEngageClamps_Click(object sender, EventArgs e)
        {
            // The 10-byte record buffer is separate from the short command buffer declared next.
            byte[] databuffer = new byte[10];
            byte[] dataBuffer;

            if (btnEngageClamps.Tag == null)
            {
                dataBuffer = new byte[2];
                dataBuffer[0] = 0xbc;
                myWinUsbDevice.SendViaInterruptTransfer(ref dataBuffer, 1);
                dataBuffer[0] = 0xbf;
                myWinUsbDevice.SendViaInterruptTransfer(ref dataBuffer, 1);
                databuffer[0] = 0;
                databuffer[1] = 0;
                databuffer[2] = 0;
                databuffer[3] = 0;
                databuffer[4] = 0xF7;
                databuffer[5] = 0x01;
                databuffer[6] = 0;
                databuffer[7] = 0;
                databuffer[8] = 0;
                databuffer[9] = 0;
                myWinUsbDevice.SendViaBulkTransfer(ref databuffer, 10);
                Thread.Sleep(10);
                dataBuffer[0] = 0xbe;
                myWinUsbDevice.SendViaInterruptTransfer(ref dataBuffer, 1);
                // The tag is set to a boxed 1. Only null versus non-null matters to the check
                // above.
                btnEngageClamps.Tag = 1;
                btnEngageClamps.Text = "Unclamp";
                btnEngageClamps2.Text = "Unclamp";
            }
            else
            {
                databuffer[0] = 0;
                databuffer[1] = 0;
                databuffer[2] = 0;
                databuffer[3] = 0;
                databuffer[4] = 0xFF;
                databuffer[5] = 0x01;
                databuffer[6] = 0;
                databuffer[7] = 0;
                databuffer[8] = 0;
                databuffer[9] = 0;
                myWinUsbDevice.SendViaBulkTransfer(ref databuffer, 10);
                Thread.Sleep(10);
                // dataBuffer is not assigned on this branch, so it has to be created before the
                // 0xbe code can be written.
                dataBuffer = new byte[2];
                dataBuffer[0] = 0xbe;
                myWinUsbDevice.SendViaInterruptTransfer(ref dataBuffer, 1);
                btnEngageClamps.Tag = null;
                btnEngageClamps.Text = "Clamp";
                btnEngageClamps2.Text = "Clamp";
            }
        }

        private void btnEngageClamps2_Click(object sender, EventArgs e)
        {
            // Enabled Cal buttons mean the warning has already been accepted, so the dialog
            // appears only on the first use after the form opens.
            if (!btnCalUp.Enabled)
            {
                if (MessageBox.Show("The Cal Up and Down buttons are used to calibrate the clamp states.\n\n" +
                    "Please do not continue without proper air pressure and instructions or you may inadvertantly disable the machine.",
                    "Clamp Calibration", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }
            }
            // Both calibration buttons stay enabled for the rest of the form's life once the
            // warning is accepted.
            btnCalUp.Enabled = true;
            btnCalDown.Enabled = true;
            // Shares the main clamp toggle, including its Tag state, so both Clamp buttons always
            // flip together.
            btnEngageClamps_Click(sender, e);
        }

        private void btnXp_Click(object sender, EventArgs e)
        {
            DisableMotionButtons();
            // The jog direction is carried in IOBits. Setting ioXp gives the + direction and
            // clearing it gives the - direction; the same holds for ioYp and ioRp.
            IOBits |= IOBitVals.ioXp;
            // X moves on channel 0x20 for 8456 steps. Y uses 0x10 with the same count, and R uses
            // 0x40 with 1000 steps.
            SendMotionPackets(0x20, 8456);
        }

        private void btnXm_Click(object sender, EventArgs e)
        {
            DisableMotionButtons();
            IOBits &= ~IOBitVals.ioXp;
            SendMotionPackets(0x20, 8456);
        }

        private void btnYp_Click(object sender, EventArgs e)
        {
            DisableMotionButtons();
            IOBits |= IOBitVals.ioYp;
            SendMotionPackets(0x10, 8456);
        }

        private void btnYm_Click(object sender, EventArgs e)
        {
            DisableMotionButtons();
            IOBits &= ~IOBitVals.ioYp;
            SendMotionPackets(0x10, 8456);
        }

        private void btnRp_Click(object sender, EventArgs e)
        {
            DisableMotionButtons();
            IOBits |= IOBitVals.ioRp;
            // The rotation axis uses a shorter move of 1000 steps, so its ramp is shorter too.
            SendMotionPackets(0x40, 1000);
        }

        private void btnRm_Click(object sender, EventArgs e)
        {
            DisableMotionButtons();
            IOBits &= ~IOBitVals.ioRp;
            SendMotionPackets(0x40, 1000);
        }

        /// <summary>
        /// Generates a list of step sizes to move a given amount
        /// </summary>
        /// <param name="NumSteps">The overall number of steps</param>
        /// <returns></returns>
        private List<int> RampGen(int NumSteps)
        {
            // Builds a trapezoidal speed profile as a list of step counts per tick. Each entry is
            // speed × StepTime, so 1000 steps/s gives 4 per tick, and each accelerating tick adds
            // 20000 × 0.004 = 80 steps/s. The first entries are 4, 4, 4, 4, 5 (c = 1000, 1080,
            // 1160, 1240, 1320).
            const double StepTime = 0.004;
            // Speeds are in steps per second and Accel in steps per second squared. Each list
            // entry is speed times StepTime, rounded down.
            int LowSpeed = 1000;
            int Accel = 20000;
            // At 15000 steps/s one tick is 60 steps, the largest entry the ramp can produce, well
            // inside the byte SendUSBPacket writes.
            int HighSpeed = 15000;
            // Total number of steps
            int N = NumSteps;
            // List to hold the step sizes
            var Steps = new List<int>();

            // Worked example for NumSteps 20: acceleration adds 4, 4, 4 (Sofar 12, past the
            // midpoint of 10), the cruise stage is skipped, and deceleration adds 4, 4, 4. The
            // result is six entries and 24 steps.
            double c = LowSpeed;
            int Sofar = 0;
            // the algorithm in three stages
            while (Sofar < N / 2 && c < HighSpeed)
            {
                Steps.Add((int)(c * StepTime));
                Sofar += (int)(c * StepTime);
                c += Accel * StepTime;
            }
            // max speed reached before the midpoint
            if (Sofar < N / 2)
            {
                // Remaining number of steps
                int rSteps = N - 2 * Sofar;
                // The cruise stage starts at the full high speed, and deceleration later starts
                // from this speed as well.
                c = HighSpeed;
                while (rSteps > 0)
                {
                    // go around the max speed
                    Steps.Add((int)(c * StepTime));
                    // Every cruise entry is 60 steps, so the last one can overshoot rSteps by up
                    // to 59.
                    rSteps -= (int)(c * StepTime);
                }
            }
            // Deceleration repeats the accelerated distance, dropping 80 steps/s each tick but
            // never below LowSpeed, so every entry stays at least 4 and the last one can overshoot
            // Sofar. With NumSteps below 2, N / 2 is 0 and the list comes back empty.
            while (Sofar > 0)
            {
                // Each entry is taken from the current speed before the speed is lowered. The
                // first decelerating tick therefore repeats the speed that the previous stage
                // ended at.
                Steps.Add((int)(c * StepTime));
                Sofar -= (int)(c * StepTime);
                c -= Accel * StepTime;

                if (c < LowSpeed)
                    c = LowSpeed;
            }
            return Steps;
        }

        /// <summary>
        /// Builds one 64-byte bulk packet: six 10-byte records followed by four zero bytes, since 6
        /// × 10 + 4 = 0x40. Each record is C1..C4, the IO bits, the speed, two zero bytes, then the
        /// step count twice. Steps must hold at least six entries.
        /// </summary>
        private void SendUSBPacket(int[] Steps, byte Axis)
        {
            byte C1, C2, C3, C4;

            byte[] dataBuffer = new byte[0x40];
            int idx = 0;
            // Speed is 100 at the start of each packet, whatever the previous packet ended with.
            int speed = 100;

            for (int i = 0; i < 6; i++)
            {
                // The cast keeps only the low 8 bits. RampGen entries never exceed 60, so they
                // fit.
                byte Micron = (byte)Steps[i];
                // All four channels start with the step count and are then zeroed unless the Axis
                // mask selects them.
                C4 = C3 = C2 = C1 = Micron;
                // The Axis bits choose which channel carries the step count: 0x10 → C1, 0x20 → C2,
                // 0x40 → C3, 0x80 → C4. The X jog sends 0x20, Y sends 0x10 and R sends 0x40.
                if ((Axis & 0x10) == 0) C1 = 0;
                if ((Axis & 0x20) == 0) C2 = 0;
                if ((Axis & 0x40) == 0) C3 = 0;
                if ((Axis & 0x80) == 0) C4 = 0;

                dataBuffer[idx++] = C1;
                dataBuffer[idx++] = C2;
                dataBuffer[idx++] = C3;
                dataBuffer[idx++] = C4;
                // Only the low byte of IOBits is sent. Every IOBitVals member fits in it.
                dataBuffer[idx++] = (byte)IOBits;
                dataBuffer[idx++] = (byte)speed;
                dataBuffer[idx++] = 0x00;
                dataBuffer[idx++] = 0x00;
                dataBuffer[idx++] = Micron;
                dataBuffer[idx++] = Micron;
                // Speed becomes 0 only for records after the first zero step. The zero record
                // itself still goes out with speed 100.
                if (Micron == 0)
                {
                    speed = 0;
                }
            }

            // The four trailing zero bytes fill the packet out to the full 0x40 bytes.
            dataBuffer[idx++] = 0;
            dataBuffer[idx++] = 0;
            dataBuffer[idx++] = 0;
            dataBuffer[idx++] = 0;

            myWinUsbDevice.SendViaBulkTransfer(ref dataBuffer, 0x40);
        }

        /// <summary>
        /// Streams a jog to the board six ticks at a time, sending a packet only when the board
        /// reports free buffer space.
        /// </summary>
        private void SendMotionPackets(byte Axis, int NumSteps)
        {
            // An empty ramp (NumSteps below 2) still produces one packet, holding the trailing
            // zero and five zeros of padding.
            List<Int32> Steps = RampGen(NumSteps);
            // The trailing zero marks the end of the move. The padding keeps every packet full,
            // because SendUSBPacket always reads six entries. Example: 170 ramp entries plus the
            // zero give 171, padded to 174, which is 29 packets.
            Steps.Add(0);

            while (Steps.Count % 6 != 0)
            {
                Steps.Add(0);
            }

            // Reused for every packet. SendUSBPacket reads it at once, before the next packet
            // overwrites it.
            int[] Packet = new int[6];
            int idx = 0;
            // Clamp, foot and plunge are set to released and sent before any motion. The direction
            // bit chosen by the caller rides along in every record.
            IOBits |= IOBitVals.ioClamp | IOBitVals.ioFoot | IOBitVals.ioPlunge;
            // SendIOBits sets BusyStep to 1, so the next idle report after the jog re-enables the
            // buttons disabled by the caller.
            SendIOBits();
            UpdateValveButtons();
            while (idx < Steps.Count)
            {
                for (int i = 0; i < 6; i++)
                {
                    Packet[i] = Steps[idx];
                    idx++;
                }
                // Refreshes the status before the buffer check so the check below starts from a
                // current availBuf. The result is not checked; a failed read leaves the previous
                // values.
                ReadStatus();
                // Polls status until availBuf is nonzero. DoEvents keeps the form painting and the
                // status timer running meanwhile, which is why the motion buttons are disabled
                // before the call.
                while (CMCStatus.availBuf == 0)
                {
                    Application.DoEvents();
                    // A failed read abandons the rest of the move. Packets already sent are not
                    // recalled.
                    if (!ReadStatus()) return;
                }
                SendUSBPacket(Packet, Axis);
            }

        }

        /// <summary>
        /// Sends calibration code 0xAF and then addresses all eleven clamps. Cal Down does the same
        /// with 0xAE.
        /// </summary>
        private void btnCalUp_Click(object sender, EventArgs e)
        {
            byte[] buffer = new byte[1];
            buffer[0] = 0xAF;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            SendClampAddresses();
        }

        private void btnCalDown_Click(object sender, EventArgs e)
        {
            byte[] buffer = new byte[1];
            buffer[0] = 0xAE;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            SendClampAddresses();
        }

        /// <summary>
        /// Covers exactly the twelve controls that move the machine or switch valves. The depth,
        /// LED, clamp-colour and power buttons stay usable.
        /// </summary>
        private void DisableMotionButtons()
        {
            btnEngageClamps.Enabled = false;
            btnEngageClamps2.Enabled = false;
            btnClamp.Enabled = false;
            btnBlade.Enabled = false;
            btnFoot.Enabled = false;
            btnXm.Enabled = false;
            btnXp.Enabled = false;
            btnYm.Enabled = false;
            btnYp.Enabled = false;
            btnRm.Enabled = false;
            btnRp.Enabled = false;
            btnHomeXYR.Enabled = false;
        }

        /// <summary>
        /// Mirrors DisableMotionButtons control for control, so a button added to one list must be
        /// added to the other.
        /// </summary>
        private void EnableMotionButtons()
        {
            btnEngageClamps.Enabled = true;
            btnEngageClamps2.Enabled = true;
            btnClamp.Enabled = true;
            btnBlade.Enabled = true;
            btnFoot.Enabled = true;
            btnXm.Enabled = true;
            btnXp.Enabled = true;
            btnYm.Enabled = true;
            btnYp.Enabled = true;
            btnRm.Enabled = true;
            btnRp.Enabled = true;
            btnHomeXYR.Enabled = true;
        }

        /// <summary>
        /// Labels offer the next action. A set (released) bit offers the engaging verb, and a clear
        /// bit offers the releasing verb.
        /// </summary>
        private void UpdateValveButtons()
        {
            // All three clamp buttons share the one ioClamp bit, so they always show the same
            // label.
            if ((IOBits & IOBitVals.ioClamp) == IOBitVals.ioClamp)
            {
                btnEngageClamps.Text = "Clamp";
                btnEngageClamps2.Text = "Clamp";
                btnClamp.Text = "Clamp";
            }
            else
            {
                btnEngageClamps.Text = "Unclamp";
                btnEngageClamps2.Text = "Unclamp";
                btnClamp.Text = "Unclamp";
            }
            if ((IOBits & IOBitVals.ioFoot) == IOBitVals.ioFoot)
            {
                btnFoot.Text = "Drop Foot";
            }
            else
            {
                btnFoot.Text = "Raise Foot";
            }
            if ((IOBits & IOBitVals.ioPlunge) == IOBitVals.ioPlunge)
            {
                btnBlade.Text = "Plunge";
            }
            else
            {
                btnBlade.Text = "Unplunge";
            }
        }

        /// <summary>
        /// Sends 0xbf, then a 10-byte record with all step counts zero, the IO bits and speed 100,
        /// then 0xbe, with 10 ms pauses between the steps. This is the same framing the clamp
        /// button uses.
        /// </summary>
        private void SendIOBits()
        {
            BusyStep = 1;
            byte[] dataBuffer;
            byte[] buffer = new byte[10];

            dataBuffer = new byte[2];
            dataBuffer[0] = 0xbf;
            myWinUsbDevice.SendViaInterruptTransfer(ref dataBuffer, 1);

            buffer[0] = 0;
            buffer[1] = 0;
            buffer[2] = 0;
            buffer[3] = 0;
            buffer[4] = (byte)IOBits;
            buffer[5] = 100;   // speed
            buffer[6] = 0;
            buffer[7] = 0;
            buffer[8] = 0;
            buffer[9] = 0;
            myWinUsbDevice.SendViaBulkTransfer(ref buffer, 10);
            Thread.Sleep(10);
            dataBuffer = new byte[2];
            dataBuffer[0] = 0xbe;
            myWinUsbDevice.SendViaInterruptTransfer(ref dataBuffer, 1);
            // The trailing pause keeps the caller from sending anything else within 10 ms of 0xbe.
            Thread.Sleep(10);
        }

        /// <summary>
        /// Same toggle-send-relabel pattern as the Foot and Clamp handlers, each acting on its own
        /// bit.
        /// </summary>
        private void btnBlade_Click(object sender, EventArgs e)
        {
            DisableMotionButtons();
            // Toggle blade
            IOBits ^= IOBitVals.ioPlunge;
            // The new bits are sent before the labels change, so the labels follow the state that
            // was just sent.
            SendIOBits();
            UpdateValveButtons();
        }

        private void btnFoot_Click(object sender, EventArgs e)
        {
            DisableMotionButtons();
            // Toggle foot
            IOBits ^= IOBitVals.ioFoot;
            SendIOBits();
            UpdateValveButtons();
        }

        private void btnClamp_Click(object sender, EventArgs e)
        {
            DisableMotionButtons();
            // Toggle clamp
            IOBits ^= IOBitVals.ioClamp;
            SendIOBits();
            UpdateValveButtons();
        }

        private void btnLoadBurnFile_Click(object sender, EventArgs e)
        {
            // Any file may be chosen. Its existence is checked again when GO is pressed.
            OpenFileDialog fileDialog = new OpenFileDialog();
            if (fileDialog.ShowDialog() == DialogResult.Cancel) return;
            // Stores the full path that the GO handler reads.
            txtBurnName.Text = fileDialog.FileName;
        }

        private void cbUnlimited_CheckedChanged(object sender, EventArgs e)
        {
            // The count box is locked while "Run until Reset" is checked, because the count does
            // not change in that mode.
            udBurnCount.Enabled = !cbUnlimited.Checked;
        }

        /// <summary>
        /// Set by the GO handler. Reset and key presses clear it, and the loop checks it once per
        /// pass.
        /// </summary>
        bool isBurning = false;

        /// <summary>
        /// Repeats the script until the count reaches zero or isBurning is cleared by Reset or a
        /// key press, and at least one pass always runs. DoEvents between passes is what lets those
        /// handlers clear the flag. The finally block restores the count and buttons on every exit,
        /// including the early return and any exception from QuickSpool.
        /// </summary>
        private void btnGoBurn_Click(object sender, EventArgs e)
        {
            // Refuses to start without the same device checks that Connect uses.
            if (myWinUsbDevice == null || !ControllerGlobals.Spooler.IsDeviceAttached)
            {
                MessageBox.Show("No device attached, please connect first.");
                return;
            }
            if (!File.Exists(txtBurnName.Text))
            {
                MessageBox.Show("File not found: \n\n" + txtBurnName.Text);
                return;
            }

            List<string> Lines = new List<string>();
            // The whole script is read once before the loop, so changes to the file during a run
            // are not seen.
            Lines.AddRange(File.ReadAllLines(txtBurnName.Text));

            // Saved so the finally block can restore the box after the count has run down.
            int origCount = Framework.ToInt(udBurnCount.Value);

            try
            {
                // AltPressed stays false in this code, so the loop ends only through break, return
                // or an exception.
                bool AltPressed = false;
                isBurning = true;
                btnGoBurn.Enabled = false;
                udBurnCount.Enabled = false;
                while (!AltPressed)
                {
                    ControllerGlobals.Spooler.QuickSpool(Lines);
                    // With "Run until Reset" checked, the count is left unchanged.
                    if (!cbUnlimited.Checked && udBurnCount.Value > udBurnCount.Minimum) udBurnCount.Value--;
                    // Example: a count of 3 runs three passes (3→2→1→0). A start value of 0 is
                    // never decremented and ends after one pass, even with "Run until Reset"
                    // checked.
                    if (udBurnCount.Value == 0) break;
                    // Returning here still runs the finally block, so the buttons and count are
                    // restored as on a normal finish.
                    if(!isBurning) return;
                    Application.DoEvents();
                }
            }
            finally
            {
                isBurning = false;
                btnGoBurn.Enabled = true;
                udBurnCount.Enabled = true;
                // Restores the count that was showing when GO was pressed, ready for the next run.
                udBurnCount.Value = origCount;
            }
        }

        /// <summary>
        /// Any key clears the flag. The running loop sees it after its current QuickSpool pass and
        /// DoEvents call.
        /// </summary>
        private void frmDiagECU_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // A key press ends a burn-in loop after its current pass.
            if (isBurning)
                isBurning = false;
        }

        #region Structs and Enums

        /// <summary>
        /// One decoded status report. The form keeps a single instance and overwrites it in place
        /// on each successful read.
        /// </summary>
        public class CMCStatus_c
        {
            /// <summary>
            /// Must equal the length the board returns, because ReadStatus accepts a report only
            /// when exactly this many bytes arrive.
            /// </summary>
            public const int STATUS_SIZE = 27;
            public UInt16 timerCount;
            public UInt16 idleCount;
            public byte headLED;
            public byte homeBits;
            public UInt16 clampBits;
            public byte activeDepth;
            public byte depthTarget;
            public UInt16 StatusVal;
            /// <summary>
            /// Bit 0 counts as busy and bit 0x80 as idle in ShowStatus. Bits 0x2, 0x4 and 0x10
            /// confirm the Program methods.
            /// </summary>
            public byte busy;
            /// <summary>
            /// SendMotionPackets waits while this is zero, so it decides when the next motion
            /// packet may go out.
            /// </summary>
            public byte availBuf;
            /// <summary>
            /// The raw motor voltage reading. Zero means no motor power, and 11000 is the image
            /// threshold used in ShowStatus.
            /// </summary>
            public UInt16 adVal80V;
            public UInt16 statusVal;
            public UInt16 free1;
            public UInt16 free2;
            public UInt16 free3;
            public byte adCount80V;
            public byte statusIdx;
            public byte free;
            public byte ioBitsRaw;
            /// <summary>
            /// Bit 0x80 selects the motor power image, a clear bit 0x10 means an emergency stop,
            /// and a clear bit 0x20 lights the PTC label.
            /// </summary>
            public byte ioBits;

            /// <summary>
            /// Every field starts at zero. Until the first report arrives, availBuf 0 would hold
            /// SendMotionPackets in its wait loop.
            /// </summary>
            public CMCStatus_c()
            {
                timerCount = 0;
                idleCount = 0;
                headLED = 0;
                homeBits = 0;
                clampBits = 0;
                activeDepth = 0;
                depthTarget = 0;
                statusVal = 0;
                busy = 0;
                availBuf = 0;
                adVal80V = 0;
                free1 = 0;
                free2 = 0;
                adCount80V = 0;
                statusIdx = 0;
                free3 = 0;
                ioBitsRaw = 0;
                ioBits = 0;
                StatusVal = 0;
                free = 0;
            }
            /// <summary>
            /// Field positions follow the 27-byte status report, and byte order is mixed.
            /// timerCount, idleCount and adVal80V are high byte first, while clampBits and
            /// statusVal are low byte first. Example: data[6] = 0x03 and data[7] = 0x04 give
            /// clampBits 0x0403. Bytes 16–21 and 24 are not read. data must hold at least 27 bytes.
            /// </summary>
            public void Set(byte[] data)
            {
                // High byte first. Example: data[0] 0x12 and data[1] 0x34 give timerCount 0x1234.
                // The shifted sum is at most 0xFFFF, so Convert.ToUInt16 does not overflow.
                timerCount = Convert.ToUInt16((data[0] << 8) + data[1]);
                idleCount = Convert.ToUInt16((data[2] << 8) + data[3]);
                headLED = data[4];
                homeBits = data[5];
                clampBits = Convert.ToUInt16((data[7] << 8) + data[6]);
                activeDepth = data[8];
                depthTarget = data[9];
                statusVal = Convert.ToUInt16((data[11] << 8) + data[10]);
                busy = data[12];
                availBuf = data[13];
                adVal80V = Convert.ToUInt16((data[14] << 8) + data[15]);
                adCount80V = data[22];
                statusIdx = data[23];
                ioBitsRaw = data[25];
                ioBits = data[26];
            }
            /// <summary>
            /// Returns an array of 11 booleans. True = clamp is engaged
            /// </summary>
            public bool[] ClampsEngaged
            {
                get
                {
                    bool[] Clamps = new bool[11];
                    // Bit i of clampBits is clamp i + 1. Bits 11–15 are ignored.
                    for (int i = 0; i < 11; i++)
                    {
                        // Builds the single-bit mask for clamp i + 1, for example 0x0400 for clamp
                        // 11.
                        UInt16 BitFlag = Convert.ToUInt16(1 << i);
                        Clamps[i] = ((clampBits & BitFlag) == BitFlag);
                    }
                    return Clamps;
                }
            }
        }

        /// <summary>
        /// Shared by every status consumer in the form. A failed read leaves its previous values in
        /// place.
        /// </summary>
        private CMCStatus_c CMCStatus = new CMCStatus_c();

        /// <summary>
        /// For the valve bits, a set bit means released. UpdateValveButtons then offers "Clamp",
        /// "Drop Foot" and "Plunge", and the clamp command record carries 0xF7, which is every bit
        /// except ioClamp. ioRp, ioYp and ioXp carry the jog direction.
        /// </summary>
        private enum IOBitVals : int
        {
            ioClamp = 0x8,
            ioFoot = 0x2,
            ioPlunge = 0x1,

            /// <summary>
            /// The direction bits share the byte with the valve bits, so each motion record also
            /// carries the current valve state.
            /// </summary>
            ioRp = 0x40,
            ioYp = 0x10,
            ioXp = 0x20,
        }



        #endregion

    }
}
