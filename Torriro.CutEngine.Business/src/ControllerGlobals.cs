/*
 * Gathers process-wide hardware settings and helpers for the cutter controller as static members
 * of a struct. The central piece is a lazily created CMCSpooler: Spooler creates it on first use
 * and tries to connect, choosing Flex, ECU or DP from the licensed hardware flavor, and most
 * helpers then read the spooler's board settings. The depth helpers convert mat thickness to blade
 * depth numbers using the board's DepthInc and DepthBase. All state is static and shared, so a
 * change to the depth calibration or the firmware version is seen by every caller.
 */
#region usings

using System;
using System.Drawing;

using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Products;

#endregion usings

namespace Torriro.CutEngine.Business
{
    public struct ControllerGlobals
    {
        #region constants

        public static Guid TempCMCID                = new Guid( "43F69EF2-3E21-4253-AA0A-316249CA5015" ); //this is a random GUID
        private static float depthScale             = 0;
        private static float depthMKT               = 0.25f;
        private static PointF depthCalibrationLocation = new PointF(-1, 5); //inches
        public static int MaxZ1DialDepth            = 29;
        /// <summary>
        /// Zero means not loaded yet. DefaultCMCSPI reads the board ini on first access and caches
        /// the result.
        /// </summary>
        private static float defaultCMCSPI          = 0;

        public static int MaxLayerQty = 999;

        public static int No12VoltTestFailCount = 10;
        public static int No12VoltTestFailThreshold = 75;

        public static int No80VoltTestFailCount = 10;
        public static int No80VoltTestFailThreshold = 300;

        public static int NoVacuumTestFailCount = 10;
        public static int NoVacuumTestFailThreshold = 195;
        #endregion constants

        #region enumerations

        #region non static members
        /// <summary>
        /// Hardware equivalent to ZoneConfigurationTypeCollection
        /// </summary>
        public enum ZoneConfigurationType
        {
            Single,
            Dual,
            None
        }

        #endregion non static members

        #endregion enumerations

        #region Global Properties

        public static CMCRec CMC
        {
            get { return TLocalCMCRec.GetCMCRec(); }
        }

        public static string SerialPortName
        {
            get { return RegistrySettings.FlexComPort; }
        }
        public static float DepthScale
        {
            get { return depthScale; }
            set { depthScale = value; }
        }

        public static float DepthMKT
        {
            get { return depthMKT; }
            set { depthMKT = value; }
        }

        public static PointF DepthCalibrationLocation
        {
            get { return depthCalibrationLocation; }
            set { depthCalibrationLocation = value; }
        }

        public static int CalcBladeDepth(double thickness)
        {
            // Rounds thickness/DepthInc up unless the fraction is under 0.1, then adds DepthBase
            // and caps the result at 32. With DepthInc 0.02 and DepthBase 4, a thickness of 0.055
            // gives 2.75+0.9=3.65, floor 3, depth 7. There is no lower bound.
            int depth = Common.Framework.ToInt(Math.Floor(thickness / (Spooler.BoardIni.DepthInc) + 0.9f)) + Spooler.BoardIni.DepthBase;
            if (depth > 32)
            {
                depth = 32;
            }
            return depth;
        }

        public static int CalcHingeDepth(double thickness)
        {
            // Uses the same rounding as CalcBladeDepth but subtracts DepthBase and has no cap.
            // With the figures above, 0.055 gives 3-4=-1, so thin mats can yield zero or negative
            // values.
            return Common.Framework.ToInt(Math.Floor(thickness / (Spooler.BoardIni.DepthInc) + 0.9f)) - Spooler.BoardIni.DepthBase;
        }

        public static float CalcBladeThickness(int depthNumber)
        {
            // Linear inverse of CalcBladeDepth without its rounding: depth 7 with DepthBase 4 and
            // DepthInc 0.02 gives 0.06, not the original 0.055.
            return Common.Framework.ToFloat((depthNumber - Spooler.BoardIni.DepthBase) * Spooler.BoardIni.DepthInc);
        }

        public static void InitMatThickness(Zone zone, double defaultThickness)
        {
            if (zone == null)
            {
                throw new ArgumentNullException("zone");
            }

            // Expects matThickness to hold at least LayerCount entries. A layer with no product
            // info, or with a thickness that is not positive, gets defaultThickness.
            for (int i = 0; i < zone.LayerCount; i++)
            {
                TProductRec product = zone.GetProductInfo(i);
                if (product != null && product.Thickness > 0)
                {
                    zone.Configs.matThickness[i] = product.Thickness; 
                }
                else
                {
                    zone.Configs.matThickness[i] = defaultThickness;
                }
            }
        }

        /// <summary>
        /// If a device is not attached, a call to this method will possibly create a new spooler,
        /// but that spooler will not be connected to a device.  The spooler is not automatically
        /// reinitialized when a device is plugged in.
        /// </summary>
        public static CMCSpooler Spooler
        {
            // The field is assigned before ConnectToHardware runs, so that method reuses this
            // instance instead of creating another one. Connection failures are logged and
            // swallowed. The unconnected spooler is still cached and returned, and later gets do
            // not retry the connection.
            get {
                if (spooler == null) {
                    spooler = new CMCSpooler();
                    try {
                        ConnectToHardware();
                    } catch (Exception e) {
                        CoreGlobals.LogException(e);
                        logger.Error(e.ToString());
                    }
                }
                return spooler;
            }
        }

        public static void ConnectToHardware()
        {
            if (spooler == null) {
                spooler = new CMCSpooler();
            }
            // The flavor comes from the license, not the device, because no connection exists yet.
            // DP is tried only when ConnectToECU returns false.
            if (ReadHardwareFlavorFromLicense() == WizHardwareFlavor.Flex) {
                spooler.ConnectToFlex();
            } else if (!spooler.ConnectToECU()) {
                spooler.ConnectToDP();
            }
        }

        public static float DefaultCMCSPI
        {
            get
            {
                // If the ini yields zero, the value is reloaded on every access. Loading goes
                // through Spooler, which may create and connect the spooler.
                if (defaultCMCSPI == 0)
                {
                    // read the value directly from the ini file
                    BoardIni boardIni = new BoardIni();
                    boardIni.Load(HardwareFlavor, Spooler.BimTarget);
                    defaultCMCSPI = (float)boardIni.StepsPerInch;
                }
                return defaultCMCSPI;
            }
        }

        /// <summary>
        /// Safe to access this method when not connected to cut hardware. Check Spooler.IsDeviceAttached first,
        /// as this prop will call to read the device.
        /// </summary>
        public static WizHardwareFlavor HardwareFlavor
        {
            get {
                if (Spooler.IsDeviceAttached) {
                    return Spooler.HardwareFlavor;
                } else {
                    return ReadHardwareFlavorFromLicense();
                }
            }
        }

        public static WizHardwareFlavor ReadHardwareFlavorFromLicense()
        {
            LicenseDetails details = TWizLicense.ReadProductLicenseDetails(TWizLicense.DesignProductCode);
            if (details == null) {
                return WizHardwareFlavor.QS;
            } else {
                return details.Flavor;
            }
        }

        public static float GetLayerDepth(Zone zone)
        {
            if (zone == null || zone.CurrentLayerIndex < 0)
            {
                return 1;
            }

            // Flex gets the raw thickness converted to the current unit, so the result can be
            // fractional; other hardware gets the integer depth number from CalcBladeDepth. The
            // check reads Spooler.HardwareFlavor directly, which may create and connect the
            // spooler.
            if (Spooler.HardwareFlavor == WizHardwareFlavor.Flex) {
                return ((float)zone.Configs.matThickness[zone.CurrentLayerIndex])
                        * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;  // no need to convert for flex
            } else {
                return CalcBladeDepth(zone.Configs.matThickness[zone.CurrentLayerIndex]);
            }
        }

        public static bool HasCMCAttached {
            get {
                // CMCFirmwareVersion starts at 0 and is not set within this struct, so this stays
                // false until other code records a positive version.
                return (CMCFirmwareVersion > 0);
            }
        }

        #endregion Global Properties
        private static CMCSpooler spooler;
        private static readonly Common.Logger logger = new Common.Logger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public static short CMCFirmwareVersion = 0;
    }
}
