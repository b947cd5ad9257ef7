using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using System.Linq;

using WinUSB.Net;
using Torriro.CutEngine.Business;
using System.Collections.Generic;



namespace Torriro.Designer.CutPreview
{
#pragma warning disable 414
    internal class frmDiagECUZ2 : Form
    {
        #region VARIABLES

        public class CMCStatus_c {
            public const int STATUS_SIZE = 27;
            public UInt16 timerCount;
            public UInt16 idleCount;
            public byte headLED;
            public byte homeBits;
            public UInt16 clampBits;
            public byte activeDepth;
            public byte depthTarget;
            public UInt16 statusVal;
            public byte busy;
            public byte availBuf;
            public UInt16 adVal80V;
            public UInt16 free1;
            public UInt16 free2;
            public UInt16 free3;
            public byte adCount80V;
            public byte statusIdx;
            public byte free;
            public byte ioBitsRaw;
            public byte ioBits;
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
                free = 0;
                ioBitsRaw = 0;
                ioBits = 0;
            }

            public void Set(byte[] data)
            {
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

            public bool[] ClampsEngaged
            {
                get
                {
                    ushort mask;
                    bool[] arr = new bool[12];
                    for(int i = 0; i < 12;i++)
                    {
                        mask = (ushort)(1 << i);
                        arr[i] = (clampBits & mask) == mask;
                    }
                    return arr;
                }
            }
        }
        //Defines 
        private const string WINUSB_DEMO_GUID_STRING = "{9f543223-cede-4fa3-b376-a25ce9a30e74}";

        //Processes, UIs and threads
        DeviceManagement myDeviceManagement = new DeviceManagement();       //For SetupDI handling like find specific USB device etc.
        WinUsbDevice myWinUsbDevice = new WinUsbDevice();                   //For WinUSB handling like open WinUSB handle etc.

        bool myDeviceDetected;
        internal frmDiagECUZ2 frmMy;       //For keeping current instance of Frm to call in static context

        #endregion

        #region WINUSB_SETUP_PACKET
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct WINUSB_SETUP_PACKET
        {
            public byte RequestType;
            public byte Request;
            public UInt16 Value;
            public UInt16 Index;
            public UInt16 Length;
        }
        #endregion

        enum IOBitsL_t 
        {
            HeadSel2 = 0x0001,
            HeadSel1 = 0x0002,
            Valve1 = 0x0004,
            Valve2 = 0x0008,
            Valve3 = 0x0010,
            Valve4 = 0x0020,
            Led1 = 0x0040,
            Led2 = 0x0080
        };

        enum IOBitsH_t
        {
            Clamp1 = 0x0001,
            Clamp2 = 0x0002
        }

        private delegate void MarshalToForm(string action, string textToAdd);
        private delegate void ReadFromDeviceDelegate(byte pipeID, uint bufferLength, ref byte[] buffer, ref uint lengthTransferred, ref bool success);

        private CMCStatus_c CMCStatus = new CMCStatus_c();

        private IOBitsL_t   IOBitsL;
        private IOBitsH_t   IOBitsH;

        public frmDiagECUZ2()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool Disposing)
        {
            if (Disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(Disposing);
        }


        #region VARIOUS HELPER FUNCTIONS

        bool FindMyDevice()
        {
            string[] devicePathName = new string[8];
            txtStatus.Clear();

            try
            {
                if (myDeviceDetected == false)
                {
                    bool deviceAttached = ControllerGlobals.Spooler.IsDeviceAttached;
                    if (deviceAttached)
                    {
                        myWinUsbDevice = ControllerGlobals.Spooler.Device;
                    }

                    if (deviceAttached)
                    {
                        txtStatus.AppendText("Application running\n");
                        SetApplicationButtons(true);
                    }
                    else
                    {
                        txtStatus.AppendText("Could not connect to device\n");
                        SetApplicationButtons(false);
                    }
                }
                else if(myWinUsbDevice.myDevInfo.bulkOutPipe == 0)
                {
                    txtStatus.AppendText("Bootloader running\n");
                }
                else
                {
                    txtStatus.AppendText("Application running\n");
                    SetApplicationButtons(true);
                }
        
                return myDeviceDetected;
            }
            catch (Exception)
            {
                throw;
            }
        }

        internal void OnDeviceChange(Message m)
        {
            try
            {

                if (m.WParam.ToInt32() == DeviceManagement.DBT_DEVICEARRIVAL)
                {
                }
                else
                {
                    if (m.WParam.ToInt32() == DeviceManagement.DBT_DEVICEREMOVECOMPLETE)
                    {
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        void Shutdown()
        {
        }

        void Startup()
        {
        }


        #endregion


        #region LOWER LEVEL COMMS

        #endregion

        #region

        public static string ToStringHex(int value)
        {
            string result = string.Empty;
            int next = 0;
            int ndigits =1;

            do
            {
                next = value % (int)Math.Pow(16, ndigits);
                if (next > 0 && next < value)
                {
                    result = (next /(int) Math.Pow(16, ndigits - 1)).ToString("X1") + result;
                    value -= next;
                    ndigits++;
                }
                else
                {
                    result = (value /(int)Math.Pow(16, ndigits - 1)).ToString("X1") + result;
                }
            }
            while (next > 0 && next < value);

            return result;
        }

        void CheckModel()
        {
            lblFirmware.Text = "Firmware: " + ToStringHex(myWinUsbDevice.GetDeviceFirmwareVersion());
        }
        #endregion

        private void cmdFindDevice_Click(object sender, EventArgs e)
        {
            try
            {
                FindMyDevice();
                if (!btnDownloadFirmware.Enabled)
                {
                    CheckModel();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void frmMain_Closed(object eventSender, EventArgs eventArgs)
        {
            try
            {
                Shutdown();
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void frmMain_Load(object eventSender, EventArgs eventArgs)
        {
            try
            {
                frmMy = this;                               //Current Form instance
                Startup();
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected override void WndProc(ref Message m)
        {
            try
            {

                //Receives the WM_DEVICECHANGE message when device is inserted/removed

                if (m.Msg == DeviceManagement.WM_DEVICECHANGE)
                {
                    OnDeviceChange(m);
                }

                base.WndProc(ref m);
            }
            catch (Exception)
            {
                throw;
            }
        }

        bool ProgramX()
        {
            byte[] buffer = new byte[2];
            buffer[0] = 0xB9;
            buffer[1] = 0x46;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 2);
            System.Threading.Thread.Sleep(5000);

            if (ReadStatus())
            {
                if ((CMCStatus.busy & 0x02) == 0x02)
                {
                    txtStatus.AppendText("Motor X programmed succesfully\n");
                    return true;
                }
            }
            txtStatus.AppendText("***Motor X not programmed***\n");
            return false;
        }

        bool ProgramY()
        {
            byte[] buffer = new byte[2];
            buffer[0] = 0xBA;
            buffer[1] = 0x45;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 2);
            System.Threading.Thread.Sleep(5000);

            if (ReadStatus())
            {
                if ((CMCStatus.busy & 0x04) == 0x04)
                {
                    txtStatus.AppendText("Motor Y programmed succesfully\n");
                    return true;
                }
            }
            txtStatus.AppendText("***Motor Y not programmed***\n");
            return false;
        }
        bool ProgramR()
        {
            byte[] buffer = new byte[2];
            buffer[0] = 0xBB;
            buffer[1] = 0x44;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 2);
            System.Threading.Thread.Sleep(5000);

            if (ReadStatus())
            {
                if ((CMCStatus.busy & 0x08) == 0x08)
                {
                    txtStatus.AppendText("Motor R programmed succesfully\n");
                    return true;
                }
            }
            txtStatus.AppendText("***Motor R not programmed***\n");
            return false;
        }

        void SendBuffer(byte[] writeBuffer)
        {
            WinUsbDevice.WINUSB_SETUP_PACKET SetupPacket;
            byte[] Writebuffer = new byte[0];
            for (int page = 0; page < 256; page += 4)
            {
                SetupPacket.RequestType = (byte)64;
                SetupPacket.Length = 0;
                SetupPacket.Request = (byte)page;
                SetupPacket.Value = (ushort)(writeBuffer[page] + (writeBuffer[page + 1] << 8));
                SetupPacket.Index = (ushort)(writeBuffer[page + 2] + (writeBuffer[page + 3] << 8));
                myWinUsbDevice.Do_Control_Write_Transfer(SetupPacket, Writebuffer);
            }
        }

        void ReadBuffer(ref byte[] readBuffer)
        {
            byte[] tempBuffer = new byte[64];
            WinUsbDevice.WINUSB_SETUP_PACKET SetupPacket;

            SetupPacket.RequestType = (byte)(0x80 | 0x40);
            SetupPacket.Request = 6;
            SetupPacket.Index = 0;
            SetupPacket.Length = Convert.ToUInt16(tempBuffer.Length);
            SetupPacket.Value = 0;
            myWinUsbDevice.Do_Control_Write_Transfer(SetupPacket, tempBuffer);
            for (int i = 0; i < 64; i++)
            {
                readBuffer[i] = tempBuffer[i];
            }

            System.Threading.Thread.Sleep(1);
            SetupPacket.RequestType = (byte)(0x80 | 0x40);
            SetupPacket.Request = 6;
            SetupPacket.Index = (byte)0;
            SetupPacket.Length = Convert.ToUInt16(tempBuffer.Length);
            SetupPacket.Value = 1;
            myWinUsbDevice.Do_Control_Write_Transfer(SetupPacket, tempBuffer);
            for (int i = 0; i < 64; i++)
            {
                readBuffer[i + 64] = tempBuffer[i];
            }

            System.Threading.Thread.Sleep(1);
            SetupPacket.RequestType = (byte)(0x80 | 0x40);
            SetupPacket.Request = 6;
            SetupPacket.Index = (byte)0;
            SetupPacket.Length = Convert.ToUInt16(tempBuffer.Length);
            SetupPacket.Value = 2;
            myWinUsbDevice.Do_Control_Write_Transfer(SetupPacket, tempBuffer);
            for (int i = 0; i < 64; i++)
            {
                readBuffer[i + 128] = tempBuffer[i];
            }

            System.Threading.Thread.Sleep(1);
            SetupPacket.RequestType = (byte)(0x80 | 0x40);
            SetupPacket.Request = 6;
            SetupPacket.Index = (byte)0;
            SetupPacket.Length = Convert.ToUInt16(tempBuffer.Length);
            SetupPacket.Value = 3;
            myWinUsbDevice.Do_Control_Write_Transfer(SetupPacket, tempBuffer);
            for (int i = 0; i < 64; i++)
            {
                readBuffer[i + 192] = tempBuffer[i];
            }
            System.Threading.Thread.Sleep(1);
        }

        private void btnDownloadFirmware_Click(object sender, EventArgs e)
        {
            const int MAX_PROG_TRIES = 5;

            WinUsbDevice.WINUSB_SETUP_PACKET SetupPacket;
            byte[] hexFile = IntelHex.ReadIHexFile("main0.hex"), writebuffer;
            byte[] data = hexFile.Concat(hexFile).ToArray();
            byte[] readbuffer, buffer;

            SetupPacket.RequestType = 0x41;
            SetupPacket.Request = 8;
            SetupPacket.Index = 0;
            SetupPacket.Length = 0;
            SetupPacket.Value = 0;
            buffer = new byte[0];
            myWinUsbDevice.Do_Control_Write_Transfer(SetupPacket, buffer);
            buffer = new byte[64];

            //use boot[6] to make sure we actually have the correct/new fw image.
            //this is used after downloading the firmware to verify the correct version
            SetupPacket.RequestType = (byte)(0x80 | 0x40);
            SetupPacket.Request = 6;
            SetupPacket.Index = (byte)0;
            SetupPacket.Length = Convert.ToUInt16(buffer.Length);
            SetupPacket.Value = 0;
            myWinUsbDevice.Do_Control_Write_Transfer(SetupPacket, buffer);
            byte rememberBoot = buffer[6];

            data[6] = rememberBoot;

            int retryCnt = MAX_PROG_TRIES;
            bool success = true;
            while (retryCnt > 0)
            {
                for (int page = 0; page < data.Count(); page += 256)
                {
                    buffer = new byte[0];
                    writebuffer = new byte[256];
                    int count = 256;
                    if (data.Count() - page < 256)
                        count = data.Count() - page;
                    for (int i = 0; i < count; i++)
                        writebuffer[i] = data[i + page];
                    for (int i = count; i < 256; i++)
                        writebuffer[i] = 255;
                    SendBuffer(writebuffer);
                    System.Threading.Thread.Sleep(1);
                    buffer = new byte[0];

                    SetupPacket.RequestType = 0x41; //!DevToHost,vendor,interface
                    SetupPacket.Request = 3;
                    SetupPacket.Value = (byte)0;
                    SetupPacket.Length = 0;
                    SetupPacket.Index = 0;
                    myWinUsbDevice.Do_Control_Write_Transfer(SetupPacket, buffer);
                    System.Threading.Thread.Sleep(1);

                    SetupPacket.RequestType = 0x41; //!DevToHost,vendor,interface
                    SetupPacket.Request = 7;
                    SetupPacket.Index = 0;
                    SetupPacket.Length = 0;
                    SetupPacket.Value = (ushort)(page & 0xFF00);
                    myWinUsbDevice.Do_Control_Write_Transfer(SetupPacket, buffer);
                    System.Threading.Thread.Sleep(10);
                }
                System.Threading.Thread.Sleep(50);
                readbuffer = new byte[0x4000];

                for (int page = 0; page < data.Count(); page += 256)
                {
                    SetupPacket.RequestType = 0x41; //!DevToHost,vendor,interface
                    SetupPacket.Request = 8;
                    SetupPacket.Index = 0;
                    SetupPacket.Length = 0;
                    SetupPacket.Value = (ushort)(page);
                    byte[] emptyBuffer = new byte[0];
                    myWinUsbDevice.Do_Control_Write_Transfer(SetupPacket, emptyBuffer);
                    byte[] tempBuffer = new byte[256];
                    ReadBuffer(ref tempBuffer);
                    for (int page_cnt = 0; page_cnt < 256; page_cnt++)
                        readbuffer[page + page_cnt] = tempBuffer[page_cnt];
                }

                success = true;
                for (int i = 0; i < data.Count(); i++)
                {
                    if (i != 6 && readbuffer[i] != data[i])
                        success = false;
                }
                if (!success)
                    retryCnt--;
                else
                {
                    //Everything looks good, but invert the boot loader byte last.  This way
                    //  if something goes wrong, we can reprogram the same new image next time
                    //  without having to re-insert the jumpers.
                    buffer = new byte[0];
                    byte[] bootLoaderBuff = new byte[256];
                    for (int i = 0; i < 256; i++)
                        bootLoaderBuff[i] = data[i];
                    bootLoaderBuff[6] = (byte)(rememberBoot ^ 0xFF);
                    SendBuffer(bootLoaderBuff);
                    System.Threading.Thread.Sleep(1);
                    buffer = new byte[0];

                    SetupPacket.RequestType = 0x41; //!DevToHost,vendor,interface
                    SetupPacket.Request = 3;
                    SetupPacket.Value = (byte)0;
                    SetupPacket.Length = 0;
                    SetupPacket.Index = 0;
                    myWinUsbDevice.Do_Control_Write_Transfer(SetupPacket, buffer);
                    System.Threading.Thread.Sleep(1);

                    SetupPacket.RequestType = 0x41; //!DevToHost,vendor,interface
                    SetupPacket.Request = 7;
                    SetupPacket.Index = 0;
                    SetupPacket.Length = 0;
                    SetupPacket.Value = 0;
                    myWinUsbDevice.Do_Control_Write_Transfer(SetupPacket, buffer);
                    System.Threading.Thread.Sleep(10);
                    retryCnt = 0;
                }
            }

            //will be done if programming succeeded due to reset of firmware in order to reboot firmware jump to firmware application
            if (success)
            {
                txtStatus.AppendText("Programming successful\n");
                txtStatus.AppendText("Cycle USB plug to launch firmware\n");

                System.Threading.Thread.Sleep(5);

                Enumerate();

                MessageBox.Show("Cycle USB plug to launch firmware\n", "Programming successful\n", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                //will be done if programming took more than max amount of tries              
                txtStatus.AppendText(("Programming error\n"));
                MessageBox.Show("Programming Error!", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        void Enumerate()
        {
        }

        private void btnActiveBootloader_Click(object sender, EventArgs e)
        {
            byte[] writebuffer = new byte[2];
            writebuffer[0] = 0xB5;
            writebuffer[1] = 0x4A;
            myWinUsbDevice.SendViaInterruptTransfer(ref writebuffer, 2);
            System.Threading.Thread.Sleep(5);
            Enumerate();
            MessageBox.Show("Cycle USB plug to launch bootloader\n","", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        bool ProgramIndexer()
        {
            byte[] buffer = new byte[2];
            buffer[0] = 0xB3;
            buffer[1] = 0x4C;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 2);
            System.Threading.Thread.Sleep(5000);

            if (ReadStatus())
            {
                if((CMCStatus.statusVal & 0x80) == 0x80)
                {
                    txtStatus.AppendText("Indexer programmed succesfully\n");
                    return true;
                }
            }
            txtStatus.AppendText("Indexer not programmed\n");
            return false;
        }


        private void btnProgramIndexer_Click(object sender, EventArgs e)
        {
            if (ProgramIndexer())
                MessageBox.Show("Indexer programmed succesfully", "Programming complete", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                MessageBox.Show("Indexer programming failed", "Programming error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void btnProgramAll_Click(object sender, EventArgs e)
        {
            if (ProgramIndexer())
            {
                ProgramX();
                ProgramY();
                ProgramR();
            }
            txtStatus.AppendText("Done\n");
        }

        private void SetBootloaderButtons(bool Enabled)
        {
            btnDownloadFirmware.Enabled = Enabled;
        }

        private void SetApplicationButtons(bool Enabled)
        {
            btnStatus.Enabled = Enabled;
            btnActivateBootloader.Enabled = Enabled;
            btnProgramIndexer.Enabled = Enabled;
        }


        bool ReadStatus()
        {
            byte [] buffer = new byte[2];


            buffer[0] = 0xBD;
            if (myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1) == false)
            {

                txtStatus.Clear();
                txtStatus.AppendText("Failed to read status\n");

                tmrStatus.Enabled = false;
                return false;
            }

            byte [] data = new byte[27];
            bool success = false;
            UInt32 bytesRead = 0;
            myWinUsbDevice.ReadViaInterruptTransfer(27, ref data, ref bytesRead, ref success);

            if (bytesRead == 27)
            {
                CMCStatus.Set(data);
                return true;
            }
            else
            {
                txtStatus.Clear();
                txtStatus.AppendText("Failed to read status\n");
            }
             
            return false;
        }

        private void btnStatus_Click(object sender, EventArgs e)
        {
            if (tmrStatus.Enabled)
            {
                txtStatus.AppendText("[STATUS TERMINATED]");
                tmrStatus.Enabled = false;

                return;
            }
            tmrStatus.Enabled = true;

            ShowStatus();

            return;

        }

        private void ShowStatus()
        {
            if (ReadStatus()==false) return; ;
            txtStatus.Clear();
            txtStatus.AppendText("Heartbeat: " + CMCStatus.timerCount.ToString() + "\r\n");
            txtStatus.AppendText("Idle Count: " + CMCStatus.idleCount.ToString() + "\r\n");
            txtStatus.AppendText("Clamps engaged: " + ShowClampsEngaged(CMCStatus.ClampsEngaged) + "\r\n");
            txtStatus.AppendText("Home Bits: " + ShowHomeBits(CMCStatus.homeBits) + "\r\n");
            txtStatus.AppendText("Head LED: " + CMCStatus.headLED.ToString() + "\r\n");
            txtStatus.AppendText("Active Depth: " + CMCStatus.activeDepth.ToString() + "\r\n");
            txtStatus.AppendText("Depth Target: " + CMCStatus.depthTarget.ToString() + "\r\n");
            txtStatus.AppendText("StatusIdx: " + CMCStatus.statusIdx.ToString() + "\r\n");
            txtStatus.AppendText("AvailBuf: " + CMCStatus.availBuf.ToString() + "\r\n");
            txtStatus.AppendText("Busy flags: " + CMCStatus.busy.ToString() + "\r\n");
            txtStatus.AppendText("80V: " + CMCStatus.adVal80V.ToString() + "\r\n");
            txtStatus.AppendText("Raw IO bits: " + CMCStatus.ioBitsRaw.ToString() + "\r\n");
            txtStatus.AppendText("IO Bits: " + CMCStatus.ioBits.ToString() + "\r\n");
            txtStatus.AppendText("StatusVal: " + CMCStatus.statusVal.ToString() + "\r\n");
        }

        void PowerMotors()
        {
            byte[] buffer = new byte[2];
            IOBitsL = 0;
            IOBitsH = 0;

            buffer[0] = 0xBC;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);

            buffer[0] = 0xBF;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
        }

         void ResetMotors()
        {
            byte[] writebuffer = new byte[2];
            IOBitsL = 0;
            IOBitsH = 0;

            writebuffer[0] = 0xBC;
            myWinUsbDevice.SendViaInterruptTransfer(ref writebuffer, 1);

            writebuffer[0] = 0xB1;
            myWinUsbDevice.SendViaInterruptTransfer(ref writebuffer, 1);
        }

        void EnumerateClamps()
        {
            byte[] writebuffer = new byte[1];
            writebuffer[0] = 0xB2;
            myWinUsbDevice.SendViaInterruptTransfer(ref writebuffer, 1);
        }

        string ShowHomeBits( byte homeBits )
        {
            string s = string.Empty;
            if ((homeBits & 1) == 1 )
                s = "X";
            else
                s = " ";
            if ((homeBits & 2) == 2 )
                s += " Y";
            else
                s += "  ";
            if ((homeBits & 4) == 4 )
                s += " D";
            else
                s += "  ";
            if ((homeBits & 8) == 8 )
                s += " R";
            else
                s += "  ";

            return s;
        }

        void DepthHome()
        {
            byte[] buffer = new byte[1];
            buffer[0] = 0xB6;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
        }

        void SetDepth()
        {
            byte[] buffer = new byte[1];
             buffer[0] = 0xC6;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            buffer[0] = Convert.ToByte(0xE0 + numDepth.Value);
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
             buffer[0] = Convert.ToByte( 0xDD);
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
        }


        void Delay( int seconds )
        {
            int ticks = Environment.TickCount + (seconds * 1000);
            while( Environment.TickCount < ticks )
            {
                System.Windows.Forms.Application.DoEvents();
            }

        }
        private void btnDepthHome_Click(object sender, EventArgs e)
        {
            DepthHome();
        }

        private void btnDepthJogPlus_Click(object sender, EventArgs e)
        {
            if (numDepth.Value >= numDepth.Maximum) return;
            numDepth.Value++;
            SetDepth();
        }

        private void btnDepthJogMinus_Click(object sender, EventArgs e)
        {
            if (numDepth.Value <= numDepth.Minimum) return;
            numDepth.Value--;
            SetDepth();
        }

        private void tmrStatus_Tick(object sender, EventArgs e)
        {
            ShowStatus();
        }



        private void btnXYRHome_Click(object sender, EventArgs e)
        {
            byte[] buffer = new byte[2];
            if (cbX.Checked)
                buffer[0] = 0xA0;
            else
                buffer[0] = 0xA4;

            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            if (cbY.Checked)
                buffer[0] = 0xA1;
            else
                buffer[0] = 0xA5;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            if (cbR.Checked)
                buffer[0] = 0xA2;
            else
                buffer[0] = 0xA6;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            if (cbD.Checked)
                buffer[0] = 0xA3;
            else
                buffer[0] = 0xA7;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);

            buffer[0] = 0xB8;
            buffer[1] = 0x47;

            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 2);
       }

        private void btnReset_Click(object sender, EventArgs e)
        {
            ResetMotors();
        }

        private void btnPower_Click(object sender, EventArgs e)
        {
            PowerMotors();
        }

        private void btnClampEnumerate_Click(object sender, EventArgs e)
        {
            EnumerateClamps();
        }

        private void btnClampGreen_Click(object sender, EventArgs e)
        {
            byte[] buffer = new byte[1];
            buffer[0] = 0xC2;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            SendClampAddresses();
        }

        private void btnClampOff_Click(object sender, EventArgs e)
        {
            byte[] buffer = new byte[1];
            buffer[0] =  0xC0;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            SendClampAddresses();

        }

        private void btnClampTestMode_Click(object sender, EventArgs e)
        {
            byte[] buffer = new byte[1];
            buffer[0] = 0xC5;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            SendClampAddresses();

        }

        private void btnClampGreenBlink_Click(object sender, EventArgs e)
        {
            byte[] buffer = new byte[1];
            buffer[0] = 0xC4;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            SendClampAddresses();

        }



        private void btnSetDepth_Click(object sender, EventArgs e)
        {
            SetDepth();
        }

        private void btnEngageClamps_Click(object sender, EventArgs e)
        {
            if (btnEngageClamps.Tag == null)
            {
                IOBitsH |= IOBitsH_t.Clamp1;
                IOBitsH |= IOBitsH_t.Clamp2;
                SendIOPacket();
                btnEngageClamps.Tag = 0;
                btnEngageClamps.Tag = 1;
                btnEngageClamps.Text = "Unclamp";
            }
            else
            {
                IOBitsH &= ~IOBitsH_t.Clamp1;
                IOBitsH &= ~IOBitsH_t.Clamp2;
                SendIOPacket();
                btnEngageClamps.Tag = null;
                btnEngageClamps.Text = "Clamp";
            }
  
        }
        void SendClampAddresses( bool sendAll = false )
        {
            byte[] buffer = new byte[1];
            if ((checkBox1.Checked) || (sendAll))
            {
                buffer[0] = 0xD0;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            }
            if ((checkBox2.Checked) || (sendAll))
            {
                buffer[0] = 0xD1;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            }
            if ((checkBox3.Checked) || (sendAll))
            {
                buffer[0] = 0xD2;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            }
            if ((checkBox4.Checked) || (sendAll))
            {
                buffer[0] = 0xD3;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            }
            if ((checkBox5.Checked) || (sendAll))
            {
                buffer[0] =  0xD4;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            }
            if ((checkBox6.Checked) || (sendAll))
            {
                buffer[0] = 0xD5;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            }
            if ((checkBox7.Checked) || (sendAll))
            {
                buffer[0] = 0xD6;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            }
            if ((checkBox8.Checked) || (sendAll))
            {
                buffer[0] = 0xD7;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            }
            if ((checkBox9.Checked) || (sendAll))
            {
                buffer[0] = 0xD8;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            }
            if ((checkBox10.Checked) || (sendAll))
            {
                buffer[0] =  0xD9;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            }
            if ((checkBox11.Checked) || (sendAll))
            {
                buffer[0] = 0xDA;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            }
            if ((checkBox12.Checked) || (sendAll))
            {
                buffer[0] = 0xDB;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            }

        }

        private void btnClampRedSolid_Click(object sender, EventArgs e)
        {
            byte[] buffer = new byte[1];
            buffer[0] = 0xC1;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            SendClampAddresses();
        }

        private void btnClampRedBlink_Click(object sender, EventArgs e)
        {
            byte[] buffer = new byte[1];
            buffer[0] = 0xC3;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
            SendClampAddresses();
        }

        private void btnToggle_Click(object sender, EventArgs e)
        {
            int count = 0;
            bool match = true;
            bool state = !checkBox1.Checked;
            for (int i = 2; i <= 12; i++)
            {
                if ((gbClamps.Controls["checkbox" + i.ToString()] as CheckBox).Checked != state)
                {
                    match = false;
                    break;
                }
            }
            if (match)
                state = !state;

            checkBox1.Checked = state;
            checkBox2.Checked = state;
            checkBox3.Checked = state;
            checkBox4.Checked = state;
            checkBox5.Checked = state;
            checkBox6.Checked = state;
            checkBox7.Checked = state;
            checkBox8.Checked = state;
            checkBox9.Checked = state;
            checkBox10.Checked = state;
            checkBox11.Checked = state;
            checkBox12.Checked = state;

        }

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

        string ShowClampsEngaged( bool[] clampsEnaged )
        {
            string str = string.Empty;
            for (int i = 0; i < clampsEnaged.Length; i++ )
            {
                Label lbl = this.Controls.Find("lblClamp" + (i + 1).ToString(), true).FirstOrDefault() as Label;
                if ( clampsEnaged[i] )
                {
                    str += (i + 1).ToString() + " ";
                    lbl.ForeColor = System.Drawing.Color.Red;
                }
                else
                    lbl.ForeColor = System.Drawing.Color.Green;
            }
            return str;

        }

        private void btnModel_Click(object sender, EventArgs e)
        {
            byte[] buffer = new byte[2];
            buffer[0] = 0xAD;
            if (btnModel.Text == "Model 8000")
            {
                btnModel.Text = "Model 9000";
                buffer[1] = 0x2E;
            }
            else if (btnModel.Text == "Model 9000")
            {
                btnModel.Text = "Model 8000";
                buffer[1] = 0x1A;
            }
                
           myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 2);

        }

        private void btnRedOn_Click(object sender, EventArgs e)
        {
            byte[] buffer = new byte[1];
            buffer[0] = 0xC8;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
        }

        private void btnRedOff_Click(object sender, EventArgs e)
        {
            byte[] buffer = new byte[1];
            buffer[0] = 0xC9;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
        }

        private void btnGreenOn_Click(object sender, EventArgs e)
        {
            byte[] buffer = new byte[1];
            buffer[0] = 0xCA;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
        }

        private void btnGreenOff_Click(object sender, EventArgs e)
        {
            byte[] buffer = new byte[1];
            buffer[0] = 0xCB;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
        }

        private void btnBlueOn_Click(object sender, EventArgs e)
        {
            byte[] buffer = new byte[1];
            buffer[0] = 0xCC;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
        }

        private void btnBlueOff_Click(object sender, EventArgs e)
        {
            byte[] buffer = new byte[1];
            buffer[0] = 0xCD;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
        }


        private void btnBlinkOn_Click(object sender, EventArgs e)
        {
            byte[] buffer = new byte[1];
            buffer[0] = 0xCE;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
        }

        private void btnBlinkOff_Click(object sender, EventArgs e)
        {
            byte[] buffer = new byte[1];
            buffer[0] = 0xCF;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            byte[] buffer = new byte[256];

            int ii = 0;
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    buffer[ii++] = 1;
                    buffer[ii++] = 1;
                    buffer[ii++] = 1;
                    buffer[ii++] = 0;
                    buffer[ii++] = 0;
                    buffer[ii++] = 100;
                    buffer[ii++] = 1;
                    buffer[ii++] = 1;
                    buffer[ii++] = 1;
                    buffer[ii++] = 1;
                }

                buffer[ii++] = 0;
                buffer[ii++] = 0;
                buffer[ii++] = 0;
                buffer[ii++] = 0;
            }

            myWinUsbDevice.SendViaBulkTransfer(ref buffer, 256);
            myWinUsbDevice.SendViaBulkTransfer(ref buffer, 256);
            myWinUsbDevice.SendViaBulkTransfer(ref buffer, 256);
            myWinUsbDevice.SendViaBulkTransfer(ref buffer, 256);
            myWinUsbDevice.SendViaBulkTransfer(ref buffer, 256);
            myWinUsbDevice.SendViaBulkTransfer(ref buffer, 256);
            myWinUsbDevice.SendViaBulkTransfer(ref buffer, 256);
            myWinUsbDevice.SendViaBulkTransfer(ref buffer, 256);


        }



        List<int> RampGen()
        {
            int iStart = 1000;  //Start Frequency
            int iDecel = 20000; //Ramp Rate
            int iMax = 15000;   //Max Frequency
            int iSteps = (int)numSteps.Value;
            List<int> iSpeedProfile = new List<int>();

            double iFreq = iStart;
            int iAccelSteps = 0;
            int iSum = 0;

            while ((iAccelSteps < iSteps / 2) && (iFreq < iMax))
            {
                iSpeedProfile.Add((int)(iFreq * 0.004));
                iAccelSteps += (int)(iFreq * 0.004);
                iFreq += iDecel * 0.004;
            }
            //accelerate only to max speed for shorter profiles.
            if (iAccelSteps < iSteps / 2)
            {
                int iSteps2 = iSteps - (2 * iAccelSteps);
                iFreq = iMax;
                while (iSteps2 > 0)
                {
                    iSpeedProfile.Add((int)(iFreq * 0.004));
                    iSteps2 = iSteps2 - (int)(iFreq * .004);
                }
            }

            while (iAccelSteps > 0)
            {
                iSpeedProfile.Add((int)(iFreq * 0.004));
                iAccelSteps = iAccelSteps - (int)(iFreq * 0.004);
                iFreq -= iDecel * 0.004;
                if (iFreq < iStart)
                    iFreq = iStart;
            }
            return iSpeedProfile;
        }

        private void SendUSBPacket(int[] Steps, byte Axis, byte Dir)
        {
            const byte PULSE_PER_PACKET = 100;
            byte[] buffer = new byte[64];
            byte Xp = (byte)0, Yp = (byte)0, Rp = (byte)0, Dp = (byte)0, Pulse_Val = PULSE_PER_PACKET;
            int ii = 0;

            for (int mm = 0; mm < 6; mm++)
            {
                byte currSteps = (byte)Steps[mm];
                byte Lm = currSteps;
                byte Rm = currSteps;
                byte Ym = currSteps;
                byte Xm = currSteps;

                if ((Axis & (byte)0x10) == 0) Xm = (byte)0;
                if ((Axis & (byte)0x20) == 0) Ym = (byte)0;
                if ((Axis & (byte)0x40) == 0) Rm = (byte)0;
                if ((Axis & (byte)0x80) == 0) Lm = (byte)0;

                buffer[ii++] = Xm;
                buffer[ii++] = Ym;
                buffer[ii++] = Rm;
                buffer[ii++] = Lm;
                buffer[ii++] = Dir;
                buffer[ii++] = Pulse_Val;
                buffer[ii++] = (byte)(int)IOBitsL;
                buffer[ii++] = (byte)(int)IOBitsH;
                buffer[ii++] = currSteps;
                buffer[ii++] = currSteps;
                if (currSteps == 0)
                {
                    Pulse_Val = (byte)0;
                }

            }

            buffer[ii++] = 0;
            buffer[ii++] = 0;
            buffer[ii++] = 0;
            buffer[ii++] = 0;
            myWinUsbDevice.SendViaBulkTransfer(ref buffer, 64);

        }

        private void SendMotionPackets(byte Axis, byte Dir)
        {
            List<int> MovementPacket = RampGen();
            MovementPacket.Add(0);
            while (MovementPacket.Count % 6 != 0)
                MovementPacket.Add(0);

            int[] packet = new int[6];
            int ii = 0;
            while (ii < MovementPacket.Count)
            {
                for (int jj = 0; jj < 6; jj++)
                {
                    packet[jj] = MovementPacket[ii];
                    ii++;
                }
                if (!ReadStatus())
                    return;
                while (CMCStatus.availBuf == 0)
                {
                    System.Windows.Forms.Application.DoEvents();
                    if (!ReadStatus())
                        return;
                }
                SendUSBPacket(packet, Axis, Dir);
            }

        }

        private void btnXp_Click(object sender, EventArgs e)
        {
            SendMotionPackets(0x10, 0x10);
        }

        private void btnXm_Click(object sender, EventArgs e)
        {
            SendMotionPackets(0x10, 0x00);
        }

        private void btnYp_Click(object sender, EventArgs e)
        {
            SendMotionPackets(0x20, 0x20);
        }

        private void btnYm_Click(object sender, EventArgs e)
        {
            SendMotionPackets(0x20, 0x00);
        }


        private void btnRp_Click(object sender, EventArgs e)
        {
            SendMotionPackets(0x40, 0x40);
        }

        private void btnRm_Click(object sender, EventArgs e)
        {
            SendMotionPackets(0x40, 0x00);

        }

        private void btnDp_Click(object sender, EventArgs e)
        {
            SendMotionPackets(0x80, 0x80);

        }

        private void btnDm_Click(object sender, EventArgs e)
        {
            SendMotionPackets(0x80, 0x00);
        }

        private void SendIOPacket()
        {
            byte[] buffer = new byte[64];
            buffer[0] = 0;
            buffer[1] = 0;
            buffer[2] = 0;
            buffer[3] = 0;
            buffer[4] = 0;
            buffer[5] = 100;
            buffer[6] = (byte)IOBitsL;
            buffer[7] = (byte)IOBitsH;
            buffer[8] = 0;
            buffer[9] = 0;
            myWinUsbDevice.SendViaBulkTransfer(ref buffer, 64);

            UInt16 bits = (UInt16)(((UInt16)IOBitsH << 8) + (byte)IOBitsL);
            lBits.Text = "0x" + bits.ToString("X4");
        }

        private void button4_Click(object sender, EventArgs e)
        {
            ResetMotors();
            System.Threading.Thread.Sleep(150);
            byte[] buffer = new byte[2];
            buffer[0] = 0xA8;
            buffer[1] = 0x57;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 2);

        }

        private void button3_Click(object sender, EventArgs e)
        {
            ResetMotors();
            System.Threading.Thread.Sleep(150);
            byte[] buffer = new byte[2];
            buffer[0] = 0xA9;
            buffer[1] = 0x56;
            myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 2);
        }

        private void btnValve2_Click_1(object sender, EventArgs e)
        {
        }

        private void btnValve1_Click(object sender, EventArgs e)
        {
            if (btnValve1.Tag == null)
            {
                IOBitsL |= IOBitsL_t.Valve1;
                SendIOPacket();
                btnValve1.Tag = 0;
                btnValve1.Tag = 1;
            }
            else
            {
                IOBitsL &= ~IOBitsL_t.Valve1;
                SendIOPacket();
                btnValve1.Tag = null;
            }
        }

        private void btnValve3_Click_1(object sender, EventArgs e)
        {
            if (btnValve3.Tag == null)
            {
                IOBitsL |= IOBitsL_t.Valve3;
                SendIOPacket();
                btnValve3.Tag = 0;
                btnValve3.Tag = 1;
            }
            else
            {
                IOBitsL &= ~IOBitsL_t.Valve3;
                SendIOPacket();
                btnValve3.Tag = null;
            }
        }

        private void btnValve4_Click_1(object sender, EventArgs e)
        {
        }

        private void button2_Click_1(object sender, EventArgs e)
        {


        }

        private void button5_Click_1(object sender, EventArgs e)
        {

        }

        private void btnValve5_Click(object sender, EventArgs e)
        {
            if (btnValve5.Tag == null)
            {
                IOBitsL |= IOBitsL_t.Led2;
                SendIOPacket();
                btnValve5.Tag = 0;
                btnValve5.Tag = 1;
            }
            else
            {
                IOBitsL &= ~IOBitsL_t.Led2;
                SendIOPacket();
                btnValve5.Tag = null;
            }
        }

        private void btnValve4_Click(object sender, EventArgs e)
        {
            if (btnValve4.Tag == null)
            {
                IOBitsL |= IOBitsL_t.Led1;
                SendIOPacket();
                btnValve4.Tag = 0;
                btnValve4.Tag = 1;
            }
            else
            {
                IOBitsL &= ~IOBitsL_t.Led1;
                SendIOPacket();
                btnValve4.Tag = null;
            }
        }

        private void btnValve2_Click(object sender, EventArgs e)
        {
            if (btnValve2.Tag == null)
            {
                IOBitsL |= IOBitsL_t.Valve2;
                SendIOPacket();
                btnValve2.Tag = 0;
                btnValve2.Tag = 1;
            }
            else
            {
                IOBitsL &= ~IOBitsL_t.Valve2;
                SendIOPacket();
                btnValve2.Tag = null;
            }
        }

        private void tabPage2_Click(object sender, EventArgs e)
        {

        }

        private void txtStatus_TextChanged(object sender, EventArgs e)
        {

        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void button8_Click(object sender, EventArgs e)
        {

            
        }

        private void btnHeadRed_Click(object sender, EventArgs e)
        {
            if (btnHeadRed.Tag == null)
            {
                byte[] buffer = new byte[1];
                buffer[0] = 0xC8;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
                btnHeadRed.Tag = 0;
                btnHeadRed.Tag = 1;
            }
            else
            {
                byte[] buffer = new byte[1];
                buffer[0] = 0xC9;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
                btnHeadRed.Tag = null;
            }        
        }

        private void btnHeadBlue_Click(object sender, EventArgs e)
        {
            if (btnHeadBlue.Tag == null)
            {
                byte[] buffer = new byte[1];
                buffer[0] = 0xCC;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
                btnHeadBlue.Tag = 0;
                btnHeadBlue.Tag = 1;
            }
            else
            {
                byte[] buffer = new byte[1];
                buffer[0] = 0xCD;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
                btnHeadBlue.Tag = null;
            }
        }

        private void btnHeadGreen_Click(object sender, EventArgs e)
        {
            if (btnHeadGreen.Tag == null)
            {
                byte[] buffer = new byte[1];
                buffer[0] = 0xCA;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
                btnHeadGreen.Tag = 0;
                btnHeadGreen.Tag = 1;
            }
            else
            {
                byte[] buffer = new byte[1];
                buffer[0] = 0xCB;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
                btnHeadGreen.Tag = null;
            }
        }

        private void btnHeadBlink_Click(object sender, EventArgs e)
        {
            if (btnHeadBlink.Tag == null)
            {
                byte[] buffer = new byte[1];
                buffer[0] = 0xCE;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
                btnHeadBlink.Tag = 0;
                btnHeadBlink.Tag = 1;
            }
            else
            {
                byte[] buffer = new byte[1];
                buffer[0] = 0xCF;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
                btnHeadBlink.Tag = null;
            }
        }

        private void btnHeadAdv_Click(object sender, EventArgs e)
        {
            if (btnHeadAdv.Tag == null)
            {
                byte[] buffer = new byte[1];
                buffer[0] = 0xAA;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
                btnHeadAdv.Tag = 0;
                btnHeadAdv.Tag = 1;
            }
            else
            {
                byte[] buffer = new byte[1];
                buffer[0] = 0xAB;
                myWinUsbDevice.SendViaInterruptTransfer(ref buffer, 1);
                btnHeadAdv.Tag = null;
            }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmdFindDevice = new System.Windows.Forms.Button();
            this.tmrStatus = new System.Windows.Forms.Timer(this.components);
            this.btnDownloadFirmware = new System.Windows.Forms.Button();
            this.btnActivateBootloader = new System.Windows.Forms.Button();
            this.btnProgramIndexer = new System.Windows.Forms.Button();
            this.btnStatus = new System.Windows.Forms.Button();
            this.btnProgramAll = new System.Windows.Forms.Button();
            this.btnRedOn = new System.Windows.Forms.Button();
            this.btnGreenOn = new System.Windows.Forms.Button();
            this.btnBlueOn = new System.Windows.Forms.Button();
            this.btnBlinkOn = new System.Windows.Forms.Button();
            this.btnBlinkOff = new System.Windows.Forms.Button();
            this.btnBlueOff = new System.Windows.Forms.Button();
            this.btnGreenOff = new System.Windows.Forms.Button();
            this.btnRedOff = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnPower = new System.Windows.Forms.Button();
            this.lblFirmware = new System.Windows.Forms.Label();
            this.btnClampEnumerate = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.lblClamp3 = new System.Windows.Forms.Label();
            this.lblClamp4 = new System.Windows.Forms.Label();
            this.lblClamp5 = new System.Windows.Forms.Label();
            this.lblClamp6 = new System.Windows.Forms.Label();
            this.lblClamp7 = new System.Windows.Forms.Label();
            this.lblClamp8 = new System.Windows.Forms.Label();
            this.lblClamp9 = new System.Windows.Forms.Label();
            this.lblClamp10 = new System.Windows.Forms.Label();
            this.lblClamp11 = new System.Windows.Forms.Label();
            this.btnClampRedSolid = new System.Windows.Forms.Button();
            this.btnClampRedBlink = new System.Windows.Forms.Button();
            this.btnClampGreen = new System.Windows.Forms.Button();
            this.btnClampGreenBlink = new System.Windows.Forms.Button();
            this.btnClampOff = new System.Windows.Forms.Button();
            this.btnClampTestMode = new System.Windows.Forms.Button();
            this.btnToggle = new System.Windows.Forms.Button();
            this.gbClamps = new System.Windows.Forms.GroupBox();
            this.lblClamp12 = new System.Windows.Forms.Label();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.lblClamp2 = new System.Windows.Forms.Label();
            this.lblClamp1 = new System.Windows.Forms.Label();
            this.btnCalUp = new System.Windows.Forms.Button();
            this.btnCalDown = new System.Windows.Forms.Button();
            this.btnEngageClamps = new System.Windows.Forms.Button();
            this.gbHead = new System.Windows.Forms.GroupBox();
            this.btnSetDepth = new System.Windows.Forms.Button();
            this.numDepth = new System.Windows.Forms.NumericUpDown();
            this.btnDepthJogPlus = new System.Windows.Forms.Button();
            this.btnDepthJogMinus = new System.Windows.Forms.Button();
            this.btnDepthHome = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numSteps = new System.Windows.Forms.NumericUpDown();
            this.btnRp = new System.Windows.Forms.Button();
            this.btnXp = new System.Windows.Forms.Button();
            this.btnYp = new System.Windows.Forms.Button();
            this.btnDp = new System.Windows.Forms.Button();
            this.btnXm = new System.Windows.Forms.Button();
            this.btnYm = new System.Windows.Forms.Button();
            this.btnRm = new System.Windows.Forms.Button();
            this.btnDm = new System.Windows.Forms.Button();
            this.btnHomeXYR = new System.Windows.Forms.Button();
            this.btnModel = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.lBits = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbR = new System.Windows.Forms.CheckBox();
            this.cbD = new System.Windows.Forms.CheckBox();
            this.cbY = new System.Windows.Forms.CheckBox();
            this.cbX = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnSelHead2 = new System.Windows.Forms.Button();
            this.btnSelHead1 = new System.Windows.Forms.Button();
            this.btnValve5 = new System.Windows.Forms.Button();
            this.btnValve4 = new System.Windows.Forms.Button();
            this.btnValve2 = new System.Windows.Forms.Button();
            this.btnValve3 = new System.Windows.Forms.Button();
            this.btnValve1 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpSummary = new System.Windows.Forms.TabPage();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.tpUSB = new System.Windows.Forms.TabPage();
            this.textUSB = new System.Windows.Forms.TextBox();
            this.tpIndexer = new System.Windows.Forms.TabPage();
            this.textIndexer = new System.Windows.Forms.TextBox();
            this.tpDriverX = new System.Windows.Forms.TabPage();
            this.textDrvX = new System.Windows.Forms.TextBox();
            this.rpDriverY = new System.Windows.Forms.TabPage();
            this.textDrvY = new System.Windows.Forms.TextBox();
            this.tpDriverR = new System.Windows.Forms.TabPage();
            this.textDrvR = new System.Windows.Forms.TextBox();
            this.tpDriverD = new System.Windows.Forms.TabPage();
            this.textDrvD = new System.Windows.Forms.TextBox();
            this.tpHead = new System.Windows.Forms.TabPage();
            this.textHead = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnHeadAdv = new System.Windows.Forms.Button();
            this.btnHeadBlink = new System.Windows.Forms.Button();
            this.btnHeadRed = new System.Windows.Forms.Button();
            this.btnHeadBlue = new System.Windows.Forms.Button();
            this.btnHeadGreen = new System.Windows.Forms.Button();
            this.gbClamps.SuspendLayout();
            this.gbHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDepth)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSteps)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpSummary.SuspendLayout();
            this.tpUSB.SuspendLayout();
            this.tpIndexer.SuspendLayout();
            this.tpDriverX.SuspendLayout();
            this.rpDriverY.SuspendLayout();
            this.tpDriverR.SuspendLayout();
            this.tpDriverD.SuspendLayout();
            this.tpHead.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdFindDevice
            // 
            this.cmdFindDevice.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdFindDevice.Location = new System.Drawing.Point(18, 12);
            this.cmdFindDevice.Name = "cmdFindDevice";
            this.cmdFindDevice.Size = new System.Drawing.Size(102, 59);
            this.cmdFindDevice.TabIndex = 11;
            this.cmdFindDevice.Text = "Locate Device";
            this.cmdFindDevice.UseMnemonic = false;
            this.cmdFindDevice.Click += new System.EventHandler(this.cmdFindDevice_Click);
            // 
            // tmrStatus
            // 
            this.tmrStatus.Interval = 200;
            this.tmrStatus.Tick += new System.EventHandler(this.tmrStatus_Tick);
            // 
            // btnDownloadFirmware
            // 
            this.btnDownloadFirmware.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDownloadFirmware.Enabled = false;
            this.btnDownloadFirmware.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDownloadFirmware.Location = new System.Drawing.Point(751, 106);
            this.btnDownloadFirmware.Name = "btnDownloadFirmware";
            this.btnDownloadFirmware.Size = new System.Drawing.Size(83, 57);
            this.btnDownloadFirmware.TabIndex = 25;
            this.btnDownloadFirmware.Tag = "1";
            this.btnDownloadFirmware.Text = "Download Firmware";
            this.btnDownloadFirmware.UseVisualStyleBackColor = true;
            this.btnDownloadFirmware.Visible = false;
            this.btnDownloadFirmware.Click += new System.EventHandler(this.btnDownloadFirmware_Click);
            // 
            // btnActivateBootloader
            // 
            this.btnActivateBootloader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnActivateBootloader.Enabled = false;
            this.btnActivateBootloader.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActivateBootloader.Location = new System.Drawing.Point(751, 43);
            this.btnActivateBootloader.Name = "btnActivateBootloader";
            this.btnActivateBootloader.Size = new System.Drawing.Size(83, 57);
            this.btnActivateBootloader.TabIndex = 26;
            this.btnActivateBootloader.Tag = "4";
            this.btnActivateBootloader.Text = "Activate Bootloader";
            this.btnActivateBootloader.UseVisualStyleBackColor = true;
            this.btnActivateBootloader.Visible = false;
            this.btnActivateBootloader.Click += new System.EventHandler(this.btnActiveBootloader_Click);
            // 
            // btnProgramIndexer
            // 
            this.btnProgramIndexer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnProgramIndexer.Enabled = false;
            this.btnProgramIndexer.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProgramIndexer.Location = new System.Drawing.Point(751, 169);
            this.btnProgramIndexer.Name = "btnProgramIndexer";
            this.btnProgramIndexer.Size = new System.Drawing.Size(83, 57);
            this.btnProgramIndexer.TabIndex = 27;
            this.btnProgramIndexer.Tag = "4";
            this.btnProgramIndexer.Text = "Program Indexer";
            this.btnProgramIndexer.UseVisualStyleBackColor = true;
            this.btnProgramIndexer.Visible = false;
            this.btnProgramIndexer.Click += new System.EventHandler(this.btnProgramIndexer_Click);
            // 
            // btnStatus
            // 
            this.btnStatus.Enabled = false;
            this.btnStatus.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStatus.Location = new System.Drawing.Point(18, 83);
            this.btnStatus.Name = "btnStatus";
            this.btnStatus.Size = new System.Drawing.Size(102, 57);
            this.btnStatus.TabIndex = 30;
            this.btnStatus.Tag = "4";
            this.btnStatus.Text = "Status";
            this.btnStatus.UseVisualStyleBackColor = true;
            this.btnStatus.Click += new System.EventHandler(this.btnStatus_Click);
            // 
            // btnProgramAll
            // 
            this.btnProgramAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnProgramAll.Enabled = false;
            this.btnProgramAll.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProgramAll.Location = new System.Drawing.Point(751, 232);
            this.btnProgramAll.Name = "btnProgramAll";
            this.btnProgramAll.Size = new System.Drawing.Size(83, 57);
            this.btnProgramAll.TabIndex = 32;
            this.btnProgramAll.Tag = "4";
            this.btnProgramAll.Text = "Program All";
            this.btnProgramAll.UseVisualStyleBackColor = true;
            this.btnProgramAll.Visible = false;
            this.btnProgramAll.Click += new System.EventHandler(this.btnProgramAll_Click);
            // 
            // btnRedOn
            // 
            this.btnRedOn.Location = new System.Drawing.Point(16, 33);
            this.btnRedOn.Name = "btnRedOn";
            this.btnRedOn.Size = new System.Drawing.Size(75, 28);
            this.btnRedOn.TabIndex = 41;
            this.btnRedOn.Text = "Red On";
            this.btnRedOn.UseVisualStyleBackColor = true;
            this.btnRedOn.Click += new System.EventHandler(this.btnRedOn_Click);
            // 
            // btnGreenOn
            // 
            this.btnGreenOn.Location = new System.Drawing.Point(97, 33);
            this.btnGreenOn.Name = "btnGreenOn";
            this.btnGreenOn.Size = new System.Drawing.Size(75, 28);
            this.btnGreenOn.TabIndex = 42;
            this.btnGreenOn.Text = "Green On";
            this.btnGreenOn.UseVisualStyleBackColor = true;
            this.btnGreenOn.Click += new System.EventHandler(this.btnGreenOn_Click);
            // 
            // btnBlueOn
            // 
            this.btnBlueOn.Location = new System.Drawing.Point(178, 33);
            this.btnBlueOn.Name = "btnBlueOn";
            this.btnBlueOn.Size = new System.Drawing.Size(75, 28);
            this.btnBlueOn.TabIndex = 43;
            this.btnBlueOn.Text = "Blue On";
            this.btnBlueOn.UseVisualStyleBackColor = true;
            this.btnBlueOn.Click += new System.EventHandler(this.btnBlueOn_Click);
            // 
            // btnBlinkOn
            // 
            this.btnBlinkOn.Location = new System.Drawing.Point(259, 33);
            this.btnBlinkOn.Name = "btnBlinkOn";
            this.btnBlinkOn.Size = new System.Drawing.Size(75, 28);
            this.btnBlinkOn.TabIndex = 44;
            this.btnBlinkOn.Text = "Blink On";
            this.btnBlinkOn.UseVisualStyleBackColor = true;
            this.btnBlinkOn.Click += new System.EventHandler(this.btnBlinkOn_Click);
            // 
            // btnBlinkOff
            // 
            this.btnBlinkOff.Location = new System.Drawing.Point(259, 65);
            this.btnBlinkOff.Name = "btnBlinkOff";
            this.btnBlinkOff.Size = new System.Drawing.Size(75, 28);
            this.btnBlinkOff.TabIndex = 48;
            this.btnBlinkOff.Text = "Blink Off";
            this.btnBlinkOff.UseVisualStyleBackColor = true;
            this.btnBlinkOff.Click += new System.EventHandler(this.btnBlinkOff_Click);
            // 
            // btnBlueOff
            // 
            this.btnBlueOff.Location = new System.Drawing.Point(178, 65);
            this.btnBlueOff.Name = "btnBlueOff";
            this.btnBlueOff.Size = new System.Drawing.Size(75, 28);
            this.btnBlueOff.TabIndex = 47;
            this.btnBlueOff.Text = "Blue Off";
            this.btnBlueOff.UseVisualStyleBackColor = true;
            this.btnBlueOff.Click += new System.EventHandler(this.btnBlueOff_Click);
            // 
            // btnGreenOff
            // 
            this.btnGreenOff.Location = new System.Drawing.Point(97, 65);
            this.btnGreenOff.Name = "btnGreenOff";
            this.btnGreenOff.Size = new System.Drawing.Size(75, 28);
            this.btnGreenOff.TabIndex = 46;
            this.btnGreenOff.Text = "Green Off";
            this.btnGreenOff.UseVisualStyleBackColor = true;
            this.btnGreenOff.Click += new System.EventHandler(this.btnGreenOff_Click);
            // 
            // btnRedOff
            // 
            this.btnRedOff.Location = new System.Drawing.Point(16, 65);
            this.btnRedOff.Name = "btnRedOff";
            this.btnRedOff.Size = new System.Drawing.Size(75, 28);
            this.btnRedOff.TabIndex = 45;
            this.btnRedOff.Text = "Red Off";
            this.btnRedOff.UseVisualStyleBackColor = true;
            this.btnRedOff.Click += new System.EventHandler(this.btnRedOff_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(22, 371);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(98, 28);
            this.btnReset.TabIndex = 87;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnPower
            // 
            this.btnPower.Location = new System.Drawing.Point(22, 323);
            this.btnPower.Name = "btnPower";
            this.btnPower.Size = new System.Drawing.Size(98, 28);
            this.btnPower.TabIndex = 88;
            this.btnPower.Text = "Power";
            this.btnPower.UseVisualStyleBackColor = true;
            this.btnPower.Click += new System.EventHandler(this.btnPower_Click);
            // 
            // lblFirmware
            // 
            this.lblFirmware.AutoSize = true;
            this.lblFirmware.Location = new System.Drawing.Point(15, 152);
            this.lblFirmware.Name = "lblFirmware";
            this.lblFirmware.Size = new System.Drawing.Size(64, 17);
            this.lblFirmware.TabIndex = 52;
            this.lblFirmware.Text = "Firmware:";
            // 
            // btnClampEnumerate
            // 
            this.btnClampEnumerate.Location = new System.Drawing.Point(151, 29);
            this.btnClampEnumerate.Name = "btnClampEnumerate";
            this.btnClampEnumerate.Size = new System.Drawing.Size(85, 28);
            this.btnClampEnumerate.TabIndex = 53;
            this.btnClampEnumerate.Text = "Enumerate";
            this.btnClampEnumerate.UseVisualStyleBackColor = true;
            this.btnClampEnumerate.Click += new System.EventHandler(this.btnClampEnumerate_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.BackColor = System.Drawing.Color.Transparent;
            this.checkBox1.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.checkBox1.Location = new System.Drawing.Point(28, 49);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(17, 14);
            this.checkBox1.TabIndex = 54;
            this.checkBox1.UseVisualStyleBackColor = false;
            // 
            // checkBox2
            // 
            this.checkBox2.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.checkBox2.Location = new System.Drawing.Point(28, 82);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(17, 14);
            this.checkBox2.TabIndex = 55;
            this.checkBox2.UseVisualStyleBackColor = false;
            // 
            // checkBox3
            // 
            this.checkBox3.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.checkBox3.Location = new System.Drawing.Point(28, 110);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(17, 14);
            this.checkBox3.TabIndex = 56;
            this.checkBox3.UseVisualStyleBackColor = false;
            // 
            // checkBox4
            // 
            this.checkBox4.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.checkBox4.Location = new System.Drawing.Point(28, 142);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(17, 14);
            this.checkBox4.TabIndex = 57;
            this.checkBox4.UseVisualStyleBackColor = false;
            // 
            // checkBox5
            // 
            this.checkBox5.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.checkBox5.Location = new System.Drawing.Point(49, 167);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(17, 14);
            this.checkBox5.TabIndex = 58;
            this.checkBox5.UseVisualStyleBackColor = false;
            // 
            // checkBox6
            // 
            this.checkBox6.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.checkBox6.Location = new System.Drawing.Point(72, 167);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(17, 14);
            this.checkBox6.TabIndex = 59;
            this.checkBox6.UseVisualStyleBackColor = false;
            // 
            // checkBox7
            // 
            this.checkBox7.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.checkBox7.Location = new System.Drawing.Point(105, 168);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(17, 14);
            this.checkBox7.TabIndex = 60;
            this.checkBox7.UseVisualStyleBackColor = false;
            // 
            // checkBox8
            // 
            this.checkBox8.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.checkBox8.Location = new System.Drawing.Point(141, 167);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(17, 14);
            this.checkBox8.TabIndex = 61;
            this.checkBox8.UseVisualStyleBackColor = false;
            // 
            // checkBox9
            // 
            this.checkBox9.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.checkBox9.Location = new System.Drawing.Point(174, 168);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(17, 14);
            this.checkBox9.TabIndex = 62;
            this.checkBox9.UseVisualStyleBackColor = false;
            // 
            // checkBox10
            // 
            this.checkBox10.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.checkBox10.Location = new System.Drawing.Point(214, 167);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(17, 14);
            this.checkBox10.TabIndex = 63;
            this.checkBox10.UseVisualStyleBackColor = false;
            // 
            // checkBox11
            // 
            this.checkBox11.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.checkBox11.Location = new System.Drawing.Point(265, 168);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new System.Drawing.Size(17, 14);
            this.checkBox11.TabIndex = 64;
            this.checkBox11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox11.UseVisualStyleBackColor = false;
            // 
            // lblClamp3
            // 
            this.lblClamp3.Font = new System.Drawing.Font("Wingdings", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblClamp3.ForeColor = System.Drawing.Color.DarkGray;
            this.lblClamp3.Location = new System.Drawing.Point(6, 105);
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
            this.lblClamp4.Location = new System.Drawing.Point(6, 137);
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
            this.lblClamp5.Location = new System.Drawing.Point(47, 181);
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
            this.lblClamp6.Location = new System.Drawing.Point(70, 181);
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
            this.lblClamp7.Location = new System.Drawing.Point(104, 181);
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
            this.lblClamp8.Location = new System.Drawing.Point(140, 181);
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
            this.lblClamp9.Location = new System.Drawing.Point(173, 181);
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
            this.lblClamp10.Location = new System.Drawing.Point(213, 181);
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
            this.lblClamp11.Location = new System.Drawing.Point(264, 181);
            this.lblClamp11.Name = "lblClamp11";
            this.lblClamp11.Size = new System.Drawing.Size(16, 19);
            this.lblClamp11.TabIndex = 90;
            this.lblClamp11.Text = "l";
            this.lblClamp11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClampRedSolid
            // 
            this.btnClampRedSolid.Location = new System.Drawing.Point(60, 73);
            this.btnClampRedSolid.Name = "btnClampRedSolid";
            this.btnClampRedSolid.Size = new System.Drawing.Size(85, 28);
            this.btnClampRedSolid.TabIndex = 65;
            this.btnClampRedSolid.Text = "Red Solid";
            this.btnClampRedSolid.UseVisualStyleBackColor = true;
            this.btnClampRedSolid.Click += new System.EventHandler(this.btnClampRedSolid_Click);
            // 
            // btnClampRedBlink
            // 
            this.btnClampRedBlink.Location = new System.Drawing.Point(60, 110);
            this.btnClampRedBlink.Name = "btnClampRedBlink";
            this.btnClampRedBlink.Size = new System.Drawing.Size(85, 28);
            this.btnClampRedBlink.TabIndex = 66;
            this.btnClampRedBlink.Text = "Red Blink";
            this.btnClampRedBlink.UseVisualStyleBackColor = true;
            this.btnClampRedBlink.Click += new System.EventHandler(this.btnClampRedBlink_Click);
            // 
            // btnClampGreen
            // 
            this.btnClampGreen.Location = new System.Drawing.Point(151, 73);
            this.btnClampGreen.Name = "btnClampGreen";
            this.btnClampGreen.Size = new System.Drawing.Size(85, 28);
            this.btnClampGreen.TabIndex = 67;
            this.btnClampGreen.Text = "Green Solid";
            this.btnClampGreen.UseVisualStyleBackColor = true;
            this.btnClampGreen.Click += new System.EventHandler(this.btnClampGreen_Click);
            // 
            // btnClampGreenBlink
            // 
            this.btnClampGreenBlink.Location = new System.Drawing.Point(151, 110);
            this.btnClampGreenBlink.Name = "btnClampGreenBlink";
            this.btnClampGreenBlink.Size = new System.Drawing.Size(85, 28);
            this.btnClampGreenBlink.TabIndex = 68;
            this.btnClampGreenBlink.Text = "Green Blink";
            this.btnClampGreenBlink.UseVisualStyleBackColor = true;
            this.btnClampGreenBlink.Click += new System.EventHandler(this.btnClampGreenBlink_Click);
            // 
            // btnClampOff
            // 
            this.btnClampOff.Location = new System.Drawing.Point(242, 73);
            this.btnClampOff.Name = "btnClampOff";
            this.btnClampOff.Size = new System.Drawing.Size(85, 28);
            this.btnClampOff.TabIndex = 69;
            this.btnClampOff.Text = "Off";
            this.btnClampOff.UseVisualStyleBackColor = true;
            this.btnClampOff.Click += new System.EventHandler(this.btnClampOff_Click);
            // 
            // btnClampTestMode
            // 
            this.btnClampTestMode.Location = new System.Drawing.Point(242, 110);
            this.btnClampTestMode.Name = "btnClampTestMode";
            this.btnClampTestMode.Size = new System.Drawing.Size(85, 28);
            this.btnClampTestMode.TabIndex = 70;
            this.btnClampTestMode.Text = "Test Mode";
            this.btnClampTestMode.UseVisualStyleBackColor = true;
            this.btnClampTestMode.Click += new System.EventHandler(this.btnClampTestMode_Click);
            // 
            // btnToggle
            // 
            this.btnToggle.Location = new System.Drawing.Point(60, 29);
            this.btnToggle.Name = "btnToggle";
            this.btnToggle.Size = new System.Drawing.Size(85, 28);
            this.btnToggle.TabIndex = 78;
            this.btnToggle.Text = "Toggle";
            this.btnToggle.UseVisualStyleBackColor = true;
            this.btnToggle.Click += new System.EventHandler(this.btnToggle_Click);
            // 
            // gbClamps
            // 
            this.gbClamps.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbClamps.Controls.Add(this.lblClamp12);
            this.gbClamps.Controls.Add(this.checkBox12);
            this.gbClamps.Controls.Add(this.lblClamp2);
            this.gbClamps.Controls.Add(this.lblClamp1);
            this.gbClamps.Controls.Add(this.btnCalUp);
            this.gbClamps.Controls.Add(this.btnCalDown);
            this.gbClamps.Controls.Add(this.btnEngageClamps);
            this.gbClamps.Controls.Add(this.lblClamp3);
            this.gbClamps.Controls.Add(this.lblClamp4);
            this.gbClamps.Controls.Add(this.lblClamp5);
            this.gbClamps.Controls.Add(this.lblClamp6);
            this.gbClamps.Controls.Add(this.lblClamp7);
            this.gbClamps.Controls.Add(this.lblClamp8);
            this.gbClamps.Controls.Add(this.lblClamp9);
            this.gbClamps.Controls.Add(this.lblClamp10);
            this.gbClamps.Controls.Add(this.lblClamp11);
            this.gbClamps.Controls.Add(this.btnClampEnumerate);
            this.gbClamps.Controls.Add(this.checkBox1);
            this.gbClamps.Controls.Add(this.btnToggle);
            this.gbClamps.Controls.Add(this.checkBox2);
            this.gbClamps.Controls.Add(this.checkBox3);
            this.gbClamps.Controls.Add(this.checkBox4);
            this.gbClamps.Controls.Add(this.checkBox5);
            this.gbClamps.Controls.Add(this.checkBox6);
            this.gbClamps.Controls.Add(this.checkBox7);
            this.gbClamps.Controls.Add(this.checkBox8);
            this.gbClamps.Controls.Add(this.checkBox9);
            this.gbClamps.Controls.Add(this.btnClampTestMode);
            this.gbClamps.Controls.Add(this.checkBox10);
            this.gbClamps.Controls.Add(this.btnClampOff);
            this.gbClamps.Controls.Add(this.checkBox11);
            this.gbClamps.Controls.Add(this.btnClampGreenBlink);
            this.gbClamps.Controls.Add(this.btnClampRedSolid);
            this.gbClamps.Controls.Add(this.btnClampGreen);
            this.gbClamps.Controls.Add(this.btnClampRedBlink);
            this.gbClamps.Location = new System.Drawing.Point(507, 425);
            this.gbClamps.Name = "gbClamps";
            this.gbClamps.Size = new System.Drawing.Size(470, 213);
            this.gbClamps.TabIndex = 80;
            this.gbClamps.TabStop = false;
            this.gbClamps.Text = "Clamps";
            // 
            // lblClamp12
            // 
            this.lblClamp12.Font = new System.Drawing.Font("Wingdings", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblClamp12.ForeColor = System.Drawing.Color.DarkGray;
            this.lblClamp12.Location = new System.Drawing.Point(307, 181);
            this.lblClamp12.Name = "lblClamp12";
            this.lblClamp12.Size = new System.Drawing.Size(16, 19);
            this.lblClamp12.TabIndex = 97;
            this.lblClamp12.Text = "l";
            this.lblClamp12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox12
            // 
            this.checkBox12.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.checkBox12.Location = new System.Drawing.Point(306, 167);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Size = new System.Drawing.Size(17, 14);
            this.checkBox12.TabIndex = 96;
            this.checkBox12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox12.UseVisualStyleBackColor = false;
            // 
            // lblClamp2
            // 
            this.lblClamp2.Font = new System.Drawing.Font("Wingdings", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblClamp2.ForeColor = System.Drawing.Color.DarkGray;
            this.lblClamp2.Location = new System.Drawing.Point(6, 76);
            this.lblClamp2.Name = "lblClamp2";
            this.lblClamp2.Size = new System.Drawing.Size(16, 21);
            this.lblClamp2.TabIndex = 95;
            this.lblClamp2.Text = "l";
            this.lblClamp2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClamp1
            // 
            this.lblClamp1.Font = new System.Drawing.Font("Wingdings", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblClamp1.ForeColor = System.Drawing.Color.DarkGray;
            this.lblClamp1.Location = new System.Drawing.Point(6, 44);
            this.lblClamp1.Name = "lblClamp1";
            this.lblClamp1.Size = new System.Drawing.Size(16, 21);
            this.lblClamp1.TabIndex = 94;
            this.lblClamp1.Text = "l";
            this.lblClamp1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCalUp
            // 
            this.btnCalUp.Location = new System.Drawing.Point(370, 74);
            this.btnCalUp.Name = "btnCalUp";
            this.btnCalUp.Size = new System.Drawing.Size(85, 28);
            this.btnCalUp.TabIndex = 92;
            this.btnCalUp.Text = "Cal Up";
            this.btnCalUp.UseVisualStyleBackColor = true;
            this.btnCalUp.Click += new System.EventHandler(this.btnCalUp_Click);
            // 
            // btnCalDown
            // 
            this.btnCalDown.Location = new System.Drawing.Point(370, 110);
            this.btnCalDown.Name = "btnCalDown";
            this.btnCalDown.Size = new System.Drawing.Size(85, 28);
            this.btnCalDown.TabIndex = 93;
            this.btnCalDown.Text = "Cal Down";
            this.btnCalDown.UseVisualStyleBackColor = true;
            this.btnCalDown.Click += new System.EventHandler(this.btnCalDown_Click);
            // 
            // btnEngageClamps
            // 
            this.btnEngageClamps.Location = new System.Drawing.Point(370, 35);
            this.btnEngageClamps.Name = "btnEngageClamps";
            this.btnEngageClamps.Size = new System.Drawing.Size(85, 28);
            this.btnEngageClamps.TabIndex = 91;
            this.btnEngageClamps.Text = "Clamp";
            this.btnEngageClamps.UseVisualStyleBackColor = true;
            this.btnEngageClamps.Click += new System.EventHandler(this.btnEngageClamps_Click);
            // 
            // gbHead
            // 
            this.gbHead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbHead.Controls.Add(this.btnSetDepth);
            this.gbHead.Controls.Add(this.numDepth);
            this.gbHead.Controls.Add(this.btnDepthJogPlus);
            this.gbHead.Controls.Add(this.btnDepthJogMinus);
            this.gbHead.Controls.Add(this.btnDepthHome);
            this.gbHead.Controls.Add(this.btnBlueOn);
            this.gbHead.Controls.Add(this.btnRedOn);
            this.gbHead.Controls.Add(this.btnGreenOn);
            this.gbHead.Controls.Add(this.btnBlinkOn);
            this.gbHead.Controls.Add(this.btnRedOff);
            this.gbHead.Controls.Add(this.btnGreenOff);
            this.gbHead.Controls.Add(this.btnBlueOff);
            this.gbHead.Controls.Add(this.btnBlinkOff);
            this.gbHead.Enabled = false;
            this.gbHead.Location = new System.Drawing.Point(306, 78);
            this.gbHead.Name = "gbHead";
            this.gbHead.Size = new System.Drawing.Size(350, 211);
            this.gbHead.TabIndex = 81;
            this.gbHead.TabStop = false;
            this.gbHead.Text = "Head";
            this.gbHead.Visible = false;
            // 
            // btnSetDepth
            // 
            this.btnSetDepth.Location = new System.Drawing.Point(148, 158);
            this.btnSetDepth.Name = "btnSetDepth";
            this.btnSetDepth.Size = new System.Drawing.Size(90, 28);
            this.btnSetDepth.TabIndex = 92;
            this.btnSetDepth.Text = "Set Depth";
            this.btnSetDepth.UseVisualStyleBackColor = true;
            this.btnSetDepth.Click += new System.EventHandler(this.btnSetDepth_Click);
            // 
            // numDepth
            // 
            this.numDepth.Location = new System.Drawing.Point(244, 161);
            this.numDepth.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numDepth.Name = "numDepth";
            this.numDepth.Size = new System.Drawing.Size(90, 25);
            this.numDepth.TabIndex = 91;
            this.numDepth.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // btnDepthJogPlus
            // 
            this.btnDepthJogPlus.Location = new System.Drawing.Point(244, 117);
            this.btnDepthJogPlus.Name = "btnDepthJogPlus";
            this.btnDepthJogPlus.Size = new System.Drawing.Size(90, 28);
            this.btnDepthJogPlus.TabIndex = 90;
            this.btnDepthJogPlus.Text = "Jog D+";
            this.btnDepthJogPlus.UseVisualStyleBackColor = true;
            this.btnDepthJogPlus.Click += new System.EventHandler(this.btnDepthJogPlus_Click);
            // 
            // btnDepthJogMinus
            // 
            this.btnDepthJogMinus.Location = new System.Drawing.Point(148, 117);
            this.btnDepthJogMinus.Name = "btnDepthJogMinus";
            this.btnDepthJogMinus.Size = new System.Drawing.Size(90, 28);
            this.btnDepthJogMinus.TabIndex = 89;
            this.btnDepthJogMinus.Text = "Jog D-";
            this.btnDepthJogMinus.UseVisualStyleBackColor = true;
            this.btnDepthJogMinus.Click += new System.EventHandler(this.btnDepthJogMinus_Click);
            // 
            // btnDepthHome
            // 
            this.btnDepthHome.Location = new System.Drawing.Point(16, 135);
            this.btnDepthHome.Name = "btnDepthHome";
            this.btnDepthHome.Size = new System.Drawing.Size(90, 28);
            this.btnDepthHome.TabIndex = 88;
            this.btnDepthHome.Text = "Depth Home";
            this.btnDepthHome.UseVisualStyleBackColor = true;
            this.btnDepthHome.Click += new System.EventHandler(this.btnDepthHome_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.numSteps);
            this.groupBox1.Controls.Add(this.btnRp);
            this.groupBox1.Controls.Add(this.btnXp);
            this.groupBox1.Controls.Add(this.btnYp);
            this.groupBox1.Controls.Add(this.btnDp);
            this.groupBox1.Controls.Add(this.btnXm);
            this.groupBox1.Controls.Add(this.btnYm);
            this.groupBox1.Controls.Add(this.btnRm);
            this.groupBox1.Controls.Add(this.btnDm);
            this.groupBox1.Location = new System.Drawing.Point(147, 425);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(354, 211);
            this.groupBox1.TabIndex = 92;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Jog";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(88, 129);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 17);
            this.label1.TabIndex = 92;
            this.label1.Text = "jog steps:";
            // 
            // numSteps
            // 
            this.numSteps.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numSteps.Location = new System.Drawing.Point(158, 127);
            this.numSteps.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numSteps.Name = "numSteps";
            this.numSteps.Size = new System.Drawing.Size(90, 25);
            this.numSteps.TabIndex = 91;
            this.numSteps.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // btnRp
            // 
            this.btnRp.Location = new System.Drawing.Point(178, 33);
            this.btnRp.Name = "btnRp";
            this.btnRp.Size = new System.Drawing.Size(75, 28);
            this.btnRp.TabIndex = 43;
            this.btnRp.Text = "R+";
            this.btnRp.UseVisualStyleBackColor = true;
            this.btnRp.Click += new System.EventHandler(this.btnRp_Click);
            // 
            // btnXp
            // 
            this.btnXp.Location = new System.Drawing.Point(16, 33);
            this.btnXp.Name = "btnXp";
            this.btnXp.Size = new System.Drawing.Size(75, 28);
            this.btnXp.TabIndex = 41;
            this.btnXp.Text = "X+";
            this.btnXp.UseVisualStyleBackColor = true;
            this.btnXp.Click += new System.EventHandler(this.btnXp_Click);
            // 
            // btnYp
            // 
            this.btnYp.Location = new System.Drawing.Point(97, 33);
            this.btnYp.Name = "btnYp";
            this.btnYp.Size = new System.Drawing.Size(75, 28);
            this.btnYp.TabIndex = 42;
            this.btnYp.Text = "Y+";
            this.btnYp.UseVisualStyleBackColor = true;
            this.btnYp.Click += new System.EventHandler(this.btnYp_Click);
            // 
            // btnDp
            // 
            this.btnDp.Location = new System.Drawing.Point(259, 33);
            this.btnDp.Name = "btnDp";
            this.btnDp.Size = new System.Drawing.Size(75, 28);
            this.btnDp.TabIndex = 44;
            this.btnDp.Text = "D+";
            this.btnDp.UseVisualStyleBackColor = true;
            this.btnDp.Click += new System.EventHandler(this.btnDp_Click);
            // 
            // btnXm
            // 
            this.btnXm.Location = new System.Drawing.Point(16, 65);
            this.btnXm.Name = "btnXm";
            this.btnXm.Size = new System.Drawing.Size(75, 28);
            this.btnXm.TabIndex = 45;
            this.btnXm.Text = "X-";
            this.btnXm.UseVisualStyleBackColor = true;
            this.btnXm.Click += new System.EventHandler(this.btnXm_Click);
            // 
            // btnYm
            // 
            this.btnYm.Location = new System.Drawing.Point(97, 65);
            this.btnYm.Name = "btnYm";
            this.btnYm.Size = new System.Drawing.Size(75, 28);
            this.btnYm.TabIndex = 46;
            this.btnYm.Text = "Y-";
            this.btnYm.UseVisualStyleBackColor = true;
            this.btnYm.Click += new System.EventHandler(this.btnYm_Click);
            // 
            // btnRm
            // 
            this.btnRm.Location = new System.Drawing.Point(178, 65);
            this.btnRm.Name = "btnRm";
            this.btnRm.Size = new System.Drawing.Size(75, 28);
            this.btnRm.TabIndex = 47;
            this.btnRm.Text = "R-";
            this.btnRm.UseVisualStyleBackColor = true;
            this.btnRm.Click += new System.EventHandler(this.btnRm_Click);
            // 
            // btnDm
            // 
            this.btnDm.Location = new System.Drawing.Point(259, 65);
            this.btnDm.Name = "btnDm";
            this.btnDm.Size = new System.Drawing.Size(75, 28);
            this.btnDm.TabIndex = 48;
            this.btnDm.Text = "D-";
            this.btnDm.UseVisualStyleBackColor = true;
            this.btnDm.Click += new System.EventHandler(this.btnDm_Click);
            // 
            // btnHomeXYR
            // 
            this.btnHomeXYR.Location = new System.Drawing.Point(10, 24);
            this.btnHomeXYR.Name = "btnHomeXYR";
            this.btnHomeXYR.Size = new System.Drawing.Size(98, 28);
            this.btnHomeXYR.TabIndex = 89;
            this.btnHomeXYR.Text = "Home";
            this.btnHomeXYR.UseVisualStyleBackColor = true;
            this.btnHomeXYR.Click += new System.EventHandler(this.btnXYRHome_Click);
            // 
            // btnModel
            // 
            this.btnModel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnModel.Location = new System.Drawing.Point(22, 184);
            this.btnModel.Name = "btnModel";
            this.btnModel.Size = new System.Drawing.Size(98, 50);
            this.btnModel.TabIndex = 90;
            this.btnModel.Text = "Model Unknown";
            this.btnModel.UseVisualStyleBackColor = true;
            this.btnModel.Visible = false;
            this.btnModel.Click += new System.EventHandler(this.btnModel_Click);
            // 
            // button1
            // 
            this.button1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button1.Location = new System.Drawing.Point(749, 310);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(98, 55);
            this.button1.TabIndex = 91;
            this.button1.Text = "Send Motion";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lBits
            // 
            this.lBits.AutoSize = true;
            this.lBits.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lBits.Location = new System.Drawing.Point(902, 377);
            this.lBits.Name = "lBits";
            this.lBits.Size = new System.Drawing.Size(49, 17);
            this.lBits.TabIndex = 99;
            this.lBits.Text = "0x0000";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.cbR);
            this.groupBox2.Controls.Add(this.cbD);
            this.groupBox2.Controls.Add(this.cbY);
            this.groupBox2.Controls.Add(this.cbX);
            this.groupBox2.Controls.Add(this.btnHomeXYR);
            this.groupBox2.Location = new System.Drawing.Point(12, 425);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(129, 211);
            this.groupBox2.TabIndex = 101;
            this.groupBox2.TabStop = false;
            // 
            // cbR
            // 
            this.cbR.BackColor = System.Drawing.Color.Transparent;
            this.cbR.Checked = true;
            this.cbR.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbR.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cbR.Location = new System.Drawing.Point(28, 113);
            this.cbR.Name = "cbR";
            this.cbR.Size = new System.Drawing.Size(36, 18);
            this.cbR.TabIndex = 101;
            this.cbR.Text = "R";
            this.cbR.UseVisualStyleBackColor = false;
            // 
            // cbD
            // 
            this.cbD.BackColor = System.Drawing.Color.Transparent;
            this.cbD.Checked = true;
            this.cbD.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbD.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cbD.Location = new System.Drawing.Point(28, 137);
            this.cbD.Name = "cbD";
            this.cbD.Size = new System.Drawing.Size(36, 18);
            this.cbD.TabIndex = 100;
            this.cbD.Text = "D";
            this.cbD.UseVisualStyleBackColor = false;
            // 
            // cbY
            // 
            this.cbY.BackColor = System.Drawing.Color.Transparent;
            this.cbY.Checked = true;
            this.cbY.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbY.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cbY.Location = new System.Drawing.Point(28, 89);
            this.cbY.Name = "cbY";
            this.cbY.Size = new System.Drawing.Size(36, 18);
            this.cbY.TabIndex = 99;
            this.cbY.Text = "Y";
            this.cbY.UseVisualStyleBackColor = false;
            // 
            // cbX
            // 
            this.cbX.BackColor = System.Drawing.Color.Transparent;
            this.cbX.Checked = true;
            this.cbX.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbX.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cbX.Location = new System.Drawing.Point(28, 65);
            this.cbX.Name = "cbX";
            this.cbX.Size = new System.Drawing.Size(36, 18);
            this.cbX.TabIndex = 98;
            this.cbX.Text = "X";
            this.cbX.UseVisualStyleBackColor = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox3.Controls.Add(this.btnSelHead2);
            this.groupBox3.Controls.Add(this.btnSelHead1);
            this.groupBox3.Controls.Add(this.btnValve5);
            this.groupBox3.Controls.Add(this.btnValve4);
            this.groupBox3.Controls.Add(this.btnValve2);
            this.groupBox3.Controls.Add(this.btnValve3);
            this.groupBox3.Controls.Add(this.btnValve1);
            this.groupBox3.Location = new System.Drawing.Point(862, 30);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(129, 342);
            this.groupBox3.TabIndex = 102;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Head IO";
            // 
            // btnSelHead2
            // 
            this.btnSelHead2.Location = new System.Drawing.Point(21, 300);
            this.btnSelHead2.Name = "btnSelHead2";
            this.btnSelHead2.Size = new System.Drawing.Size(94, 28);
            this.btnSelHead2.TabIndex = 107;
            this.btnSelHead2.Text = "Sel Head 2";
            this.btnSelHead2.UseVisualStyleBackColor = true;
            this.btnSelHead2.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnSelHead1
            // 
            this.btnSelHead1.Location = new System.Drawing.Point(21, 258);
            this.btnSelHead1.Name = "btnSelHead1";
            this.btnSelHead1.Size = new System.Drawing.Size(94, 28);
            this.btnSelHead1.TabIndex = 106;
            this.btnSelHead1.Text = "Sel Head 1";
            this.btnSelHead1.UseVisualStyleBackColor = true;
            this.btnSelHead1.Click += new System.EventHandler(this.button4_Click);
            // 
            // btnValve5
            // 
            this.btnValve5.Location = new System.Drawing.Point(21, 209);
            this.btnValve5.Name = "btnValve5";
            this.btnValve5.Size = new System.Drawing.Size(94, 28);
            this.btnValve5.TabIndex = 105;
            this.btnValve5.Text = "LED2";
            this.btnValve5.UseVisualStyleBackColor = true;
            this.btnValve5.Click += new System.EventHandler(this.btnValve5_Click);
            // 
            // btnValve4
            // 
            this.btnValve4.Location = new System.Drawing.Point(21, 165);
            this.btnValve4.Name = "btnValve4";
            this.btnValve4.Size = new System.Drawing.Size(94, 28);
            this.btnValve4.TabIndex = 104;
            this.btnValve4.Text = "LED1";
            this.btnValve4.UseVisualStyleBackColor = true;
            this.btnValve4.Click += new System.EventHandler(this.btnValve4_Click);
            // 
            // btnValve2
            // 
            this.btnValve2.Location = new System.Drawing.Point(21, 71);
            this.btnValve2.Name = "btnValve2";
            this.btnValve2.Size = new System.Drawing.Size(94, 28);
            this.btnValve2.TabIndex = 103;
            this.btnValve2.Text = "Head Drop 2";
            this.btnValve2.UseVisualStyleBackColor = true;
            this.btnValve2.Click += new System.EventHandler(this.btnValve2_Click);
            // 
            // btnValve3
            // 
            this.btnValve3.Location = new System.Drawing.Point(21, 118);
            this.btnValve3.Name = "btnValve3";
            this.btnValve3.Size = new System.Drawing.Size(94, 28);
            this.btnValve3.TabIndex = 102;
            this.btnValve3.Text = "Spare Valve";
            this.btnValve3.UseVisualStyleBackColor = true;
            this.btnValve3.Click += new System.EventHandler(this.btnValve3_Click_1);
            // 
            // btnValve1
            // 
            this.btnValve1.Location = new System.Drawing.Point(21, 29);
            this.btnValve1.Name = "btnValve1";
            this.btnValve1.Size = new System.Drawing.Size(94, 28);
            this.btnValve1.TabIndex = 101;
            this.btnValve1.Text = "Head Drop 1";
            this.btnValve1.UseVisualStyleBackColor = true;
            this.btnValve1.Click += new System.EventHandler(this.btnValve1_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl1.Controls.Add(this.tpSummary);
            this.tabControl1.Controls.Add(this.tpUSB);
            this.tabControl1.Controls.Add(this.tpIndexer);
            this.tabControl1.Controls.Add(this.tpDriverX);
            this.tabControl1.Controls.Add(this.rpDriverY);
            this.tabControl1.Controls.Add(this.tpDriverR);
            this.tabControl1.Controls.Add(this.tpDriverD);
            this.tabControl1.Controls.Add(this.tpHead);
            this.tabControl1.HotTrack = true;
            this.tabControl1.Location = new System.Drawing.Point(129, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(609, 400);
            this.tabControl1.TabIndex = 103;
            // 
            // tpSummary
            // 
            this.tpSummary.Controls.Add(this.txtStatus);
            this.tpSummary.Location = new System.Drawing.Point(4, 4);
            this.tpSummary.Name = "tpSummary";
            this.tpSummary.Padding = new System.Windows.Forms.Padding(3);
            this.tpSummary.Size = new System.Drawing.Size(601, 370);
            this.tpSummary.TabIndex = 0;
            this.tpSummary.Text = "Summary";
            this.tpSummary.UseVisualStyleBackColor = true;
            // 
            // txtStatus
            // 
            this.txtStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStatus.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStatus.Location = new System.Drawing.Point(0, 0);
            this.txtStatus.Margin = new System.Windows.Forms.Padding(0);
            this.txtStatus.Multiline = true;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(601, 338);
            this.txtStatus.TabIndex = 22;
            this.txtStatus.TextChanged += new System.EventHandler(this.txtStatus_TextChanged);
            // 
            // tpUSB
            // 
            this.tpUSB.Controls.Add(this.textUSB);
            this.tpUSB.Location = new System.Drawing.Point(4, 4);
            this.tpUSB.Name = "tpUSB";
            this.tpUSB.Padding = new System.Windows.Forms.Padding(3);
            this.tpUSB.Size = new System.Drawing.Size(601, 374);
            this.tpUSB.TabIndex = 1;
            this.tpUSB.Text = "USB";
            this.tpUSB.UseVisualStyleBackColor = true;
            this.tpUSB.Click += new System.EventHandler(this.tabPage2_Click);
            // 
            // textUSB
            // 
            this.textUSB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textUSB.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textUSB.Location = new System.Drawing.Point(0, 0);
            this.textUSB.Margin = new System.Windows.Forms.Padding(0);
            this.textUSB.Multiline = true;
            this.textUSB.Name = "textUSB";
            this.textUSB.Size = new System.Drawing.Size(601, 370);
            this.textUSB.TabIndex = 23;
            // 
            // tpIndexer
            // 
            this.tpIndexer.Controls.Add(this.textIndexer);
            this.tpIndexer.Location = new System.Drawing.Point(4, 4);
            this.tpIndexer.Name = "tpIndexer";
            this.tpIndexer.Size = new System.Drawing.Size(601, 370);
            this.tpIndexer.TabIndex = 2;
            this.tpIndexer.Text = "Indexer";
            this.tpIndexer.UseVisualStyleBackColor = true;
            // 
            // textIndexer
            // 
            this.textIndexer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textIndexer.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textIndexer.Location = new System.Drawing.Point(0, 0);
            this.textIndexer.Margin = new System.Windows.Forms.Padding(0);
            this.textIndexer.Multiline = true;
            this.textIndexer.Name = "textIndexer";
            this.textIndexer.Size = new System.Drawing.Size(601, 366);
            this.textIndexer.TabIndex = 24;
            // 
            // tpDriverX
            // 
            this.tpDriverX.Controls.Add(this.textDrvX);
            this.tpDriverX.Location = new System.Drawing.Point(4, 4);
            this.tpDriverX.Name = "tpDriverX";
            this.tpDriverX.Size = new System.Drawing.Size(601, 370);
            this.tpDriverX.TabIndex = 3;
            this.tpDriverX.Text = "DriverX";
            this.tpDriverX.UseVisualStyleBackColor = true;
            // 
            // textDrvX
            // 
            this.textDrvX.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textDrvX.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textDrvX.Location = new System.Drawing.Point(0, 0);
            this.textDrvX.Margin = new System.Windows.Forms.Padding(0);
            this.textDrvX.Multiline = true;
            this.textDrvX.Name = "textDrvX";
            this.textDrvX.Size = new System.Drawing.Size(601, 366);
            this.textDrvX.TabIndex = 24;
            // 
            // rpDriverY
            // 
            this.rpDriverY.Controls.Add(this.textDrvY);
            this.rpDriverY.Location = new System.Drawing.Point(4, 4);
            this.rpDriverY.Name = "rpDriverY";
            this.rpDriverY.Size = new System.Drawing.Size(601, 370);
            this.rpDriverY.TabIndex = 4;
            this.rpDriverY.Text = "DriverY";
            this.rpDriverY.UseVisualStyleBackColor = true;
            // 
            // textDrvY
            // 
            this.textDrvY.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textDrvY.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textDrvY.Location = new System.Drawing.Point(0, 0);
            this.textDrvY.Margin = new System.Windows.Forms.Padding(0);
            this.textDrvY.Multiline = true;
            this.textDrvY.Name = "textDrvY";
            this.textDrvY.Size = new System.Drawing.Size(601, 366);
            this.textDrvY.TabIndex = 24;
            // 
            // tpDriverR
            // 
            this.tpDriverR.Controls.Add(this.textDrvR);
            this.tpDriverR.Location = new System.Drawing.Point(4, 4);
            this.tpDriverR.Name = "tpDriverR";
            this.tpDriverR.Size = new System.Drawing.Size(601, 370);
            this.tpDriverR.TabIndex = 5;
            this.tpDriverR.Text = "DriverR";
            this.tpDriverR.UseVisualStyleBackColor = true;
            // 
            // textDrvR
            // 
            this.textDrvR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textDrvR.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textDrvR.Location = new System.Drawing.Point(0, 0);
            this.textDrvR.Margin = new System.Windows.Forms.Padding(0);
            this.textDrvR.Multiline = true;
            this.textDrvR.Name = "textDrvR";
            this.textDrvR.Size = new System.Drawing.Size(601, 366);
            this.textDrvR.TabIndex = 24;
            // 
            // tpDriverD
            // 
            this.tpDriverD.Controls.Add(this.textDrvD);
            this.tpDriverD.Location = new System.Drawing.Point(4, 4);
            this.tpDriverD.Name = "tpDriverD";
            this.tpDriverD.Size = new System.Drawing.Size(601, 370);
            this.tpDriverD.TabIndex = 6;
            this.tpDriverD.Text = "DriverD";
            this.tpDriverD.UseVisualStyleBackColor = true;
            // 
            // textDrvD
            // 
            this.textDrvD.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textDrvD.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textDrvD.Location = new System.Drawing.Point(0, 0);
            this.textDrvD.Margin = new System.Windows.Forms.Padding(0);
            this.textDrvD.Multiline = true;
            this.textDrvD.Name = "textDrvD";
            this.textDrvD.Size = new System.Drawing.Size(601, 366);
            this.textDrvD.TabIndex = 24;
            // 
            // tpHead
            // 
            this.tpHead.Controls.Add(this.textHead);
            this.tpHead.Location = new System.Drawing.Point(4, 4);
            this.tpHead.Name = "tpHead";
            this.tpHead.Size = new System.Drawing.Size(601, 370);
            this.tpHead.TabIndex = 7;
            this.tpHead.Text = "Head";
            this.tpHead.UseVisualStyleBackColor = true;
            // 
            // textHead
            // 
            this.textHead.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textHead.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textHead.Location = new System.Drawing.Point(0, 0);
            this.textHead.Margin = new System.Windows.Forms.Padding(0);
            this.textHead.Multiline = true;
            this.textHead.Name = "textHead";
            this.textHead.Size = new System.Drawing.Size(601, 366);
            this.textHead.TabIndex = 24;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox4.Controls.Add(this.btnHeadAdv);
            this.groupBox4.Controls.Add(this.btnHeadBlink);
            this.groupBox4.Controls.Add(this.btnHeadRed);
            this.groupBox4.Controls.Add(this.btnHeadBlue);
            this.groupBox4.Controls.Add(this.btnHeadGreen);
            this.groupBox4.Location = new System.Drawing.Point(1017, 30);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(129, 259);
            this.groupBox4.TabIndex = 104;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Head LED";
            // 
            // btnHeadAdv
            // 
            this.btnHeadAdv.Location = new System.Drawing.Point(21, 209);
            this.btnHeadAdv.Name = "btnHeadAdv";
            this.btnHeadAdv.Size = new System.Drawing.Size(94, 28);
            this.btnHeadAdv.TabIndex = 105;
            this.btnHeadAdv.Text = "Advanced";
            this.btnHeadAdv.UseVisualStyleBackColor = true;
            this.btnHeadAdv.Click += new System.EventHandler(this.btnHeadAdv_Click);
            // 
            // btnHeadBlink
            // 
            this.btnHeadBlink.Location = new System.Drawing.Point(21, 165);
            this.btnHeadBlink.Name = "btnHeadBlink";
            this.btnHeadBlink.Size = new System.Drawing.Size(94, 28);
            this.btnHeadBlink.TabIndex = 104;
            this.btnHeadBlink.Text = "Blink";
            this.btnHeadBlink.UseVisualStyleBackColor = true;
            this.btnHeadBlink.Click += new System.EventHandler(this.btnHeadBlink_Click);
            // 
            // btnHeadRed
            // 
            this.btnHeadRed.Location = new System.Drawing.Point(21, 71);
            this.btnHeadRed.Name = "btnHeadRed";
            this.btnHeadRed.Size = new System.Drawing.Size(94, 28);
            this.btnHeadRed.TabIndex = 103;
            this.btnHeadRed.Text = "Red";
            this.btnHeadRed.UseVisualStyleBackColor = true;
            this.btnHeadRed.Click += new System.EventHandler(this.btnHeadRed_Click);
            // 
            // btnHeadBlue
            // 
            this.btnHeadBlue.Location = new System.Drawing.Point(21, 118);
            this.btnHeadBlue.Name = "btnHeadBlue";
            this.btnHeadBlue.Size = new System.Drawing.Size(94, 28);
            this.btnHeadBlue.TabIndex = 102;
            this.btnHeadBlue.Text = "Blue";
            this.btnHeadBlue.UseVisualStyleBackColor = true;
            this.btnHeadBlue.Click += new System.EventHandler(this.btnHeadBlue_Click);
            // 
            // btnHeadGreen
            // 
            this.btnHeadGreen.Location = new System.Drawing.Point(21, 29);
            this.btnHeadGreen.Name = "btnHeadGreen";
            this.btnHeadGreen.Size = new System.Drawing.Size(94, 28);
            this.btnHeadGreen.TabIndex = 101;
            this.btnHeadGreen.Text = "Green";
            this.btnHeadGreen.UseVisualStyleBackColor = true;
            this.btnHeadGreen.Click += new System.EventHandler(this.btnHeadGreen_Click);
            // 
            // frmDiagECUZ2
            // 
            this.ClientSize = new System.Drawing.Size(1163, 648);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lBits);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnModel);
            this.Controls.Add(this.lblFirmware);
            this.Controls.Add(this.btnPower);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnProgramAll);
            this.Controls.Add(this.btnStatus);
            this.Controls.Add(this.btnProgramIndexer);
            this.Controls.Add(this.btnActivateBootloader);
            this.Controls.Add(this.btnDownloadFirmware);
            this.Controls.Add(this.cmdFindDevice);
            this.Controls.Add(this.gbHead);
            this.Controls.Add(this.gbClamps);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Location = new System.Drawing.Point(21, 28);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "WinUSB Demo";
            this.Closed += new System.EventHandler(this.frmMain_Closed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.gbClamps.ResumeLayout(false);
            this.gbHead.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numDepth)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSteps)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tpSummary.ResumeLayout(false);
            this.tpSummary.PerformLayout();
            this.tpUSB.ResumeLayout(false);
            this.tpUSB.PerformLayout();
            this.tpIndexer.ResumeLayout(false);
            this.tpIndexer.PerformLayout();
            this.tpDriverX.ResumeLayout(false);
            this.tpDriverX.PerformLayout();
            this.rpDriverY.ResumeLayout(false);
            this.rpDriverY.PerformLayout();
            this.tpDriverR.ResumeLayout(false);
            this.tpDriverR.PerformLayout();
            this.tpDriverD.ResumeLayout(false);
            this.tpDriverD.PerformLayout();
            this.tpHead.ResumeLayout(false);
            this.tpHead.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal System.Windows.Forms.Button cmdFindDevice;
        private System.Windows.Forms.Timer tmrStatus;
        internal System.Windows.Forms.Button btnDownloadFirmware;
        internal System.Windows.Forms.Button btnActivateBootloader;
        internal System.Windows.Forms.Button btnProgramIndexer;
        internal System.Windows.Forms.Button btnStatus;
        internal System.Windows.Forms.Button btnProgramAll;
        private System.Windows.Forms.Button btnRedOn;
        private System.Windows.Forms.Button btnGreenOn;
        private System.Windows.Forms.Button btnBlueOn;
        private System.Windows.Forms.Button btnBlinkOn;
        private System.Windows.Forms.Button btnBlinkOff;
        private System.Windows.Forms.Button btnBlueOff;
        private System.Windows.Forms.Button btnGreenOff;
        private System.Windows.Forms.Button btnRedOff;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnPower;
        private System.Windows.Forms.Label lblFirmware;
        private System.Windows.Forms.Button btnClampEnumerate;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.CheckBox checkBox11;
        private System.Windows.Forms.Label lblClamp3;
        private System.Windows.Forms.Label lblClamp4;
        private System.Windows.Forms.Label lblClamp5;
        private System.Windows.Forms.Label lblClamp6;
        private System.Windows.Forms.Label lblClamp7;
        private System.Windows.Forms.Label lblClamp8;
        private System.Windows.Forms.Label lblClamp9;
        private System.Windows.Forms.Label lblClamp10;
        private System.Windows.Forms.Label lblClamp11;
        private System.Windows.Forms.Button btnClampRedSolid;
        private System.Windows.Forms.Button btnClampRedBlink;
        private System.Windows.Forms.Button btnClampGreen;
        private System.Windows.Forms.Button btnClampGreenBlink;
        private System.Windows.Forms.Button btnClampOff;
        private System.Windows.Forms.Button btnClampTestMode;
        private System.Windows.Forms.Button btnToggle;
        private System.Windows.Forms.GroupBox gbClamps;
        private System.Windows.Forms.GroupBox gbHead;
        private System.Windows.Forms.Button btnSetDepth;
        private System.Windows.Forms.NumericUpDown numDepth;
        private System.Windows.Forms.Button btnDepthJogPlus;
        private System.Windows.Forms.Button btnDepthJogMinus;
        private System.Windows.Forms.Button btnDepthHome;
        private System.Windows.Forms.Button btnCalUp;
        private System.Windows.Forms.Button btnCalDown;
        private System.Windows.Forms.Button btnEngageClamps;
        private System.Windows.Forms.Button btnModel;
        private System.Windows.Forms.Label lblClamp2;
        private System.Windows.Forms.Label lblClamp1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numSteps;
        private System.Windows.Forms.Button btnRp;
        private System.Windows.Forms.Button btnXp;
        private System.Windows.Forms.Button btnYp;
        private System.Windows.Forms.Button btnDp;
        private System.Windows.Forms.Button btnXm;
        private System.Windows.Forms.Button btnYm;
        private System.Windows.Forms.Button btnRm;
        private System.Windows.Forms.Button btnDm;
        private System.Windows.Forms.Label lblClamp12;
        private System.Windows.Forms.CheckBox checkBox12;
        private System.Windows.Forms.Label lBits;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox cbR;
        private System.Windows.Forms.CheckBox cbD;
        private System.Windows.Forms.CheckBox cbY;
        private System.Windows.Forms.CheckBox cbX;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnSelHead2;
        private System.Windows.Forms.Button btnSelHead1;
        private System.Windows.Forms.Button btnValve5;
        private System.Windows.Forms.Button btnValve4;
        private System.Windows.Forms.Button btnValve2;
        private System.Windows.Forms.Button btnValve3;
        private System.Windows.Forms.Button btnValve1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpSummary;
        private System.Windows.Forms.TabPage tpUSB;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.TextBox textUSB;
        private System.Windows.Forms.TabPage tpIndexer;
        private System.Windows.Forms.TabPage tpDriverX;
        private System.Windows.Forms.TabPage rpDriverY;
        private System.Windows.Forms.TabPage tpDriverR;
        private System.Windows.Forms.TabPage tpDriverD;
        private System.Windows.Forms.TabPage tpHead;
        private System.Windows.Forms.TextBox textIndexer;
        private System.Windows.Forms.TextBox textDrvX;
        private System.Windows.Forms.TextBox textDrvY;
        private System.Windows.Forms.TextBox textDrvR;
        private System.Windows.Forms.TextBox textDrvD;
        private System.Windows.Forms.TextBox textHead;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnHeadAdv;
        private System.Windows.Forms.Button btnHeadBlink;
        private System.Windows.Forms.Button btnHeadRed;
        private System.Windows.Forms.Button btnHeadBlue;
        private System.Windows.Forms.Button btnHeadGreen;
        private System.Windows.Forms.Button btnHomeXYR;

        #endregion
    }
}
