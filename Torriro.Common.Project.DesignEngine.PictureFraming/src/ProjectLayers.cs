/*
 * Models a framing project as an ordered list of mat and frame layers, each with an optional
 * product ID, an optional texture and a layer index. Layers are found and replaced by their
 * LayerIndex value, not by their list position. A layer list can be deep-copied in two ways:
 * through each layer's virtual Clone or through each layer's copy constructor. Copying a layer
 * builds a new Texture from the source texture's image and scale, and Dispose releases only the
 * layer's texture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    public class ProjectLayer : IDisposable
    {
        protected Guid? productID;
        protected Texture texture;
        protected int layerIndex;

        public Guid? ProductID { get => productID; set => productID = value; }
        public Texture Texture { get => texture; set => texture = value; }
        public int LayerIndex { get => layerIndex; set => layerIndex = value; }

        public ProjectLayer()
        {
        }
        public ProjectLayer(ProjectLayer layer)
        {
            this.productID = layer.productID;
            this.layerIndex = layer.layerIndex;

            // A layer without a texture keeps a null texture, which FrameWidth and Dispose both
            // check for.
            if (layer.texture != null)
            {
                this.texture = new Texture(layer.texture.TextureImage, layer.texture.Scale);
            }
        }
        public virtual ProjectLayer Clone()
        {
            return null;
        }

        public void Dispose()
        {
            if (this.texture != null)
            {
                this.texture.Dispose();
            }
        }
    }

    public class MatLayer : ProjectLayer
    {
        private Color layerColor = Color.White;
        private Color coreColor = ThemeSupport.DefaultCoreColor;
        private float matThickness = 0.0442f;

        public MatLayer(int idx)
        {
            // Each deeper mat is given a darker shade of the default mat colour; for example, idx
            // 2 passes -44 to Lighten, while idx 0 keeps the default colour.
            this.layerColor = ColorUtil.Lighten(ThemeSupport.DefaultMatColor, (-22) * idx);
            this.layerIndex = idx;
        }

        public Color LayerColor { get => layerColor; set => layerColor = value; }
        public Color CoreColor { get => coreColor; set => coreColor = value; }
        public float MatThickness { get => matThickness; set => matThickness = value; }

        public MatLayer()
        {
        }
        public MatLayer(MatLayer layer)
            : base(layer)
        {
            this.layerColor = layer.layerColor;
            this.coreColor = layer.coreColor;
            this.matThickness = layer.matThickness;
        }

        public override ProjectLayer Clone()
        {
            return new MatLayer(this);
        }
    }

    public class FrameLayer : ProjectLayer
    {
        private float frameWidth;

        public FrameLayer(int idx)
        {
            this.layerIndex = idx;
        }
        public float FrameWidth
        {
            // A width of zero means "not set". The first read with a texture stores the texture's
            // ScaledHeight, so setting the width back to 0 makes the next read take the texture
            // height again.
            get
            {
                if (this.texture != null && this.frameWidth == 0)
                {
                    frameWidth = this.texture.ScaledHeight;
                }
                return this.frameWidth;
            }
            set
            {
                this.frameWidth = value;
            }
        }

        public FrameLayer()
        {
        }
        public FrameLayer(FrameLayer layer)
            :base(layer)
        {
            // Copies the stored field rather than the property, so an unset width stays zero and
            // is later resolved from the copied texture.
            this.frameWidth = layer.frameWidth;
        }

        public override ProjectLayer Clone()
        {
            return new FrameLayer(this);
        }
    }

    public class ProjectLayers : List<ProjectLayer>
    {
        // Process the removal of a layer
        internal void FreeLayer(int i)
        {
            // An out-of-range position is ignored rather than raising an exception. i is a list
            // position, not a LayerIndex.
            if (i < 0 || i >= this.Count) return;
            
            this.RemoveAt(i);
        }

        public void UpdateLayer(int layerIdx, ProjectLayer layer)
        {
            // Replaces only the first layer whose LayerIndex matches. If no layer matches, the new
            // layer is appended to the end of the list, not inserted in index order.
            for (int i = 0; i < this.Count; i++)
            {
                if(this[i].LayerIndex == layerIdx)
                {
                    this[i] = layer;
                    return;
                }
            }
            this.Add(layer);
        }

        public void RemoveSKURequirements()
        {
            // Sets the ProductID of every layer to null.
            foreach(ProjectLayer layer in this)
            {
                layer.ProductID = null;
            }
        }

        public ProjectLayer GetLayer(int layerIdx)
        {
            // Returns the first layer with a matching LayerIndex, or null if none matches.
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].LayerIndex == layerIdx)
                {
                    return this[i];
                }
            }

            return null;

        }

        public ProjectLayers()
        {
        }

        public ProjectLayers(ProjectLayers layers)
        {
            foreach(ProjectLayer layer in layers)
            {
                // Reflection calls the one-argument constructor of the layer's runtime type, such
                // as MatLayer(MatLayer). Every layer type stored here therefore needs a public
                // constructor that accepts its own type.
                Type type = layer.GetType();
                object[] oa = { layer };
                ProjectLayer pl = (ProjectLayer)Activator.CreateInstance(type, oa);
                this.Add(pl);
            }
        }

        public ProjectLayers Clone()
        {
            ProjectLayers pl = new ProjectLayers();
            foreach (ProjectLayer layer in this)
            {
                // Unlike the copy constructor, this relies on each type's override of Clone.
                pl.Add(layer.Clone());
            }
            return pl;
        }
    }
}
