// The sprites of a viewer in painting order: the first is painted first and lies at the back.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Torriro.Common.Project.Drawing
{
    public class Sprites : List<BaseSprite>
    {
        /// <summary>
        /// The index of the topmost sprite under the point, or -1. A sprite is tested where its
        /// hit area holds the point, or everywhere when it answers hit tests always.
        /// </summary>
        public int SpriteHitTest(PointF p, bool testAlpha)
        {
            for (int i = Count - 1; i >= 0; i--)
            {
                if ((this[i].HitTestAlways || this[i].HitTestScreenPosition.Contains(p)) && this[i].HitTest(p, testAlpha) != HitTestType.None)
                    return i;
            }
            return -1;
        }

        public void BringToFront(int index)
        {
            BaseSprite sprite = this[index];
            RemoveAt(index);
            // Sprites that must stay on top keep their place above it.
            int insertAt = Count;
            while (insertAt > 0 && this[insertAt - 1].ZOrderAdjust > sprite.ZOrderAdjust)
                insertAt--;
            Insert(insertAt, sprite);
        }

        public void BringToFront(BaseSprite sprite)
        {
            int index = IndexOf(sprite);
            if (index > -1)
                BringToFront(index);
        }

        public void SendToBack(BaseSprite sprite)
        {
            if (Remove(sprite))
                Insert(0, sprite);
        }

        public BaseSprite SpriteByIndex(Guid index)
        {
            return Find(s => s.Element != null && s.Element.Index == index);
        }

        public void UpdateSprites()
        {
            foreach (BaseSprite sprite in this)
                sprite.UpdatePosition();
        }
    }
}
