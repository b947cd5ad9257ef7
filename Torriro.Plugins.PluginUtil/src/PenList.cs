/*
 * Holds pen settings (a label and an integer colour and width) in a list, optionally pre-filled
 * with nine default pens. Each pen tracks whether its label or colour was edited since
 * construction or the last ResetChanged.
 */
using System.Collections.Generic;

namespace Torriro.Plugins.PluginUtil
{
    public class PenList : List<PenData>
    {
        public PenList(bool defaultFill)
        {
            if (defaultFill)
            {
                // Defaults are labelled Pen 1 to Pen 9, with colour 0 and width 1.
                for (int i = 0; i < 9; i++)
                    this.Add(new PenData("Pen " + (i + 1), 0, 1));
            }
        }
    }

    public class PenData
    {
        private string label;
        private int color;
        private int width;
        private bool changed;

        /// <summary>
        /// label text
        /// </summary>
        public string Label
        {
            get { return this.label; }
            set { this.label = value; this.changed = true; }
        }

        /// <summary>
        /// pen color
        /// </summary>
        public int Color
        {
            get { return this.color; }
            set { this.color = value; this.changed = true; }
        }

        /// <summary>
        /// pen width
        /// </summary>
        public int Width
        {
            get { return this.width; }
            // Unlike Label and Color, setting Width leaves Changed untouched.
            set { this.width = value; }
        }

        /// <summary>
        /// was this pen changed since loaded
        /// </summary>
        public bool Changed
        {
            get { return this.changed; }
        }

        public PenData(string label, int color, int width)
        {
            this.label = label;
            this.color = color;
            this.width = width;
            this.changed = false;
        }

        /// <summary>
        /// Clears the edit flag, so later Label or Color edits can be detected again.
        /// </summary>
        public void ResetChanged()
        {
            this.changed = false;
        }
    }
}
