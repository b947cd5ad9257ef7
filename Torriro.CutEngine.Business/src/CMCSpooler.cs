using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.IO.Ports;
using System.Drawing;

using Microsoft.Win32;

using WinUSB.Net;
using Accord.Imaging;

using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.CutEngine.Business
{
    /// <summary>
    /// One instance holds the whole connection and cut state. The serial port field is static,
    /// though, so every instance shares one Flex port.
    /// </summary>
    public class CMCSpooler
    {
        /// <summary>
        /// Signature used by ShowSpoolerMessage. When no handler is attached, the OnShowMessage
        /// overloads show a plain MessageBox instead and return its result.
        /// </summary>
        public delegate DialogResult ShowMessageEventHandler(object sender, StringEventArgs e);

        /// <summary>
        /// Device interface GUID that AttachECU searches for. When a device with it is found, the
        /// board target is set to BIM9000.
        /// </summary>
        private const string CMC9000ID = "{9f543223-cede-4fa3-b376-a25ce9a30e74}";
        /// <summary>
        /// Controller ticks per second. RUN divides the summed packet durations by this to predict
        /// when the queued motion will finish.
        /// </summary>
        private const double TICKRATE = 25000.0;
        /// <summary>
        /// Length of the valueTable array allocated in the constructor.
        /// </summary>
        private const int VTABLE_SIZE = 256;
        /// <summary>
        /// Largest single bulk transfer in bytes, and the size of sendData. This is six 10-byte
        /// packets per transfer.
        /// </summary>
        private const int BUFFER_SIZE = 60;
        /// <summary>
        /// Bytes per motion packet on the wire. RUN counts progress in bytes, so dividing a byte
        /// count by this gives a packet index.
        /// </summary>
        private const UInt32 PACKET_SIZE = 10;

        /// <summary>
        /// Queue filled by "MP" commands. Entries 0 to packetsToSend-1 are pending. The
        /// MotionPacket objects are reused after each RUN rather than reallocated.
        /// </summary>
        private MotionPacket[] motionPackets;
        /// <summary>
        /// Scratch buffer for one bulk transfer. It is refilled for every chunk, and any tail
        /// beyond the chunk is zeroed.
        /// </summary>
        private byte[] sendData;
        /// <summary>
        /// One-byte buffer that SendInterrupt overwrites with each VRCode before sending.
        /// </summary>
        private byte[] interruptData;

        /// <summary>
        /// Filled by FindDeviceFromGuid in AttachECU and passed to AttachDevice to open the handle.
        /// </summary>
        private string devicePathName = string.Empty;
        private string headDevicePathName = string.Empty;
		/// <summary>
		/// Used only to look up the controller by GUID. FlashECU makes its own instance.
		/// </summary>
		private DeviceManagement deviceManagement;
        private WinUsbDevice device;
		/// <summary>
		/// Milliseconds during which further serial button events are ignored after OnButtonPush
		/// has set buttonTickTimeout.
		/// </summary>
		private int buttonTickDelay = 1000;

        /// <summary>
        /// Conversion settings stored by the most recent PowerUp, CutLayer or ParkFlex(configs)
        /// call. Writers, pressure checks and plunge totals read it, so it is null until one of
        /// those runs.
        /// </summary>
        private ConvertConfig configs;

        /// <summary>
        /// Last status decoded by ReadStatus. GetStatus compares its previous ioBits with the new
        /// ones to find falling edges, and the RUN and homing loops read busy and availBuf from it.
        /// </summary>
        private CMCStatus currentStatus;

        /// <summary>
        /// Framework.TickCount value before which serial "Event" messages are dropped. It is 0
        /// until the first button push.
        /// </summary>
        private long buttonTickTimeout;
        /// <summary>
        /// Position saved from the latest "RO" waypoint. BladeChange moves away for the change and
        /// then returns to these values.
        /// </summary>
        private int bladeChangeX;
        private int bladeChangeY;
        private int bladeChangeR;
        private int bladeChangeZ;

        /// <summary>
        /// Number of queued packets not yet sent. RUN returns at once when it is 0, and it is set
        /// back to 0 after every RUN, whether that run succeeded or failed.
        /// </summary>
        private UInt32 packetsToSend;
        /// <summary>
        /// Sum of the unscaled durations of the queued packets, in controller ticks. RUN turns it
        /// into a predicted finish time and resets it.
        /// </summary>
        private Int32 totalPacketDuration;
        /// <summary>
        /// Current capacity of the packet queue. It starts at 12800 and grows by 10000 whenever an
        /// "MP" command finds the queue full.
        /// </summary>
        private UInt32 bufferSize = 12800;
        /// <summary>
        /// Running packet number stamped on each "MP" packet. It starts at 1 because a packet
        /// number of 0 marks the last packet of a RUN batch.
        /// </summary>
        private Int32 nextPacketNum = 1;
        /// <summary>
        /// Standard output state carried from packet to packet. Each "MP" or "UNCLAMP" packet
        /// starts from the previous value. Reset9000 sets it to 0x00 on Z2 and to 0xFF elsewhere.
        /// </summary>
        private Byte ioBits = 0xFF;
		/// <summary>
		/// 16-bit extended output state. Each packet carries it split into a high byte and a low
		/// byte.
		/// </summary>
		private UInt16 exioBits = 0;
        /// <summary>
        /// Read from the license by ConnectToECU and ConnectToDP, and forced to WallabyCMC by
        /// ConnectToFlex. Together with bimTarget it selects the branch in most methods.
        /// </summary>
        private WizHardwareFlavor hardwareFlavor = WizHardwareFlavor.BIM;
        /// <summary>
        /// Board target: BIM9000 after a USB attach, Wallaby after a Flex connect, and BIM3 or BIM4
        /// after DLL detection. Transport branches test it.
        /// </summary>
        private BimType bimTarget = BimType.Unknown;
        /// <summary>
        /// Set by PauseCMC. The spool loops show the pause prompt at their next check and then
        /// clear it.
        /// </summary>
        private bool pausePending;
        /// <summary>
        /// The spooler's own record that motors are powered. Power-up methods set it. Resets,
        /// status polls, failed Flex homing checks and CheckZ2State clear it. QuickSpool and the
        /// spool loops send nothing while it is false.
        /// </summary>
        private bool hasPower;
        /// <summary>
        /// Raised by resets, a lost connection or a failed interrupt. The RUN and homing wait loops
        /// stop as soon as they see it. RUN clears it when a new batch starts.
        /// </summary>
        private bool aborted;
        /// <summary>
        /// Tracked from foot commands in the spool loops so that BladeChange knows whether to raise
        /// the foot and then lower it again afterwards.
        /// </summary>
        private bool footUp;
        /// <summary>
        /// Layer index used to read configs.dense when deciding which pressure a cartridge change
        /// needs.
        /// </summary>
        private int currentLayer;

		/// <summary>
		/// Handler called for every tool change. A Cancel result stops the spool loop. When no
		/// handler is set, the OnChangeCartridge methods treat the change as accepted.
		/// </summary>
		public CartridgeChangeEventHandler ChangeCartridge;
        public IntEventHandler StatusMessage;
        public ResponseEventHandler PauseCutting;
        public EventHandler ResumeCutting;
        public event IntEventHandler WaypointReached;
        public ResponseEventHandler ChangeBlade;
        public ButtonPushEventHandler ButtonPush;
        public EventHandler CutProgress;
        public ShowMessageEventHandler ShowSpoolerMessage;
        public event ImageCaptureEventHandler ImageCapture;

        /// <summary>
        /// Last tool passed to the cartridge handler in the USB spool loop. Reset9000 reads it to
        /// forget custom and bottom-spindle tools.
        /// </summary>
        private ToolType head1Tool;
        /// <summary>
        /// Active head on the Z2, 1 or 2. OnChangeCartridgeZ2 switches heads only when the needed
        /// head differs from this value.
        /// </summary>
        private int currentHeadNum;

        /// <summary>
        /// Latest waypoint number reported by a "#EO n" reply. HPGL2SpoolCommands sets it to -1 at
        /// the start of each spool and waits while it is below the last waypoint sent.
        /// </summary>
        private int flexWaypointReached = -1;
        /// <summary>
        /// True while ConnectToFlex waits for the firmware-version reply. The serial handler clears
        /// it when "!FV" parses.
        /// </summary>
        private bool flexWaiting;
        /// <summary>
        /// Parsed "!HC" reply. IsFlexHomed sets it to null before asking, so a value that is still
        /// null afterwards means no reply came.
        /// </summary>
        private bool? flexHomeState;

        public int FlexWaypointReached => flexWaypointReached;

        private const int flexRequiredFirmwareVersion = 4;
        public int FlexRequiredFirmwareVersion => flexRequiredFirmwareVersion;
        /// <summary>
        /// Set from outside while a Flex spool is waiting on a waypoint. The wait loop then returns
        /// the homed state. Each HPGL2SpoolCommands call clears it on entry.
        /// </summary>
        private bool flexUserAborted;
        public bool FlexUserAborted
        {
            get { return flexUserAborted; }
            set { flexUserAborted = value; }
        }
        public bool AbortedCut => aborted;

        public event IntEventHandler AbortPending;

		/// <summary>
		/// GetStatus compares firmwareRev against this and the Z2 threshold to pick how status bits
		/// are read. Z2-level firmware is checked first, then Z1-level, then 773.
		/// </summary>
		private const int z1RequiredFirmwareVersion = 780;
        public int Z1RequiredFirmwareVersion => z1RequiredFirmwareVersion;

		private const int z2RequiredFirmwareVersion = 1025;
        public int Z2RequiredFirmwareVersion => z2RequiredFirmwareVersion;

		private CutEngineSettings settings;
        public CutEngineSettings Settings
        {
            get { return settings; }
            set { settings = value; }
        }

        /// <summary>
        /// Head position and pen and foot state. Only the two HPGL spool loops update it, and
        /// ResetHPGL clears it.
        /// </summary>
        private CMCHeadState headPos;
        public CMCHeadState HeadPos => headPos;
        /// <summary>
        /// Never assigned in this class, so IsHeadAttached stays false.
        /// </summary>
        private bool isHeadAttached;
        private bool isECUAttached;
        private bool isDPAttached;
        /// <summary>
        /// Set when no DP board is detected or when the USB handle cannot be opened. Detaching or a
        /// lost bulk transfer clears it again.
        /// </summary>
        private bool isDeviceBusy;
        private bool hasHomed;
        private bool isCutting;
        private BoardIni boardIni;
        private ButtonClampSetup clamps;
        private ClampBarSetup clampBar;
        /// <summary>
        /// Plunges made with the current blade of each tool. Each "RO" waypoint compares them with
        /// the matching total to decide whether to call BladeChange.
        /// </summary>
        private int plunges;
        private int ninetyPlunges;
        private int intricatePlunges;
        private int deepPlunges;
        private int frontPlunges;
        private int currentToolNum;
        private int currentDepth;
        private ToolType currentTool = ToolType.Unknown;
        private ToolType currentTool2 = ToolType.Unknown;
        private FlexLayerSetup currentFlexSetup;
        /// <summary>
        /// Limits copied from configs by SetPlungeCounters. A total of 0 disables the blade-change
        /// check for that tool.
        /// </summary>
        private int totalPlunges;
        private int totalFrontPlunges;
        private int totalNinetyPlunges;
        private int totalIntricatePlunges;
        private int totalDeepPlunges;
        /// <summary>
        /// Height used for a blade change, set by each CutLayer to 10 inches in steps, clamped to
        /// the rail range. BladeChange drops to it only when it is below the saved Y.
        /// </summary>
        private int bladeChangeHeight;
        /// <summary>
        /// "NC" markers counted during one layer. The count is passed to RegCorners.ChargeCorners
        /// when the layer ends.
        /// </summary>
        private int corners;
        /// <summary>
        /// -1 until a device is attached. For the USB controller it is the device firmware version,
        /// with 0 reported as 1. For the Flex it is the "!FV" reply, or 1 when no reply came.
        /// </summary>
        private int firmwareRev = -1;
        /// <summary>
        /// Serial text held until a carriage return completes a message. It is cleared once that
        /// message is parsed.
        /// </summary>
        private string flexData = string.Empty;
        /// <summary>
        /// Raised when ReadStatus starts and lowered on each of its exits.
        /// </summary>
        private int StatusCallCount;
        public bool IsHeadAttached => isHeadAttached;
        public WinUsbDevice Device => device;
        /// <summary>
        /// True for either the USB controller or a DP board. Unlike CheckDeviceAttached, it does
        /// not look at power.
        /// </summary>
        public bool IsDeviceAttached => isECUAttached || isDPAttached;
        public bool IsDeviceBusy => isDeviceBusy;
        public bool HasHomed => hasHomed;
        public bool IsCutting => isCutting;
        public BoardIni BoardIni => boardIni;
        public ButtonClampSetup Clamps
        {
            get
            {
                // Null on flavors without clamps, even if a setup object exists.
                return CMCRec.UsesClamps(hardwareFlavor) ? clamps : null;
            }
        }
        public ClampBarSetup ClampBar => clampBar;
	    public WizHardwareFlavor HardwareFlavor => hardwareFlavor;
	    public BimType BimTarget
        {
            get { return bimTarget; }
            set { bimTarget = value; }
        }
        public int Plunges => plunges;
        public int NinetyPlunges => ninetyPlunges;
        public int IntricatePlunges => intricatePlunges;
        public int DeepPlunges => deepPlunges;
        public int FrontPlunges => frontPlunges;

        public ToolType CurrentTool
        {
            get { return currentTool; }
            set { currentTool = value; }
        }
        public int CurrentToolNum
        {
            get { return currentToolNum; }
            set { currentToolNum = value; }
        }

        public int CurrentDepth
        {
            get { return currentDepth; }
            set { currentDepth = value; }
        }

        public ToolType CurrentTool2
        {
            get { return currentTool2; }
            // Only the ninety bevel is stored for the second head. Any other value is recorded as
            // unknown.
            set { currentTool2 = value == ToolType.NinetyBevel ? ToolType.NinetyBevel : ToolType.Unknown; }
        }

        /// <summary>
        /// Returns true if the headsetup has been fully completed.
        /// </summary>
        public bool IsHeadSetupCurrent(ToolType tool, int depth, int toolNumber)
        {
            // The dual-head CMC always repeats head setup.
            if (hardwareFlavor == WizHardwareFlavor.DualHeadCMC)
                return false;

            // On the Z2 the ninety bevel is tracked on its own through currentTool2, so only its
            // tool type is compared and depth and number are ignored.
            if (hardwareFlavor == WizHardwareFlavor.Z2DualHead && tool == ToolType.NinetyBevel)
                return currentTool2 == tool;

            // All three values must match the last setup. For example, a bevel at the same depth
            // with tool number 2 instead of 1 returns false and triggers a fresh setup.
            return (currentTool == tool && currentDepth == depth && currentToolNum == toolNumber);
        }

        public FlexLayerSetup CurrentFlexSetup
        {
            get { return currentFlexSetup; }
            set { currentFlexSetup = value; }
        }
        public int FirmwareRev => firmwareRev;

        public ushort[] ValueTable
        {
            get { return valueTable; }
            set { valueTable = value; }
        }

        /// <summary>
        /// Falls back to parking right when no settings are loaded.
        /// </summary>
        public MasterType DefaultParkLocation => settings == null ? Torriro.Common.Core.Types.CMC.ParkLocation.Right.instance : settings.DefaultParkLocation;

#pragma warning disable CS0649
        private ushort[] valueTable;
#pragma warning restore CS0649
        /// <summary>
        /// Shared by GetStatus and the StartMotion send in RUN. Monitor locks are re-entrant, so a
        /// Reset that runs inside GetStatus can poll status again on the same thread.
        /// </summary>
        private readonly object statusLock = new object();

        /// <summary>
        /// Pre-allocates 12800 motion packets and the fixed buffers, then loads the cut-engine
        /// settings through ReadCutEngineSettings. No device is opened here, so a Connect method
        /// has to run before any motion.
        /// </summary>
        public CMCSpooler()
        {
            deviceManagement = new DeviceManagement();
            device = new WinUsbDevice();
            motionPackets = new MotionPacket[bufferSize];
            for (int i = 0; i < bufferSize; ++i)
                motionPackets[i] = new MotionPacket();

            boardIni = new BoardIni();
            // Clamp objects depend on the hardware flavor and are built in AttachECU.
            clamps = null; // created after we know the hw flavor

            sendData = new byte[BUFFER_SIZE];
            interruptData = new byte[1];

            valueTable = new ushort[VTABLE_SIZE];
            currentStatus = new CMCStatus();
            headPos = new CMCHeadState();
            settings = new CutEngineSettings();
            settings.ReadCutEngineSettings();
            currentFlexSetup = null;
        }

        /// <summary>
        /// HasPower is evaluated first and can poll the device. A failed poll clears the attach
        /// flags, so the second test then sees the disconnect.
        /// </summary>
        public bool CheckDeviceAttached()
        {
            return HasPower() && (isECUAttached || isDPAttached);
        }

        /// <summary>
        /// Static, so every spooler shares one Flex port. ConnectToFlex creates it, and
        /// ConnectToFlex, DisconnectFlex and a failed open null it.
        /// </summary>
        private static SerialPort comPort;

		/// <summary>
		/// Returns true only when the USB controller ends up attached. If the first attach fails,
		/// firmware is loaded through FlashECU and the attach is retried, as the inner comment
		/// describes.
		/// </summary>
		public bool ConnectToECU()
		{
		    // The flavor has to be known before the attach, because AttachECU loads board settings
		    // and clamps for it.
		    hardwareFlavor = ControllerGlobals.ReadHardwareFlavorFromLicense();
		    // If the controller is not found, firmware is loaded once and attach is retried each
		    // second for up to 8 seconds. If the load itself fails, no retry happens.
		    if (AttachECU() <= 0 && FlashECU())
		    {
		        // Counts one-second waits. After the eighth failed attach the method gives up and
		        // returns false.
		        int retry = 0;
		        while (AttachECU() <= 0)
		        {
		            Thread.Sleep(1000);
		            ++retry;
		            if (retry >= 8)	return false;
		        }
		    }
            // Only on a Z2 that did attach is the head LED set to solid yellow.
            if (isECUAttached && HardwareFlavor == WizHardwareFlavor.Z2DualHead)
                SetZ1Z2HeadLed(LEDPattern.Solid, LEDColor.Yellow);

		    return isECUAttached;
		}

        /// <summary>
        /// Returns 1 when already attached, the firmware version after a fresh attach (0 is raised
        /// to 1), 0 when the handle could not be opened, and -1 when no device with the GUID is
        /// present. The callers treat any value of 0 or less as not attached.
        /// </summary>
        private int AttachECU()
        {
            System.Guid systemId = new System.Guid(CMC9000ID);
            // When the device is already attached, this returns 1 and skips the board reload.
            // Otherwise the board settings, clamps, and clamp bar are rebuilt for the current
            // hardware flavor every time.
            if (deviceManagement.FindDeviceFromGuid(systemId, ref devicePathName))
            {
                // The early return skips board and clamp reloading, so settings from the first
                // attach stay in effect.
                if (isECUAttached)
                    return 1;
                firmwareRev = AttachDevice(devicePathName);
                // The USB path always targets BIM9000 and overwrites any earlier target.
                bimTarget = BimType.BIM9000;
            }
            else
            {
                // When no device is found, the revision is reset and any open handle closed. Board
                // settings are still loaded below with the current target.
                firmwareRev = -1;
                DetachECU();
            }
            // Board settings come first because the clamp and clamp-bar setups below are scaled by
            // StepsPerInch.
            boardIni.Load(hardwareFlavor, bimTarget);
            if (CMCRec.UsesClamps(hardwareFlavor))
            {
                // A new clamp setup is built on every attach that gets this far, replacing the
                // previous one.
                clamps = new ButtonClampSetup(hardwareFlavor);
                clamps.Load((float)boardIni.StepsPerInch);
                // Z2 and rotary machines get no new clamp bar here. Any clampBar object built
                // earlier is left as it was.
                if (hardwareFlavor != WizHardwareFlavor.Z2DualHead && hardwareFlavor != WizHardwareFlavor.RotaryCMC)
                {
                    clampBar = new ClampBarSetup(hardwareFlavor);
                    clampBar.Load((float)boardIni.StepsPerInch);
                }
            }
            // Clamp LEDs are enumerated only on flavors that report clamp LEDs, and only while a
            // device object exists.
            if (CMCRec.UsesClampLEDs(hardwareFlavor))
                EnumZ1Z2ClampLeds();

            return firmwareRev;
        }
        /// <summary>
        /// Sends five one-byte interrupts in a fixed order: red, green, blue, blink, breathe. Each
        /// is an on code or an off code. For example, Breathe with Green sends red off, green on,
        /// blue off, blink off and breathe on.
        /// </summary>
        public void SetZ1Z2HeadLed(LEDPattern pattern, LEDColor color)
        {
            if (device == null)
                return;

            var data = new byte[1];
            // Each color channel and each pattern feature is sent as its own on or off byte. Swirl
            // turns on both the blink byte and the breathe byte.
            data[0] = (color & LEDColor.Red) == LEDColor.Red ? (byte) 0xC8 : (byte) 0xC9;
            device.SendViaInterruptTransfer(ref data, 1);
            data[0] = (color & LEDColor.Green) == LEDColor.Green ? (byte) 0xCA : (byte) 0xCB;
            device.SendViaInterruptTransfer( ref data, 1);
            data[0] = (color & LEDColor.Blue) == LEDColor.Blue ? (byte) 0xCC : (byte) 0xCD;
            device.SendViaInterruptTransfer( ref data, 1);
            data[0] = pattern == LEDPattern.Blink || pattern == LEDPattern.Swirl ? (byte) 0xCE : (byte) 0xCF;
            device.SendViaInterruptTransfer( ref data, 1);
            data[0] = (pattern == LEDPattern.Breathe || pattern == LEDPattern.Swirl) ? (byte) 0xAA : (byte) 0xAB;
            device.SendViaInterruptTransfer( ref data, 1);
        }
        /// <summary>
        /// A single interrupt. It is sent after attach on clamp-LED flavors and at the start of
        /// each Z1 and Z2 power-up, before the clamp LED commands are used.
        /// </summary>
        public void EnumZ1Z2ClampLeds()
        {
            if (device == null)
                return;

            var data = new byte[1];
            data[0] = 0xB2;
            device.SendViaInterruptTransfer( ref data, 1);
        }
        /// <summary>
        /// Sends two one-byte codes in order and then records the motors as powered. QuickSpool and
        /// the spool loops depend on that flag.
        /// </summary>
        public void PowerZ1Z2Motors()
        {
            if (device == null)
                return;

            // The buffer holds two bytes, but each transfer sends only the first.
            var data = new byte[2];
            data[0] = 0xBC;
            device.SendViaInterruptTransfer(ref data, 1);
            data[0] = 0xBF;
            device.SendViaInterruptTransfer( ref data, 1);
            hasPower = true;
        }
        /// <summary>
        /// Starts with the same first code as PowerZ1Z2Motors and sends a different second code.
        /// Unlike PowerZ1Z2Motors, it leaves hasPower unchanged.
        /// </summary>
        public void ResetZ1Z2Motors()
        {
            if (device == null)
                return;

            var data = new byte[1];
            data[0] = 0xBC;
            device.SendViaInterruptTransfer(ref data, 1);
            data[0] = 0xB1;
            device.SendViaInterruptTransfer(ref data, 1);
        }
        /// <summary>
        /// Sends four single-byte codes, a two-byte code carrying 'G', a fixed WMP2Writer sequence
        /// through QuickSpool, and a closing code. QuickSpool sends nothing unless hasPower is set,
        /// so power must be on first, as PowerUpAndHomeZ2 arranges.
        /// </summary>
        public void HomeZ2XYRD()
        {
            if (device == null)
                return;

            var data = new byte[2];
            data[0] = 0xA0;
            device.SendViaInterruptTransfer(ref data, 1);
            data[0] = 0xA1;
            device.SendViaInterruptTransfer(ref data, 1);
            data[0] = 0xA2;
            device.SendViaInterruptTransfer(ref data, 1);
            data[0] = 0xA3;
            device.SendViaInterruptTransfer(ref data, 1);
            data[0] = 0xB8;
            data[1] = Convert.ToByte('G');
            device.SendViaInterruptTransfer(ref data, 2);

            // The writer reads configs, which PowerUpZ2 stores before it calls this.
            var writer = new WMP2Writer(boardIni, configs);
            writer.PSR(0);
            writer.PSX(0);
            writer.PSY(0);
            writer.PSZ(0);
            writer.FU();
            writer.PU(2);
            writer.UPOS(0, 0, 0, 200);
            writer.PSR(0);
            writer.PSX(0);
            writer.PSY(0);
            writer.PSZ(0);
            // QuickSpool ends with "RUN", so the sequence finishes moving before the closing code
            // is sent.
            QuickSpool(writer.GetCommands());

            // The closing code goes out after the spooled moves have completed or stopped.
            data[0] = 0xAC;
            device.SendViaInterruptTransfer(ref data, 1);
        }
        /// <summary>
        /// Same sequence as HomeZ2XYRD except for the first two codes. SelectHeadZ2 calls it after
        /// each head switch.
        /// </summary>
        public void HomeZ2RD()
        {
            if (device == null)
                return;

            var data = new byte[2];
            data[0] = 0xA4;
            device.SendViaInterruptTransfer(ref data, 1);
            data[0] = 0xA5;
            device.SendViaInterruptTransfer(ref data, 1);
            data[0] = 0xA2;
            device.SendViaInterruptTransfer(ref data, 1);
            data[0] = 0xA3;
            device.SendViaInterruptTransfer(ref data, 1);
            data[0] = 0xB8;
            data[1] = Convert.ToByte('G');
            device.SendViaInterruptTransfer(ref data, 2);

            var writer = new WMP2Writer(boardIni, configs);
            writer.PSR(0);
            writer.PSX(0);
            writer.PSY(0);
            writer.PSZ(0);
            writer.FU();
            writer.PU(2);
            writer.UPOS(0, 0, 0, 200);
            writer.PSR(0);
            writer.PSX(0);
            writer.PSY(0);
            writer.PSZ(0);
            QuickSpool(writer.GetCommands());

            data[0] = 0xAC;
            device.SendViaInterruptTransfer( ref data, 1);
        }
        /// <summary>
        /// Only the two-byte 'G' code is sent. PowerUpAndHomeZ1 follows it with its own writer
        /// sequence.
        /// </summary>
        public void HomeZ1XYR()
        {
            if (device == null)
                return;

            var data = new byte[2];
            data[0] = 0xB8;
            data[1] = Convert.ToByte('G');
            device.SendViaInterruptTransfer(ref data, 2);
        }
        /// <summary>
        /// A single interrupt. PowerUpAndHomeZ1 sends it first, before motor power.
        /// </summary>
        public void HomeZ1Depth()
        {
            if (device == null)
                return;

            var data = new byte[1];
            data[0] = 0xB6;
            device.SendViaInterruptTransfer(ref data, 1);
        }
        /// <summary>
        /// Converts a depth in inches into the dial's byte codes. The inline comments mark which
        /// code is the whole part and which is the half step.
        /// </summary>
        public void SetZ1Depth(float depth)
        {
            if (device == null)
                return;

            // The requested depth is clamped to 0 through MaxZ1DialDepth. It is then sent as whole
            // inches plus an optional half step: 1.3 sends whole 1 and a half, while 1.05 sends
            // only whole 1, since the fraction must exceed 0.1.
            depth = Math.Max(Math.Min((float)ControllerGlobals.MaxZ1DialDepth, depth), 0f);
            // Full sequence for 2.6: 0xC6, then 0xE0 + 2 = 0xE2, then 0xFF because 0.6 is over
            // 0.1, then 0xDD. For 0.05 the codes are 0xC6, 0xE0 and 0xDD.
            var data = new byte[1];
            data[0] = 0xC6;
            device.SendViaInterruptTransfer(ref data, 1);
            byte whole = Convert.ToByte(Math.Floor(depth));
            bool fraction = depth - whole > 0.1F;
            data[0] = Convert.ToByte(0xE0 + whole); // 1"
            device.SendViaInterruptTransfer(ref data, 1);
            if (fraction)
            {
                data[0] = 0xFF; // .5"
                device.SendViaInterruptTransfer(ref data, 1);
            }
            data[0] = Convert.ToByte(0xDD); // '"'
            device.SendViaInterruptTransfer(ref data, 1);
        }
        /// <summary>
        /// Shows every clamp green and then redraws the clamps named by boundary errors in red with
        /// the given pattern.
        /// </summary>
        public void SetZ1Z2ClampLEDs(List<ConvertConfig.BoundaryError> boundaryErrors, LEDPattern pattern)
        {
            // With no list or no clamp setup nothing is sent, not even the green pass.
            if (boundaryErrors == null || clamps == null)
                return;

            SetZ1Z2ClampLEDs(LEDColor.Green, LEDPattern.Solid);

            // Every clamp LED is first set to solid green. Clamps named by a boundary error are
            // then redrawn red. A long-side value v maps to index v+4, and a short-side value v
            // maps to 3-v: short side 0 becomes index 3, and long side 1 becomes index 5.
            var enabled = new bool[clamps.TotalClamps];

            foreach (ConvertConfig.BoundaryError error in boundaryErrors)
            {
                // The index formulas are the same as in GetClampIndex. A value that maps outside
                // the clamp array throws IndexOutOfRangeException.
                if (error.Type == ConvertConfig.BoundaryType.LongSide)
                    enabled[error.Value + 4] = true;
                else if (error.Type == ConvertConfig.BoundaryType.ShortSide)
                    enabled[3 - error.Value] = true;
            }
            // Only the flagged clamps are addressed in this second pass. Errors of other types,
            // such as the clamp bar, set no flag.
            SetZ1Z2ClampLEDs(enabled, LEDColor.Red, pattern);
        }
        /// <summary>
        /// Builds an all-true mask, so every clamp is addressed with the given color and pattern.
        /// </summary>
        public void SetZ1Z2ClampLEDs(LEDColor color, LEDPattern blink)
        {
            if (clamps == null)
                return;

            var allClamps = new bool[clamps.TotalClamps];

            for (int i = 0; i < allClamps.Length; i++)
                allClamps[i] = true;

            SetZ1Z2ClampLEDs(allClamps, color, blink);
        }
        /// <summary>
        /// The color and pattern pick one of five lead codes. Any pair not listed, such as Blue or
        /// Breathe, falls to the default code. The parameter hides the clamps field, so the count
        /// check in SendZ1Z2ClampAddresses uses this.clamps.
        /// </summary>
        public void SetZ1Z2ClampLEDs(bool[] clamps, LEDColor color, LEDPattern pattern)
        {
            if (device == null)
                return;

            var data = new byte[1];

            if (color == LEDColor.Red && pattern == LEDPattern.Blink)
                data[0] = 0xC3;
            else if (color == LEDColor.Red && pattern == LEDPattern.Solid)
                data[0] = 0xC1;
            else if (color == LEDColor.Green && pattern == LEDPattern.Blink)
                data[0] = 0xC4;
            else if (color == LEDColor.Green && pattern == LEDPattern.Solid)
                data[0] = 0xC2;
            else
                data[0] = 0xC0;
            device.SendViaInterruptTransfer( ref data, 1);

            // The clamp address list is repeated ten times after the color byte.
            for (int i = 0; i < 10; i++)
                SendZ1Z2ClampAddresses(clamps);
        }
        /// <summary>
        /// Needs the clamps field to be set, since it compares against this.clamps.TotalClamps.
        /// </summary>
        private void SendZ1Z2ClampAddresses(bool[] clamps)
        {
            // The list is sent only when it covers every clamp exactly. A shorter or longer array
            // sends nothing.
            if (clamps == null || clamps.Length != this.clamps.TotalClamps)
                return;

            var data = new byte[1];

            const int clampBaseValue = 0xD0;

            // Each true entry i sends the byte 0xD0 + i. A mask with entries 1 and 5 set sends
            // 0xD1 and then 0xD5, and false entries send nothing.
            for (var i = 0; i < clamps.Length; ++i)
            {
                if (!clamps[i])
                    continue;

                data[0] = Framework.ToByte(clampBaseValue + i);
                device.SendViaInterruptTransfer( ref data, 1);
            }
        }
        /// <summary>
        /// Returns true at each clamp that a boundary error needs but the status reports as not
        /// engaged. With no device or no list, every entry is false.
        /// </summary>
        public bool[] TestZ1Z2ClampStatus(List<ConvertConfig.BoundaryError> list, float boundsWidth, float boundsHeigt)
        {
            // clamps.TotalClamps is read before the device and list checks, so a clamp setup must
            // exist even for the early return.
            var engaged = new bool[clamps.TotalClamps];

            if (device == null || list == null)
            {
                for (var i = 0; i < clamps.TotalClamps; ++i)
                    engaged[i] = false;
                return engaged;
            }
            // Get the status of all the clamps
            GetStatus();
            // ClampsEngaged comes from the status just read, so the result reflects the clamps at
            // the moment of the call.
            bool[] clampStatus = currentStatus.ClampsEngaged;

            // Check status for each boundary
            foreach (ConvertConfig.BoundaryError error in list)
            {
                // Errors that map to no clamp return -1 and are skipped. For example, a ClampBar
                // error does not appear in this array.
                int index = GetClampIndex(error);
                if (index != -1 && !clampStatus[index])
                    engaged[index] = true;
            }
            return engaged;
        }
        /// <summary>
        /// Returns true when any clamp-bar error exists while slot 4 or slot 5 reports open. Status
        /// is re-read once for each clamp-bar error in the list.
        /// </summary>
        public bool TestZ1Z2ClampBarStatus(List<ConvertConfig.BoundaryError> list, float boundsWidth, float boundsHeigt)
        {
            if (device == null || list == null)
                return false;

            foreach (ConvertConfig.BoundaryError error in list)
            {
                if (error.Type == ConvertConfig.BoundaryType.ClampBar)
                {
                    GetStatus();
                    bool[] clampStatus = currentStatus.ClampsEngaged;
                    // Clamp-bar status is read from clamp slots 4 and 5. Either one being open
                    // reports the bar as not engaged.
                    if (!clampStatus[4]) return true;
                    if (!clampStatus[5]) return true;
                }
            }
            return false;    
        }

        /// <summary>
        /// Examples: LongSide 2 gives 6, ShortSide 1 gives 2, and ClampBar or any other type gives
        /// -1.
        /// </summary>
        private int GetClampIndex(ConvertConfig.BoundaryError error)
        {
            if (error.Type == ConvertConfig.BoundaryType.LongSide)
                return error.Value + 4;
            if (error.Type == ConvertConfig.BoundaryType.ShortSide)
                return 3 - error.Value;
            return -1;
        }

        /// <summary>
        /// Runs only for an attached DualHeadCMC. Every other case clears hasHomed and sends
        /// nothing. The order is depth home, motor power, the 'G' home, then the writer sequence.
        /// </summary>
        public void PowerUpAndHomeZ1(ConvertConfig configs)
        {
            if (!isECUAttached || hardwareFlavor != WizHardwareFlavor.DualHeadCMC)
            {
                hasHomed = false;
                return;
            }
			// initial Home Depth, motor power, horizonal, vertical and rotation home sequence
            HomeZ1Depth();
            PowerZ1Z2Motors();
            HomeZ1XYR();
            // The master bevel rotation is the rotation target of the single UPOS move in the
            // sequence.
            int rotation = (int)configs.bevel.master.rotation;
            var writer = new WMPWriter(boardIni, configs);
            writer.PSR(0);
            writer.PSX(0);
            writer.PSY(0);
            writer.FU();
            writer.PU(2);
            // -2.5 inches in steps. At 1000 steps per inch this is -2500.
            writer.UPOS(Framework.ToInt(-2.5 * boardIni.StepsPerInch), 440, rotation);
            writer.PSR(0);
            writer.PSX(0);
            writer.PSY(0);
            // QuickSpool ends with "RUN", which waits for the busy bit to clear, or for an abort,
            // before it returns.
            QuickSpool(writer.GetCommands());
            hasHomed = true;
        }

        /// <summary>
        /// Same guard as PowerUpAndHomeZ1, for the Z2 flavor. Motor power comes first because
        /// HomeZ2XYRD spools through QuickSpool, which needs hasPower.
        /// </summary>
        public void PowerUpAndHomeZ2(ConvertConfig configs)
        {
            if (!isECUAttached || hardwareFlavor != WizHardwareFlavor.Z2DualHead)
            {
                hasHomed = false;
                return;
            }
            // motor power, horizonal, vertical and rotation home sequence
            PowerZ1Z2Motors();
            HomeZ2XYRD();
            int rotation = (int)configs.bevel.master.rotation;
            var writer = new WMP2Writer(boardIni, configs);
            writer.PSR(0);
            writer.PSX(0);
            writer.PSY(0);
            writer.PSZ(0);
            writer.FU();
            writer.PU(2);
            // The Z2 writer takes four position values.
            writer.UPOS(400, 400, rotation, 0);
            writer.PSR(0);
            writer.PSX(0);
            writer.PSY(0);
            writer.PSZ(0);
            QuickSpool(writer.GetCommands());
            hasHomed = true;
            // Homing leaves head 1 active, matching the SelectHeadZ2(1) call that PowerUpZ2 makes
            // first.
            currentHeadNum = 1;
        }
        /// <summary>
        /// Opens the handle, initialises the device and turns on the ADC before the firmware
        /// version is read.
        /// </summary>
        private int AttachDevice(string devicePathName)
        {
            if(device.GetDeviceHandle(devicePathName))
            {
                device.InitializeDevice(0);
                SendInterrupt(VRCode.TurnOnADC);
				isECUAttached = true;
				// Read only after the attach flag is set.
				UInt16 fwVersion = device.GetDeviceFirmwareVersion();
				// Firmware that reports version 0 is recorded as 1, so callers that test for a
				// value <= 0 still treat the device as attached.
				if (fwVersion == 0) return 1;
				return fwVersion;
            }
            // On failure the handle is closed so no half-open handle stays behind.
            device.CloseDeviceHandle();
            isECUAttached = false;
            // A failed open is flagged busy. DetachECU clears this flag again.
            isDeviceBusy = true; // DevMgr monitor launcher
            return 0;
        }

		/// <summary>
		/// Sets the Flex flavor and target, opens the shared serial port if needed, and probes the
		/// unit. The result and isECUAttached both report whether a unit answered.
		/// </summary>
		public bool ConnectToFlex()
		{
            hardwareFlavor = WizHardwareFlavor.WallabyCMC;
		    bimTarget = BimType.Wallaby;
            // Board settings are loaded for the Flex even when the port then fails to open.
            boardIni.Load(WizHardwareFlavor.WallabyCMC, BimType.Wallaby);
            // An existing flex setup is kept across reconnects. Only a missing one is created with
            // defaults.
            if (currentFlexSetup == null)
            {
                currentFlexSetup = new FlexLayerSetup();
                currentFlexSetup.SetDefaults();
            }

            try
            {
                if (comPort == null)
                {
                    // One serial port is shared across all instances, since the field is static.
                    // It is created only when absent and reused on later connects.
                    comPort = new SerialPort(ControllerGlobals.SerialPortName, 9600, Parity.None, 8, StopBits.One);
                    comPort.Handshake = Handshake.XOnXOff;
                    comPort.ErrorReceived += comPort_ErrorReceived;
                    comPort.DataReceived += comPort_DataReceived;
                    comPort.Open();
                }
            }
            catch (Exception ex)
            {
                CoreGlobals.LogException(ex);
                isECUAttached = false;
                // A failed open clears the static port, so the next connect tries to create it
                // again.
                comPort = null;
                return false;
            }

            // -1 means no reply. The catches below keep that value for timeouts and bad reads.
            int ack = -1;
            // ack the flex
            try
            {
                // Stale input is drained first, so the byte read next is the reply to this probe.
                comPort.ReadExisting();
                comPort.DiscardInBuffer();
                comPort.WriteTimeout = 500;
                comPort.ReadTimeout = 1000;
                // Sends ASCII ENQ (5). Both ACK (0x06) and NAK (0x15) count as a live unit. Any
                // other byte, or a timeout, counts as absent.
                comPort.Write(Convert.ToChar(5) + string.Empty);
                // ReadByte waits up to the 1000 ms ReadTimeout set above.
                ack = comPort.ReadByte();
            }
            catch (TimeoutException) { ack = -1; }
            catch (OverflowException) { ack = -1; }
            catch (ArgumentOutOfRangeException) { ack = -1; }
            catch (Exception ex)
            {
                CoreGlobals.LogException(ex);
            }
            // SpoofCom forces an ACK, so the rest of the connect runs without a live unit
            // answering.
            if (boardIni.SpoofCom)
            {
                ack = 0x06;
            }
            if (ack == 0x06 || ack == 0x15)
            {
                comPort.WriteTimeout = 3000;
                comPort.ReadTimeout = 1000;
                // Waits up to 2 s for the "!FV" reply, pumping messages so DataReceived can clear
                // flexWaiting. Without a reply, firmwareRev stays 1 but the unit is still treated
                // as connected.
                flexWaiting = true;
                firmwareRev = 1;
                HPGL2SendCommand("!FV;");
                int endTime = Framework.TickCount + 2000;
                while (flexWaiting)
                {
                    Application.DoEvents();
                    if (Framework.TickCount <= endTime) continue;
                    break;
                }

                // The unit is marked attached whether or not the version reply arrived within the
                // wait.
                isECUAttached = true;
                return true;
            }
			// No valid reply: the port is closed and the static field cleared, so the next connect
			// builds a fresh port.
			isECUAttached = false;
            comPort.Close();
            comPort = null;
            return false;
		}
        /// <summary>
        /// Serial events are raised on a thread other than the UI thread. This handler only writes
        /// fields (flexHomeState, flexWaiting, firmwareRev, flexWaypointReached) that the UI-side
        /// wait loops poll while pumping messages.
        /// </summary>
        private void comPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            string data = String.Empty;
            try
            {
                // A read failure leaves data empty, and the method returns without touching the
                // buffer.
                data = comPort.ReadExisting();
            }
            catch (Exception) { }
            if (String.IsNullOrEmpty(data))
                return;

            // Serial data comes in pieces. Fragments are collected until a carriage return
            // arrives, then the whole message is parsed.
            flexData += data;
            if (!data.Contains("\r")) return;
            // Only the newest fragment is tested for a carriage return. The whole buffered text,
            // earlier fragments included, is then parsed as one message.
            data = flexData;
            flexData = String.Empty;

            // Events are tested first and return, so a message that holds both an event and a
            // reply is handled only as an event.
            if (data.Contains("Event"))
            {
                // Button events are ignored until buttonTickDelay (1000 ms) has passed since the
                // last raised push.
                if (buttonTickTimeout > 0 && buttonTickTimeout > Framework.TickCount)
                    return;
                try
                {
                    // The event number sits between the 6-character "Event" prefix and the first
                    // ';'. Only 10 (Start) and 11 (Raise) are acted on.
                    int eventNum = Framework.ToInt(data.Substring(6, data.IndexOf(";") - 6));
                    // Example: "Event 10;" has its ';' at index 8, so Substring(6, 2) gives "10"
                    // and a Start push is raised. Other numbers are parsed and ignored.
                    switch (eventNum)
                    {
                        case 10:
                            OnButtonPush(ButtonType.Start);
                            break;
                        case 11:
                            OnButtonPush(ButtonType.Raise);
                            break;
                    }
                }
                catch(Exception ex)
                {
                    CoreGlobals.LogException(ex);
                }
                return;
            }
            // Example: "!HC 1;" has its ';' at index 5, so Substring(4, 1) gives "1". A parse
            // failure stores false, which still ends IsFlexHomed's wait.
            if (data.Contains("!HC"))
            {

                try
                {
                    // Replies are shaped "!XX value;": the value starts at index 4 and runs to the
                    // first ';'.
                    flexHomeState = Framework.ToBoolean(data.Substring(4, data.IndexOf(";") - 4));
                }
                catch(Exception ex)
                {
                    CoreGlobals.LogException(ex);
                    flexHomeState = false;
                }
                return;
            }
            // This branch does not return, so a message holding both "!FV" and "#EO" updates both
            // values.
            if (data.Contains("!FV"))
            {
                try
                {
                    firmwareRev = Framework.ToInt(data.Substring(4, data.IndexOf(";") - 4));
                    flexWaiting = false;
                }
                catch(Exception ex)
                {
                    CoreGlobals.LogException(ex);
                }
            }
            if (data.Contains("#EO"))
            {
                try
                {
                    // Example: "#EO 3;" sets the counter to 3, which releases a spool loop that is
                    // waiting for waypoint 3, and raises CutProgress.
                    flexWaypointReached = Framework.ToInt(data.Substring(4, data.IndexOf(";") - 4));
                    OnCutProgress();
                }
                catch (Exception ex)
                {
                    CoreGlobals.LogException(ex);
                    // If the waypoint reply cannot be parsed, the counter still advances, so a
                    // spool loop waiting on it keeps moving.
                    flexWaypointReached++;
                }
            }
        }
        /// <summary>
        /// Serial errors are only logged. No flag changes, so spool loops keep waiting until their
        /// timeouts.
        /// </summary>
        private void comPort_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            CoreGlobals.LogException(new Exception("Flex com port error: " + e.EventType));
        }
        /// <summary>
        /// Acts only when the flavor is Flex and the shared port is open. In any other case the
        /// port is left as it is.
        /// </summary>
        public void DisconnectFlex()
        {
            if (hardwareFlavor != WizHardwareFlavor.WallabyCMC || comPort == null || !comPort.IsOpen) return;
            comPort.Close();
            comPort = null;
        }
        /// <summary>
        /// The flavor is re-read from the license before DP detection, since GetDLLBimType and the
        /// board settings depend on it.
        /// </summary>
        public bool ConnectToDP()
        {
            hardwareFlavor = ControllerGlobals.ReadHardwareFlavorFromLicense();
            return AttachDP();
        }
        /// <summary>
        /// Uses GetBimAttached to open and query the DLL board, then sets the attach and busy flags
        /// from its result.
        /// </summary>
        private bool AttachDP()
        {
           // isDeviceBusy is the opposite of detection. When no board was targeted earlier, the
           // board settings fall back to the type implied by the installed DLL.
           BimType bim = GetBimAttached();
           // Any detected board type other than Unknown counts as attached.
           isDPAttached = bim != BimType.Unknown;
           isDeviceBusy = bim == BimType.Unknown;

           // An earlier board target takes priority over the one implied by the DLL when choosing
           // board settings.
           if (bimTarget != BimType.Unknown)
               boardIni.Load(hardwareFlavor, bimTarget);   
           else
               boardIni.Load(hardwareFlavor, GetDLLBimType());
           return isDPAttached;
        }
        /// <summary>
        /// BIM3 and BIM4 targets go through the DLL close path. Every other target, the Flex
        /// included, goes through DetachECU.
        /// </summary>
        public void Detach()
        {
            if (bimTarget == BimType.BIM3 || bimTarget == BimType.BIM4)
                DetachDP();
            else
                DetachECU();
        }
		/// <summary>
		/// Does nothing when no ECU is attached, so calling it more than once is harmless.
		/// </summary>
		public void DetachECU()
		{
            if (isECUAttached)
            {
                try
                {
                    // Errors while closing are swallowed, and the flags below are cleared either
                    // way.
                    device.CloseDeviceHandle();
                }
                catch { }
                isECUAttached = false;
                isDeviceBusy = false; // DevMgr monitor launcher
            }
		}
        /// <summary>
        /// Closes the DLL that matches the current target. A target other than BIM3 or BIM4 closes
        /// nothing but still clears the flags.
        /// </summary>
        public void DetachDP()
        {
            if (isDPAttached)
            {
                try
                {
                    if (bimTarget == BimType.BIM3)
                        BimDLL.Bim3Close();
                    else if (bimTarget == BimType.BIM4)
                        BimDLL.Bim4Close();
                }
                catch { }
                isDPAttached = false;
                isDeviceBusy = false; // DevMgr monitor launcher
            }
        }

        /// <summary>
        /// Flavor is tested before board type, so a Flex, Z1 or Z2 flavor wins over any bimTarget.
        /// The remaining cases split between BIM3 and BIM4 boards and the USB controller.
        /// </summary>
        public bool PowerUp(ConvertConfig configs)
        {
            if (hardwareFlavor == WizHardwareFlavor.WallabyCMC)
                return PowerUpFlex(configs);
            if(hardwareFlavor == WizHardwareFlavor.DualHeadCMC)
                return PowerUpZ1(configs);
            if (hardwareFlavor==WizHardwareFlavor.Z2DualHead)
                return PowerUpZ2(configs);

            // Only non-special flavors reach here. BIM3 and BIM4 use the HPGL path.
            if (bimTarget == BimType.BIM3 || bimTarget == BimType.BIM4)
            {
                return PowerUpHPGL(configs);
            }
            return PowerUp9000(configs);
        }

        /// <summary>
        /// Returns true once the homing wait ends, whichever condition ended it. Only a missing ECU
        /// returns false.
        /// </summary>
        public bool PowerUpZ1(ConvertConfig configs)
        {
            // Dual Head specific
            if (!isECUAttached) return false;
            hasHomed = false;
            // Stored before homing because the writers inside PowerUpAndHomeZ1 read configs.
            this.configs = configs;
            EnumZ1Z2ClampLeds();
            SetZ1Z2HeadLed(LEDPattern.Blink, LEDColor.Blue);
            PowerUpAndHomeZ1(configs);
            hasPower = true;
            aborted = false;
			// Waits 200 ms with messages pumped before the first status read.
			Delay(200);
			// now wait for status to show the homing is complete
			GetStatus();
		    // Waits for busy bit 0 to clear (homing finished), stopping early on an abort, lost
		    // power, or low AC.
		    while ((currentStatus.busy & 0x01) == 1 && !aborted && hasPower && ACPowerGood())
			{
				Delay(10);
				GetStatus();
			}

            // The depth dial is set from the first mat thickness only after homing completes.
            SetZ1Depth(ControllerGlobals.CalcBladeDepth(configs.matThickness[0]));
            // The head LED turns solid green after the depth is set.
            SetZ1Z2HeadLed(LEDPattern.Solid, LEDColor.Green);
            return true;
		}
        /// <summary>
        /// Z2 counterpart of PowerUpZ1. It selects head 1, homes, and waits on the busy bit, but
        /// sets no depth dial. Like PowerUpZ1, it returns true once the wait ends.
        /// </summary>
        public bool PowerUpZ2(ConvertConfig configs)
        {
            // Dual Head specific
            if (!isECUAttached) return false;
            hasHomed = false;
            this.configs = configs;
			EnumZ1Z2ClampLeds();
            SetZ1Z2HeadLed(LEDPattern.Swirl, LEDColor.Blue);
            // Head 1 is selected before homing. SelectHeadZ2 also homes rotation and depth for
            // that head, which needs the motors already powered.
            SelectHeadZ2(1);
            PowerUpAndHomeZ2(configs);
            hasPower = true;
            aborted = false;
            Delay(200);
            // now wait for status to show the homing is complete
            GetStatus();
            while ((currentStatus.busy & 0x01) == 1 && !aborted && hasPower && ACPowerGood())
            {
                Delay(10);
                GetStatus();
            }
            // The breathing green LED marks the end of power-up. WMPCutLayer switches back to it
            // after each layer.
            SetZ1Z2HeadLed(LEDPattern.Breathe, LEDColor.Green);
            return true;
        }

        /// <summary>
        /// Power-up for the USB controller on flavors without their own path. It aborts leftover
        /// motion, enables the motors, and spools a fixed move sequence.
        /// </summary>
        public bool PowerUp9000(ConvertConfig configs)
        {
            if (!isECUAttached) return false;
            this.configs = configs;
            // Any motion left on the controller is aborted before the motors are enabled.
            SendInterrupt(VRCode.AbortMotion);
            SendInterrupt(VRCode.EnableMotors);
            // Starts as the master bevel angle in steps and is moved back a quarter turn below.
            int rotation = (int)configs.bevel.master.rotation;

			// Parks rotation a quarter revolution before the master angle. With 800 steps per rev,
			// that is 200 steps less.
			rotation -= boardIni.StepsPerRev / 4;
			var writer = new WMPWriter(boardIni, configs);
			writer.PSR(0);
			writer.PSX(0);
			writer.PSY(0);
			writer.FU();
            writer.PU(2);

			// The first, 1-step move gives the controller a nonzero move before the absolute
			// return to 0,0,0.
			writer.UPOS(1, 1, 1);
			writer.UPOS(0, 0, 0);
			writer.PU(250);
			// The last three UPOS targets step from (0,440,0) to (50,440,0) to (50,440,rotation),
			// changing one value at a time.
			writer.UPOS(0, 440, 0);
			writer.UPOS(50, 440, 0);
            writer.UPOS(50, 440, rotation);

			writer.PSR(0);
			writer.PSX(0);
			writer.PSY(0);
			// Must be set before QuickSpool, which sends nothing while the flag is false.
			hasPower = true;
            QuickSpool(writer.GetCommands());
            return true;
        }

        /// <summary>
        /// Power-up variant that uses the controller's own homing interrupts when the board
        /// settings ask for them, then spools zero moves and one fast move.
        /// </summary>
        public bool PowerUpNimbus(ConvertConfig configs)
        {
            if (!isECUAttached) return false;
            this.configs = configs;
            SendInterrupt(VRCode.AbortMotion);
            SendInterrupt(VRCode.EnableMotors);
            hasPower = true;
            // Each homing interrupt is optional and is controlled by its own board setting.
            if (BoardIni.DoHomeRZ)
                SendInterrupt(VRCode.DoHomeRZ);
            if (BoardIni.DoHomeXY)
                SendInterrupt(VRCode.DoHomeXY);


			var writer = new WMPWriter(boardIni, configs);
            
            // The four PS calls are each wrapped around a UPOS(0,0,0,0) in the order R, Z, Y, X,
            // and all are spooled in one batch.
            writer.PSR(0);
            writer.UPOS(0, 0, 0, 0);
            writer.PSR(0);
            writer.PSZ(0);
            writer.UPOS(0, 0, 0, 0);
            writer.PSZ(0);
            writer.PSY(0);
            writer.UPOS(0, 0, 0, 0);
            writer.PSY(0);
            writer.PSX(0);
            writer.UPOS(0, 0, 0, 0);
            writer.PSX(0);

            QuickSpool(writer.GetCommands());

            // The writer is cleared so the second spool sends only the fast move.
            writer.Clear();
            // The second argument is 3.5 inches in steps, for example 3500 at 1000 steps per inch.
            // The rotation target is the master bevel angle.
            writer.FastMove(0, (int)(3.5 * boardIni.StepsPerInch), (int)configs.bevel.master.rotation, 0, boardIni.MoveSpeed, boardIni.BaseSpeed);

            QuickSpool(writer.GetCommands());
            SendInterrupt(VRCode.EnableMotors);
			return true;
        }

        /// <summary>
        /// Power-up for BIM3 and BIM4 boards through the DLL. Each setup command is separated by a
        /// short delay, and the final moves are spooled like a cut.
        /// </summary>
        public bool PowerUpHPGL(ConvertConfig configs)
		{
			this.configs = configs;
			Delay(2);
			var status = new BimBuf2();
            // Only a failed WUS stops the power-up. Later setup commands are sent without checking
            // their results.
            if (!BimCmd("WUS 1;", ref status)) return false;
			hasPower = true;
			Delay(2);
			HPGLSendCommand("RRS;");
			Delay(2);
			HPGLSendCommand("IN;");
			Delay(2);
			HPGLSendCommand("SetType 3;");
			Delay(2);
			HPGLSendCommand("SNAT 120;");
			Delay(2);
			var status2 = new BimBuf();
		    // The reply's rec string is read below to choose the enable command.
		    BimCmd("QBS;", ref status2);		    
			// Field 1 bit 0x10 of the QBS reply reports whether the head is attached, and that
			// decides which enable command is used.
			if(CheckUSBBit(0,status2.rec))// check Head Attached
				HPGLSendCommand("WENA;");
			else
				HPGLSendCommand("ENA;");
			Delay(250);

			// move the head away from the boards (up) to allow for changing boards
			int rotation = (int)configs.bevel.master.rotation;
			// Rotation is parked a quarter turn before the master angle, as in PowerUp9000.
			rotation -= boardIni.StepsPerRev / 4;

			// HPGLSpoolCommands sends SSF before this list, and the list ends with RSF.
			var commands = new List<string>();
			commands.Add("FTT 500;");
			commands.Add("FTU;");
			commands.Add("BS 600;");
			commands.Add("VS 4800;");
			commands.Add("AS 20000;");
			commands.Add("SET $13 250;");
			commands.Add("PU;");
			commands.Add("UPOS 0, 352, 0;");
			commands.Add("UPOS 40, 352, 0;");
			// Only the last UPOS uses the computed rotation.
			commands.Add("UPOS 40, 352, " + rotation.ToString() + ";");
			commands.Add("RSF;");
			// Plunges are not counted during power-up moves.
			HPGLSpoolCommands(commands, false);
            hasPower = true;
			return true;
		}
	    /// <summary>
	    /// Parks at the default location after initialising.
	    /// </summary>
	    public bool PowerUpFlex(ConvertConfig configs)
	    {
            return PowerUpFlex(configs, false);
	    }
        /// <summary>
        /// Connects over serial, sends the init file, waits for it to finish, and parks unless
        /// skipPark is set.
        /// </summary>
        public bool PowerUpFlex(ConvertConfig configs, bool skipPark)
		{
            this.configs = configs;
		    // On the Flex, power means the serial connect succeeded. A failed connect shows a
		    // localized message and stops.
		    hasPower = ConnectToFlex();
			if (!hasPower)
			{
				MessageBox.Show(Localization.GetLocaleString(104));
				return false;
			}

            // Init commands are read from a file under the application path. Each line is cut
            // after its first ';' and marked with '!', so the spool loop sends it.
            string[] flexCommands = GetHPGL2Commands(Localization.GetWizPath() + @"\Configs\WallabyInit.hpgl");
            // A missing file returns false even though the port is already open.
            if (flexCommands == null) return false;

            var commands = new List<string>();
            commands.AddRange(flexCommands);
            // A trailing "#EO 0;" makes the spool wait until the unit reports waypoint 0, so
            // initialisation has ended before the park.
            commands.Add("#EO 0;");
            // The isHoming argument makes the wait use HomeTimeout rather than CutTimeout.
            HPGL2SpoolCommands(commands, false,true);
            // ParkFlex builds its commands from board settings, so it works without configs.
            if (!skipPark)
                ParkFlex (settings.DefaultParkLocation);

            return true;
		}

        /// <summary>
        /// Asks the Flex whether it is homed and pumps messages for up to 5 seconds waiting for the
        /// reply. The answer also becomes hasPower.
        /// </summary>
        public bool IsFlexHomed()
        {
            // Cleared first so that only a reply to this request can end the wait.
            flexHomeState = null;
            HPGL2SendCommand("!HC;");
            // The wait is measured with Framework.TickCount, in milliseconds.
            int timeOut = (Framework.TickCount + 5000);
            while (!flexHomeState.HasValue)
            {
                Application.DoEvents();
                if (Framework.TickCount <= timeOut) continue;
                break;
            }

            // No reply within 5 s counts as not homed and drops power.
            if (!flexHomeState.HasValue)
				hasPower = false;
            else
                hasPower = flexHomeState.Value;
            return hasPower;
        }
        /// <summary>
        /// Stores configs and parks at DefaultParkLocation. The location comes from settings, not
        /// from configs.
        /// </summary>
        public void ParkFlex(ConvertConfig configs)
        {
            this.configs = configs;
            ParkFlex(DefaultParkLocation);
        }

        /// <summary>
        /// Computes an X target from the location and sends a short stop-and-move sequence through
        /// the Flex spool loop.
        /// </summary>
        public void ParkFlex(MasterType location)
        {
            // A null location is rejected. An unknown location parks at X = 0.
            if (location == null) throw new ArgumentNullException(nameof(location));

            // Unknown GUIDs leave this at 0.
            float xOffset=0f;
            float width = (float) (boardIni.BoardWidth);
            float footOffset = (float)(12 * boardIni.StepsPerInch);
            float centerOffset = (float)(3.0 * boardIni.StepsPerInch);
            // The X target is chosen by the location's GUID string. The cases give 0, half width
            // minus 3 inches, half width plus 3 inches, half width plus 9 inches (12 minus 3), or
            // the full width.
            switch (location.GuidString)
            {
                case "65dfa4f6-78f2-41d6-ac6c-fd49f3a47d59":
                    xOffset = 0.0f;
                    break;
                case "8786fb69-23ca-4d86-8e07-933cd9ff373c":
                    // Worked example, width 40000 steps at 1000 steps per inch: the center offset
                    // is 3000, so left of center is 17000 and right of center is 23000. The foot
                    // option adds 12000 to the left-of-center value.
                    xOffset = width / 2 - centerOffset; 
                    break;
                case "ebf3a3bc-13dd-4c08-a884-fec174b3df85":
                    xOffset = width / 2 + centerOffset;
                    break;
                case "efd39874-d9f2-4517-b11d-e308c1f53715":
                    xOffset = (width / 2) + footOffset - centerOffset;
                    break;
                case "4cc51622-5651-4816-9aa2-496a3d51ab19":
                    xOffset = width;
                    break;
                default:
                    break;
            }
            

            List<string> commands = new List<string>();
			//stop servo, reset 0-state axes
			commands.Add("#PU;");
			commands.Add("#FU;");
			commands.Add("#PO 0,0,0");
			commands.Add("#MS" + boardIni.MoveSpeed.ToString() + "," + boardIni.MoveAccelSpeed.ToString() + "," + boardIni.MoveAccelMax.ToString());
            // Y and R come from board settings, so only X depends on the location.
            commands.Add("#MA" + xOffset.ToString() + "," + boardIni.NinetyVertOffset + "," + boardIni.RotationHomeOffset + ";");
			// No "#EO" is sent, so the spool does not wait for the move to finish.
			HPGL2SpoolCommands(commands, false);
        }

        public void ParkZ1()
		{
		}
        public void ParkZ2()
        {
        }

        /// <summary>
        /// Uses HPGL2SendCommand directly, so nothing is sent when the port is closed.
        /// </summary>
        public void SetFlexDepth(float depth)
		{
			// Depth is given in inches but sent in millimetres: 0.5 inch becomes 12.7.
			HPGL2SendCommand("!BD " + (depth*25.4).ToSafeString("0.#####") + ",45;");
		}
        /// <summary>
        /// Reads only the cached status. Callers refresh it with GetStatus first, as HasACPower and
        /// the wait loops do.
        /// </summary>
        public bool ACPowerGood()
		{
            // SkipPowerCheck makes every AC check pass, which keeps the wait loops running without
            // an AC reading.
            if (boardIni.SkipPowerCheck) return true;
            // AC is considered good while the 80 V reading is above 5, or when no status has been
            // read yet.
            return currentStatus == null || currentStatus.adVal80V > 5;
		}
	    /// <summary>
	    /// Queries the board's status through the DLL and returns its AC-good flag. On an error the
	    /// error is cleared and the query repeated once after 500 ms, and the second reply is used
	    /// whatever it holds.
	    /// </summary>
	    public bool CheckACPower()
	    {
			var status = new BimBuf();
		    // The unmanaged buffer is freed right after the reply is copied back into a managed
		    // struct.
		    IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(status));
			Marshal.StructureToPtr(status, buffer, false);
			// Any target other than BIM3 goes through the BIM4 calls.
			if (bimTarget == BimType.BIM3)
			{
				if (BimDLL.Bim3Cmd("QBS;", buffer) > 0)
				{
					Delay(500);

					BimDLL.Bim3Err();
					BimDLL.Bim3Cmd("QBS;", buffer);
				}
			}
			else if (BimDLL.Bim4Cmd("QBS;", buffer) > 0)
			{
				Delay(500);
				BimDLL.Bim4Err();
				BimDLL.Bim4Cmd("QBS;", buffer);
			}
			// The copied struct replaces the local status. The rec field is then parsed by
			// CheckUSBBit.
			status = (BimBuf)Marshal.PtrToStructure(buffer, typeof(BimBuf));
			Marshal.FreeHGlobal(buffer);
			// On QBS replies, field 3 bit 0x10 being clear means AC is good.
			return CheckUSBBit(2, status.rec);
	    }
        /// <summary>
        /// Chooses the AC check by board type: a DLL query for BIM3 and BIM4, always true for the
        /// Flex, and a fresh status read for the USB controller.
        /// </summary>
        public bool HasACPower()
        {
            if (bimTarget == BimType.BIM3 || bimTarget == BimType.BIM4)
                return CheckACPower();
            // The Flex has no AC check here and always reports AC present.
            if (bimTarget == BimType.Wallaby)
				return true;

			// A status read is needed because ACPowerGood only reads cached values.
			GetStatus();
            return ACPowerGood();
        }

        public bool HasPower()
        {
            // Power requires all three: the local flag, the enable input, and AC. Each call may
            // poll the device.
            return hasPower && IsEnabled() && HasACPower();
        }

        /// <summary>
        /// Raw bit 0x01 of the status I/O byte. CheckZ2State and UpdateBoardLEDs use it to tell
        /// whether the Z2 motors are enabled.
        /// </summary>
        public bool Z2MotorsEnabled()
        {
            GetStatus();
            return (currentStatus.ioBitsRaw & 0x01) == 1;
        }

		/// <summary>
		/// Only Z1 and Z2 flavors with firmware 773 or later read a bit: 0x10 of the decoded byte
		/// or 0x20 of the raw one. Everything else counts as enabled, including an unattached
		/// device, whose firmwareRev of -1 is below 773.
		/// </summary>
		public bool IsEnabled()
		{
            if (bimTarget == BimType.BIM3 || bimTarget == BimType.BIM4)
				return true;
			else if (bimTarget == BimType.Wallaby)
				return true;
            else if (firmwareRev < 773)
                return true;
            // Refreshes status so the bits tested below are current.
            GetStatus();
            if (HardwareFlavor == WizHardwareFlavor.DualHeadCMC)
                return (currentStatus.ioBits & 0x10) == 0x10;
            if (HardwareFlavor == WizHardwareFlavor.Z2DualHead)
                return (currentStatus.ioBitsRaw & 0x20) == 0x20;
            return true;
		}

        /// <summary>
        /// When the Z2 motor-enable bit is off, power is dropped before Reset9000 runs, so
        /// Reset9000 skips its confirmation message.
        /// </summary>
        public void CheckZ2State()
        {
            if (Z2MotorsEnabled()) return;
            hasPower = false;
            Reset9000();
        }

        /// <summary>
        /// Forgets both remembered tools, so the next job prompts for cartridges again, then resets
        /// per transport. The Optic flavor returns true without touching the controller, because
        /// the || stops there.
        /// </summary>
        public bool Reset()
        {
            currentTool = ToolType.Unknown;
            currentTool2 = ToolType.Unknown;
            // stackParked is cleared only when configs have been stored.
            if (configs != null) configs.stackParked = false;
            // The Flex flavor is tested before the board target, the same order PowerUp uses.
            if (hardwareFlavor == WizHardwareFlavor.WallabyCMC)
                return ResetFlex();
			if (bimTarget == BimType.BIM3 || bimTarget == BimType.BIM4)
                return ResetHPGL();
            // The USB reset path covers every flavor other than Flex, BIM3 and BIM4 boards, and
            // Optic.
            return hardwareFlavor == WizHardwareFlavor.OpticCMC || Reset9000();
		}

        /// <summary>
        /// Stops motion, resets local flags and output state, shows a confirmation if power had
        /// been on, and disables the motors.
        /// </summary>
        public bool Reset9000()
        {
            // The user is asked to confirm only when the machine had power and AC is still
            // present.
            bool requireConfirm = hasPower;
            // aborted is raised first so any RUN or homing loop that is still polling stops at its
            // next check.
            aborted = true;
            // The output state is reset to the flavor's idle value, so the next "MP" packet starts
            // from it.
            if (hardwareFlavor == WizHardwareFlavor.Z2DualHead)
                ioBits = 0x00;
            else
                ioBits = 0xFF;
            exioBits = 0x00;
            // Without an ECU, the abort flag and output state are still reset, but nothing is sent
            // and hasPower and hasHomed are left as they were.
            if (!isECUAttached) return false;
            if (!HasACPower())
                requireConfirm = false;
            // A failing interrupt clears the attach flags, which the second attach check below
            // then sees.
            SendInterrupt(VRCode.AbortMotion);
            // Custom and bottom-spindle tools are forgotten on reset, so the next job asks for
            // them again.
            if (head1Tool == ToolType.Custom || head1Tool == ToolType.BottomSpindle)
                currentTool = ToolType.Unknown;
            // The message goes through OnShowMessage, so a handler can replace the MessageBox.
            if (requireConfirm)
            {
                if (HardwareFlavor == WizHardwareFlavor.Z2DualHead)
                    OnShowMessage(Localization.GetLocaleString(3094), Localization.GetLocaleString(1435));
                else
                    OnShowMessage(Localization.GetLocaleString(3075), Localization.GetLocaleString(1435));
            }
            // Power and homing are cleared only after the message, so the message handler still
            // sees the earlier state.
            hasPower = false;
            hasHomed = false;
            pausePending = false;
            // Catches a disconnect caused by the abort interrupt or the status polls above.
            if (!isECUAttached) return false;
            // On Z2 the yellow LED is set only while the enable input is on.
            if (HardwareFlavor==WizHardwareFlavor.Z2DualHead && IsEnabled())
                SetZ1Z2HeadLed(LEDPattern.Solid, LEDColor.Yellow);
            return SendInterrupt(VRCode.DisableMotors);
        }

        /// <summary>
        /// Like Reset9000 but without the message, and it also sends HomeInvalid, so the next
        /// power-up homes again.
        /// </summary>
        public bool ResetNimbus()
        {
            hasPower = false;
            pausePending = false;
            aborted = true;
            ioBits = 0xFF;
            exioBits = 0x00;
            if (!isECUAttached) return false;
            SendInterrupt(VRCode.AbortMotion);
            SendInterrupt(VRCode.DisableMotors);
            // The result of HomeInvalid is returned. The two interrupts before it are not checked.
            return SendInterrupt(VRCode.HomeInvalid);
        }

        /// <summary>
        /// Stops a Flex by writing the stop commands straight to the port. With no port there is
        /// nothing to stop, so only the local flags are cleared and false returned.
        /// </summary>
        public bool ResetFlex()
        {
            // Here hasPower and pausePending are cleared but aborted is not.
            if (comPort == null)
            {
                hasPower = false;
                pausePending = false;
                return false;
            }

            try
            {
                comPort.ReadExisting();
                comPort.DiscardInBuffer();
                // These are written directly, bypassing HPGL2SendCommand and the spool loop, so no
                // waypoint wait happens.
                comPort.Write("#PU;");
                comPort.Write("#FU;");
                comPort.ReadExisting();
                comPort.DiscardInBuffer();
            }
            catch(Exception ex)
            {
                CoreGlobals.LogException(ex);
            }
            // Power is dropped even if the writes threw, and the method still returns true.
            hasPower = false;
            pausePending = false;
            return true;
        }
        /// <summary>
        /// Defaults to the board's rotation home offset, or 0 when no board settings exist.
        /// </summary>
        public void RotateFlex()
        {
            int rotation = boardIni != null ? boardIni.RotationHomeOffset : 0;
            RotateFlex(rotation);
        }
        /// <summary>
        /// Any exception is swallowed, though HPGL2SendCommand already catches write errors itself.
        /// </summary>
        public void RotateFlex(int degree)
        {
            try
            {
                HPGL2SendCommand("#ZP" + degree);              
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Resets a BIM3 or BIM4 board: clears flags and head position, warns if power had been on
        /// and AC is present, and sends abort twice.
        /// </summary>
        public bool ResetHPGL()
        {
            // Power is saved before it is cleared, so the message decision below uses the earlier
            // state.
            bool hadPower = hasPower;
            hasPower = false;
            pausePending = false;
            aborted = true;
			// The tracked head position is unknown after an abort, so it is cleared.
			headPos.Clear();
            // The message appears only when power had been on and the board still reports AC good.
            if (hadPower)
            {
                if (CheckACPower())
                {
                    if (HardwareFlavor == WizHardwareFlavor.Z2DualHead)
                        MessageBox.Show(Localization.GetLocaleString(3094), Localization.GetLocaleString(1435));
                    else
                        MessageBox.Show(Localization.GetLocaleString(3075), Localization.GetLocaleString(1435));
				}
			}
            // Abort is sent twice. A positive result is an error, and the error state is cleared
            // before the next attempt.
            for (int i = 0; i < 2; i++)
            {
				int result;
                if (bimTarget == BimType.BIM3)
    				result = BimDLL.Bim3Abt();
                else if (bimTarget == BimType.BIM4)
                    result = BimDLL.Bim4Abt();
				else continue;
	            if (result <= 0) continue;
	            if (bimTarget == BimType.BIM3)
		            BimDLL.Bim3Err();
	            else if (bimTarget == BimType.BIM4)
		            BimDLL.Bim4Err();
            }
            // Always true. Abort failures are cleared, not reported.
            return true;
        }

        /// <summary>
        /// Lets clamp commands run on a machine that is otherwise off. QuickSpool needs hasPower,
        /// so the flag is forced on here and the motors are enabled only when they were off.
        /// </summary>
        public void EnableForClamps(out bool hadPower)
		{            
            // Motors are enabled only if they were off. Callers keep hadPower so they can restore
            // the earlier state.
            hadPower = hasPower;
			hasPower = true;
            if (!hadPower)
			    SendInterrupt(VRCode.EnableMotors);
		}

        /// <summary>
        /// Drops power and disables the motors whatever state EnableForClamps found.
        /// </summary>
        public void DisableForClamps()
		{
			hasPower = false;
			SendInterrupt(VRCode.DisableMotors);
		}

        /// <summary>
        /// Clamps by board type. BIM3 and BIM4 send CLAMP and then RSF, the Flex does nothing, and
        /// USB controllers spool the writer's clamp command.
        /// </summary>
        public bool Clamp()
		{
            if (bimTarget == BimType.BIM3 || bimTarget == BimType.BIM4)
            {
                // Only the RSF result is returned. The CLAMP result is not checked.
                HPGLSendCommand("CLAMP;");
                return HPGLSendCommand("RSF;");
            }
            // The Flex has no clamp command here and reports success.
            if (bimTarget == BimType.Wallaby)
                return true;
		    CMCWriter writer;
			// Z2 uses the WMP2Writer. Every other USB flavor uses WMPWriter.
			if (hardwareFlavor != WizHardwareFlavor.Z2DualHead)
                writer = new WMPWriter(boardIni, configs);
            else
                writer = new WMP2Writer(boardIni, configs);

			writer.CLAMP();
            // QuickSpool sends nothing while power is off, so clamping on the USB path needs
            // hasPower, which EnableForClamps sets.
            return QuickSpool(writer.GetCommands());
		}

        /// <summary>
        /// Mirrors Clamp. On the USB path it skips QuickSpool and its power check: the UNCLAMP
        /// commands build their own packets and run them at once.
        /// </summary>
        public bool Unclamp()
		{
            if (bimTarget == BimType.BIM3 || bimTarget == BimType.BIM4)
            {
                HPGLSendCommand("UNCLAMP;");
                return HPGLSendCommand("RSF;");
            }

            if (bimTarget == BimType.Wallaby)
                return true;
            // UNCLAMPZ2 changes extended output bits, while UNCLAMP changes a standard output bit.
            return hardwareFlavor == WizHardwareFlavor.Z2DualHead ? WMPSendCommand("UNCLAMPZ2;") : WMPSendCommand("UNCLAMP;");
		}

        /// <summary>
        /// Routes a layer by board target: the Flex, then BIM3 and BIM4 boards, then the USB
        /// controller for all other targets.
        /// </summary>
        public bool CutLayer(List<string> commands, int layer, ConvertConfig configs, bool unclampAfterCut, bool countPlunges)
        {
            if (bimTarget == BimType.Wallaby)
                return HPGL2CutLayer(commands, layer, configs, unclampAfterCut, countPlunges);
			if (bimTarget == BimType.BIM3 || bimTarget == BimType.BIM4)
                return HPGLCutLayer(commands, layer, configs, unclampAfterCut, countPlunges);
	        return WMPCutLayer(commands, layer, configs, unclampAfterCut, countPlunges);
        }


        /// <summary>
        /// Only sets a flag. The prompt appears at the next "RO" waypoint on the USB and HPGL
        /// paths, and at the next command on the Flex.
        /// </summary>
        public void PauseCMC()
        {
            pausePending = true;
        }

        /// <summary>
        /// Sends the pen-down sequence for the current transport. On HPGL and Flex it is the
        /// writer's calls plus a "QMS 0" query, spooled without plunge counting.
        /// </summary>
        public bool LowerPen()
        {
            if (bimTarget == BimType.Wallaby)
            {
                // The temporary writer's command list is spooled like a short cut.
                var tempWriter = new HPGL2Writer(boardIni, configs);
                tempWriter.FD();
                tempWriter.PD(0);
                tempWriter.WriteCommand("QMS 0");
                return HPGL2SpoolCommands(tempWriter.GetCommands(), false);
            }
            if (bimTarget == BimType.BIM3 || bimTarget == BimType.BIM4)
            {
                var tempWriter = new HPGLWriter(boardIni, configs);
                tempWriter.FD();
                tempWriter.PD(0);
                tempWriter.WriteCommand("QMS 0");
                return HPGLSpoolCommands(tempWriter.GetCommands(), false);
            }
            // The Z2 takes no action here and reports success.
            if(hardwareFlavor == WizHardwareFlavor.Z2DualHead)
                return true; // nothing to do here!
            var writer = new WMPWriter(boardIni, configs);
            // These raw packets lower the foot and then the pen, in that order. RaisePen reverses
            // the order.
            writer.WriteCommand(@"MP-FD,0,0,0,0,0,12499,131072");
            writer.WriteCommand(@"MP-PD,0,0,0,0,0,2500,65536");
            return QuickSpool(writer.GetCommands());
        }
        
        /// <summary>
        /// Counterpart of LowerPen with the writer's raise calls. On the USB path the two raw
        /// packets are queued in the reverse order of LowerPen's.
        /// </summary>
        public bool RaisePen()
        {
            if (bimTarget == BimType.Wallaby)
            {
                var tempWriter = new HPGL2Writer(boardIni, configs);
                tempWriter.FU();
                tempWriter.PU(0);
                tempWriter.WriteCommand("QMS 0");
                return HPGL2SpoolCommands(tempWriter.GetCommands(), false);
            }
            if (bimTarget == BimType.BIM3 || bimTarget == BimType.BIM4)
            {
                var tempWriter = new HPGLWriter(boardIni, configs);
                tempWriter.FU();
                tempWriter.PU(0);
                tempWriter.WriteCommand("QMS 0");
                return HPGLSpoolCommands(tempWriter.GetCommands(), false);
            }
            if(hardwareFlavor == WizHardwareFlavor.Z2DualHead)
                return true; // nothing to do here!
            var writer = new WMPWriter(boardIni,configs);
            // These raw "MP" strings are queued as packets, and QuickSpool's final "RUN" sends
            // them.
            writer.WriteCommand(@"MP-PU,0,0,0,0,0,24,1");
            writer.WriteCommand(@"MP-FU,0,0,0,0,0,12499,2");
            return QuickSpool(writer.GetCommands());
        }

        /// <summary>
        /// Runs a stored Spiral.dat command file. HPGL boards read it from the HPGL folder, and
        /// every other target reads it from the WMP folder through QuickSpool.
        /// </summary>
        public bool RunPen()
        {
            if (bimTarget == BimType.BIM3 || bimTarget == BimType.BIM4)
            {
                // GetFileCommands returns null for a missing file, which the List constructor
                // below does not accept.
                string[] commands = GetFileCommands(Localization.GetWizPath() + @"\HPGL\Spiral.dat");
                return HPGLSpoolCommands(new List<string>(commands), false);
            }
            // The file overload of QuickSpool returns false when the file is missing.
            return QuickSpool(Path.Combine(Localization.GetWizPath(), "WMP", "Spiral.dat"));
        }

        /// <summary>
        /// Moves to the blade-change position, waits for the user, resets the changed tool's plunge
        /// counter, and returns to the waypoint saved from the last "RO". Cancel resets the machine
        /// and returns false.
        /// </summary>
        public bool BladeChange()
        {
            // Records whether this method lowered the foot, so the return trip lowers it again
            // only in that case.
            bool moveFoot = false;
            int y = 0;
            List<string> commands = null;

            CMCWriter writer;
            // The Flex uses raw '#' commands, so no writer is created for it.
            if (bimTarget == BimType.Wallaby)
                writer = null;
            else if (bimTarget == BimType.BIM3 || bimTarget == BimType.BIM4)
                writer = new HPGLWriter(boardIni,configs);
            else
                writer = new WMPWriter(boardIni, configs);
		    if (bimTarget == BimType.Wallaby)
		    {
                commands = new List<string>();
		        // The foot is raised only if it was down. moveFoot remembers this so the foot is
		        // lowered again after the blade change.
		        if (!footUp)
		        {
		            commands.Add("#FU;");
		            moveFoot = true;
                }
		        // The Flex moves to X from the saved waypoint with the board's vertical and
		        // rotation home offsets.
		        commands.Add("#PO 0,0,0");
		        commands.Add("#MA" + bladeChangeX.ToString() + "," + boardIni.NinetyVertOffset.ToString() + "," + boardIni.RotationHomeOffset.ToString() + ";");
		    }
		    else
		    {
		        if (!footUp)
		        {
		            writer.FU();
		            moveFoot = true;
		        }
		        // The rotation target during the change depends on the tool: 1000 steps for ninety
		        // bevel, 45 degrees' worth for intricate, and 0 otherwise.
		        switch (CurrentTool)
		        {
		            case ToolType.NinetyBevel:
		                y = 1000;
		                break;
		            case ToolType.Intricate:
		                // Intricate tools turn to 45 degrees in rotation steps: 800 steps per rev
		                // gives 100.
		                y = (45 * boardIni.StepsPerRev) / 360;
		                break;
		            default:
		                y = 0;
		                break;
		        }
                writer.PSX(bladeChangeX);
                writer.PSY(bladeChangeY);
                writer.PSR(bladeChangeR);
                writer.PSZ(bladeChangeZ);
                // First move: the saved X and Y with the change rotation.
                writer.UPOS(bladeChangeX, bladeChangeY, y);
                // When the change height is below the saved Y, the head drops to it for the change
                // and goes back up afterwards.
                if (bladeChangeHeight < bladeChangeY)
                    writer.UPOS(bladeChangeX, bladeChangeHeight, y);

                commands = writer.GetCommands();
		    }
            // QuickSpool sends nothing while hasPower is false, but the prompt below appears
            // anyway.
            QuickSpool(commands);

            // Cancel resets the machine and returns false, which makes the calling spool loop
            // stop.
            if (OnChangeBlade() == DialogResult.Cancel)
            {
                Reset();
                return false;
            }
            // Only the counter for the tool just changed is reset. The totals stay as they are.
            switch (currentTool)
            {
                case ToolType.NinetyBevel:
                    ninetyPlunges = 0;
                    break;
                case ToolType.Intricate:
                    intricatePlunges = 0;
                    break;
                case ToolType.Deep:
                    deepPlunges = 0;
                    break;
                case ToolType.Front:
                    frontPlunges = 0;
                    break;
                case ToolType.Bevel:
                    plunges = 0;
                    break;
            }
            // The return trip is built from the same saved waypoint values.
            if (bimTarget == BimType.Wallaby)
            {
                commands = new List<string>();
                // The Flex resumes from the last recorded angle and moves back to the saved
                // waypoint position.
                commands.Add("#PO 0,0," + configs.lastRAngle.ToString());
                // After re-zeroing at the last recorded angle, the Flex moves back to the saved X,
                // Y and rotation.
                commands.Add("#MA" + bladeChangeX.ToString() + "," + bladeChangeY.ToString() + "," + bladeChangeR.ToString() + ";");
                if (moveFoot)
                    commands.Add("#FD;");
            }
            else
            {
                // The writer is reused for the return trip, so its old commands are cleared first.
                writer.Clear();
                if (bladeChangeHeight < bladeChangeY)
                    writer.UPOS(bladeChangeX, bladeChangeY, y);
                writer.UPOS(bladeChangeX, bladeChangeY, bladeChangeR);
                if (moveFoot)
                    writer.FD();
                commands = writer.GetCommands();
            }
            QuickSpool(commands);

            return true;
        }

        /// <summary>
        /// Stores X, Y and R from a waypoint record for BladeChange. Records with fewer than four
        /// fields leave the old position in place.
        /// </summary>
        private void SaveBladeChangeState(string[] values)
        {
            //checks for existence/validity of passed parameter
            if (values == null || values.Length < 4)
            {
                return;
            }
            // A waypoint is read as "RO,x,y,r". Index 0 is the function name, and records with
            // fewer than four fields are ignored.
            bladeChangeX = Framework.ToInt(values[1]);
            // Example: values "RO", "1200", "3400" and "90" give X 1200, Y 3400 and R 90.
            bladeChangeY = Framework.ToInt(values[2]);
            bladeChangeR = Framework.ToInt(values[3]);
        }

		/// <summary>
		/// With no ECU, the abort flag is set instead of sending, which stops any running wait.
		/// </summary>
		public void DisableRZ()
		{
			if (!isECUAttached) 
			{
				aborted = true;
				return;
			}
            SendInterrupt(VRCode.DisableRZ);
		}

		/// <summary>
		/// Same rule as DisableRZ, with the enable code.
		/// </summary>
		public void EnableRZ()
		{
			if (!isECUAttached)
			{
				aborted = true;
				return;
			}
            SendInterrupt(VRCode.EnableRZ);
		}

        /// <summary>
        /// Parks the head before a pressure change on a 9000 footblock. The rotation is a quarter
        /// turn back from the master angle and is then negated. For example, 600 steps at 800 per
        /// revolution gives r = 400 and a target of -400.
        /// </summary>
        public bool PressurePark(int masterRotation)
        {
            var writer = new WMPWriter(boardIni, configs);

            int r = Framework.ToInt(masterRotation);
            // Same quarter-turn adjustment as PowerUp9000.
            r -= boardIni.StepsPerRev / 4;
            writer.PSR(0);
            writer.PSX(0);
            writer.PSY(0);
            // These moves mirror PowerUp9000's sequence with the signs flipped: (0,0,-r), then
            // (-50,0,-r), then (-50,-440,-r).
            writer.UPOS(0, 0, -r);
            writer.UPOS(-50, 0, -r);
            writer.UPOS(-50, -440, -r);
            writer.PSR(0);
            writer.PSX(0);
            writer.PSY(0);
            // The writer's final call comes after the positions are set, before QuickSpool runs
            // the batch.
            writer.FD();
            return QuickSpool(writer.GetCommands());
        }

        /// <summary>
        /// Runs one layer on the USB controller: sets plunge limits and counters, spools the
        /// commands with the LED in cutting mode, optionally unclamps, saves counts, resets on
        /// power loss, and charges corners.
        /// </summary>
        public bool WMPCutLayer(List<string> wmpCommands, int layer, ConvertConfig configs, bool unclampAfterCut, bool countPlunges)
        {
            this.configs = configs;
            // Totals are taken from configs before the counters are loaded.
            SetPlungeCounters(countPlunges);

            // Blade-change height is 10 inches in steps, clamped to RailMin through BoardHeight.
            // At 1000 steps per inch with BoardHeight 8000, the result is 8000.
            bladeChangeHeight = Framework.ToInt(10.0 * boardIni.StepsPerInch);
            bladeChangeHeight = Math.Min(bladeChangeHeight, Framework.ToInt(boardIni.BoardHeight));
            bladeChangeHeight = Math.Max(bladeChangeHeight, Framework.ToInt(boardIni.RailMin));
            // When counting, counts carry over from configs.dat across jobs. Otherwise they
            // restart at zero for this layer.
            if (countPlunges)
                LoadPlungeCounts();
            else
            {
                plunges = 0;
                frontPlunges = 0;
                ninetyPlunges = 0;
                deepPlunges = 0;
                intricatePlunges = 0;
            }

            // Stored so the pressure checks in OnChangeCartridge read the dense flag for this
            // layer.
            currentLayer = layer;
            corners = 0;
            isCutting = true;
            // On Z2 the LED shows the cutting state while the spool runs and returns to breathing
            // green afterwards, whatever the result.
            if (hardwareFlavor == WizHardwareFlavor.Z2DualHead)
                SetZ1Z2HeadLed(LEDPattern.Swirl, LEDColor.Green);
            bool done = WMPSpoolCommands(wmpCommands, countPlunges);
            isCutting = false;
            if (hardwareFlavor == WizHardwareFlavor.Z2DualHead)
                SetZ1Z2HeadLed(LEDPattern.Breathe, LEDColor.Green);
            // Unclamping happens only after a layer that finished.
            if (done && unclampAfterCut)
                WMPSendCommand(hardwareFlavor == WizHardwareFlavor.Z2DualHead ? "UNCLAMPZ2;" : "UNCLAMP;");

            // Counts are saved whether the layer finished or not, so a partial layer still wears
            // the blade count.
            SavePlungeCounts();

            // A full power check, which may poll the device. Power loss during the layer resets
            // the machine.
            if (!HasPower())
                Reset();
            // Corner charging runs after every layer, including failed ones, using the corners
            // counted so far.
            if (!RegCorners.ChargeCorners(corners))
				MessageBox.Show(Localization.GetLocaleString(3093), Localization.GetLocaleString(504), MessageBoxButtons.OK, MessageBoxIcon.Error);

            return done;
        }

        /// <summary>
        /// Reads the carried-over counts from configs.dat. Missing keys read as 0.
        /// </summary>
        private void LoadPlungeCounts()
        {
            var configini = new IniFile(Localization.GetWizPath() + @"\Configs\configs.dat");
            // Each tool has its own key in the PlungeCount section. SavePlungeCounts writes the
            // same keys.
            plunges = configini.GetInt("PlungeCount", "BevelPlungeCount", 0);
            frontPlunges = configini.GetInt("PlungeCount", "FrontPlungeCount", 0);
            ninetyPlunges = configini.GetInt("PlungeCount", "NinetyPlungeCount", 0);
            intricatePlunges = configini.GetInt("PlungeCount", "IntPlungeCount", 0);
            deepPlunges = configini.GetInt("PlungeCount", "DeepPlungeCount", 0);
        }

        /// <summary>
        /// Writes all five counters back, overwriting the stored values.
        /// </summary>
        private void SavePlungeCounts()
        {
            var configini = new IniFile(Localization.GetWizPath() + @"\Configs\configs.dat");
            configini.WriteString("PlungeCount", "BevelPlungeCount", plunges.ToString());
            configini.WriteString("PlungeCount", "FrontPlungeCount", frontPlunges.ToString());
            configini.WriteString("PlungeCount", "NinetyPlungeCount", ninetyPlunges.ToString());
            configini.WriteString("PlungeCount", "IntPlungeCount", intricatePlunges.ToString());
            configini.WriteString("PlungeCount", "DeepPlungeCount", deepPlunges.ToString());
        }

        /// <summary>
        /// Copies each tool's limit from its master setting when counting. Otherwise every limit
        /// becomes 0, which disables the blade-change checks.
        /// </summary>
        private void SetPlungeCounters(bool countPlunges)
        {
            if (countPlunges)
            {
                // Reads configs, so configs must already be stored, as the CutLayer methods do on
                // the line before.
                totalPlunges = configs.bevel.master.plungeCount;
                totalFrontPlunges = configs.front45.master.plungeCount;
                totalNinetyPlunges = configs.ninety.master.plungeCount;
                totalIntricatePlunges = configs.intricate.master.plungeCount;
                totalDeepPlunges = configs.deep.master.plungeCount;
            }
            else
            {
                totalPlunges = 0;
                totalFrontPlunges = 0;
                totalNinetyPlunges = 0;
                totalIntricatePlunges = 0;
                totalDeepPlunges = 0;
            }
        }

        /// <summary>
        /// Reads a command file for the Flex. It returns null when the file is missing, otherwise
        /// one '!'-prefixed command per non-empty line.
        /// </summary>
        private string[] GetHPGL2Commands(string fileName)
        {
            // PowerUpFlex treats null as failure.
            if (!File.Exists(fileName))
                return null;
            string data = string.Empty;
            using (var reader = new StreamReader(fileName))
            {
                data = reader.ReadToEnd();
            }
            // Each line is truncated after its first ';' and prefixed with '!'. A line with no ';'
            // becomes just "!".
            string[] allCommands = data.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            // String.Split never returns null, so this test always passes.
            if (allCommands != null)
            {
                for (int i = 0; i < allCommands.Length; ++i)
                {
                    // Example: "AB 1,2; note" becomes "!AB 1,2;".
                    allCommands[i] = "!" + allCommands[i].Substring(0, allCommands[i].IndexOf(';') + 1);

                }
            }
            return allCommands;
        }
        /// <summary>
        /// Returns null for a missing file, otherwise the non-empty lines unchanged.
        /// </summary>
        private string[] GetFileCommands(string fileName)
        {
            if (!File.Exists(fileName))
                return null;
            string data = string.Empty;
            using (var reader = new StreamReader(fileName))
            {
                data = reader.ReadToEnd();
            }
            // Splitting on both '\r' and '\n' with empty entries removed handles CRLF and LF files
            // and drops blank lines.
            return data.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
        }

        // Execute after PowerUp
        private bool QuickSpool(string fileName)
        {
            // A missing file returns false before anything is sent.
            string[] commands = GetFileCommands(fileName);
            if (commands == null) return false;
            return QuickSpool(new List<string>(commands));
        }
        /// <summary>
        /// Sends each command over the current board's transport, then flushes: "RUN" for the USB
        /// controller and "QMS 0" for HPGL boards. The result is the full HasPower check.
        /// </summary>
        public bool QuickSpool(List<string> commands)
        {
            // Stops at the first command that fails or sent with the power flag off. Board types
            // other than the ones listed send nothing but still return the power state.
            foreach (string command in commands)
            {
                switch (bimTarget)
                {
                    case BimType.BIM3:
                    case BimType.BIM4:
                        if (!hasPower || !HPGLSendCommand(command))
                            return false;
                        break;
                    case BimType.BIM9000:
                        if (!hasPower || !WMPSendCommand(command)) return false;
                        break;
                    case BimType.Wallaby:
                        if (!hasPower || !HPGL2SendCommand(command)) return false;
                        break;
                }
            }
            // The Flex gets no flush step. Its commands are already written.
            if (bimTarget == BimType.BIM9000)
                WMPSendCommand("RUN");
            else if (bimTarget == BimType.BIM3 || bimTarget == BimType.BIM4)
                HPGLSendCommand("QMS 0");

            // HasPower may poll the device, so a power loss during the run also makes this false.
            return HasPower();
        }

        /// <summary>
        /// Walks a USB layer's command list. Markers are handled locally, tool and waypoint markers
        /// flush motion and call handlers, and everything else goes to WMPSendCommand, which queues
        /// "MP" packets until the next "RUN".
        /// </summary>
        private bool WMPSpoolCommands(List<string> commands, bool countPlunges)
        {
            string[] values;
            string func;
            bool doVGrooves = false;
            bool doHinges = false;
            int currentWaypoint = 0;
            // footUp starts true for each layer and is updated from "MP-FU" and "MP-FD" below.
            footUp = true;
            foreach (string command in commands)
            {
                // values[0] is the function name. For "MP-PD,0,0,0,0,0,2500,65536" it is "MP-PD",
                // and the remaining fields are ignored here.
                values = command.Split(",;".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                func = values[0];
                // Plunges are counted per current tool. Top-spindle and custom tools are not
                // counted, and everything else falls under bevel.
                if (countPlunges && func == "MP-PD")
                {
                    if (CurrentTool == ToolType.NinetyBevel)
                        ninetyPlunges++;
                    else if (CurrentTool == ToolType.Intricate)
                        intricatePlunges++;
                    else if (CurrentTool == ToolType.Deep)
                        deepPlunges++;
                    else if (CurrentTool == ToolType.Front)
                        frontPlunges++;
                    else if (CurrentTool != ToolType.TopSpindle && CurrentTool != ToolType.Custom)
                        plunges++;
                }
                // Foot tracking runs before the command is sent, so BladeChange sees the state of
                // the last foot command queued.
                if (func == "MP-FU")
                    footUp = true;
                else if (func == "MP-FD")
                    footUp = false;
                // Corner markers are counted locally and never sent.
                if (func == "NC")
                {
                    corners++;
                    continue;
                }
                if (func == "OCBU") continue;
                // "VG" and "HG" only set flags and are not skipped, so they fall through and are
                // passed to WMPSendCommand like any other command.
                if (func == "VG")
                    doVGrooves = true;
                else if (func == "HG")
                    doHinges = true;
                else if (func == "OCBU" || func == "OR" || func == "PH" || func == "VH" || func == "CV") continue;
                else if (func == "NT")
                {
                    // Queued motion is flushed and run before each tool change, so the head
                    // finishes its moves before the dialog appears.
                    if (!WMPSendCommand("RUN")) return false;
                    // Ninety bevel prompts never carry the V-groove or hinge flags.
                    DialogResult result = OnChangeCartridge(ToolType.NinetyBevel, 0, false, false);
                    head1Tool = ToolType.NinetyBevel;
                    if (result == DialogResult.Cancel)
                    {
                        CurrentTool = ToolType.Unknown;
                        return false;
                    }
                    // doVGrooves is cleared after every cartridge prompt, while doHinges stays set
                    // for the rest of the layer.
                    doVGrooves = false;
                    Application.DoEvents();
                    continue;
                }
                else if (func == "HN")
                {
                    if (!WMPSendCommand("RUN")) return false;
                    DialogResult result =OnChangeCartridge(ToolType.VerticalNine, 0, false, false);
                    head1Tool = ToolType.VerticalNine;
                    if (result == DialogResult.Cancel)
                    {
                        CurrentTool = ToolType.Unknown;
                        return false;
                    }
                    doVGrooves = false;
                    Application.DoEvents();
                    continue;
                }
				else if (func == "CR")
				{
					if(!WMPSendCommand("RUN")) return false;
					// values[1] is the tool index from "CR,n". CurrentTool is not changed here.
					// Only head1Tool records the tool.
					int index = Framework.ToInt(values[1]);
					head1Tool = ToolType.Custom;
					// Unlike "NT" and "HN", a cancel here returns without forgetting the current
					// tool.
					DialogResult result = OnChangeCartridge(ToolType.Crease, index, false, false);
					doVGrooves = false;
					if (result == DialogResult.Cancel)
						return false;
					continue;
				}
				else if (func == "IT")
                {
                    if (!WMPSendCommand("RUN")) return false;
                    DialogResult result = OnChangeCartridge(ToolType.Intricate, 0, doVGrooves, doHinges);
                    doVGrooves = false;
                    head1Tool = ToolType.Intricate;
                    if (result == DialogResult.Cancel)
                        return false;
                    Application.DoEvents();
                    continue;
                }
                else if (func == "DT")
                {
                    if (!WMPSendCommand("RUN")) return false;
                    DialogResult result = OnChangeCartridge(ToolType.Deep, 0, doVGrooves, doHinges);
                    doVGrooves = false;
                    head1Tool = ToolType.Deep;
                    if (result == DialogResult.Cancel)
                        return false;
                    Application.DoEvents();
                    continue;
                }
                else if (func == "BT")
                {
                    if (!WMPSendCommand("RUN")) return false;
                    DialogResult result = OnChangeCartridge(ToolType.Bevel, 0, doVGrooves, doHinges);
                    doVGrooves = false;
                    head1Tool = ToolType.Bevel;
                    if (result == DialogResult.Cancel)
                        return false;
                    Application.DoEvents();
                    continue;
                }
                else if (func == "FT")
                {
                    if (!WMPSendCommand("RUN")) return false;
                    DialogResult result = OnChangeCartridge(ToolType.Front, 0, doVGrooves, doHinges);
                    doVGrooves = false;
                    head1Tool = ToolType.Front;
                    if (result == DialogResult.Cancel)
                        return false;
                    Application.DoEvents();
                    continue;
                }
                else if (func == "DB")
                {
                    if (!WMPSendCommand("RUN")) return false;
                    // Tool number markers "DB", "PN" and "VN" all read their index from the second
                    // field.
                    int index = Framework.ToInt(values[1]);
                    head1Tool = ToolType.TopSpindle;
                    DialogResult result = OnChangeCartridge(ToolType.TopSpindle, index, false, false);
                    doVGrooves = false;
                    if (result == DialogResult.Cancel)
                        return false;
                    continue;
                }
                else if (func == "PN")
                {
                    if (!WMPSendCommand("RUN")) return false;
                    int index = Framework.ToInt(values[1]);
                    head1Tool = ToolType.Custom;
                    DialogResult result = OnChangeCartridge(ToolType.Custom, index, false, false);
                    doVGrooves = false;
                    if (result == DialogResult.Cancel)
                        return false;
                    continue;
                }
                else if (func == "VN")
                {
                    if (!WMPSendCommand("RUN")) return false;
                    int index = Framework.ToInt(values[1]);
                    head1Tool = ToolType.BottomSpindle;
                    DialogResult result = OnChangeCartridge(ToolType.BottomSpindle, index, false, false);
                    doVGrooves = false;
                    if (result == DialogResult.Cancel)
                        return false;
                    continue;
                }
                // "RO" marks a waypoint. Motion is flushed, the position saved, and pause and
                // blade-change checks run before progress is reported.
                if (func == "RO")
                {
                    SaveBladeChangeState(values);
                    // Motion up to this waypoint runs to completion before the pause prompt or the
                    // blade change.
                    if (!WMPSendCommand("RUN")) return false;
                    if (pausePending)
                    {
                        DialogResult result = OnPauseCutting();
                        // After a cancel, Reset drops hasPower, so the next ordinary command ends
                        // the loop with false.
                        if (result == DialogResult.Cancel) Reset();
                        pausePending = false;
                    }
                    // A total of 0 means no limit. Otherwise, a blade change is requested once the
                    // tool's count reaches its total, checked only at waypoints.
                    if (((CurrentTool == ToolType.Bevel && plunges >= totalPlunges) && (totalPlunges > 0)) && countPlunges)
                    {
                        if (!BladeChange()) return false;
                    }
                    if (((CurrentTool == ToolType.Front && frontPlunges >= totalFrontPlunges) && (totalFrontPlunges > 0)) && countPlunges)
                    {
                        if (!BladeChange()) return false;
                    }
                    if (((CurrentTool == ToolType.NinetyBevel && ninetyPlunges >= totalNinetyPlunges) && (totalNinetyPlunges > 0)) && countPlunges)
                    {
                        if (!BladeChange()) return false;
                    }
                    if (((CurrentTool == ToolType.Intricate && intricatePlunges >= totalIntricatePlunges) && (totalIntricatePlunges > 0)) && countPlunges)
                    {
                        if (!BladeChange()) return false;
                    }
                    if (((CurrentTool == ToolType.Deep && deepPlunges >= totalDeepPlunges) && (totalDeepPlunges > 0)) && countPlunges)
                    {
                        if (!BladeChange()) return false;
                    }
                    // Waypoint numbers count the "RO" entries in this list from 0.
                    OnCutProgress();
                    OnSpooledWaypoint(currentWaypoint);
                    ++currentWaypoint;
                }
                else if (func == "DC") // delay command - delays need to be split in order to properly execute
                {
                    if (!WMPSendCommand("RUN"))
                        return false;
                    continue;
                }
                else if (!hasPower || !WMPSendCommand(command)) return false;
            }
            // A final "RUN" sends any packets queued after the last waypoint. Its result is not
            // checked, and the power check below decides the result.
            WMPSendCommand("RUN");
            // HasPower can poll the device, so a power loss during the last run makes the layer
            // fail.
            return HasPower();
        }
        /// <summary>
        /// Sends command strings.
        /// Sends the command RUN to process packets and await acknowledgement.
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public bool WMPSendCommand(string command)
        {
            // Used as the direction value from an "MP" command.
            int d;
            uint i;
            long ms;
            uint packetsSent = 0;
            bool connectionLost = false;

            long ticksPerSecond;
            // The frequency is read on each call and passed to GetTickCountEx for millisecond
            // timing.
            Win32Api.QueryPerformanceFrequency(out ticksPerSecond);

            // The first token picks the action, and command keeps the rest. For example,
            // "MP-PD,1,2" leaves "1,2".
            string value = NextStr(ref command);
            if (value == "RUN")
            {
                // A "RUN" with an empty queue does nothing and succeeds.
                if(packetsToSend==0)
                    return true;
                // Predicted finish time in milliseconds. totalPacketDuration is in controller
                // ticks at TICKRATE (25000 per second), so 50000 queued ticks means the motion
                // ends about 2000 ms after now.
                ulong startms= (ulong)(GetTickCountEx(ticksPerSecond) + (1000 * totalPacketDuration) / TICKRATE);
                // Cleared here, so durations from later "MP" commands start a new prediction.
                totalPacketDuration = 0;
                // Number of bytes in the chunk being sent, never more than BUFFER_SIZE.
                UInt32 buftosend = 0;
                // A packetNum of 0 marks the last queued packet. Every other packet gets a nonzero
                // number, so the controller can tell where the batch ends.
                motionPackets[packetsToSend-1].packetNum = 0; // signifies the end of the commands
                // Cleared so that an earlier abort does not stop this batch. Only new aborts
                // during the batch end it.
                aborted = false;
                // packetsSent counts bytes, not packets. Each packet is PACKET_SIZE (10) bytes, so
                // the loop ends once packetsToSend * 10 bytes have gone out.
                while (packetsSent < (packetsToSend*PACKET_SIZE) && !aborted && ACPowerGood())
                {
                    GetStatus();
                    // With availBuf at 0 the controller has no room. Messages are pumped and the
                    // status is polled again.
                    if (currentStatus.availBuf > 0)
                    {
                        // Bytes sent during this pass, added to packetsSent when the pass ends.
                        UInt32 packetsOffset = 0;
                        UInt32 totalToSend = (packetsToSend * PACKET_SIZE) - packetsSent;
                        // availBuf reports free controller space in units of 256 bytes. The send
                        // is cut down to a whole number of 10-byte packets: availBuf 1 gives 256
                        // bytes, which rounds to 250 bytes, or 25 packets.
                        if ((UInt32)(currentStatus.availBuf * 256) < totalToSend)
                        {
                            totalToSend = (UInt32)(10 * ((currentStatus.availBuf * 256) / 10));
                        }
                        while (totalToSend > 0)
                        {
                            buftosend = totalToSend;

                            // One bulk transfer carries at most 60 bytes (six packets), the size
                            // of sendData.
                            if (buftosend > BUFFER_SIZE)
                                buftosend = BUFFER_SIZE;

                            // Both attach flags cleared, for example by a failed status read, drop
                            // the queue and end the pass.
                            if (!isDPAttached && !isECUAttached)
                            {
                                packetsToSend = 0;
                                aborted = true;
                                break;
                            }
                            // send up to 6 packets i.e. 60 bytes contiguous
                            var remainingPackets = (int)(buftosend / PACKET_SIZE);
                            // This is the index of the first packet not yet sent, counting those
                            // already sent in earlier passes plus those sent earlier in this pass.
                            uint offset = (packetsSent + packetsOffset) / PACKET_SIZE;
                            // Example: with 30 bytes already sent and a 60-byte chunk, offset is 3
                            // and packets 3 to 8 are copied.
                            for (int n = 0; n < remainingPackets; n++)
                            {
                                Array.Copy(motionPackets[offset + n].ToByteArray(), 0, sendData, n * 10, 10);
                            }
                            // Unused bytes at the end of sendData are cleared, so a short final
                            // chunk never carries stale packet data from the previous transfer.
                            for (var z = buftosend; z < BUFFER_SIZE; z++)
                            {
                                sendData[z] = 0x00;
                            }

                            // A failed bulk transfer is treated as a lost connection. Both attach
                            // flags drop, so later status polls and sends stop.
                            if (!device.SendViaBulkTransfer(ref sendData, buftosend))
                            {
                                aborted = true;
                                connectionLost = true;
                                isECUAttached = false;
                                isDPAttached = false; // legacy code
                                isDeviceBusy = false; // DevMgr monitor launcher
                                break;
                            }
                            // Example: 250 bytes allowed gives chunks of 60, 60, 60, 60 and 10.
                            totalToSend -= buftosend;
                            packetsOffset += buftosend;
                        }
                        // packetsSent is measured in bytes, like the loop condition above.
                        packetsSent += packetsOffset;
                        // StartMotion is sent after every pass while attached. A failed interrupt
                        // shows status message 3087 but does not stop the loop.
                        if (isECUAttached || isDPAttached)
                        {
                            lock (statusLock)
                            {
                                // StartMotion is sent under statusLock so it cannot interleave
                                // with a status request/read pair in GetStatus.
                                if (!SendInterrupt(VRCode.StartMotion))
                                    OnStatusMessage(3087);
                            }
                        }
                        else
                        {
                            aborted = true;
                            connectionLost = true;
						}
                        // While more data remains, wait 50 ms before polling the controller buffer
                        // again. Messages keep being pumped so the UI stays live and an abort can
                        // be seen.
                        if (packetsSent < (packetsToSend * 10))
                        {
                        	ms = GetTickCountEx(ticksPerSecond) + 50;
                            while (GetTickCountEx(ticksPerSecond) < ms && !aborted && ACPowerGood())
                                Application.DoEvents();
                        }
                    }
                    else
                    {
                        // No room: only messages are pumped before the next status poll, with no
                        // fixed delay.
                        Application.DoEvents();
                    }
                }
                // A partial run leaves the queue dropped, and the message explains why, checked in
                // this order: connection lost, abort, power flag off, AC power gone.
                if (aborted || !hasPower || !ACPowerGood())
                {
                    // The queue is dropped, so packets not yet sent are never sent.
                    packetsToSend = 0;
                    if (connectionLost)
                        OnStatusMessage(3088);
                    else if (aborted)
                        OnStatusMessage(3089);
                    else if (!hasPower)
                        OnStatusMessage(3090);
                    else
                        OnStatusMessage(3091);
                    return false;
                }
                // commands are complete, wait for outstanding operations
                packetsToSend = 0;
                // Wait out the predicted motion time first. Only then poll the busy bit, so the
                // polling does not hammer the controller during long moves.
                while ((ulong)GetTickCountEx(ticksPerSecond) < startms && !aborted && ACPowerGood())
                    Application.DoEvents();

                // Polling starts only after the predicted finish time has passed.
                GetStatus();
                // Bit 0 of busy stays set while the controller is still executing motion.
                while (((currentStatus.busy & 0x01) == 1) && !aborted && hasPower && ACPowerGood())
                {
                    ms = GetTickCountEx(ticksPerSecond) + 1;
                    while (GetTickCountEx(ticksPerSecond) < ms && !aborted && ACPowerGood())
                        Application.DoEvents();
                    GetStatus();
                }
                // An abort during the final wait fails the run, with message 3088 if the
                // connection is gone and 3089 otherwise.
                if (aborted)
                {
                    packetsToSend = 0;
                    if (!isECUAttached && !isDPAttached)
                        OnStatusMessage(3088);
                    else
                        OnStatusMessage(3089);
                    return false;
                }
            }
            else if (value == "UNCLAMP")
            {
                // A 10 ms pause with messages pumped comes before the unclamp packets are queued.
                ms = GetTickCountEx(ticksPerSecond) + 10;
                while (GetTickCountEx(ticksPerSecond) < ms)
                    Application.DoEvents();
                // turn off all clamps
                MotionPacket packet = motionPackets[packetsToSend++];
                packet.steps[0] = 0; packet.steps[1] = 0;
                packet.steps[2] = 0; packet.steps[3] = 0;
                packet.duration = 1;
                // Bit 0x08 of ioBits is the one this command sets. The other bits keep their
                // earlier state.
                ioBits |= 8;
                ioBits ^= 0;
                packet.ioBits = ioBits;
                packet.exIOBitsH = 0x00;
                packet.exIOBitsL = 0;
                packet.packetNum = 1;
                // primed the pump
                packet = motionPackets[packetsToSend++];
                packet.steps[0] = 0; packet.steps[1] = 0;
                packet.steps[2] = 0; packet.steps[3] = 0;
                packet.duration = 1;
                ioBits |= 8;
                ioBits ^= 0;
                packet.ioBits = ioBits;
                packet.exIOBitsH = 0x00;
                packet.exIOBitsL = 0;
                packet.packetNum = 1;
                // The batch runs immediately, so packets queued earlier are sent in the same
                // batch.
                WMPSendCommand("RUN");
            }
            else if (value == "UNCLAMPZ2")
            {
                // Same pause and two-packet pattern as "UNCLAMP".
                ms = GetTickCountEx(ticksPerSecond) + 10;
                while (GetTickCountEx(ticksPerSecond) < ms)
                    Application.DoEvents();
                MotionPacket packet = motionPackets[packetsToSend++];
                packet.steps[0] = 0; packet.steps[1] = 0;
                packet.steps[2] = 0; packet.steps[3] = 0;
                packet.duration = 1;
                // Unlike "UNCLAMP", the standard outputs are sent as 0, and the ioBits field is
                // not changed.
                packet.ioBits = 0;
                // Clears bits 8 and 9 of the extended I/O word. All other extended outputs keep
                // their current state. The updated word is carried in both packets.
                exioBits &= 0xFCFF;
                packet.exIOBitsH = (byte)(exioBits >> 8);
                packet.exIOBitsL = (byte)(exioBits & 0xFF);
                packet.packetNum = 1;
                // primed the pump
                packet = motionPackets[packetsToSend++];
                packet.steps[0] = 0; packet.steps[1] = 0;
                packet.steps[2] = 0; packet.steps[3] = 0;
                packet.duration = 1;
                packet.ioBits = 0;
                packet.exIOBitsH = (byte)(exioBits >> 8);
                packet.exIOBitsL = (byte)(exioBits & 0xFF);
                packet.packetNum = 1;
                // The nested "RUN" sends these two packets together with anything queued before
                // them.
                WMPSendCommand("RUN");
            }
            else if (value.StartsWith("MP"))
            {
                // When the queue is full, grow it by 10000 entries. The new slots from
                // packetsToSend up to the new bufferSize are filled with fresh packets before use.
                if (packetsToSend == bufferSize)
                {
                    bufferSize += 10000;
                    Array.Resize<MotionPacket>(ref motionPackets, (int)bufferSize * 10);
                    for (i = packetsToSend; i < bufferSize; ++i)
                        motionPackets[i] = new MotionPacket();
                }
                // NextStr has already removed the "MP-xx" token. values[0] is therefore the first
                // step count, and the fields are steps X/Y, R, Z, direction, duration, I/O bits,
                // and optional extended bits.
                string[] values = command.Split(",".ToCharArray());
                // Takes the next preallocated packet and fills it in place.
                MotionPacket packet = motionPackets[packetsToSend++];
				// Z2 keeps the X/Y step order as written. Other flavors swap the first two motor
				// slots. Step counts are sent as 7-bit magnitudes, and direction travels
				// separately in d.
				if (hardwareFlavor == WizHardwareFlavor.Z2DualHead)
				{
					packet.steps[0] = (Byte)(Math.Abs(Framework.ToInt(values[0])) & 0x7F);
					packet.steps[1] = (Byte)(Math.Abs(Framework.ToInt(values[1])) & 0x7F);
				}
				else
				{
					packet.steps[1] = (Byte)(Math.Abs(Framework.ToInt(values[0])) & 0x7F);
					packet.steps[0] = (Byte)(Math.Abs(Framework.ToInt(values[1])) & 0x7F);
                }
                packet.steps[2] = (Byte)(Math.Abs(Framework.ToInt(values[2])) & 0x7F);
                packet.steps[3] = (Byte)(Math.Abs(Framework.ToInt(values[3])) & 0x7F);
                // The direction value is kept whole here and adjusted for the motor swap below.
                d = Framework.ToInt(values[4]);
                int duration = Framework.ToInt(values[5]);
                int bits = Framework.ToInt(values[6]);
                int exIOBits = values.Length > 7 ? Framework.ToInt(values[7]) : 0;
                // A zero duration is sent as 1 tick. The unscaled duration is added to
                // totalPacketDuration before any encoding.
                if (duration == 0) duration = 1;
                totalPacketDuration += duration;
                // Durations over 127 are sent in units of 128 ticks, rounded to nearest, with the
                // high bit set. For example, 1000 becomes (1000+64)>>7 = 8, sent as 0x88. The
                // value is capped at 127*128 = 16256 so the scaled value fits in 7 bits.
                if (duration > 127)
                {
                    if (duration > 127 * 128)
                        duration = 127 * 128;
                    duration = (duration + 64) >> 7 & 0x7F;
                    duration |= 0x80;
                }
                // Example: a duration of 100 is sent as 100, and 20000 is capped to 16256 and sent
                // as 127 | 0x80 = 0xFF.
                packet.duration = (byte)(duration);
				// swap direction bits for the X and Y motors
	            if (hardwareFlavor != WizHardwareFlavor.Z2DualHead)
	            {
		            // Only the low two direction bits matter here: 01 and 10 trade places, while
		            // 00 and 11 stay as they are.
		            if ((d & 0x03) == 0x01)
			            d++;
		            else if((d & 0x03) == 0x02)
			            d--;
	            }
                // With no explicit I/O bits, the direction goes into the high nibble and the low
                // nibble holds the last output state. Otherwise, the low nibble of bits sets
                // outputs, and bits >> 16 names outputs to clear.
                if (bits == 0)
                {
                    // Example on Z2 with ioBits 0x3A and d = 2: the low nibble 0x0A is kept and
                    // 0x20 is added, giving 0x2A.
                    ioBits &= 0xF;
                    ioBits |= (byte)(d << 4);
                }
                else
                {
                    // Example: bits 0x00020001 on ioBits 0xF2 sets bit 0 (0xF3) and then clears
                    // bit 1 (0xF1).
                    ioBits |= (byte)(bits & 0xF);
                    ioBits &= (byte)~((bits >> 16) & 0xF);
                }
                // The packet carries the updated state, and the field keeps it for the next
                // packet.
                packet.ioBits = ioBits;
                // Same set/clear convention for the 16 extended outputs: the low 16 bits set, and
                // bits 16 to 31 clear. The state carries over into every later packet.
                if (exIOBits != 0)
                {
                    exioBits |= (ushort)exIOBits;
                    exioBits &= (ushort)~(exIOBits >> 16);
                }
                // The extended word is sent in every packet even when this command did not change
                // it.
                packet.exIOBitsH = (byte)(exioBits >> 8);
                packet.exIOBitsL = (byte)exioBits;
                // The packet number is taken modulo 65536. A wrap to 0 is bumped to 1 because 0 is
                // reserved for the end marker.
                packet.packetNum = (UInt16)nextPacketNum++;
                if (packet.packetNum == 0) packet.packetNum = 1; // just in case
            }
            return true;
        }

        private void GetStatus()
        {
            // Set inside the lock and acted on after it is released.
            bool getStatus = false;
            // The status request and its read must stay paired, so both run under statusLock.
            lock (statusLock)
            {
                // With no device attached the call does nothing and currentStatus keeps its last
                // values.
                if (isECUAttached || isDPAttached)
                {
                    // The request and its read run back to back inside the lock.
                    if (SendInterrupt(VRCode.Status))
                    {
                        // The previous ioBits value is kept so falling edges can be detected: 0x10
                        // dropping triggers Reset, and 0x20 dropping counts as a Start button
                        // press.
                        int lastBits = currentStatus.ioBits;
                        // ReadStatus replaces currentStatus only when the read succeeds, so a
                        // failed read compares old bits with themselves and finds no edges.
                        ReadStatus();
                        // Status bits are interpreted per firmware tier (Z2 level, Z1 level, then
                        // 773). Older firmware has no power or button bits, so it gets no checks.
                        if (firmwareRev >= z2RequiredFirmwareVersion)
                        {
                            // On Z2-level firmware, raw bit 0x20 is the enable input. When it is
                            // clear, the power flag is dropped.
                            if ((currentStatus.ioBitsRaw & 0x20) == 0x00)
                            {
                                hasPower = false;
                            }
                            if ((lastBits & 0x10) == 0x10 && (currentStatus.ioBits & 0x10) != 0x10)
                            {
                                Reset();
                            }
                            if ((lastBits & 0x20) == 0x20 && (currentStatus.ioBits & 0x20) != 0x20)
                            {
                                getStatus = true;
                            }
                            // Busy bit 2 with power on reports a depth-motor fault, which forces a
                            // reset.
                            if ((currentStatus.busy & 0x04) == 0x04 && hasPower)
                            {
                                Reset();
                                MessageBox.Show("Depth motor position error!");
                            }
                        }
                        else if (firmwareRev >= z1RequiredFirmwareVersion)
                        {
                            if ((currentStatus.ioBits & 0x10) != 0x10)
                                hasPower = false;
                            if ((lastBits & 0x10) == 0x10 &&
                                (currentStatus.ioBits & 0x10) != 0x10)
                                Reset();
                            if ((lastBits & 0x20) == 0x20 &&
                                (currentStatus.ioBits & 0x20) != 0x20)
                            {
                                getStatus = true;
                            }
                        }
                        else if (firmwareRev >= 773)
                        {
                            if ((currentStatus.ioBits & 0x10) != 0x10)
                                hasPower = false;
                            if ((lastBits & 0x10) == 0x10 && (currentStatus.ioBits & 0x10) != 0x10)
                                Reset();
                            if ((lastBits & 0x20) == 0x20 && (currentStatus.ioBits & 0x20) != 0x20)
                            {
                                getStatus = true;
                            }
                        }
                    }
                    else
                    {
                        // A failed status request marks both transports detached and raises
                        // aborted, which ends the wait loops.
                        aborted = true;
                        isECUAttached = false;
                        isDPAttached = false;
                    }
                }
            }
            // The button event is raised after statusLock is released, so a handler that polls
            // status again cannot block on the lock.
            if (getStatus)
                OnButtonPush(ButtonType.Start);
        }

		/// <summary>
		/// Reads a 27-byte status report. On success it replaces currentStatus and compares the 80
		/// V reading with the previous one for logging. A read that reports failure leaves
		/// currentStatus unchanged.
		/// </summary>
		private void ReadStatus()
		{
		    StatusCallCount++;
			var data = new byte[27];
			UInt32 transferred = 0;
			var result = false;
			int newAvg = 0;
		    try
			{
				device.ReadViaInterruptTransfer(27, ref data, ref transferred, ref result);
				// Only a successful read updates the status and logs transitions.
				if (result)
				{
					// Saved before Set so the transitions below compare the old reading with the
					// new one.
					ushort lastV80 = currentStatus.adVal80V;
					currentStatus.Set(data);

					newAvg = currentStatus.adVal80V;
					// Transitions of the 80 V reading are logged once per edge: from zero (power
					// on), across 9600 (boost started or halted), and back to zero (power off).
					if (lastV80 == 0 && newAvg > 0)
						CoreGlobals.LogMessage("ECU Power on", EventLogEntryType.Information);
					if (lastV80 < 9600 && newAvg > 9600)
						CoreGlobals.LogMessage("ECU Boost started", EventLogEntryType.Information);
					if (lastV80 > 9600 && newAvg < 9600)
						CoreGlobals.LogMessage("ECU Boost halted", EventLogEntryType.Information);
					if (lastV80 > 0 && newAvg == 0)
						CoreGlobals.LogMessage("ECU Power off", EventLogEntryType.Information);
				}
				// StatusCallCount goes up on entry and down on every exit path, so a nonzero value
				// means a read is still in progress.
				StatusCallCount--;
			}
			catch (Exception e)
			{
#pragma warning disable S3769 // "string" arguments should be simple constant or null
				// The exception is shown to the user and not rethrown, so callers continue with
				// the previous status.
				MessageBox.Show("ReadStatus: " + e.Message);
#pragma warning restore S3769 // "string" arguments should be simple constant or null
                StatusCallCount--;
			}
		}

        /// <summary>
        /// Returns the transfer's own result. Only an exception, not a false result, clears the
        /// attach flags and raises aborted.
        /// </summary>
        private bool SendInterrupt(VRCode code)
        {
            // The shared one-byte buffer is overwritten with each call's code.
            interruptData[0] = (byte)code;
            try
            {
                return device.SendViaInterruptTransfer(ref interruptData, 1);
            }
            catch
            {
                // Any exception on the interrupt pipe is treated as a disconnect and aborts the
                // current run.
                isECUAttached = false;
                isDPAttached = false;
                aborted = true;
                return false;
            }
        }

        /// <summary>
        /// Splits off the first token up to ',' or ';' and removes that token plus its separator
        /// from command. Input with no separator is returned whole, and command is left empty.
        /// </summary>
        private string NextStr(ref string command)
        {
            // -1 means no separator was found.
            int separatorIndex = -1;
            for (int i = 0; i < command.Length; i++)
            {
                if (command[i] == ',' || command[i] == ';')
                {
                    separatorIndex = i;
                    break;
                }
            }
            string token= string.Empty;
            if (separatorIndex != -1)
            {
                // Example: for "MP-PD,1,2;" the token is "MP-PD" and command becomes "1,2;".
                token = command.Substring(0, separatorIndex);
                command = command.Remove(0, separatorIndex + 1);
            }
            else
            {
                token = command;
                command = string.Empty;
            }
            return token;
        }

        /// <summary>
        /// Milliseconds from the performance counter. The RUN and Delay wait loops all compare
        /// against values from this.
        /// </summary>
        private long GetTickCountEx(long frequency)
        {
            long count;
            Win32Api.QueryPerformanceCounter(out count);
            // Converts performance-counter ticks to milliseconds. The multiplication runs before
            // the division so sub-second precision is kept.
            return (count * 1000) / frequency;
        }
        #region CutEngine Z2 specific

        /// <summary>
        /// Switches the active Z2 head with pens and spindle off, then re-homes the new head. The
        /// waits between steps are fixed sleeps that block the thread, not message-pumping delays.
        /// </summary>
        private void SelectHeadZ2(int headNum)
        {
            // Values other than 1 or 2 are ignored, and no code is sent.
            if (headNum > 2 || headNum < 1) return;
            var data = new byte[2];
            // Pens and spindle are turned off, with a pause before switching heads. After
            // switching, they come back on and the new head's rotation and depth are homed again.
            data[0] = 0x46; // logic pens off
            device.SendViaInterruptTransfer(ref data, 1);
            data[0] = 0x36; // spindle off
            device.SendViaInterruptTransfer(ref data, 1);
            System.Threading.Thread.Sleep(500);
            if (headNum == 1)
            {
                data[0] = 0xA8;
                data[1] = 0x57;
            }
            else if (headNum == 2)
            {
                data[0] = 0xA9;
                data[1] = 0x56;
            }
            // The head-select code and its second byte go out as one two-byte interrupt.
            device.SendViaInterruptTransfer(ref data, 2);
            System.Threading.Thread.Sleep(250);
            data[0] = 0x35; // spindle on
            device.SendViaInterruptTransfer(ref data, 1);
            data[0] = 0x45; // logic pens on
            device.SendViaInterruptTransfer(ref data, 1);
            System.Threading.Thread.Sleep(100);
            // HomeZ2RD spools through QuickSpool, so it moves only while hasPower is set.
            HomeZ2RD();
            currentHeadNum = headNum;
        }

        /// <summary>
        /// Z2 cartridge change: selects the right head, asks for a pressure change when the dense
        /// setting needs a different one, then calls the handler.
        /// </summary>
        private DialogResult OnChangeCartridgeZ2(ToolType toolType, int toolNumber, bool vGrooves, bool hinges)
        {
            // The ninety bevel always runs on head 2 and every other tool on head 1, so the heads
            // are switched as needed.
            if (toolType != ToolType.NinetyBevel && currentHeadNum != 1)
                SelectHeadZ2(1);
			else if (toolType == ToolType.NinetyBevel && currentHeadNum != 2)
                SelectHeadZ2(2);

            // Dense-mat layers need high pressure on cutting tools. The user is prompted only when
            // the saved pressure differs, and the new pressure is saved so the prompt does not
            // repeat.
            bool densePressure = (toolType == ToolType.NinetyBevel || toolType == ToolType.Intricate || toolType == ToolType.Front || toolType == ToolType.Deep || toolType == ToolType.Bevel)
                && configs.dense[currentLayer];
            // The pressure needed is high for a cutting tool on a dense layer and low in every
            // other case.
            if (densePressure)
            {
                if (settings.PreviousPressure != Pressure.High)
                {
					// When the tool in use is custom, an extra note is shown before the pressure
					// message.
					if (currentTool == ToolType.Custom)
						MessageBox.Show(Localization.GetLocaleString(3078), Localization.GetLocaleString(1435));

                    MessageBox.Show(Localization.GetLocaleString(3076), Localization.GetLocaleString(1435));
                    settings.PreviousPressure = Pressure.High;
                    settings.SaveCutEngineSettings();
                }
            }
            else if (settings.PreviousPressure != Pressure.Low)
            {
				if (currentTool == ToolType.Custom)
					MessageBox.Show(Localization.GetLocaleString(3078), Localization.GetLocaleString(1435));

                MessageBox.Show(Localization.GetLocaleString(3077), Localization.GetLocaleString(1435));
                settings.PreviousPressure = Pressure.Low;
                settings.SaveCutEngineSettings();
            }
            
            // With no handler, the change counts as accepted and cutting continues.
            if (ChangeCartridge == null)
            {
                return DialogResult.OK;
            }
	        return ChangeCartridge(this, new CartridgeChangeEventArgs(toolType, toolNumber, vGrooves, hinges));
        }

        #endregion

        /// <summary>
        /// Routes Z2 to its own method. On 9000 footblock machines a pressure change parks, prompts
        /// and powers up again. Every path then calls the cartridge handler.
        /// </summary>
        private DialogResult OnChangeCartridge(ToolType toolType, int toolNumber, bool vGrooves, bool hinges)
        {
            if (hardwareFlavor == WizHardwareFlavor.Z2DualHead)
                return OnChangeCartridgeZ2(toolType, toolNumber, vGrooves, hinges);

            // Only footblock machines get the pressure step. Other flavors go straight to the
            // handler.
            if (ControllerGlobals.CMC.Is9kFootblock)
            {
                bool densePressure = (toolType == ToolType.NinetyBevel || toolType == ToolType.Intricate || toolType == ToolType.Front || toolType == ToolType.Deep || toolType == ToolType.Bevel)
                    && configs.dense[currentLayer];
                if (densePressure)
                {
                    if (settings.PreviousPressure != Pressure.High)
                    {
                        if (currentTool == ToolType.Custom)
                            OnShowMessage(Localization.GetLocaleString(3078), Localization.GetLocaleString(1435));
                        // On a 9000 footblock, a pressure change parks the head, asks the user to
                        // adjust, and then powers up and homes again before the cartridge prompt.
                        PressurePark(Framework.ToInt(configs.bevel.master.rotation));
                        OnShowMessage(Localization.GetLocaleString(3076), Localization.GetLocaleString(1435));
                        // PowerUp runs in the middle of a spool and repeats the flavor's full
                        // power-up sequence before the cutting resumes.
                        PowerUp(configs);
                        settings.PreviousPressure = Pressure.High;
                        settings.SaveCutEngineSettings();
                    }
                }
                else if (settings.PreviousPressure != Pressure.Low)
                {
                    if (currentTool == ToolType.Custom)
                        OnShowMessage(Localization.GetLocaleString(3078), Localization.GetLocaleString(1435));
                    PressurePark(Framework.ToInt(configs.bevel.master.rotation));
                    OnShowMessage(Localization.GetLocaleString(3077), Localization.GetLocaleString(1435));
                    PowerUp(configs);
                    settings.PreviousPressure = Pressure.Low;
                    settings.SaveCutEngineSettings();
                }
            }
            
            // Same default as the Z2 method: no handler means OK.
            if (ChangeCartridge == null)
            {
                return DialogResult.OK;
            }
	        return ChangeCartridge(this, new CartridgeChangeEventArgs(toolType, toolNumber, vGrooves, hinges));
        }
        /// <summary>
        /// With no handler the pause is accepted as OK, and cutting continues without stopping.
        /// </summary>
        public DialogResult OnPauseCutting()
        {
            if (PauseCutting == null)
            {
                return DialogResult.OK;
            }
            return PauseCutting(this, EventArgs.Empty);
        }
        /// <summary>
        /// Raised only by the Flex spool loop after a pause that was not cancelled.
        /// </summary>
        public void OnResumeCutting()
        {
            if (ResumeCutting == null)
            {
                return;
            }
            ResumeCutting(this, EventArgs.Empty);
        }
        /// <summary>
        /// The debounce timer starts only when a handler exists, so unhandled pushes do not block
        /// later ones.
        /// </summary>
        public void OnButtonPush(ButtonType button)
        {
            if (ButtonPush == null)
                return;
            // Later serial "Event" messages inside this window are dropped by
            // comPort_DataReceived.
            buttonTickTimeout = Framework.TickCount + buttonTickDelay;
            ButtonPush(this, new ButtonPushEventArgs(button));
        }
        /// <summary>
        /// With no handler the change counts as OK, and the counter for the current tool is reset.
        /// </summary>
        public DialogResult OnChangeBlade()
        {
            if (ChangeBlade == null)
            {
                return DialogResult.OK;
            }
            return ChangeBlade(this, EventArgs.Empty);
        }
        /// <summary>
        /// Used by RUN to report why a batch failed, such as a lost connection, an abort or lost
        /// power.
        /// </summary>
        private void OnStatusMessage(int messageID)
        {
            if (StatusMessage == null)
            {
                return;
            }
	        StatusMessage(this, new IntEventArgs(messageID));
        }
        /// <summary>
        /// Raised at each waypoint and by "#EO" replies, which arrive on the serial thread.
        /// </summary>
        public void OnCutProgress()
        {
            if (CutProgress == null)
            {
                return;
            }
            CutProgress(this, EventArgs.Empty);
        }
        /// <summary>
        /// WMPSpoolCommands passes the running "RO" index, and HPGL2SpoolCommands passes the number
        /// from "#EO n".
        /// </summary>
        private void OnSpooledWaypoint(int waypoint)
        {
            if (WaypointReached == null)
                return;
            WaypointReached(this, new IntEventArgs(waypoint));
        }
        /// <summary>
        /// Each overload falls back to the matching MessageBox call when no handler is set.
        /// </summary>
        internal DialogResult OnShowMessage(string text, string caption)
        {
            if (ShowSpoolerMessage == null)
                return MessageBox.Show(text, caption);
            return ShowSpoolerMessage(this, new StringEventArgs(text, caption));
        }
        internal DialogResult OnShowMessage(string text)
        {
            if (ShowSpoolerMessage == null)
                return MessageBox.Show(text);
            return ShowSpoolerMessage(this, new StringEventArgs(text));
        }
        internal DialogResult OnShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (ShowSpoolerMessage == null)
                return MessageBox.Show(text, caption, buttons, icon);
            // Handlers receive the button and icon enums as integer strings.
            return ShowSpoolerMessage(this, new StringEventArgs(text, caption, ((int)buttons).ToString(), ((int)icon).ToString()));
        }

        #region Firmware Reflash

        /// <summary>
        /// Programs the embedded USB microcontroller
        /// </summary>
        public bool FlashECU()
        {
            
            // Separate objects are used so the main device field and its handle are not touched.
            var devMgr = new DeviceManagement();
            var device = new WinUsbDevice();
            WinUsbDevice.WINUSB_SETUP_PACKET packet;
            string devPath = string.Empty;
            string data;

            #region Initialization Checks / Device Scan 
            
            UInt16 address;          
            UInt16 recordType;
            UInt32 bytes_returned = 0;
            int dataAddress;
            byte[] buffer = new byte[16];
            IntPtr winURBHandle = IntPtr.Zero;
            
            //is there at least one USB device?

            System.Guid systemId = new Guid("{E55FC104-4725-4924-8454-A8488F07AA43}");
            // The loader searches for a GUID different from CMC9000ID. A missing device returns
            // false, and the caller then skips the retries.
            if (!devMgr.FindDeviceFromGuid(systemId, ref devPath)) return false;

            if (!device.GetDeviceHandle(devPath)) return false;

            // The WinUSB handle from this call is used for every control transfer below.
            WinUsbDevice.WinUsb_Initialize(device.myDevInfo.deviceHandle, ref winURBHandle);
            #endregion

            // The firmware image path is fixed under the common application data folder.
            var programPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Torriro", "WizUSB.hex");
            #region Program Transfer
            if (!File.Exists(programPath))
            {
                MessageBox.Show(Localization.GetLocaleString(18807).Replace("%1", programPath));
                return false;
            }
            // Reads the image line by line. Lines that do not start with ':' are skipped.
            StreamReader reader = new StreamReader(programPath);
            while ((data = reader.ReadLine()) != null)
            {
                // Intel HEX records: characters 1-2 are the byte count, 3-6 the address, and 7-8
                // the record type. Type 1 ends the file, type 0 carries data, and other types are
                // skipped.
                if (data[0] != ':') continue;
                // recordType holds the value from characters 1–2, which the loop uses as the byte
                // count.
                recordType = HexDigitsToInt(data[1], data[2]);
                dataAddress = (HexDigitsToInt(data[3], data[4]) << 8) + HexDigitsToInt(data[5], data[6]);
                address = HexDigitsToInt(data[7], data[8]);
                if (address == 1) break; //EOF
                if (address == 0) //data
                {
                    // Data bytes start at character 9, two hex digits each. Record byte i uses
                    // characters 9 + 2i and 10 + 2i.
                    for (int i = 0; i < recordType; i++)
                        buffer[i] = (byte)HexDigitsToInt(data[(i << 1) + 9], data[(i << 1) + 10]);
                    packet.Request = 0xA0;
                    packet.RequestType = 0x40;
                    packet.Index = 0;
                    packet.Value = (ushort)dataAddress;
                    packet.Length = recordType;
                    // Each data record is sent as one control transfer, with Value set to the
                    // record's load address and Length to its byte count.
                    WinUsbDevice.WinUsb_ControlTransfer(winURBHandle, packet, buffer, recordType, ref bytes_returned, IntPtr.Zero);
                } // else ignored check sum
            }

            // After all records, one byte of 0 is written to address 0xE600 with the same request
            // type.
            packet.Request = 0xA0;
            packet.RequestType = 0x40;
            packet.Index = 0;
            packet.Value = 0xE600;
            packet.Length = 1;
            recordType = 1;
            buffer[0] = 0;
            WinUsbDevice.WinUsb_ControlTransfer(winURBHandle, packet, buffer, recordType, ref bytes_returned, IntPtr.Zero);

            // Closes the loader's handle. ConnectToECU then retries the attach with the main
            // device.
            device.CloseDeviceHandle();
            #endregion
            return true;
        }

        /// <summary>
        /// Example: 'A' and 'F' give 10 × 16 + 15 = 175, and '1' and '0' give 16.
        /// </summary>
        private static UInt16 HexDigitsToInt(char C1, char C2)
        {

            // Accepts uppercase hex digits only.
            int I = C1 >= 'A' ? (C1 - 'A' + 10) : (C1 - '0');
            // The first digit becomes the high nibble.
            I <<= 4;
            I += C2 >= 'A' ? (C2 - 'A' + 10) : (C2 - '0');
            return (UInt16)I;
        }

        #endregion


        /// <summary>
        ///  Sends a command to the BIM and spins until the "still working" hourglass is lowered
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public bool HPGLSendCommand(string command)
        {
            // One message is handled before each command.
            var msg = new NativeMessage();
            // At most one pending window message is dispatched per command, which keeps the UI
            // responsive during long HPGL spools.
            if (Win32Api.PeekMessage(out msg, IntPtr.Zero, 0, 0, 1) != 0)
            {
                Win32Api.TranslateMessage(ref msg);
                Win32Api.DispatchMessage(ref msg);
            }
            var status = new BimBuf2();
            return BimCmd(command, ref status);
        }

        /// <summary>
        /// An empty reply gives false. A reply with too few fields throws when the needed index is
        /// missing.
        /// </summary>
        public bool CheckUSBBit(int flag, string recBuf)
        {
            // Fields are comma-separated. Flag 0 tests field 1 bit 0x10, flag 1 tests field 1 bit
            // 0x80, and flag 2 is AC good when field 3 bit 0x10 is clear.
            if (recBuf == string.Empty) return false;
		    // Fields are split on ',' only, so spaces stay attached to the values parsed below.
		    string[] values = recBuf.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
		    switch (flag)
            {
                case 0://nHead
                    return (Framework.ToInt(values[1]) & 0x10) == 0x10;
                case 1://topParkSw
                    return (Framework.ToInt(values[1]) & 0x80) == 0x80;
                case 2://ACGood
                    return (Framework.ToInt(values[3]) & 0x10) != 0x10;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Reads the flavor from the global spooler, not from this instance. Only the BIM and
        /// Labelbuilder flavors, with bim3usb.dll beside the executable, report BIM3.
        /// </summary>
        private BimType GetDLLBimType()
        {
			if (ControllerGlobals.Spooler.HardwareFlavor != WizHardwareFlavor.BIM && ControllerGlobals.Spooler.HardwareFlavor != WizHardwareFlavor.Labelbuilder)
            {
                return BimType.Unknown;
            }

			// Only a file check is made here. LoadBim3DLL opens the DLL.
			if (!File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + @"\bim3usb.dll")) return BimType.Unknown;
			return BimType.BIM3;
        }

        /// <summary>
        /// Opens the BIM3 DLL unless a board is already attached, then confirms with a QBS query
        /// whose reply is not all -1.
        /// </summary>
        private bool LoadBim3DLL()
        {
            if (!isDPAttached)
            {
                try
                {
                    if (BimDLL.Bim3Open() == 0)
                        return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            // Set before the query because DoBimCmd picks the DLL entry points by bimTarget.
            bimTarget = BimType.BIM3;
            var status = new BimBuf();
            if (!BimCmd("QBS;", ref status)) return false;
            var statusStr = status.rec.ToString();
            // An all -1 reply, with four or five fields, means no board answered.
            if (statusStr.CompareTo("-1, -1, -1, -1") == 0 || statusStr.CompareTo("-1, -1, -1, -1, -1") == 0)
                return false;
            return true;
        }
        /// <summary>
        /// Opens the BIM4 DLL on the port named in the registry, retrying once after a close, then
        /// falls back to scanning registry device keys for the port.
        /// </summary>
        private bool LoadBim4DLL()
        {
            // -1 is the default when the registry value is missing, and it stops detection.
            var com = Torriro.Common.Util.GetKeyDword(Registry.LocalMachine, @"Software\Torriro\5.0", @"COM", -1);
            if (com == -1)
            {
                return false;
            }
            bimTarget = BimType.BIM4;
            // The open is tried once more after a close. If it still fails, known registry
            // locations are scanned for the DriverPak port.
            var result = BimDLL.DPakOpen((int)com);
	        if (result == 0)
	        {
		        BimDLL.Bim4Close();
		        result = BimDLL.DPakOpen((int)com);
	        }
			// Any nonzero open result is accepted. The QBS reply is not checked on this path.
			if (result != 0)
            {
                var status = new BimBuf();
                BimCmd("QBS;", ref status);
                return true;
            }
            BimDLL.Bim4Close();
            // Three registry locations are tried in a fixed order, and the first one that yields a
            // responding port wins.
            if (DPComConnect(@"SYSTEM\CurrentControlSet\Enum\USB\Vid_17ca&Pid_0853", @"SYSTEM\CurrentControlSet\Enum\umpport\com"))
                return true;
            if (DPComConnect(@"SYSTEM\CurrentControlSet\Enum\umpport\com", @"SYSTEM\CurrentControlSet\Enum\umpport\com"))
                return true;
            if (DPComConnect(@"SYSTEM\CurrentControlSet\Enum\FTDIBUS\VID_17CA+PID_0101+00085001A", @"SYSTEM\CurrentControlSet\Enum\FTDIBUS\VID_17CA+PID_0101+00085001A"))
                return true;

            return false;
        }
        /// <summary>
        /// Scans device keys under one path, reads each friendly name and port under another, and
        /// accepts the first port whose QBS reply is not all -1.
        /// </summary>
        private bool DPComConnect(string keyNamesRegPath, string comRegPath)
        {
            // A missing key list returns false.
            var keyNames = Torriro.Common.Util.GetKeyNames(Registry.LocalMachine, keyNamesRegPath);
            if (keyNames != null)
            {
                var tempKeyPath = string.Empty;
                foreach (string key in keyNames)
                {
                    tempKeyPath = comRegPath + @"\" + key;
                    var friendlyName = Torriro.Common.Util.GetKeyString(Registry.LocalMachine, tempKeyPath, "FriendlyName");
                    if (!friendlyName.Contains(@"80V Series A DriverPak")) continue;
                    // PortName looks like "COMn". The first three characters are dropped to get
                    // the port number.
                    var com = Torriro.Common.Util.GetKeyString(Registry.LocalMachine, tempKeyPath + @"\Device Parameters", "PortName").Substring(3);
                    // The port number is parsed from the text after "COM". A failed open closes
                    // the DLL before the next key is tried.
                    if (BimDLL.DPakOpen(Framework.ToInt(com)) > 0)
                    {
                        var status = new BimBuf();
                        if (BimCmd("QBS;", ref status))
                        {
                            string statusStr = status.rec.ToString();
                            if (statusStr.CompareTo("-1,-1,-1,-1") != 0 && statusStr.CompareTo("-1,-1,-1,-1,-1") != 0)
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {
                        BimDLL.Bim4Close();
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Detects the board type: loads the DLL matching GetDLLBimType, queries QBS with one retry
        /// on error, and reads the type from the reply. Returns Unknown when no DLL loads.
        /// </summary>
        public BimType GetBimAttached()
        {
            // Only BIM3 and BIM4 have load paths here. Any other type leaves dllLoaded false.
            var dllType = GetDLLBimType();
			bool dllLoaded = false;
            if (dllType == BimType.BIM3)
				dllLoaded = LoadBim3DLL();
            else if (dllType == BimType.BIM4)
				dllLoaded = LoadBim4DLL();
			if (!dllLoaded)
                return BimType.Unknown;

            // The reply buffer is allocated unmanaged and freed after the copy back.
            IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(new BimBuf()));
            Marshal.StructureToPtr(new BimBuf(), buffer, false);
            if (dllType == BimType.BIM3)
            {
                if (BimDLL.Bim3Cmd("QBS;", buffer) > 0)
                {
                    BimDLL.Bim3Err();
                    BimDLL.Bim3Cmd("QBS;", buffer);
                }
            }
            else if (BimDLL.Bim4Cmd("QBS;", buffer) > 0)
            {
                BimDLL.Bim4Err();
                BimDLL.Bim4Cmd("QBS;", buffer);
            }
            // Copies the DLL's reply into a managed struct before the buffer is freed.
            var status = (BimBuf)Marshal.PtrToStructure(buffer, typeof(BimBuf));
            Marshal.FreeHGlobal(buffer);
            string[] values = status.rec.ToString().Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            // Field 4 of the QBS reply names the board type. A reply with fewer than five fields
            // is taken as BIM3.
            if (status.rec != null && values.Length > 4)
            {
                // Example: a field 4 value of 3 gives BIM3. Any value other than 0, 2, 3 or 4
                // gives BIM2.
                switch (Framework.ToInt(values[4]))
                {
                    case 0:
                    case 2:
                        return BimType.BIM1;
                    case 3:
                        return BimType.BIM3;
                    case 4:
                        return BimType.BIM4;
                    default:
                        return BimType.BIM2;
                }
            }
            return BimType.BIM3;
        }
        /// <summary>
        /// Allocates an unmanaged buffer the size of the struct, lets the DLL fill it, copies it
        /// back only on success, and frees it in every case.
        /// </summary>
        public bool BimCmd(string command, ref BimBuf output)
        {
            bool good = false;
            // On failure, output keeps the value the caller passed in.
            IntPtr outPtr = Marshal.AllocHGlobal(Marshal.SizeOf(output));
            if (DoBimCmd(command, ref outPtr))
            {
                output = (BimBuf)Marshal.PtrToStructure(outPtr, typeof(BimBuf));
                good = true;
            }
            Marshal.FreeHGlobal(outPtr);
            return good;
        }
        /// <summary>
        /// Same as the overload above for the BimBuf2 layout.
        /// </summary>
        public bool BimCmd(string command, ref BimBuf2 output)
        {
            bool good = false;
            IntPtr outPtr = Marshal.AllocHGlobal(Marshal.SizeOf(output));
            if (DoBimCmd(command, ref outPtr))
            {
                output = (BimBuf2)Marshal.PtrToStructure(outPtr, typeof(BimBuf2));
                good = true;
            }
            Marshal.FreeHGlobal(outPtr);
            return good;
        }
        /// <summary>
        /// Any target other than BIM3 uses the BIM4 entry point.
        /// </summary>
        private bool DoBimCmd(string command, ref IntPtr outPtr)
        {
            if (bimTarget == BimType.BIM3)
            {
                int result = BimDLL.Bim3Cmd(command, outPtr);
                // The DLL returns a positive value on error. After a 500 ms pause the error is
                // cleared and the command counts as failed.
                if (result > 0)
                {
                    Delay(500);
                    BimDLL.Bim3Err();
                    return false;
                }
            }
            else if (BimDLL.Bim4Cmd(command, outPtr) > 0)
            {
                Delay(500);
                BimDLL.Bim4Err();
                return false;
            }
            // A zero or negative DLL result counts as success.
            return true;
        }

        /// <summary>
        /// Walks an HPGL layer's command list. It tracks head state, prompts on tool and waypoint
        /// markers with the buffer drained, and sends other commands through the DLL. It starts
        /// with SSF and finishes with QMS and an AC check.
        /// </summary>
        public bool HPGLSpoolCommands(List<string> commands, bool countPlunges)
        {
            var status = new BimBuf2();
            // SSF must succeed before any command is sent.
            if (!BimCmd("SSF;", ref status)) return false;
            DialogResult result;
            string[] values;
			string func;
            bool doVGrooves = false;
            bool doHinges = false;
            foreach (string command in commands)
            {
                // Spaces are separators too, so "UPOS 40, 352, 0;" gives "UPOS", "40", "352" and
                // "0".
                values = command.Split(" ,;".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                func = values[0].Trim();
                // If splitting left the whole command untouched (no separators), it is split again
                // on spaces only.
                if (func.CompareTo(command) == 0)
                {
                    values = command.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    func = values[0].Trim();
                }
                // Uses the same counting rules as the USB loop, keyed on "PD".
                if(countPlunges && func == "PD")
                {
                    if (CurrentTool == ToolType.NinetyBevel)
                        ninetyPlunges++;
                    else if (CurrentTool == ToolType.Intricate)
                        intricatePlunges++;
                    else if (CurrentTool == ToolType.Deep)
                        deepPlunges++;
                    else if (CurrentTool == ToolType.Front)
                        frontPlunges++;
                    else if (CurrentTool != ToolType.TopSpindle && CurrentTool != ToolType.Custom)
                        plunges++;
                }
                // Head tracking runs for every command before the send decision below.
                if (func == "FTU")
                {
                    headPos.foot = CMCPenPosition.Up;
                    footUp = true;
                }
                else if (func == "FTD")
                {
                    headPos.foot = CMCPenPosition.Down;
                    footUp = false;
                }
                else if (func == "PU")
                    headPos.pen = CMCPenPosition.Up;
                else if (func == "PD")
                    headPos.pen = CMCPenPosition.Down;
                else if (func == "POS" || func == "UPOS")
                {
                    headPos.x = Framework.ToInt(values[1]);
                    headPos.y = Framework.ToInt(values[2]);
                    headPos.r = Framework.ToInt(values[3]);
                }
                // From here one if/else chain decides what happens. "NC", "VG" and "HG" only
                // update local state, listed markers are dropped, tool and waypoint markers run
                // prompts, and any other command is sent.
                if (func == "NC")
                    ++corners;
                else if (func == "OCBU") continue;
                else if (func == "VG")
                    doVGrooves = true;
                else if (func == "HG")
                    doHinges = true;
                else if (func == "BC" || func == "FC" || func == "OR" || func == "PH" || func == "VH" || func == "CV") continue;
                else if (func == "BT" || func == "NT" || func == "DT" || func == "IT")
                {
                    // Before a tool change, a waypoint, or a pause, the buffer is run and drained
                    // (QMS) so the head is idle.
                    if (!HPGLSendCommand("RSF;")) return false;
                    if (!hasPower) return false; //prevents run if abort has been asserted
                    HPGLSendCommand("QMS 0;"); // await bezier completion before bit change
                    ToolType type = ToolType.Unknown;
                    if (func == "BT") type = ToolType.Bevel;
                    else if (func == "NT") type = ToolType.NinetyBevel;
                    else if (func == "DT") type = ToolType.Deep;
                    else if (func == "IT") type = ToolType.Intricate;
                    // As in the USB loop, ninety bevel prompts never carry the V-groove or hinge
                    // flags.
                    if (type == ToolType.NinetyBevel)
                        result = OnChangeCartridge(type, 0, false, false);
                    else
                        result = OnChangeCartridge(type, 0, doVGrooves, doHinges);
                    // Unlike the USB loop, this records the current tool, so later plunges count
                    // against it.
                    currentTool = type;
                    doVGrooves = false;
                    if (result == DialogResult.Cancel)
                    {
                        currentTool = ToolType.Unknown;
                        return false;
                    }
                }
                else if (func == "DB" || func == "PN" || func == "VN")
                {
                    if (!HPGLSendCommand("RSF;")) return false;
                    if (!hasPower) return false; //prevents run if abort has been asserted
                    HPGLSendCommand("QMS 0;"); // await bezier completion before bit change
                    ToolType type = ToolType.Unknown;
                    if (func == "DB") type = ToolType.TopSpindle;
                    else if (func == "PN") type = ToolType.Custom;
                    else if (func == "VN") type = ToolType.BottomSpindle;
                    // values[1] is the tool number from the marker.
                    int toolNumber = Framework.ToInt(values[1]);
                    result = OnChangeCartridge(type, toolNumber, false, false);
                    currentTool = type;
                    currentToolNum = toolNumber;
                    doVGrooves = false;
                    if (result == DialogResult.Cancel)
                    {
                        currentTool = ToolType.Unknown;
                        return false;
                    }
                }
                else if (func == "RO")
                {
                    // Before the pause or blade-change checks, the buffer is run and QMS is
                    // awaited.
                    if (!HPGLSendCommand("RSF;")) return false;
                    if (!hasPower) return false; //prevents run if abort has been asserted
                    HPGLSendCommand("QMS 0;"); // await bezier completion before bit change
                    // The waypoint fields are saved after the buffer has drained.
                    SaveBladeChangeState(values);
                    if (pausePending)
                    {
                        result = OnPauseCutting();
                        if (result == DialogResult.Cancel) Reset();
                        pausePending = false;
                    }
                    if (((CurrentTool == ToolType.Bevel && plunges >= totalPlunges) && (totalPlunges > 0)) && countPlunges)
                    {
                        if (!BladeChange()) return false;
                    }
                    if (((CurrentTool == ToolType.Front && frontPlunges >= totalFrontPlunges) && (totalFrontPlunges > 0)) && countPlunges)
                    {
                        if (!BladeChange()) return false;
                    }
                    if (((CurrentTool == ToolType.NinetyBevel && ninetyPlunges >= totalNinetyPlunges) && (totalNinetyPlunges > 0)) && countPlunges)
                    {
                        if (!BladeChange()) return false;
                    }
                    if (((CurrentTool == ToolType.Intricate && intricatePlunges >= totalIntricatePlunges) && (totalIntricatePlunges > 0)) && countPlunges)
                    {
                        if (!BladeChange()) return false;
                    }
                    if (((CurrentTool == ToolType.Deep && deepPlunges >= totalDeepPlunges) && (totalDeepPlunges > 0)) && countPlunges)
                    {
                        if (!BladeChange()) return false;
                    }
                    // Streaming resumes only after any pause or blade change has been handled.
                    if (!HPGLSendCommand("SSF;")) return false;
                    if (!hasPower) return false; //prevents run if abort has been asserted
                    OnCutProgress();
                }
                else if (!hasPower || !HPGLSendCommand(command)) return false;
            }
            // Waits for the last commands to finish.
            HPGLSendCommand("QMS 0;"); // wait for the final commands to finish in bim1
            // Returns the board's AC check, not the power flag.
            return CheckACPower();
        }
        /// <summary>
        /// HPGL counterpart of WMPCutLayer. It unclamps whether or not the layer finished and does
        /// not show a message when corner charging fails.
        /// </summary>
        public bool HPGLCutLayer(List<string> commands, int layer, ConvertConfig configs, bool unclampAfterCut, bool countPlunges)
        {
            this.configs = configs;
            SetPlungeCounters(countPlunges);

            bladeChangeHeight = Framework.ToInt(10.0 * boardIni.StepsPerInch);
            bladeChangeHeight = Math.Min(bladeChangeHeight, Framework.ToInt(boardIni.BoardHeight));
            bladeChangeHeight = Math.Max(bladeChangeHeight, Framework.ToInt(boardIni.RailMin));
            if (countPlunges)
                LoadPlungeCounts();
            else
            {
                plunges = 0;
                frontPlunges = 0;
                ninetyPlunges = 0;
                deepPlunges = 0;
                intricatePlunges = 0;
            }
            currentLayer = layer;
            corners = 0;
            isCutting = true;
            bool done = HPGLSpoolCommands(commands, countPlunges);
            isCutting = false;
            // Unclamp follows the board branch of its own method.
            if (unclampAfterCut)
                Unclamp();
            SavePlungeCounts();

            if (!HasPower())
                Reset();
            // The charging result is not checked here.
            RegCorners.ChargeCorners(corners);
            return done;
        }
        /// <summary>
        /// Writes a command to the shared Flex port after clearing unread input. It returns true
        /// whenever the port is open, even if the write threw. Only a missing or closed port gives
        /// false.
        /// </summary>
        public bool HPGL2SendCommand(string command)
        {
            if (comPort == null || !comPort.IsOpen) return false;
            try
            {
                // Unread input is discarded before each write.
                comPort.ReadExisting();
                comPort.DiscardInBuffer();
                comPort.Write(command);
            }
            catch (Exception ex)
            {
                CoreGlobals.LogException(ex);
            }
            // Write errors are only logged, so callers do not see them.
            return true;
        }
        /// <summary>
        /// Writes the command, waits delayTime ms with messages pumped, and returns whatever input
        /// has arrived. A timeout returns an empty string.
        /// </summary>
        public string HPGL2SendCommandEx(string command, int delayTime)
        {
            if (comPort == null || !comPort.IsOpen) return string.Empty;
            comPort.ReadExisting();
            comPort.DiscardInBuffer();
            try
            {
                comPort.Write(command);
                // Delay pumps messages, so other handlers can run during this wait.
                Delay(delayTime);
                return comPort.ReadExisting();
            }
            catch (TimeoutException) { }
            return string.Empty;
        }
        public bool HPGL2SpoolCommands(List<string> commands, bool countPlunges)
        {
            return HPGL2SpoolCommands(commands, countPlunges, false);
        }
        /// <summary>
        /// Walks a Flex command list. It tracks head state and plunges, prompts on tool markers and
        /// blade limits, and sends only '!' and '#' commands. After each send it waits for any
        /// pending "#EO" waypoint, with an alert before the timeout and a forced end after it.
        /// </summary>
        public bool HPGL2SpoolCommands(List<string> commands, bool countPlunges, bool isHoming)
        {
            // Waypoint tracking restarts for each spool. The device reports progress through "#EO
            // n" replies, and each sent #EO command sets the target to wait for.
            flexWaypointReached = -1;
		    // -1 means no waypoint has been sent yet in this spool, so sends wait only after the
		    // first "#EO".
		    int lastWaypointReached = -1;
            flexUserAborted = false;
            ToolType toolType = ToolType.Unknown;
            pausePending = false;
            string[] values;
            string func;
            foreach (string command in commands)
            {
                // A power loss anywhere stops the spool at the next command.
                if (!hasPower) return false;
                values = command.Split(" ,;".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                func = values[0].Trim();
                if (func.CompareTo(command) == 0)
                {
                    values = command.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    func = values[0].Trim();
                }
                
                // Pauses are checked before each command. A cancel resets and returns the power
                // flag, which Reset has cleared.
                if (pausePending ) 
                {
                    SaveBladeChangeState(values);
                    if (OnPauseCutting() == DialogResult.Cancel)
                    {
                        Reset();
                        return hasPower;
                    }
                    OnResumeCutting();
                    pausePending = false;
                }

                // Each command is handled by exactly one case. Only the default case can send to
                // the device.
                switch (func)
                {
                    case "FTU":
                        headPos.foot = CMCPenPosition.Up;
                        footUp = true;
                        break;
                    case "FTD":
                        headPos.foot = CMCPenPosition.Down;
                        footUp = false;
                        break;
                    case "PU":
                        headPos.pen = CMCPenPosition.Up;
                        break;
                    case "PD":
                        headPos.pen = CMCPenPosition.Down;
                        if (!countPlunges)
                            break;
                        // Bevel plunges are not counted on this path. Only front, front-ninety,
                        // ninety, intricate and deep are counted.
                        switch (CurrentTool)
                        {
                            case ToolType.FrontNinety:
                            case ToolType.Front:
                                frontPlunges++;
                                break;
                            case ToolType.NinetyBevel:
                                ninetyPlunges++;
                                break;
                            case ToolType.Intricate:
                                intricatePlunges++;
                                break;
                            case ToolType.Deep:
                                deepPlunges++;
                                break;
                        }
                        break;
                    case "POS":
                    case "UPOS":
                        headPos.x = Framework.ToInt(values[1]);
                        headPos.y = Framework.ToInt(values[2]);
                        headPos.r = Framework.ToInt(values[3]);
                        break;
                    case "NC":
                        ++corners;
                        break;
                    case "DB":
                    case "IT":
                    case "DT":
                    case "CR":
                    case "PN":
                    case "VN":
                    {
                        if (func == "DB") toolType = ToolType.TopSpindle;
                        else if (func == "IT") toolType = ToolType.Intricate;
                        else if (func == "DT") toolType = ToolType.Deep;
                        else if (func == "CR") toolType = ToolType.Crease;
                        else if (func == "PN") toolType = ToolType.Custom;
                        else if (func == "VN") toolType = ToolType.BottomSpindle;
                        // A marker without a number uses tool number 0.
                        int toolNumber = values.Length > 1 ? Framework.ToInt(values[1]) : 0;
                        if (OnChangeCartridge(toolType, toolNumber, false, false) == DialogResult.Cancel)
                        {
                            currentTool = ToolType.Unknown;
                            return false;
                        }
                        // The new tool is recorded after an accepted prompt, so plunges that
                        // follow count against it.
                        currentTool = toolType;
                        currentToolNum = toolNumber;
                        break;
                    }
                    // Waypoints here only save the position and check plunge limits. No pause or
                    // progress event is raised at this point.
                    case "RO":
                        SaveBladeChangeState(values);
                        if ((CurrentTool == ToolType.Bevel && plunges >= totalPlunges && totalPlunges > 0 && countPlunges)
                            || (CurrentTool == ToolType.Front && frontPlunges >= totalFrontPlunges && totalFrontPlunges > 0 && countPlunges)
                            || (CurrentTool == ToolType.NinetyBevel && ninetyPlunges >= totalNinetyPlunges && totalNinetyPlunges > 0 && countPlunges)
                            || (CurrentTool == ToolType.Intricate && intricatePlunges >= totalIntricatePlunges && totalIntricatePlunges > 0 && countPlunges)
                            || (CurrentTool == ToolType.Deep && deepPlunges >= totalDeepPlunges && totalDeepPlunges > 0 && countPlunges))
                        {
                            if (!BladeChange()) return false;
                        }
                        break;
                    default:
                        // Only commands starting with '!' or '#' go to the device. '#' commands
                        // are sent as written, and '!' commands without the marker.
                        if (command[0] != '!' && command[0] != '#')
                            break;
                        if (pausePending)
                        {
                            SaveBladeChangeState(values);
                            if (OnPauseCutting() == DialogResult.Cancel)
                            {
                                Reset();
                                return hasPower;
                            }
                            pausePending = false;
                        }
                        if (command[0] == '#')
                        {
                            if (!HPGL2SendCommand(command))
							    return false;
                        }
                        else if (!HPGL2SendCommand(command.Substring(1)))
                            return false;
                        // A "#EO n" command sets the waypoint to wait for and reports it to the
                        // WaypointReached handlers.
                        if (func == "#EO")
                        {
                            // values[1] of "#EO n;" is n.
                            lastWaypointReached = Framework.ToInt(values[1]);
                            OnSpooledWaypoint(lastWaypointReached);
                        }
                        int timeout = 10; //max timout length to abort
                        // Example with CutTimeout 30: the abort warning comes after 30 s, carrying
                        // a 12 s count, and after 40 s the wait is forced to end and the homed
                        // state is re-read.
                        int longFunctionTime = (Framework.TickCount + ( isHoming ? boardIni.HomeTimeout : boardIni.CutTimeout) * 1000);
                        // The grace period ends timeout seconds (10) after the first deadline.
                        int timeAfterAlert = longFunctionTime + (timeout * 1000);
                        // Ensures AbortPending is raised only once per wait.
                        bool hasAlerted = false;
                        // Blocks with messages pumped until the device confirms the waypoint just
                        // sent.
                        while (flexWaypointReached < lastWaypointReached)
                        {
                            Application.DoEvents();
                            if (flexUserAborted)
                            {
                                CoreGlobals.LogMessage("User aborted cut operation.");
                                // A user abort returns the homed state, so false also means power
                                // was lost.
                                return IsFlexHomed(); // ensure power is still present.
                            }

                            // Past the grace period the wait is forced to end. The loop then exits
                            // only if homing still reports power.
                            if (Framework.TickCount > timeAfterAlert)
                            {
#pragma warning disable S3928 // Parameter names used into ArgumentException constructors should match an existing one
                                CoreGlobals.LogException(new TimeoutException("CMCSpooler timed out during cut"));
#pragma warning restore S3928 // Parameter names used into ArgumentException constructors should match an existing one
                                // Setting the counter to the target ends the wait on the next
                                // check.
                                flexWaypointReached = lastWaypointReached;
                                hasPower = IsFlexHomed();
                            }
                            else if (Framework.TickCount > longFunctionTime && !hasAlerted)
                            {
                                hasAlerted = true;
                                OnAbortPending(timeout + 2);
                            }
                            // Reached after IsFlexHomed fails, or after any reset that cleared
                            // power while waiting.
                            if (!hasPower)
                            {
                                CoreGlobals.LogException(new TimeoutException("CMCSpooler lost power during cut"));
							    return hasPower;
						    }
                        }
                        // OnAbortPending(0) is raised after an earlier warning once the wait has
                        // ended.
                        if (hasAlerted)
                            OnAbortPending(0);
                        break;
                }
            }
            return hasPower;
        }

        /// <summary>
        /// Raised with 12 when a wait passes its deadline, and with 0 when that wait then ends.
        /// </summary>
        private void OnAbortPending(int timeTillAbort)
        {
            AbortPending?.Invoke(this, new IntEventArgs(timeTillAbort));
        }

        /// <summary>
        /// Flex counterpart of the cut-layer methods. It never unclamps, so unclampAfterCut has no
        /// effect here, and it ignores the corner-charging result.
        /// </summary>
        public bool HPGL2CutLayer(List<string> commands, int layer, ConvertConfig configs, bool unclampAfterCut, bool countPlunges)
        {
            this.configs = configs;
            SetPlungeCounters(countPlunges);

            bladeChangeHeight = Framework.ToInt(10.0 * boardIni.StepsPerInch);
            bladeChangeHeight = Math.Min(bladeChangeHeight, Framework.ToInt(boardIni.BoardHeight));
            bladeChangeHeight = Math.Max(bladeChangeHeight, Framework.ToInt(boardIni.RailMin));
            if (countPlunges)
                LoadPlungeCounts();
            else
            {
                plunges = 0;
                frontPlunges = 0;
                ninetyPlunges = 0;
                deepPlunges = 0;
                intricatePlunges = 0;
            }
            currentLayer = layer;
            corners = 0;
            isCutting = true;
            // Called without isHoming, so waits use CutTimeout.
            bool done = HPGL2SpoolCommands(commands, countPlunges);
            isCutting = false;
            SavePlungeCounts();

            if (!HasPower())
                Reset();
            RegCorners.ChargeCorners(corners);
            return done;
        }

		/// <summary>
		/// Returns the bitmap a handler placed in the event args, or null when no handler is set.
		/// </summary>
		private Bitmap OnImageCapture()
		{
            if (ImageCapture == null) return null;
            var args = new ImageCaptureEventArgs();
            ImageCapture(this, args);
            return args.Bitmap;
		}

        /// <summary>
        /// The point is in inches and is sent in steps. For example, X 2.5 at 1000 steps per inch
        /// becomes 2500.
        /// </summary>
        public void MoveFlex(PointF point)
        {
            HPGL2SendCommand("SP0;");
            // Both commands go straight to the port, with no waypoint wait.
            HPGL2SendCommand("PA" + ((point.X) * boardIni.StepsPerInch).ToString() + "," + ((point.Y) * boardIni.StepsPerInch).ToString() + ";");
        }
        /// <summary>
        /// A missing snapshot gives PointF.Empty, the same result as a null capture below.
        /// </summary>
        public PointF FindTarget(int contrastAdjustment)
        {
            var snapshot = OnImageCapture();
            return snapshot == null ? PointF.Empty : FindTarget(contrastAdjustment, snapshot);
        }
        /// <summary>
        /// The capture and fixed arguments are passed to Targeting.FindTarget unchanged.
        /// </summary>
        public PointF FindTarget(int contrastAdjustment, Bitmap capture)
        {
            // A null capture gives PointF.Empty instead of calling the targeting code.
            return capture == null ? PointF.Empty : Targeting.FindTarget(capture, 0.25f, contrastAdjustment);
        }

        /// <summary>
        /// Busy-waits with messages pumped, so UI events and handlers run during the delay. It is
        /// not a sleep.
        /// </summary>
        public void Delay(int mSec)
        {
            long frequency;
            Win32Api.QueryPerformanceFrequency(out frequency);
            // The deadline is in the same millisecond units that GetTickCountEx returns.
            long now = GetTickCountEx(frequency) + mSec;
            while (GetTickCountEx(frequency) < now)
                Application.DoEvents();
        }

        /// <summary>
        /// Uses the same precedence as CutLayer: the Flex, then BIM3 and BIM4 boards, then Z2, then
        /// every other USB controller.
        /// </summary>
        public CMCConvert CreateConvertFromHW()
        {
            if (bimTarget == BimType.Wallaby)
                return new HPGL2Convert(hardwareFlavor, bimTarget);
            if (bimTarget == BimType.BIM3 || bimTarget == BimType.BIM4) 
                return new HPGLConvert(hardwareFlavor, bimTarget);
            if (hardwareFlavor == WizHardwareFlavor.Z2DualHead)
                return new WMP2Convert(hardwareFlavor, bimTarget);
            return new WMPConvert(hardwareFlavor, bimTarget);
        }

        /// <summary>
        /// On Z2 only: breathing green or yellow by motor state while the enable input is on,
        /// otherwise blinking red on the head and on every clamp.
        /// </summary>
        public void UpdateBoardLEDs()
        {
            if (hardwareFlavor != WizHardwareFlavor.Z2DualHead) return;
            // IsEnabled polls status, and so does Z2MotorsEnabled, so one call here can read the
            // device twice.
            if (IsEnabled())
            {
                SetZ1Z2HeadLed(LEDPattern.Breathe, Z2MotorsEnabled() ? LEDColor.Green : LEDColor.Yellow);
            }
            else
            {
                SetZ1Z2HeadLed(LEDPattern.Blink, LEDColor.Red);
                SetZ1Z2ClampLEDs(LEDColor.Red, LEDPattern.Blink);
            }
        }
        /// <summary>
        /// Returns the board size in the current display unit, or zero when no board settings
        /// exist.
        /// </summary>
        public SizeF GetBoardSize()
        {
            if (boardIni == null)
                return new SizeF(0f, 0f);

            double sipi = boardIni.StepsPerInch;
	        // Example: BoardWidth 40000 at 1000 steps per inch with a multiplier of 1 gives a
	        // width of 40.
	        float mult = CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            // Board steps are converted to inches and then to the current display unit.
            return new SizeF((float)(boardIni.BoardWidth / sipi) * mult, (float)(boardIni.BoardHeight / sipi) * mult);
        }
    }
}
