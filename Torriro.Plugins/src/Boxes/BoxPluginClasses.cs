/*
 * Holds the settings for one box design and the base class that box plugins build on. BoxSetupInfo
 * carries the dimensions, a list of extra numeric parameters and the unit and display options, and
 * it can be reset, deep-copied and compared by value. BoxPluginBase exposes read-only descriptors
 * (identity, which dimensions apply, parameter metadata) whose virtual defaults describe a box
 * with no parameters. It also has helpers that append drawing commands to a caller-owned
 * StringBuilder as semicolon-terminated "token:numbers;" entries. PathStart writes the "U:1;"
 * header only into an empty builder, so several shapes appended to one builder share a single
 * header.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using Torriro.Plugins;

namespace Torriro.Plugins.Boxes {
    /// <summary>
    /// Mutable settings for one box: the three dimensions, material thickness, an ordered list of
    /// extra parameters and display options; lengths are in the unit identified by UnitOfMeasure.
    /// </summary>
    public class BoxSetupInfo {
        #region private members
        private Guid boxID;
        private float width;
        private float height;
        private float depth;
        private float thickness;
        /// <summary>
        /// Index-aligned with the owning plugin's parameter metadata (ParameterTypes,
        /// ParameterNames); the constructor creates it empty and Reset keeps its length.
        /// </summary>
        private List<float> parameters;
        private Guid unitOfMeasure;
        protected BoxDisplayType displayType;
        protected bool overwrite;
        private bool showLabels;
        #endregion
        #region Public Properties
        public Guid BoxID {
            get { return boxID; }
            set { boxID = value; }
        }
        public float Width {
            get { return width; }
            set { width = value; }
        }
        public float Height {
            get { return height; }
            set { height = value; }
        }
        public float Depth {
            get { return depth; }
            set { depth = value; }
        }
        public float Thickness {
            get { return thickness; }
            set { thickness = value; }
        }
        public List<float> Parameters {
            get { return parameters; }
            set { parameters = value; }
        }
        public Guid UnitOfMeasure {
            get { return unitOfMeasure; }
            set { unitOfMeasure = value; }
        }
        public BoxDisplayType DisplayType {
            get { return displayType; }
            set { displayType = value; }
        }
        public bool Overwrite {
            get { return overwrite; }
            set { overwrite = value; }
        }
        /// <summary>
        /// Starts as Crease for every new instance; Reset leaves it alone, and only Copy or the
        /// setter changes it.
        /// </summary>
        protected BoxCreaseToolType creaseTool = BoxCreaseToolType.Crease;
        public BoxCreaseToolType CreaseTool {
            get { return creaseTool; }
            set { creaseTool = value; }
        }
        public bool ShowLabels {
            get { return showLabels; }
            set { showLabels = value; }
        }
        #endregion
        /// <summary>
        /// Starts with an empty parameter list and inches as the unit, so lengths are read as
        /// inches until the caller sets another unit.
        /// </summary>
        public BoxSetupInfo() {
            parameters = new List<float>();
            unitOfMeasure = PluginGlobals.UOM_Inches;
        }
        #region Public Methods

        /// <summary>
        /// Zeroes the four dimensions and every existing parameter in place without shrinking the
        /// list, so a settings object with three parameters still has three (all 0) afterwards; the
        /// ID, unit, display type, overwrite flag, crease tool and label flag keep their values.
        /// </summary>
        public void Reset() {
            width = 0.0f;
            height = 0.0f;
            depth = 0.0f;
            thickness = 0.0f;
            for (int i = 0; i < parameters.Count; i++) {
                parameters[i] = 0.0f;
            }
        }

        /// <summary>
        /// Takes every field from info; the parameter list is refilled one value at a time, so this
        /// instance keeps its own list and later Add or Remove calls on info.Parameters do not
        /// change it.
        /// </summary>
        public void Copy(BoxSetupInfo info) {
            boxID = info.boxID;
            width = info.width;
            height = info.height;
            depth = info.depth;
            thickness = info.thickness;
            // Cleared first so a source with fewer parameters does not leave stale trailing values
            // behind.
            parameters.Clear();
            foreach (float f in info.parameters) {
                parameters.Add(f);
            }
            unitOfMeasure = info.unitOfMeasure;
            displayType = info.displayType;
            overwrite = info.overwrite;
            creaseTool = info.creaseTool;
            showLabels = info.showLabels;
        }

        /// <summary>
        /// Value comparison on ID, the four dimensions and the parameters, each with exact float
        /// equality; unit, display type, overwrite, crease tool and label settings do not take
        /// part.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj == null || obj is BoxSetupInfo == false) return false;
            BoxSetupInfo info = obj as BoxSetupInfo;
            if (boxID != info.boxID ||
            height != info.height ||
            width != info.width ||
            depth != info.depth ||
            thickness != info.thickness) {
                return false;
            }
            // Lists of different lengths are unequal even if the shared prefix matches, e.g. [1,
            // 2] against [1, 2, 0].
            if (parameters.Count != info.parameters.Count) return false;
            for (int i = 0; i < parameters.Count; i++) {
                if (parameters[i] != info.parameters[i]) return false;
            }
            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }
        #endregion
    }

    /// <summary>
    /// Common base for box plugins: read-only descriptors filled through the protected fields,
    /// virtual hooks that return empty defaults, and helpers that build the text path.
    /// </summary>
    public class BoxPluginBase {
        protected Guid id;
        protected bool hasLid;
        protected int resourceID;
        protected string name;
        protected bool widthUsed;
        protected bool heightUsed;
        protected bool depthUsed;
        protected bool thicknessUsed;
        protected BoxDisplayType displayTypeAllowed;

        /// <summary>
        /// Maps a numeric resource code to a display string; GetParameterName calls it for
        /// parameters whose name code is not -1.
        /// </summary>
        public delegate string GetLocalStringDelegate(int code);

        public BoxPluginBase() {
        }

        public Guid ID { get { return id; } }

        public bool HasLid { get { return hasLid; } }
        public int ResourceID { get { return resourceID; } }
        public string Name { get { return name; } }

        public bool WidthUsed { get { return widthUsed; } }
        public bool HeightUsed { get { return heightUsed; } }
        public bool DepthUsed { get { return depthUsed; } }
        public bool ThicknessUsed { get { return thicknessUsed; } }

        public BoxDisplayType DisplayType {
            get { return displayTypeAllowed; }
            set { displayTypeAllowed = value; }
        }

        /// <summary>
        /// Defaults: zero parameters and null metadata arrays, so GetParameterName throws
        /// IndexOutOfRangeException for every index until TotalParameters is overridden.
        /// </summary>
        public virtual int TotalParameters { get { return 0; } }
        public virtual BoxParameterType[] ParameterTypes { get { return null; } }
        public virtual int[] ParameterNameCodes { get { return null; } }
        public virtual string[] ParameterNames { get { return null; } }
        public virtual float[] ParameterDefaults(Guid unitOfMeasure) { return null; }

        public virtual void ConstrainParams(BoxSetupInfo info) { }

        public virtual void SetAutoParamValues(BoxSetupInfo info) { }

        public virtual float TotalWidth(BoxSetupInfo info0) {
            return 0;
        }

        public virtual float TotalHeight(BoxSetupInfo info) {
            return 0;
        }

        public virtual int Label1 { get { return 0; } }
        public virtual int Label2 { get { return 0; } }

        public virtual string PathString(BoxSetupInfo info) {
            return string.Empty;
        }

        /// <summary>
        /// Gets the display name of parameter index, which must lie in 0 to TotalParameters - 1. A
        /// name code of -1 selects the literal entry in ParameterNames; any other code goes through
        /// the localization delegate, e.g. codes {-1, 512} give ParameterNames[0] for index 0 and
        /// LocalizationDelegate(512) for index 1.
        /// </summary>
        public string GetParameterName(int index, GetLocalStringDelegate
        LocalizationDelegate) {
            if (index < 0 || index >= TotalParameters) {
                throw new IndexOutOfRangeException("Index: " + index.ToString()
                + "\nTotalParamenters: " + TotalParameters.ToString());
            }
            if (ParameterNameCodes[index] == -1) {
                return ParameterNames[index];
            } else {
                return LocalizationDelegate(ParameterNameCodes[index]);
            }
        }

        /// <summary>
        /// Begins a subpath: writes the header if the builder is still empty, then "token:x,y;"
        /// with both numbers formatted by PluginGlobals.FloatToString, so the decimal point is
        /// always '.'.
        /// </summary>
        protected void PathStart(StringBuilder path, string startToken,
        float x, float y) {
            if (path == null) throw new ArgumentNullException("path");
            if (path.Length == 0) path.Append("U:1;");
            path.Append(startToken + ":");
            path.Append(PluginGlobals.FloatToString(x) + "," +
            PluginGlobals.FloatToString(y) + ";");
        }

        /// <summary>
        /// Closed axis-aligned rectangle drawn as a start plus four lines, visiting (x1,y1),
        /// (x1,y2), (x2,y2), (x2,y1) and back to (x1,y1); the corners may be given in either order.
        /// </summary>
        public void PathRect(StringBuilder path, string startToken,
        float x1, float y1, float x2, float y2) {
            PathStart(path, startToken, x1, y1);
            PathLine(path, x1, y2);
            PathLine(path, x2, y2);
            PathLine(path, x2, y1);
            PathLine(path, x1, y1);
        }

        protected void PathLine(StringBuilder path, float x, float y) {
            if (path == null) throw new ArgumentNullException("path");
            path.Append("L:");
            path.Append(PluginGlobals.FloatToString(x) + "," +
            PluginGlobals.FloatToString(y) + ";");
        }

        /// <summary>
        /// Three-point arc entry: from the current pen position through mid to end, written as
        /// "A:midX,midY,endX,endY;".
        /// </summary>
        protected void PathArc(StringBuilder path, PointF mid, PointF end) {
            if (path == null) throw new ArgumentNullException("path");
            path.Append("A:");
            path.Append(PluginGlobals.FloatToString(mid.X) + "," +
            PluginGlobals.FloatToString(mid.Y) + "," +
            PluginGlobals.FloatToString(end.X) + "," +
            PluginGlobals.FloatToString(end.Y) + ";");
        }

        /// <summary>
        /// Closed rectangle on the "X1" token given as a corner plus signed extents; start (0,0)
        /// with delta (2,1) visits (2,0), (2,1), (0,1) and returns to (0,0).
        /// </summary>
        protected void AddCreaseRectangle(StringBuilder path, float startX, float startY, float deltaX, float deltaY) {
            PathStart(path, "X1", startX, startY);
            PathLine(path, startX + deltaX, startY);
            PathLine(path, startX + deltaX, startY + deltaY);
            PathLine(path, startX, startY + deltaY);
            PathLine(path, startX, startY);
        }

        /// <summary>
        /// Single "X1" segment from the start to start plus delta, e.g. (1,1) with delta (0,3) ends
        /// at (1,4).
        /// </summary>
        protected void AddCreaseLine(StringBuilder path, float startX, float startY, float deltaX, float deltaY) {
            PathStart(path, "X1", startX, startY);
            PathLine(path, startX + deltaX, startY + deltaY);
        }

        /// <summary>
        /// Writes an "O:" entry holding the center and the two radii taken from radius.X and
        /// radius.Y, without moving the pen or starting a subpath.
        /// </summary>
        protected void PathOval(StringBuilder path, PointF center,
        PointF radius) {
            if (path == null) throw new ArgumentNullException("path");
            path.Append("O:");
            path.Append(PluginGlobals.FloatToString(center.X) + "," +
            PluginGlobals.FloatToString(center.Y) + "," + PluginGlobals.FloatToString(radius.X) + "," +
            PluginGlobals.FloatToString(radius.Y) + ";");
        }

        protected void PathArc(StringBuilder path, float startX, float startY, float radius) {
        }
        public override string ToString() {
            return name;
        }
    }
}
