/*
 * Holds a viewer's nest layer sprites in one list whose order is the drawing z-order, with the end
 * of the list on top. Callers can move a sprite to either end, sort by each layer's cut index,
 * find a sprite by click point or layer ID, and read a screen bounding box over all sprites. A
 * separate selection list is stored alongside it, and this class never updates that list when
 * sprites are removed. Disposing the collection disposes every sprite in it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.CutEngine.UI
{
    public class LayerSprites : List<NestLayerSprite>, IDisposable
    {
        private List<NestLayerSprite> selected;
        /// <summary>
        /// Starts true, and only the RenderNeeded setter changes it in this class.
        /// </summary>
        private bool renderNeeded = true;

        public LayerSprites()
        {
            selected = new List<NestLayerSprite>();
        }

        public bool RenderNeeded
        {
            get { return renderNeeded; }
            set { renderNeeded = value; }
        }

        public RectangleF Bounds
        {
            get
            {
                // An empty collection returns RectangleF.Empty instead of the inverted rectangle
                // that the min/max seed values would produce.
                if (this.Count == 0)
                    return RectangleF.Empty;

                float minX = Single.MaxValue;
                float minY = Single.MaxValue;
                float maxX = Single.MinValue;
                float maxY = Single.MinValue;

                foreach (NestLayerSprite sprite in this)
                {
                    if (sprite.ScreenPosition.X < minX)
                        minX = sprite.ScreenPosition.X;

                    if (sprite.ScreenPosition.Y < minY) 
                        minY = sprite.ScreenPosition.Y;

                    if ((sprite.ScreenPosition.X + sprite.ScreenPosition.Width) > maxX)
                        maxX = (sprite.ScreenPosition.X + sprite.ScreenPosition.Width);

                    if ((sprite.ScreenPosition.Y + sprite.ScreenPosition.Height) > maxY)
                        maxY = (sprite.ScreenPosition.Y + sprite.ScreenPosition.Height);
                }

                // Example: sprites at (0,0,10,10) and (5,20,10,5) give a minimum of (0,0) and a
                // maximum of (15,25), so the result is (0,0,15,25).
                return new RectangleF(minX, minY, maxX - minX, maxY - minY);
            }
        }

        /// <summary>
        /// The setter keeps the caller's list as given, and neither RemoveSprite nor the reorder
        /// methods touch it.
        /// </summary>
        public List<NestLayerSprite> Selected
        {
            get
            {
                return selected;
            }
            set
            {
                selected = value;
            }
        }

        public NestLayerSprite Last
        {
            get {
                // Returns null when the list is empty; otherwise returns the last item, which is
                // the top of the z-order.
                if (Count <= 0)
                    return null;
                return this[Count-1];
            }
        }

        internal void SendToBack(NestLayerSprite sprite)
        {
            if (sprite == null)
                throw (new ArgumentNullException("sprite"));

            // Remove returns false for a sprite that is not in the list, but Insert still runs, so
            // an absent sprite gets added at the back; BringToFront ignores absent sprites
            // instead.
            Remove(sprite);
            Insert(0, sprite);
        }

        internal void BringToFront(NestLayerSprite sprite)
        {
            if (sprite == null) return;
            if (!this.Contains(sprite)) return;

            this.Remove(sprite);	// remove sprite from list
            this.Add(sprite);		// insert it at the end of the list (end of list == top of z-order)
        }	

        internal void BringToFront(int hitIndex)
        {
            // Out-of-range indexes are ignored, including the -1 that HitTest returns on a miss.
            if (hitIndex >= 0 && hitIndex < Count)
                BringToFront(this[hitIndex]);
        }

        public int HitTest(PointF clickPoint)
        {
            int hitIndex = -1;
            NestLayerSprite sprite;
            List<int> preciseHitIndex = new List<int>();
            List<int> approxHitIndex = new List<int>();

            // Hit test bounds of each sprite in the collection,
            // storing the hit at the highest z-order in hitIndex

            for (int n = 0; n < this.Count; n++)
            {
                sprite = this[n];

                // The cheap rectangle test runs first; a sprite whose box contains the point but
                // whose shape does not is kept as an approximate hit.
                if (sprite.ScreenPosition.Contains(clickPoint))
                {
                    if (sprite.HitTest(clickPoint))
                    {
                        preciseHitIndex.Add(n);
                    }
                    else
                    {
                        approxHitIndex.Add(n);
                    }
                }
            }

            if (preciseHitIndex.Count > 0)
            {
                int currentHighestIndex = -1;
                
                foreach (int index in preciseHitIndex)
                {
                    // IndexOf returns the position of the sprite's first occurrence, so with
                    // distinct sprites this equals index, and the largest one (the topmost precise
                    // hit) wins.
                    int sortIndex = this.IndexOf(this[index]);

                    if (sortIndex > currentHighestIndex)
                    {
                        currentHighestIndex = sortIndex;
                        hitIndex = index;
                    }
                        
                }
            }
            else if (approxHitIndex.Count > 0)
            {
                // With no precise hit, the fallback keeps the smallest index, which is the
                // bottom-most sprite whose box contains the point; 99999 only seeds that minimum
                // search.
                int currentHighestIndex = 99999;

                foreach (int index in approxHitIndex)
                {
                    int sortIndex = this.IndexOf(this[index]);

                    if (sortIndex < currentHighestIndex)
                    {
                        currentHighestIndex = sortIndex;
                        hitIndex = index;
                    }
                        
                }
            }

            // Returns -1 when no sprite's box contains the point.
            return hitIndex;
        }

        public NestLayerSprite FindSprite(Guid layerID)
        {
            for (int x = 0; x < this.Count; x++)
            {
                // Linear search that returns the first sprite whose layer ID matches, or null if
                // none does.
                if (this[x].Layer.ID == layerID)
                    return this[x];
            }
            return null;
        }

        public void RemoveSprite(Guid layerID)
        {
            for (int x = 0; x < this.Count; x++)
            {
                // Only the first matching sprite is disposed and removed; an ID that matches
                // nothing does nothing.
                if (this[x].Layer.ID == layerID)
                {
                    this[x].Dispose();
                    this.RemoveAt(x);
                    return;
                }
            }
        }

        public void UpdateCutOrder()
        {
            // Sorts by ascending layer CutIndex, which also rewrites the z-order; List.Sort is not
            // stable, so sprites with equal cut indexes may swap places.
            Sort(new CutOrderComparer());            
        }

        public bool IsEqual(LayerSprites sprites)
        {
            if (this.Count != sprites.Count)
                return false;

            for (int index = 0; index < this.Count; index++)
            {
                // Compares by reference and position, so the same sprites in a different order
                // count as unequal.
                if (this[index] != sprites[index])
                    return false;
            }

            return true;
        }
        
        public void Dispose()
        {
            // Disposes each sprite but leaves all of them in the list.
            for (int x = 0; x < this.Count; x++)
            {
                this[x].Dispose();
            }
        }
    }

    public class CutOrderComparer : IComparer<NestLayerSprite>
    {
        public int Compare(NestLayerSprite sprite1, NestLayerSprite sprite2)
        {
            // Orders by ascending CutIndex; equal indexes compare as 0.
            if (sprite1.Layer.CutIndex < sprite2.Layer.CutIndex)
                return -1;
            if (sprite1.Layer.CutIndex > sprite2.Layer.CutIndex)
                return 1;

            return 0;
        }
    }
}
