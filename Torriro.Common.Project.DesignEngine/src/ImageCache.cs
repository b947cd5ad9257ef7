/*
 * Keeps decoded images in memory keyed by Guid, each paired with the PPI value read for it;
 * ImageCache is a plain list searched linearly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Torriro.Common.Project.DesignEngine
{
    public class ImageCacheItem
    {
        private Guid imageID;
        private Image source;
        private float ppi;

        public ImageCacheItem(Guid imageID, Image source, float ppi)
        {
            this.imageID = imageID;
            this.source = source;
            this.ppi = ppi;
        }

        public Guid ImageID
        {
            get { return imageID; }
            set { imageID = value; }
        }
        public Image Source
        {
            get { return source; }
            set { source = value; }
        }
        public float PPI
        {
            get { return ppi; }
            set { ppi = value; }
        }
    }
    public class ImageCache : System.Collections.Generic.List<ImageCacheItem>
    {
        /// <summary>
        /// Returns the first item whose ImageID equals imageID, or null when none does; the list
        /// itself does not block duplicate IDs.
        /// </summary>
        public ImageCacheItem FindCacheItem(Guid imageID)
        {
            foreach (ImageCacheItem item in this)
            {
                if(item.ImageID == imageID)
                {
                    return item;
                }
            }
            return null;
        }
    }
}
