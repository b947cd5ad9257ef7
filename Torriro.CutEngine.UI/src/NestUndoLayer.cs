/*
 * An undo entry that keeps its own copies of nest layers; each layer passed in is cloned, so later
 * edits to the originals leave the saved state unchanged.
 */
using System;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.CutEngine.UI
{
    public class NestUndoLayer : NestUndoItem
    {
        private NestLayers layers; // a collection of layers
        public NestLayers Layers
        {
            get
            {
                return layers;
            }
        }

        /// <summary>
        /// Without a group ID, a new Guid is generated, so the entry forms a group of its own.
        /// </summary>
        public NestUndoLayer(NestUndoType undoType, Guid sheetID, NestLayers layers)
            : this(undoType, sheetID, layers, Guid.NewGuid())
        {
        }

        public NestUndoLayer(NestUndoType undoType, Guid sheetID, NestLayers layers, Guid groupID)
            : base(undoType, sheetID, groupID)
        {
            // A null collection leaves Layers null rather than empty.
            if (layers != null)
            {
                this.layers = new NestLayers();
                foreach (NestLayer layer in layers)
                {
                    this.layers.Add(layer.Clone());
                }
            }
        }


        /// <summary>
        /// A single layer is cloned into a one-element collection.
        /// </summary>
        public NestUndoLayer(NestUndoType undoType, Guid sheetID, NestLayer layer, Guid groupID)
    : base(undoType, sheetID, groupID)
        {
            if (layer != null)
            {
                this.layers = new NestLayers();
                this.layers.Add(layer.Clone());
            }
        }
    }
}
