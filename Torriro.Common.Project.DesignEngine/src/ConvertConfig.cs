/*
 * Holds one cutting configuration: material size, home and origin positions, per-layer arrays,
 * groups of tool, crease, vinyl, deboss and pen settings, and a deduplicated list of boundary
 * errors. The constructor allocates every sub-object and array, and Init resets them to defaults.
 * Load and Save move the whole set through an IniFile, handing each sub-object the same file with
 * its own key prefix, so each Load prefix must match the Save prefix. Load finishes by patching
 * zeroed vinyl and crease values. RecreateFromBaseline picks a baseline file by BimType, loads it
 * into a fresh instance and saves it to the default config path.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Reflection;
using Torriro.Common;
using Torriro.Common.Core;

namespace Torriro.Common.Project.DesignEngine
{
    #region ConvertConfig
    public class ConvertConfig
    {
        /// <summary>
        /// One recorded bounds failure; two entries count as the same failure only when Type, Value
        /// and Layer all match, which is the test IsFailed and BoundsFail rely on.
        /// </summary>
        public struct BoundaryError
        {
            private BoundaryType type;
            private int value;
            private int layer;

            public BoundaryType Type { get { return type; } set { type = value; } }
            public int Value { get { return value; } set { this.value = value; } }
            public int Layer { get { return layer; } set { layer = value; } }

            public BoundaryError(BoundaryType type, int value, int layer)
            {
                this.type = type;
                this.value = value;
                this.layer = layer;
            }
        }
        private static readonly Logger logger = new Logger(MethodBase.GetCurrentMethod().DeclaringType);
        public string name;
        public double matWidth;
        public double matHeight;
        public double lastRAngle; //for RB
        public int layerCount;
        public bool use90Outside;  //for 90 outside ordering  
        /// <summary>
        /// Per-layer arrays such as this one, matThickness, extraDense and dense are sized to 250
        /// entries by the constructor, so a layer index must stay below 250.
        /// </summary>
        public bool[] cutFromFront;
        public bool vGrooves;
        public double originX;
        public double originY;
        public double originXRight;
        public double railMinX;
        public double railMinY;
        public int vGrooveDepth;
        public float vGrooveThickness;
        public double[] matThickness;  //which matThickness[i] to use.  You can have different thickness for each line segment
        public bool[] extraDense;
        public bool[] dense;
        /// <summary>
        /// These two flags are read from and written to the CutSpeeds section whatever cfgType is,
        /// so every config type stored in one file shares them.
        /// </summary>
        public bool extraDenseZplus;
        public bool denseZplus;
        public bool ignoreDense;
        public bool stacked;
        public bool stackParked;
        public double xHome;
        public double yHome;

        public double vWidth;

        public int extraDenseSpeedPercent;

        /// <summary>
        /// Persisted under the cfgType section as IsDirty; Init leaves it unchanged.
        /// </summary>
        public bool isDirty;
        public ToolSet bevel;

        public PenDebossMaster debossMaster;
        public PenDebossSet[] deboss;

        public PenDebossMaster penMaster;
        public PenDebossSet[] pen;

        public ToolSet intricate;
        public ToolSet ninety;
        public ToolSet deep;
        public ToolSet front45;

        public MasterConfigSet creaseMaster;
        public CreaseSet[] crease;

        public PenDebossMaster vinylMaster;
        public PenDebossSet[] vinyl;

        private List<BoundaryError> boundaryErrors = new List<BoundaryError>();

        public List<BoundaryError> BoundaryErrors { get { return boundaryErrors; } set { boundaryErrors = value; } }
        /// <summary>
        /// True as soon as any layer has a recorded error; IsOutOfBoundsByIndex narrows this to one
        /// layer and ignores Type and Value.
        /// </summary>
        public bool IsOutOfBounds { get { return boundaryErrors.Count > 0; } }
        public bool IsOutOfBoundsByIndex(int layerIndex)
        {
            return boundaryErrors.FindIndex(e => e.Layer == layerIndex) > -1;
        }
        /// <summary>
        /// Records a failure once: calling BoundsFail(Edge, 5, 2) twice keeps one entry, while
        /// BoundsFail(Edge, 6, 2) adds a second because Value differs.
        /// </summary>
        public void BoundsFail(BoundaryType type, int value, int layer)
        {
            if (!IsFailed(type, value, layer))
            {
                boundaryErrors.Add(new BoundaryError(type, value, layer));
            }
        }
        /// <summary>
        /// Linear scan counting entries that match on all three fields; any count above zero means
        /// the failure is already recorded.
        /// </summary>
        public bool IsFailed(BoundaryType type, int value, int layer)
        {
            return boundaryErrors.Count(p => p.Type == type && p.Value == value && p.Layer == layer) > 0;
        }

        /// <summary>
        /// Errors only accumulate, so this must run before a fresh bounds check; Init also clears
        /// them.
        /// </summary>
        public void BoundsErrorsReset()
        {
            boundaryErrors.Clear();
        }

        public enum BoundaryType
        {
            Edge,
            VClamp,
            HClamp,
            FlexPen,
            HomePlate,
            ClampBar,
            Activation, Bar, Clamp, ClampPosition, Down, FlexCutCut, HorizontalClamp, LeftNotSet,
            LongSide, Main, Pen, PenPastLeftEdge, PenPastRightEdge, PenTooCloseToLeftEdge, ShortSide,
            Side, Unavailable, VerticalClamp, Wall, Width, yMin
        }

        /// <summary>
        /// Allocates every array and sub-object so no member is null after construction: 250-entry
        /// per-layer arrays, 3 deboss sets, 9 pen sets, 2 crease sets and 2 vinyl sets. Init, Load
        /// and Save loop over these same hard-coded counts, so changing a count means changing
        /// every loop. The sub-objects are created here, but their own Init is not called.
        /// </summary>
        public ConvertConfig()
        {
            logger.Debug("ConvertConfig(int input)");
            name = string.Empty;

            int maxLayers = 250;
            
            matThickness = new double[maxLayers];
            extraDense = new bool[maxLayers];
            dense = new bool[maxLayers];
            ignoreDense = false;

            bevel = new ToolSet();

            debossMaster = new PenDebossMaster();
            deboss = new PenDebossSet[3];
            for (int i = 0; i < 3; i++)
            {
                deboss[i] = new PenDebossSet();
            }

            penMaster = new PenDebossMaster();
            pen = new PenDebossSet[9];
            for (int i = 0; i < 9; i++)
            {
                pen[i] = new PenDebossSet();
            }


            intricate = new ToolSet();
            ninety = new ToolSet();
            deep = new ToolSet();
            front45 = new ToolSet();

            creaseMaster = new MasterConfigSet();
            crease = new CreaseSet[2];
            for (int i = 0; i < 2; i++)
            {
                crease[i] = new CreaseSet();
            }

            vinylMaster = new PenDebossMaster();
            vinyl = new PenDebossSet[2];
            for (int i = 0; i < 2; i++)
            {
                vinyl[i] = new PenDebossSet();
            }


            extraDenseSpeedPercent = 101;

            vGrooveDepth = 7;
            vGrooveThickness = 0.027776f;

            matWidth = 0;
            matHeight = 0;
            vWidth = 0;
            xHome = 0;
            yHome = 0;
            cutFromFront = new bool[maxLayers];
            vGrooves = false;
            boundaryErrors.Clear();
            railMinX = 0;
            originX = 0;
            originY = 0;
            railMinY = 0;
            stacked = false;
            stackParked = false;
            layerCount = 0;
            use90Outside = false;
        }
        /// <summary>
        /// Resets each sub-object through its own Init and restores the scalar defaults the
        /// constructor sets, without reallocating the sub-object arrays. name, extraDenseZplus,
        /// denseZplus, isDirty, lastRAngle and originXRight keep their current values.
        /// </summary>
        public void Init()
        {
            logger.Debug("Init()");            

            bevel.Init();
            intricate.Init();
            ninety.Init();
            deep.Init();
            front45.Init();

            creaseMaster.Init();
            for (int i = 0; i < 2; i++)
            {
                crease[i].Init();
            }

            vinylMaster.Init();
            for (int i = 0; i < 2; i++)
            {
                vinyl[i].Init();
            }

            debossMaster.Init();
            for (int i = 0; i < 3; i++)
            {
                deboss[i].Init();
            }
            penMaster.Init();
            for (int i = 0; i < 9; i++)
            {
                pen[i].Init();
            }

            // Only indices 0 through 9 are cleared; entries 10 to 249 of matThickness, extraDense
            // and dense keep their previous values.
            for (int i = 0; i < 10; i++)
            {
                matThickness[i] = 0;
                extraDense[i] = false;
                dense[i] = false;
            }
            extraDenseSpeedPercent = 101;
            ignoreDense = false;

            vGrooveDepth = 7;
            vGrooveThickness = 0.027776f;

            matWidth = 0;
            matHeight = 0;
            vWidth = 0;
            xHome = 0;
            yHome = 0;
            // Replaces the array with a fresh 250-entry one, the same size the constructor allocates.
            cutFromFront = new bool[250];
            vGrooves = false;
            boundaryErrors.Clear();
            railMinX = 0;
            originX = 0;
            originY = 0;
            railMinY = 0;
            stacked = false;
            stackParked = false;
            layerCount = 0;
            use90Outside = false;
        }
        /// <summary>
        /// Loads with a scale factor of 1.0, so positional values are taken as stored.
        /// </summary>
        public void Load(string filePath, string cfgType = CfgType.label)
        {
            logger.Debug("Load(string filePath, string cfgType)");
            Load(filePath, 1.0, cfgType);
        }
        /// <summary>
        /// Reads every setting from the INI-style file at filePath, using cfgType as the section
        /// for general keys. A missing file returns at once with no error and leaves every field as
        /// it was. mult scales xHome, yHome and vWidth here and is passed on to each sub-object's
        /// Load; for example, XHome=10 with mult 2.0 gives xHome 20.
        /// </summary>
        public void Load(string filePath, double mult, string cfgType = CfgType.label)
        {
            logger.Debug("Load(string filePath, string cfgType, double mult)");
            
            if(!File.Exists(filePath))
            {
                return;
            }
            IniFile cfg = new IniFile(filePath);
            name = cfg.GetString(cfgType, "Name", "Standard");
            
            bevel.Load(cfg, "", mult, cfgType);
            ninety.Load(cfg, "90", mult, cfgType);
            intricate.Load(cfg, "I", mult, cfgType);
            deep.Load(cfg, "D", mult, cfgType);
            front45.Load(cfg, "FR", mult, cfgType);

            creaseMaster.Load(cfg, "Crease", cfgType);
            crease[0].Load(cfg, "CR1", mult, cfgType);
            crease[1].Load(cfg, "CR2", mult, cfgType);

            vinylMaster.Load(cfg, "Vinyl", mult, cfgType);
            vinyl[0].Load(cfg, "J", mult, cfgType);
            vinyl[1].Load(cfg, "K", mult, cfgType);

            debossMaster.Load(cfg, "DB", mult, cfgType);
            // Deboss sets use the keys DB1 to DB3 next to their master's DB prefix; Save writes
            // the same prefixes.
            for(int i=0; i < 3; i++)
            {
                deboss[i].Load(cfg, "DB" + (i + 1).ToString(), mult, cfgType);
            }

            penMaster.Load(cfg, "P", mult, cfgType);
            for (int i = 0; i < 9; i++)
            {
                pen[i].Load(cfg, "P" + (i + 1).ToString(), mult, cfgType);
            }

            xHome = mult * cfg.GetDouble(cfgType, "XHome", 0);
            yHome = mult * cfg.GetDouble(cfgType, "YHome", 0);
            vWidth = mult * cfg.GetDouble(cfgType, "VGW", 0);

            // Cut-speed options come from the fixed CutSpeeds section, not from cfgType.
            extraDenseZplus = Framework.ToBoolean(cfg.GetString("CutSpeeds", "ExtraDenseZplus", "false"));
            denseZplus = Framework.ToBoolean(cfg.GetString("CutSpeeds", "DenseZplus", "false"));
            extraDenseSpeedPercent = cfg.GetInt("CutSpeeds", "ExtraDenseSpeedPercent", 101);
            ignoreDense = Framework.ToBoolean(cfg.GetString("CutSpeeds", "IgnoreDenseMaterial", "false"));

            isDirty = Framework.ToBoolean(cfg.GetString(cfgType, "IsDirty", "false"));

            // Fixed value passed to the legacy patch; with it, a zero vinyl yAdj becomes 3 * 846.5
            // = 2539.5.
            float spi = 846.5f;
            TestVinylAndCreaseSettings(spi);
        }
        /// <summary>
        /// Writes to configs.dat in the Configs folder under Localization.GetWizPath(), in the
        /// default cfgType section; that name already has an extension, so no .cfg is appended.
        /// </summary>
        public void Save()
        {
            Save(Localization.GetWizPath() + "\\Configs\\configs.dat");
        }
        /// <summary>
        /// Writes every setting back using the same section names and key prefixes that Load reads.
        /// vWidth is not written, and xHome and yHome are written as currently held.
        /// </summary>
        public void Save(string filePath, string cfgType = CfgType.label)
        {
            logger.Debug("Save(string filePath, string cfgType)");
            // A bare name gets .cfg appended, so "label" becomes "label.cfg", while "configs.dat"
            // keeps its extension.
            if(Path.GetExtension(filePath) == string.Empty)
            {
                filePath += ".cfg";
            }
            FileInfo finfo = new FileInfo(filePath);
            // The target directory is created first if it does not exist.
            if(!Directory.Exists(finfo.DirectoryName))
            {
                Directory.CreateDirectory(finfo.DirectoryName);
            }
            if (string.IsNullOrEmpty(finfo.Name) )
            {
                filePath += "Backup.cfg";
            }
            IniFile cfg = new IniFile(filePath);
            cfg.WriteString(cfgType, "Name", name, false);

            bevel.Save(cfg, "", cfgType);
            ninety.Save(cfg, "90", cfgType);
            intricate.Save(cfg, "I", cfgType);
            deep.Save(cfg, "D", cfgType);
            front45.Save(cfg, "FR", cfgType);

            creaseMaster.Save(cfg, "Crease", cfgType);
            crease[0].Save(cfg, "CR1", cfgType);
            crease[1].Save(cfg, "CR2", cfgType);

            vinylMaster.Save(cfg, "Vinyl", cfgType);
            vinyl[0].Save(cfg, "J", cfgType);
            vinyl[1].Save(cfg, "K", cfgType);

            debossMaster.Save(cfg, "DB", cfgType);
            for (int i = 0; i < 3; i++)
            {
                deboss[i].Save(cfg, "DB" + (i + 1).ToString(), cfgType);
            }

            penMaster.Save(cfg, "P", cfgType);
            for (int i = 0; i < 9; i++)
            {
                pen[i].Save(cfg, "P" + (i + 1).ToString(), cfgType);
            }


            cfg.WriteString(cfgType, "XHome", xHome.ToString(), false);
            cfg.WriteString(cfgType, "YHome", yHome.ToString(), false);
            cfg.WriteString(cfgType, "IsDirty", isDirty.ToString(), false);
            cfg.WriteString("CutSpeeds", "DenseZplus", denseZplus.ToString(), false);
            cfg.WriteString("CutSpeeds", "ExtraDenseZplus", extraDenseZplus.ToString(), false);
            cfg.WriteString("CutSpeeds", "ExtraDenseSpeedPercent", extraDenseSpeedPercent.ToString(), false);
            cfg.WriteString("CutSpeeds", "IgnoreDenseMaterial", ignoreDense.ToString());


            // Called only after every WriteString above, once all sub-objects have written their
            // keys.
            cfg.Save();
        }

        /// <summary>
        /// Restores the default config from a baseline file chosen by bimType; any type not listed
        /// in the switch keeps the baseline8000.dat default. Returns false, writing nothing, when
        /// the baseline file is absent.
        /// </summary>
        public static bool RecreateFromBaseline(BimType bimType)
        {
            string baselineCfg = "baseline8000.dat";

            switch (bimType)
            {
                case BimType.ISA:
                case BimType.USB:
                    baselineCfg = "baseline5000.dat";
                    break;
                case BimType.USB3:
                case BimType.USB4:
                    baselineCfg = "baseline8000.dat";
                    break;
                case BimType.WizUSB:
                    baselineCfg = "baseline_ecu.dat";
                    break;
                case BimType.EclipsePro:
                case BimType.EclipseCL:
                    baselineCfg = "baselinepro.dat";
                    break;
                case BimType.EclipseXL:
                    baselineCfg = "baselinexl.dat";
                    break;               
            }
            string filePath = Path.Combine(Localization.GetWizPath(), "Configs", baselineCfg);

            if (!File.Exists(filePath))
            {
                return false;
            }

            // A fresh instance means values missing from the baseline keep constructor defaults
            // instead of values from any other config; it loads with mult 1.0 and the default
            // cfgType and then saves through Save().
            ConvertConfig convertCfg = new ConvertConfig();
            convertCfg.Load(filePath);
            convertCfg.Save();
            return true;
        }

        /// <summary>
        /// Fixes legacy configuration of vinyl and crease tools in which vinyl tools got defaulted to edge plus 3 inches (yAdj) and 
        /// crease tools settings got reset to zero.
        /// Additionally, crease pooling (overcut) and backup will be reset to 2 inches if those were reset to zero instead.
        /// </summary>
        /// <param name="spi">depends on the machine</param>
        public void TestVinylAndCreaseSettings(float spi)
        {
            // A zero yAdj is replaced; with the 846.5 passed by Load it becomes 2539.5.
            if (vinylMaster.yAdj == 0) vinylMaster.yAdj = 3 * spi;
            // Crease values are patched only when all three are zero, so one nonzero value leaves
            // the set untouched; with 846.5, opAdj becomes 84.65, overcut 1693 and backup -1693.
            if (creaseMaster.opAdj == 0 && creaseMaster.overcut == 0 && creaseMaster.backup == 0)
            {
                creaseMaster.opAdj = 0.1f * spi;
                creaseMaster.overcut = 2 * spi;
                creaseMaster.backup = -2 * spi;
            }
        }
        /// <summary>
        /// Pushes one tangent threshold to the crease master and to the master of each of the five
        /// ToolSet fields; the vinyl, deboss and pen masters are not changed.
        /// </summary>
        public void SetTangentThreshold(double tanThresh)
        {
            creaseMaster.tanThresh = tanThresh;
            ninety.master.tanThresh = tanThresh;
            deep.master.tanThresh = tanThresh;
            bevel.master.tanThresh = tanThresh;
            intricate.master.tanThresh = tanThresh;
            front45.master.tanThresh = tanThresh;
        }
    }
    #endregion
}
