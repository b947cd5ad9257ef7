/*
 * Holds the placement and layer settings for one template: size, position, rotation, layer count
 * and three lists for plugin parameters, per-layer reveals and per-layer start tokens. Reset, Copy
 * and Equals each go through every list, so the lists stay the same length unless the property
 * setters replace them. GetTotalReveal adds up the reveals of the layers before a given layer.
 */
using System;
using System.Collections.Generic;
using Torriro.Plugins;

namespace Torriro.Plugins.Templates {
    /// <summary>
    /// Mutable settings read and written by the template code; lengths are in the unit given by
    /// UnitOfMeasure.
    /// </summary>
    public class TemplatePluginInfo {
        private Guid id;
        private float width;
        private float height;
        private float x;
        private float y;
        private float rotation;
        private int layers;
        private List<float> parameters;
        private List<float> reveals;
        /// <summary>
        /// Text token per layer, used where a path string names its subpath start; Reset fills each
        /// entry with "F0".
        /// </summary>
        private List<string> startTokens;
        private Guid unitOfMeasure;
        public Guid ID { get { return id; } set { id = value; } }
        public float Width { get { return width; } set { width = value; } }
        public float Height { get { return height; } set { height = value; } }
        public float X { get { return x; } set { x = value; } }
        public float Y { get { return y; } set { y = value; } }
        public float Rotation { get { return rotation; } set { rotation = value; } }
        public int Layers { get { return layers; } set { layers = value; } }
        public List<float> Parameters { get { return parameters; } set { parameters = value; } }
        public List<float> Reveals { get { return reveals; } set { reveals = value; } }
        public List<string> StartTokens { get { return startTokens; } set { startTokens = value; } }
        public Guid UnitOfMeasure {
            get { return unitOfMeasure; }
            set { unitOfMeasure = value; }
        }

        /// <summary>
        /// All three lists start empty and the unit starts as inches.
        /// </summary>
        public TemplatePluginInfo() {
            parameters = new List<float>();
            reveals = new List<float>();
            startTokens = new List<string>();
            unitOfMeasure = PluginGlobals.UOM_Inches;
        }

        /// <summary>
        /// Clears the numbers and layer count but keeps every list's length; ID and unit are not
        /// changed.
        /// </summary>
        public void Reset() {
            width = 0.0f;
            height = 0.0f;
            x = 0.0f;
            y = 0.0f;
            rotation = 0.0f;
            layers = 0;
            for (int i = 0; i < parameters.Count; i++) parameters[i] = 0.0f;
            for (int i = 0; i < reveals.Count; i++) reveals[i] = 0.0f;
            // Each token becomes "F0", not an empty string, so a reset template still yields
            // usable start tokens.
            for (int i = 0; i < startTokens.Count; i++) startTokens[i] = "F0";
        }

        /// <summary>
        /// Every list is cleared and refilled element by element, so this instance keeps its own
        /// lists and later changes to info's lists do not reach it.
        /// </summary>
        public void Copy(TemplatePluginInfo info) {
            this.id = info.id;
            this.width = info.width;
            this.height = info.height;
            this.x = info.x;
            this.y = info.y;
            this.rotation = info.rotation;
            this.layers = info.layers;
            this.parameters.Clear();
            foreach (float f in info.parameters) {
                this.parameters.Add(f);
            }
            this.reveals.Clear();
            foreach (float f in info.reveals) {
                this.reveals.Add(f);
            }
            this.startTokens.Clear();
            foreach (string s in info.startTokens) {
                this.startTokens.Add(s);
            }
            this.unitOfMeasure = info.unitOfMeasure;
        }

        /// <summary>
        /// Sum of the reveals of all layers before the given one; layer 0 or below gives 0. With
        /// reveals [0.25, 0.5, 0.125], layer 2 gives 0.75. A layer above Reveals.Count throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public float GetTotalReveal(int layer) {
            float totalReveal = 0;
            if (layer > 0) {
                for (int i = 0; i < layer; i++) totalReveal += reveals[i];
            }
            return totalReveal;
        }

        /// <summary>
        /// Compares ID, size, position, rotation, layer count and each list element by element with
        /// exact equality; UnitOfMeasure does not take part.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj == null || obj is TemplatePluginInfo == false) return false;
            TemplatePluginInfo info = obj as TemplatePluginInfo;
            if (id != info.id ||
            height != info.height ||
            width != info.width ||
            x != info.x ||
            y != info.y ||
            rotation != info.rotation ||
            layers != info.layers) {
                return false;
            }
            // Length checks come first so the loops below can index both lists with the same i.
            if (parameters.Count != info.parameters.Count ||
            reveals.Count != info.reveals.Count ||
            startTokens.Count != info.startTokens.Count) {
                return false;
            }
            for (int i = 0; i < parameters.Count; i++) {
                if (parameters[i] != info.parameters[i]) return false;
            }
            for (int i = 0; i < reveals.Count; i++) {
                if (reveals[i] != info.reveals[i]) return false;
            }
            for (int i = 0; i < startTokens.Count; i++) {
                if (startTokens[i] != info.startTokens[i]) return false;
            }
            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }
}
