/*
 * Drives cutting for a CMC's two zones. A one-second WinForms timer polls, and when the CMC is
 * idle or offline, or no zone has been chosen yet, it picks the left zone if ready, otherwise the
 * right, and runs StartCutting on a BackgroundWorker. StartCutting goes through ordered checks:
 * the overlapping-layer prompt, config save, hardware connection, power, enablement and zone
 * bounds. Any failure puts the zone back to Converted and the CMC to Idle. On success it cuts the
 * zone's current layer through the shared spooler and marks the zone Complete or Empty. While
 * cutting, the timer pauses the CMC when the zone state asks for it.
 */
using System;
using System.ComponentModel;
using Torriro.Common;
using Torriro.Common.Core;
using static Torriro.Common.Core.Types;
using static Torriro.Common.Core.Types.CMC;
using Torriro.Common.Products;

namespace Torriro.CutEngine.Business
{
    public class CMCController
    {
        /// <summary>
        /// One worker is reused for every cut; the tick checks IsBusy so two cuts never run at
        /// once.
        /// </summary>
        private BackgroundWorker spoolerThread;
        private System.Windows.Forms.Timer idleTimer;
        private CMCRec cmc;
        /// <summary>
        /// Holds the last chosen zone after its cut ends, so the tick also checks the CMC status
        /// before treating the controller as busy.
        /// </summary>
        private Zone zone;

        public Zone Zone { get { return zone; } }

        public CMCController(CMCRec cmc)
        {
            this.cmc = cmc;
            zone = null;
            idleTimer = null;

            spoolerThread = new BackgroundWorker();
            spoolerThread.DoWork += new DoWorkEventHandler(spoolerThread_DoWork);
            spoolerThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(spoolerThread_RunWorkerCompleted);
        }

        /// <summary>
        /// The Tick handler runs on the UI thread that owns the message loop.
        /// </summary>
        public void Start()
        {
            idleTimer = new System.Windows.Forms.Timer();
            idleTimer.Interval = 1000;
            idleTimer.Tick += new EventHandler(idleTimer_Tick);
            idleTimer.Start();
        }

        /// <summary>
        /// Returns early when no timer exists, so repeated calls do nothing.
        /// </summary>
        public void Stop()
        {
            if (idleTimer == null) return;

            idleTimer.Stop();
            idleTimer.Dispose();
            idleTimer = null;
        }

        private void idleTimer_Tick(object sender, EventArgs e)
        {
            // While the CMC is busy with a zone, the only action is to pause when that zone asks
            // for a pause during cutting.
            if (cmc.Status != Types.CMC.CMCStatus.Idle.instance && cmc.Status != Types.CMC.CMCStatus.Offline.instance && zone != null)
            {
                if(zone.State.IsPaused && cmc.Status == Types.CMC.CMCStatus.Cutting.instance)
                {
                    idleTimer.Stop();
                    PauseCutting();
                    idleTimer.Start();
                }
                return;
            }

            if (spoolerThread.IsBusy) return;

            // The left zone wins when both zones are ready.
            if(cmc.LeftZone.State.IsReady)
            {
                zone = cmc.LeftZone;
                spoolerThread.RunWorkerAsync();
            }
            else if(cmc.RightZone.State.IsReady)
            {
                zone = cmc.RightZone;
                spoolerThread.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs StartCutting on a thread-pool thread, so its prompts and hardware calls happen off
        /// the UI thread; BackgroundWorker passes any exception it throws to RunWorkerCompleted.
        /// </summary>
        private void spoolerThread_DoWork(object sender, DoWorkEventArgs e)
        {
            StartCutting();
        }

        private void spoolerThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        /// <summary>
        /// Each early return sets the zone to Converted and the CMC to Idle, so the timer can start
        /// another cut.
        /// </summary>
        private void StartCutting()
        {
            if (zone == null)
            {
                throw new ArgumentNullException("zone");
            }
            CMCSpooler spooler = ControllerGlobals.Spooler;

            // Answering No to the overlapping-layers question cancels the cut before any hardware
            // call.
            if (zone.Layout.HasOverlappingLayers
                && spooler.OnShowMessage(Localization.GetLocaleString(18092), Localization.GetLocaleString(1993), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
            {
                zone.State.Status = ZoneStatus.Converted.instance;
                cmc.UpdateStatus(Types.CMC.CMCStatus.Idle.instance);
                return;
            }

            // The flag is cleared before saving, so an unchanged config is not tracked and saved
            // again on the next cut.
            if (zone.Configs.isDirty)
            {
                ConfigTracking.SaveConfigAsync(Torriro.Common.Core.ConfigTrackingService.ConfigTypes.DesignerSaveBoardConfigs, spooler.HardwareFlavor, spooler.BimTarget.ToString(), spooler.FirmwareRev, spooler.BoardIni.StepsPerInch);
                zone.Configs.isDirty = false;
                zone.Configs.Save();
            }

            // On Z2 hardware the code reconnects when the device is not attached, then checks the
            // Z2 state before the common checks below.
            if (spooler.HardwareFlavor == WizHardwareFlavor.Z2)
            {
                if (!spooler.IsDeviceAttached)
                {
                    ControllerGlobals.ConnectToHardware();
                    spooler.CheckDeviceAttached();
                }
                spooler.CheckZ2State();
            }

            // If power is on but no device answers, the code reports it, reconnects, resets the
            // spooler and gives up this attempt.
            if(spooler.HasPower() && !spooler.CheckDeviceAttached())
            {
                spooler.OnShowMessage(Localization.GetLocaleString(18481), Localization.GetLocaleString(18482), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                CutLogger.WriteError(Localization.GetLocaleString(18481));
                ControllerGlobals.ConnectToHardware();
                spooler.Reset();
                zone.State.Status = ZoneStatus.Converted.instance;
                cmc.UpdateStatus(Types.CMC.CMCStatus.Idle.instance);
                return;
            }

            if (!spooler.IsDeviceAttached)
            {
                spooler.OnShowMessage(Localization.GetLocaleString(1992), Localization.GetLocaleString(1993), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                CutLogger.WriteError(Localization.GetLocaleString(1992));
                zone.State.Status = ZoneStatus.Converted.instance;
                cmc.UpdateStatus(Types.CMC.CMCStatus.Idle.instance);
                return;
            }

            if (!spooler.HasACPower())
            {
                spooler.Reset();
                spooler.OnShowMessage(Localization.GetLocaleString(24), Localization.GetLocaleString(1993), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                CutLogger.WriteError(Localization.GetLocaleString(24));
                zone.State.Status = ZoneStatus.Converted.instance;
                cmc.UpdateStatus(Types.CMC.CMCStatus.Idle.instance);
                return;
            }

            if (!spooler.IsEnabled())
            {
                spooler.OnShowMessage(Localization.GetLocaleString(60000));
                CutLogger.WriteError(Localization.GetLocaleString(60000));
                zone.State.Status = ZoneStatus.Converted.instance;
                cmc.UpdateStatus(Types.CMC.CMCStatus.Idle.instance);
                return;
            }

            // Set before the flex power-up and bounds check, so ticks during these steps see a
            // busy CMC.
            zone.State.Status = ZoneStatus.Cutting.instance;
            cmc.UpdateStatus(Types.CMC.CMCStatus.Cutting.instance);

            // A T50Flex that is neither powered nor homed is powered up with the zone's configs
            // first.
            if(spooler.HardwareFlavor == WizHardwareFlavor.T50Flex && !spooler.HasPower() && !spooler.IsFlexHomed())
            {
                spooler.PowerUpFlex(zone.Configs, true);
            }

            if (!cmc.OnZoneBoundsCheck(zone))
            {
                zone.State.Status = ZoneStatus.Converted.instance;
                cmc.UpdateStatus(Types.CMC.CMCStatus.Idle.instance);
                return;
            }

            int cmdIdx = 1;
            int idx = zone.CurrentLayerIndex;
            // cmdIdx is 1 here, so AddCutToPrevious always runs before the layer is cut.
            if (cmdIdx == 1)
            {
                cmc.AddCutToPrevious(zone.CmcLayers[idx].Commands, idx);
            }

            // The fourth argument is true unless the layers are stacked and more remain. With 3
            // stacked layers, index 1 gives false and index 2 gives true.
            bool cutComplete = spooler.CutLayer(zone.CmcLayers[idx].Commands, idx, zone.Configs, (!zone.CutStacked || idx == zone.LayerCount - 1), zone.State.CountPlunges);
            cmdIdx++;

            if (cutComplete && !zone.State.ContinuousLayer)
            {
                // Parked stays true only for a stacked zone with layers still to cut, such as
                // index 0 or 1 of 3.
                zone.Configs.stackParked = zone.CutStacked && idx < zone.LayerCount - 1;
                cmc.OnZoneCutComplete(zone);
            }

            // The index is read again after OnZoneCutComplete; -1 marks the zone Empty, and any
            // other value marks it Complete.
            switch (zone.CurrentLayerIndex)
            {
                case -1:
                    zone.State.Status = ZoneStatus.Empty.instance;
                    break;
                default:
                    zone.State.Status = ZoneStatus.Complete.instance;
                    break;
            }
            cmc.UpdateStatus(Types.CMC.CMCStatus.Idle.instance);
        }

        public static void WriteCutLog(string title, DateTime dateTime, bool closeRow, int waypoint, string closeStatus)
        {
            BoardIni boardIni = ControllerGlobals.Spooler.BoardIni;

            // A close row starts with a comma and ends with a newline, and a header row has no
            // newline, so a header and its close row make one CSV line.
            string result = closeRow ? "," + closeStatus + "," + waypoint.ToString() + "," + dateTime.ToLongTimeString() + "\r\n" :
            //header
                dateTime.ToLongTimeString() + "," + title + ","
                + boardIni.NormalLineSpeed.ToString() + "," + boardIni.LineAccelSpeed.ToString() + "," + boardIni.LineAccelMax.ToString() + ","
                + boardIni.NormalNinetyLineSpeed.ToString() + "," + boardIni.NinetyAccelSpeed.ToString() + "," + boardIni.NinetyAccelMax.ToString() + ","
                + boardIni.EightPlyLineSpeed.ToString() + "," + boardIni.EightPlyAccelSpeed.ToString() + "," + boardIni.EightPlyAccelMax.ToString() + ","
                + boardIni.EightPlyNinetyLineSpeed.ToString() + "," + boardIni.EightPlyNinetyAccelSpeed.ToString() + "," + boardIni.EightPlyNinetyAccelMax.ToString() + ","
                + boardIni.NormalArcSpeed.ToString() + "," + boardIni.ArcAccelSpeed.ToString() + "," + boardIni.ArcAccelMax.ToString() + ","
                + boardIni.EightPlyArcSpeed.ToString() + "," + boardIni.EightPlyNinetyArcSpeed.ToString() + ","
                + boardIni.PenSpeed.ToString() + "," + boardIni.CreaseSpeed.ToString();

            string logDir = Localization.GetWizPath() + @"\CutLogs\";
            // One file per day, named from the short date with '/' replaced by '_'. Other
            // separators are kept.
            string fileName = "Log_" + DateTime.Now.ToShortDateString().Replace('/', '_') + ".CSV";

            // The directory is created only when neither the file nor the directory exists.
            if (!System.IO.File.Exists(logDir + fileName) && !System.IO.Directory.Exists(logDir))
            {
                System.IO.Directory.CreateDirectory(logDir);
            }
            if (System.IO.File.Exists(logDir + fileName))
            {
                System.IO.File.AppendAllText(logDir + fileName, result);
            }
            else
            {
                System.IO.File.WriteAllText(logDir + fileName, result);
            }

            return;
        }

        /// <summary>
        /// With the option off, the spooler's default is used. Otherwise the head parks centre-side
        /// toward the other zone when that zone is empty, and toward its own side when it is not.
        /// </summary>
        private MasterType SetOptimalParkLocationAfterCut()
        {
            if (!ControllerGlobals.Spooler.Settings.OptimizeDualZonePark)
            {
                return ControllerGlobals.Spooler.DefaultParkLocation;
            }

            if (zone.Side == Torriro.Common.Core.Types.CMC.Zone.Left.instance)
            {
                return cmc.RightZone.State.IsEmpty ? ParkLocation.CenterRight.instance : ParkLocation.CenterLeft.instance;
            }

            return cmc.LeftZone.State.IsEmpty ? ParkLocation.CenterLeft.instance : ParkLocation.CenterRight.instance;
        }

        public void PauseCutting()
        {
            // The status leaves Cutting before the spooler pauses, so later ticks do not call
            // PauseCutting again.
            cmc.UpdateStatus(Types.CMC.CMCStatus.Paused.instance);
            ControllerGlobals.Spooler.PauseCMC();
        }
    }
}
